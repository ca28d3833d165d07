/*
 * Draws one page of a printed report from the model's two graph images, placed at fixed pixel
 * positions at their native size, with a centred "BEAM ELEVATION" caption under the first. The
 * page is finished by Footer, and printing then stops. The constructor builds, once per instance,
 * a Windows-style path under the machine-wide application data folder.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using WebOpeningsManager.Models;
using Image = System.Drawing.Image;

namespace WebOpeningsManager.Services
{
    public partial class DetailedReportService : ReportService
    {
        /// <summary>
        /// Resolves the application data folder shared by all users rather than a per-user one.
        /// </summary>
        String direcCommon = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        String fileName;

        public DetailedReportService()
        {
            // The path is joined with backslash separators.
            fileName = direcCommon + "\\ALNORIO Structural Software\\ALNORIO Steel6\\formula.png";
        }


        /// <summary>
        /// The page counter is passed by ref and handed to Footer, so any change Footer makes
        /// reaches the caller.
        /// </summary>
        public void Page50(PrintPageEventArgs e, WebOpeningsModel _webOpeningsModel, ref int page)
        {

            StringFormat centerFormat = new StringFormat() { Alignment = StringAlignment.Center };
            StringFormat rightFormat = new StringFormat() { Alignment = StringAlignment.Far };
            Font font8 = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
            Font boldFont8 = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            Font italicFont8 = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic);
            Font wingdings = new Font("Wingdings", 12F, FontStyle.Regular);
            Font underlineFont8 = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
            Font fontEmoji = new Font("Segoe UI Emoji", 16F, FontStyle.Regular);
            Font font7 = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular);
            Font font10B_U = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold | FontStyle.Underline);


            Pen penBlack = new Pen(Color.Black, 1);
            SolidBrush rectangleBrush = new SolidBrush(Color.White);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // A scale factor of 1.00 keeps native pixel size, and Math.Max makes a zero-size image
            // still get a 1-pixel destination; a 400x200 image fills (280, 240, 400, 200).
            int drawXSize = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage1.Width * 1.00, 1);
            int drawYSize = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage1.Height * 1.00, 1);
            e.Graphics.DrawImage(_webOpeningsModel.GraphImages.GraphImage1,
                new Rectangle(280, 240, drawXSize, drawYSize),
                new Rectangle(0, 0, _webOpeningsModel.GraphImages.GraphImage1.Width, _webOpeningsModel.GraphImages.GraphImage1.Height),
                GraphicsUnit.Pixel);
            // The caption is centred on the image's midpoint, 20 pixels below it: 400x200 gives
            // (480, 460). Convert.ToInt16 throws above 32767.
            e.Graphics.DrawString("BEAM ELEVATION", font10B_U,
                Brushes.Black, 280 + Convert.ToInt16(drawXSize / 2), Convert.ToInt16(240 + drawYSize + 20), centerFormat);

            // The second image starts at a fixed y of 540 whatever the first image's height, so
            // that caption reaches it once the first image is 280 pixels tall.
            drawXSize = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage2.Width * 1.00, 1);
            drawYSize = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage2.Height * 1.00, 1);
            e.Graphics.DrawImage(_webOpeningsModel.GraphImages.GraphImage2,
                new Rectangle(280, 540, drawXSize, drawYSize),
                new Rectangle(0, 0, _webOpeningsModel.GraphImages.GraphImage2.Width, _webOpeningsModel.GraphImages.GraphImage2.Height),
                GraphicsUnit.Pixel);

            Footer(e, _webOpeningsModel, ref page);
            // The fonts, formats, pen and brush made for this page are released with it.
            centerFormat.Dispose(); rightFormat.Dispose(); font8.Dispose(); boldFont8.Dispose(); italicFont8.Dispose(); wingdings.Dispose(); underlineFont8.Dispose(); fontEmoji.Dispose(); font7.Dispose(); font10B_U.Dispose(); penBlack.Dispose(); rectangleBrush.Dispose();
            // No further page follows this one.
            e.HasMorePages = false;
            e.Graphics.Dispose();
        }
    }
}
