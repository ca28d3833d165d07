/*
 * Renders a TeX formula to PNG with WpfMath, writes it to fileName, and loads it back into the
 * caller's image reference.
 */
namespace WebOpeningsManager.Services {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using WpfMath;

    public partial class DetailedReportService : ReportService {
        private Image image;

        private void getFormulaImage(String formula,
                                     ref  Image    imageFormula, Double scale = 30.00) {
            byte[] pngBytes = new TexFormulaParser().Parse(formula).RenderToPng(scale, 0, 0, "Microsoft Sans Serif");

            // Image.FromFile keeps its file locked until disposed, so the previous image must be
            // released before WriteAllBytes overwrites the same path.
            if (imageFormula != null) {
                imageFormula.Dispose();
            }

            System.IO.File.WriteAllBytes(this.fileName, pngBytes);

            imageFormula = Image.FromFile(this.fileName);
        }
    }
}
