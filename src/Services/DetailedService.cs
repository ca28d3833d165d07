/*
 * Renders a TeX formula to a PNG, writes it to the fileName path and loads it back into the
 * caller's Image.
 */
using System.Drawing;
using System.IO;
using WpfMath;

namespace WebOpeningsManager.Services
{
    public partial class DetailedService
    {
        private void getFormulaImage(string formula, ref Image imageFormula, double scale = 30)
        {
            var parser = new TexFormulaParser();
            var texFormula = parser.Parse(formula);
            var pngBytes = texFormula.RenderToPng(scale, 0, 0, "Microsoft Sans Serif");
            // Disposes the old image first, because Image.FromFile can keep its file locked while
            // the same path is rewritten.
            if (imageFormula != null)
                imageFormula.Dispose();
            File.WriteAllBytes(fileName, pngBytes);
            imageFormula = Image.FromFile(fileName);
        }
    }
}
