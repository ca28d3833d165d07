/*
 * Draws the fixed header and footer of each printed report page onto the Graphics of a
 * PrintPageEventArgs, taking company, project, version and licensing fields from the model's
 * GlobalVariables. Header picks one of three layouts: wide logo, tall logo, or no logo, and fits
 * the company name into a fixed box by stepping down from 10 to 9 to 8 point bold. Footer clears
 * any transform before writing the page count, and overlays a scaled watermark when Demo is "y".
 * All text, lines and images sit between x 100 and x 750 in the Graphics' page units.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
	public class ReportService
	{
		protected readonly GraphServices _graphServices = new GraphServices();

		/// <summary>
		/// Page header on the printed report
		/// </summary>
		public void Header(PrintPageEventArgs e, WebOpeningsModel _webOpeningsModel)
		{
			var centerFormat = new StringFormat() { Alignment = StringAlignment.Center };
			var rightFormat = new StringFormat() { Alignment = StringAlignment.Far };
			var fitFormat = new StringFormat(StringFormatFlags.FitBlackBox);
			var font_10 = new Font("Arial", 10);
			var font_10_bold = new Font("Arial", 10, FontStyle.Bold);
			var font_9_bold = new Font("Arial", 9, FontStyle.Bold);
			var font_8_bold = new Font("Arial", 8, FontStyle.Bold);
			// Both widths are measured up front so each layout can test 10 pt first and then 9 pt;
			// 8 pt is used without measuring.
			SizeF CompanyNameSize = e.Graphics.MeasureString(_webOpeningsModel.GlobalVariables.CompanyName, font_10_bold);
			SizeF CompanyNameSize2 = e.Graphics.MeasureString(_webOpeningsModel.GlobalVariables.CompanyName, font_9_bold);

			// Header logo (if exist)
			if (_webOpeningsModel.GlobalVariables.IncludeLogo == "y" && _webOpeningsModel.GlobalVariables.Logo != null)
			{
				double resize;
				// The width is converted to double so the aspect ratio is not truncated by integer
				// division. For example, a 600x100 logo has ratio 6 and takes the wide branch,
				// while a 100x150 logo has ratio 0.67 and takes the tall branch, where resize =
				// 55/150 ≈ 0.367, giving about 36x55.
				if (Convert.ToDouble(_webOpeningsModel.GlobalVariables.Logo.Width) / Convert.ToDouble(_webOpeningsModel.GlobalVariables.Logo.Height) > 2)
				{
					// Logo is long and wide (not tall)
					if (_webOpeningsModel.GlobalVariables.IncludeCompanyName == "y")
					{
						// With a company name, the logo is capped at 30 high and 240 wide so the
						// name box at y 135 fits below it. For a 600x100 logo, min(30/100,
						// 240/600) = 0.3 gives 180x30.
						resize = Math.Min(30f / _webOpeningsModel.GlobalVariables.Logo.Height, 240f / _webOpeningsModel.GlobalVariables.Logo.Width);
						Rectangle companyNameBox;
						companyNameBox = new Rectangle(100, 135, 250, 15);
						if (CompanyNameSize.Width < companyNameBox.Width)
						{
							e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_10_bold, Brushes.Green, companyNameBox, fitFormat);
						}
						else if (CompanyNameSize2.Width < companyNameBox.Width)
						{
							e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_9_bold, Brushes.Green, companyNameBox, fitFormat);
						}
						else
						{
							e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_8_bold, Brushes.Green, companyNameBox, fitFormat);
						}
					}
					else
					{
						// Without the name line the height cap rises to 50. The same 600x100 logo
						// gets min(0.5, 0.4) = 0.4, giving 240x40.
						resize = Math.Min(50f / _webOpeningsModel.GlobalVariables.Logo.Height, 240f / _webOpeningsModel.GlobalVariables.Logo.Width);
					}
					// Labels start at x 360 because a wide logo drawn from x 100 ends by x 340 at
					// most.
					e.Graphics.DrawString("Project:", font_10, Brushes.Black, 360, 100);
					e.Graphics.DrawString("Engineer:", font_10, Brushes.Black, 360, 120);
					e.Graphics.DrawString("Descrip:", font_10, Brushes.Black, 360, 140);
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Project, font_10, Brushes.Black, 425, 100);
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Engineer, font_10, Brushes.Black, 425, 120);
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Description, font_10, Brushes.Black, 425, 140);
				}
				else
				{
					// Logo is tall and not as wide
					resize = 55f / Math.Max(_webOpeningsModel.GlobalVariables.Logo.Width, _webOpeningsModel.GlobalVariables.Logo.Height);
					if (_webOpeningsModel.GlobalVariables.IncludeCompanyName == "y")
					{
						Rectangle companyNameBox;
						// The name box starts at x 160, right of the tall logo, which is at most
						// 55 wide and ends by x 155. The box ends at x 375, so the labels move to
						// x 385.
						companyNameBox = new Rectangle(160, 100, 215, 15);
						if (CompanyNameSize.Width < companyNameBox.Width)
						{
							e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_10_bold, Brushes.Green, companyNameBox, fitFormat);
						}
						else if (CompanyNameSize2.Width < companyNameBox.Width)
						{
							e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_9_bold, Brushes.Green, companyNameBox, fitFormat);
						}
						else
						{
							e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_8_bold, Brushes.Green, companyNameBox, fitFormat);
						}
						e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Address, font_10, Brushes.Green, 160, 120);
						e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.City, font_10, Brushes.Green, 160, 140);
					}
					e.Graphics.DrawString("Project:", font_10, Brushes.Black, 385, 100);
					e.Graphics.DrawString("Engineer:", font_10, Brushes.Black, 385, 120);
					e.Graphics.DrawString("Descrip:", font_10, Brushes.Black, 385, 140);
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Project, font_10, Brushes.Black, 450, 100);
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Engineer, font_10, Brushes.Black, 450, 120);
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Description, font_10, Brushes.Black, 450, 140);
				}
				// Truncating to int can give zero for a tiny logo, so each side is held to at
				// least 1 pixel.
				var resizedWidth = (int)Math.Max(_webOpeningsModel.GlobalVariables.Logo.Width * resize, 1);
				var resizedHeight = (int)Math.Max(_webOpeningsModel.GlobalVariables.Logo.Height * resize, 1);
				// Drawing the whole source image in pixels onto the destination rectangle at (100,
				// 100) scales it by resize.
				e.Graphics.DrawImage(_webOpeningsModel.GlobalVariables.Logo, new Rectangle(100, 100, resizedWidth, resizedHeight),
					new Rectangle(0, 0, _webOpeningsModel.GlobalVariables.Logo.Width, _webOpeningsModel.GlobalVariables.Logo.Height),
					GraphicsUnit.Pixel);
			}
			else
			{
				// Logo does not exist
				Rectangle companyNameBox;
				// With no logo, the company name, address and city stack at x 100 on rows 100, 120
				// and 140, where the logo would otherwise go.
				companyNameBox = new Rectangle(100, 100, 250, 15);
				if (CompanyNameSize.Width < companyNameBox.Width)
				{
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_10_bold, Brushes.Green, companyNameBox, fitFormat);
				}
				else if (CompanyNameSize2.Width < companyNameBox.Width)
				{
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_9_bold, Brushes.Green, companyNameBox, fitFormat);
				}
				else
				{
					e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.CompanyName, font_8_bold, Brushes.Green, companyNameBox, fitFormat);
				}
				e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Address, font_10, Brushes.Green, 100, 120);
				e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.City, font_10, Brushes.Green, 100, 140);
				e.Graphics.DrawString("Project:", font_10, Brushes.Black, 360, 100);
				e.Graphics.DrawString("Engineer:", font_10, Brushes.Black, 360, 120);
				e.Graphics.DrawString("Descrip:", font_10, Brushes.Black, 360, 140);
				e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Project, font_10, Brushes.Black, 425, 100);
				e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Engineer, font_10, Brushes.Black, 425, 120);
				e.Graphics.DrawString(_webOpeningsModel.GlobalVariables.Description, font_10, Brushes.Black, 425, 140);
			}

			// Header date and page (margins are 0.5 in and page size is 8.5 x ll in.)
			e.Graphics.DrawString("Page # ___", font_10, Brushes.Black, 750, 100, rightFormat);
			// The date is the current day in the culture's short format, right-aligned to x 750
			// under the page placeholder.
			e.Graphics.DrawString(System.DateTime.Today.ToShortDateString(), font_10, Brushes.Black, 750, 120, rightFormat);
			// Header lines
			e.Graphics.DrawLine(Pens.Black, new Point(100, 156), new Point(750, 156));
			e.Graphics.DrawLine(Pens.Black, new Point(100, 158), new Point(750, 158));
			// Doc Title
			e.Graphics.DrawString("ALNORIO Steel " + _webOpeningsModel.GlobalVariables.Version, new Font("Arial", 10, FontStyle.Italic), Brushes.Red, 100, 160);
			e.Graphics.DrawString("WEB OPENINGS DESIGN", new Font("Arial", 12, FontStyle.Bold), Brushes.Red, 425, 159, centerFormat);
			e.Graphics.DrawString("www.bravelin.example", new Font("Arial", 10, FontStyle.Italic), Brushes.Red, 750, 160, rightFormat);
			// Footer lines
			e.Graphics.DrawLine(Pens.Black, new Point(100, 178), new Point(750, 178));
			e.Graphics.DrawLine(Pens.Black, new Point(100, 180), new Point(750, 180));
		}

		/// <summary>
		/// Page footer on the printed report
		/// </summary>
		public void Footer(PrintPageEventArgs e, WebOpeningsModel _webOpeningsModel, ref int page)
		{
			var rightFormat = new StringFormat() { Alignment = StringAlignment.Far };

			// The transform is cleared first so the footer lands at fixed page coordinates even if
			// the page body drew through a translate or scale.
			e.Graphics.ResetTransform();
			// TotalPages is read as stored, so it must be set before printing starts; page is only
			// read here.
			e.Graphics.DrawString(page.ToString() + " of " + _webOpeningsModel.GlobalVariables.TotalPages.ToString(), new Font("Arial", 8), Brushes.Black, 750, 1040, rightFormat);
			// Only a Demo value of exactly "y" adds the watermark; any other value, including
			// null, skips it.
			if (_webOpeningsModel.GlobalVariables.Demo == "y")
			{
				e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				// The watermark is enlarged 1.5 times. A 300x200 image becomes 450x300 and is
				// drawn at (200, 300), with each side held to at least 1 pixel.
				var resizedWidth = (int)Math.Max(_webOpeningsModel.GlobalVariables.Watermark.Width * 1.5, 1);
				var resizedHeight = (int)Math.Max(_webOpeningsModel.GlobalVariables.Watermark.Height * 1.5, 1);
				e.Graphics.DrawImage(_webOpeningsModel.GlobalVariables.Watermark, new Rectangle(200, 300, resizedWidth, resizedHeight),
					new Rectangle(0, 0, _webOpeningsModel.GlobalVariables.Watermark.Width, _webOpeningsModel.GlobalVariables.Watermark.Height),
					GraphicsUnit.Pixel);
			}
		}
	}
}
