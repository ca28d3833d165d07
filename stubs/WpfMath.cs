// Stand-in for WpfMath, a WPF formula renderer that neither runs under Mono nor is served here.
// It does not typeset: it draws the formula's text in the font named, sized by scale, and returns
// the picture as PNG bytes.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WpfMath
{
    public class TexFormulaParser
    {
        public TexFormula Parse(string formula)
        {
            return new TexFormula(formula);
        }
    }

    public class TexFormula
    {
        private readonly string _text;

        public TexFormula(string text)
        {
            _text = text;
        }

        public byte[] RenderToPng(double scale, double x, double y, string systemTextFontName)
        {
            using (Font font = new Font(systemTextFontName, (float)scale, GraphicsUnit.Pixel))
            {
                Size size;
                using (Bitmap measure = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(measure))
                {
                    size = Size.Ceiling(g.MeasureString(_text, font));
                }
                using (Bitmap bitmap = new Bitmap(size.Width + (int)x, size.Height + (int)y))
                using (Graphics g = Graphics.FromImage(bitmap))
                using (MemoryStream stream = new MemoryStream())
                {
                    g.DrawString(_text, font, Brushes.Black, (float)x, (float)y);
                    bitmap.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
