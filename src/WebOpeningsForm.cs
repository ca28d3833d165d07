/*
 * Builds the main window around one WebOpeningsModel that every service reads and updates. The
 * step list chooses which part of the model the property grid edits. Each grid edit calls
 * Recalculate, which sets the unit labels, runs the load combinations and then the calculations,
 * replaces the three graph images and repaints the results panel, whose Paint handler draws the
 * condensed results. Two PrintDocuments preview the reports. Their BeginPrint handlers reset the
 * shared _page counter and set TotalPages, and each PrintPage handler draws the header and then
 * picks a page method by _page, which the report services advance by ref.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using WebOpeningsManager.Models;
using WebOpeningsManager.Services;

namespace WebOpeningsManager
{
	/// <summary>
	/// Main window: creates the model, takes the input step by step, recalculates on every change
	/// and shows the condensed results beside the graphs
	/// </summary>
	public class WebOpeningsForm : Form
	{
		internal readonly WebOpeningsModel _webOpeningsModel = new WebOpeningsModel();
		private readonly CalculationsService _calculationsService = new CalculationsService();
		private readonly GraphServices _graphServices = new GraphServices();
		private readonly CondensedService _condensedService = new CondensedService();
		private readonly CondensedReportService _condensedReportService = new CondensedReportService();
		private readonly DetailedReportService _detailedReportService = new DetailedReportService();
		internal readonly PrintDocument _condensedReport = new PrintDocument();
		internal readonly PrintDocument _detailedReport = new PrintDocument();
		/// <summary>
		/// One-based page counter shared by both reports. It is reset in each BeginPrint, so every
		/// preview starts at page 1, and only the report services change it after that, through
		/// ref.
		/// </summary>
		private int _page;
		/// <summary>
		/// Passed by ref from one detailed page method to the next, so a value left by one page
		/// reaches the following page's call.
		/// </summary>
		private int _endCoord;
		private readonly ListBox _steps = new ListBox { Dock = DockStyle.Top, Height = 110 };
		private readonly PictureBox _sketch = new PictureBox { Dock = DockStyle.Top, Height = 110, SizeMode = PictureBoxSizeMode.CenterImage };
		private readonly PropertyGrid _input = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
		/// <summary>
		/// The fixed minimum scroll size makes the panel scroll. Its Paint handler offsets the
		/// drawing by AutoScrollPosition.
		/// </summary>
		private readonly Panel _results = new Panel { Dock = DockStyle.Fill, AutoScroll = true, AutoScrollMinSize = new Size(640, 1000) };
		internal readonly PictureBox _elevation = new PictureBox { Size = new Size(320, 300) };
		internal readonly PictureBox _interaction = new PictureBox { Size = new Size(320, 300) };
		private readonly PictureBox _beam = new PictureBox { Size = new Size(320, 300) };
		/// <summary>
		/// Read once from a form Graphics in the constructor and passed to the interaction graph on
		/// every recalculation.
		/// </summary>
		private readonly int _dpi;

		public WebOpeningsForm()
		{
			Text = "Web Openings Manager";
			ClientSize = new Size(1320, 820);

			GlobalVariables globalVariables = _webOpeningsModel.GlobalVariables;
			globalVariables.Demo = "y";
			globalVariables.Watermark = new Bitmap(1, 1); // blank placeholder for the demo watermark
			globalVariables.Version = GetType().Assembly.GetName().Version.ToString();
			globalVariables.Project = globalVariables.Engineer = globalVariables.Description = globalVariables.Notes = "";
			globalVariables.CompanyName = globalVariables.Address = globalVariables.City = "";

			var input = new Panel { Dock = DockStyle.Left, Width = 340 };
			// Docking runs in reverse order of addition: _steps docks first at the top, _sketch
			// docks below it, and _input, listed first, fills whatever height is left.
			input.Controls.AddRange(new Control[] { _input, _sketch, _steps });
			var graphs = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 350, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
			graphs.Controls.AddRange(new Control[] { _elevation, _interaction, _beam });
			var toolStrip = new ToolStrip();
			toolStrip.Items.Add(new ToolStripLabel(_graphServices.Graph_PM()));
			toolStrip.Items.Add("Condensed report", null, (sender, e) => Preview(_condensedReport));
			toolStrip.Items.Add("Detailed report", null, (sender, e) => Preview(_detailedReport));
			// The ToolStrip, added last, docks first along the top. The left input panel and the
			// right graph panel dock next, and _results fills the middle.
			Controls.AddRange(new Control[] { _results, graphs, input, toolStrip });

			_steps.Items.AddRange(new object[] { "Type", "Geometry", "Materials", "Loads", "Properties", "Criteria", "Units", "Project" });
			_steps.SelectedIndexChanged += (sender, e) => ShowStep();
			_input.PropertyValueChanged += (sender, e) => Recalculate();
			// Uses the DPI of the paint Graphics rather than _dpi, so drawing follows the device
			// being painted.
			_results.Paint += (sender, e) => _condensedService.Condensed(_webOpeningsModel, e.Graphics, _results.AutoScrollPosition.X, _results.AutoScrollPosition.Y, (int)e.Graphics.DpiX);
			_condensedReport.BeginPrint += (sender, e) =>
			{
				_page = 1;
				// The condensed report always declares two pages, so the counter reset is what
				// lets a second preview again produce two pages.
				_webOpeningsModel.GlobalVariables.TotalPages = 2;
			};
			_condensedReport.PrintPage += PrintCondensedPage;
			_detailedReport.BeginPrint += (sender, e) =>
			{
				_page = 1;
				// A fresh BeamVariables is built from the current model at print start. For
				// example, the default model gives 5 pages, and setting PlateWidth to 0 gives 4,
				// as the form tests check.
				_webOpeningsModel.GlobalVariables.TotalPages = new BeamVariables(_webOpeningsModel).Ar > 0 ? 5 : 4;
			};
			_detailedReport.PrintPage += PrintDetailedPage;
			using (Graphics graphics = CreateGraphics())
			{
				// Must come before Recalculate, which passes _dpi to the interaction graph.
				_dpi = (int)graphics.DpiX;
			}

			// At this point SelectedIndex is still -1, so Recalculate skips ShowStep. Setting the
			// index afterwards fires SelectedIndexChanged, which shows the first step.
			Recalculate();
			_steps.SelectedIndex = 0;
		}

		/// <summary>
		/// Puts the selected step's part of the model in the grid, with its sketch
		/// </summary>
		private void ShowStep()
		{
			// Indexed by the step position, so this order must match the item order in _steps.
			// Steps 0 and 1 both edit Geometry.
			object[] parts =
			{
				_webOpeningsModel.Geometry, _webOpeningsModel.Geometry, _webOpeningsModel.Materials, _webOpeningsModel.Loads,
				_webOpeningsModel.Properties, _webOpeningsModel.CriteriaVariables, _webOpeningsModel.UnitsVariables, _webOpeningsModel.GlobalVariables
			};
			_input.SelectedObject = parts[_steps.SelectedIndex];
			bool nonComposite = _webOpeningsModel.Geometry.BeamType == "Non-composite";
			// Only the first four steps have sketches, each chosen by BeamType. Every other step
			// passes null, which clears the box and disposes the previous sketch.
			switch (_steps.SelectedIndex)
			{
				case 0:
					ShowImage(_sketch, nonComposite ? _graphServices.NonComposite_Type() : _graphServices.Composite_Type());
					break;
				case 1:
					ShowImage(_sketch, nonComposite ? _graphServices.NonComposite_Geometry() : _graphServices.Composite_Geometry());
					break;
				case 2:
					ShowImage(_sketch, nonComposite ? _graphServices.NonComposite_Materials() : _graphServices.Composite_Materials());
					break;
				case 3:
					ShowImage(_sketch, nonComposite ? _graphServices.NonComposite_Loads() : _graphServices.Composite_Loads());
					break;
				default:
					ShowImage(_sketch, null);
					break;
			}
		}

		/// <summary>
		/// Sets the unit labels, calculates, and redraws the results and the graphs
		/// </summary>
		internal void Recalculate()
		{
			// Labels are set before the calculations run. Any Units value other than "us" gets the
			// metric labels.
			UnitsVariables units = _webOpeningsModel.UnitsVariables;
			bool us = units.Units == "us";
			units.Inches = us ? "in" : "cm";
			units.In2 = us ? "in²" : "cm²";
			units.In3 = us ? "in³" : "cm³";
			units.In4 = us ? "in⁴" : "cm⁴";
			units.Kip = us ? "k" : "kN";
			units.Ksi = us ? "ksi" : "MPa";
			units.K_ft = us ? "k-ft" : "kN-m";
			units.K_in = us ? "k-in" : "kN-cm";
			units.Ft = us ? "ft" : "m";

			// Combinations are built before Calcs, which rates the combined loads. The tests call
			// the two methods in the same order.
			_calculationsService.LoadCombinations(_webOpeningsModel);
			_calculationsService.Calcs(_webOpeningsModel);
			// GraphImage2 is disposed here because the box only ever holds a copy of it.
			// GraphImage1 is shown directly, so ShowImage disposes the old one when it is
			// replaced.
			_webOpeningsModel.GraphImages.GraphImage2?.Dispose();
			_webOpeningsModel.GraphImages.GraphImage1 = _graphServices.BeamElevation_Graph(_webOpeningsModel);
			_webOpeningsModel.GraphImages.GraphImage2 = _graphServices.Interaction_Graph(_webOpeningsModel, _dpi);
			ShowImage(_elevation, _webOpeningsModel.GraphImages.GraphImage1);
			// A copy, since Mono's PictureBox leaves this one bitmap unpainted
			ShowImage(_interaction, new Bitmap(_webOpeningsModel.GraphImages.GraphImage2));
			ShowImage(_beam, _graphServices.NonComposite_Graph(_webOpeningsModel));
			_results.Invalidate();
			// The guard skips ShowStep during construction, before any step is selected.
			if (_steps.SelectedIndex >= 0)
			{
				ShowStep();
			}
			// Refreshes the grid so that values changed by the calculations appear.
			_input.Refresh();
		}

		/// <summary>
		/// Shows a new image in the box and disposes the one it replaces, which the box owned
		/// </summary>
		private static void ShowImage(PictureBox box, Image image)
		{
			Image replaced = box.Image;
			box.Image = image;
			// The old image is disposed only after the box holds the new one, so a repaint never
			// meets a disposed image.
			replaced?.Dispose();
		}

		private void Preview(PrintDocument document)
		{
			// A fresh controller, since Mono's preview keeps the one left from the last preview, which gives no pages
			document.PrintController = new StandardPrintController();
			using (var preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 800 })
			{
				// ShowDialog starts printing into the preview, which runs BeginPrint and then
				// PrintPage for each page.
				preview.ShowDialog(this);
			}
		}

		private void PrintCondensedPage(object sender, PrintPageEventArgs e)
		{
			_condensedReportService.Header(e, _webOpeningsModel);
			// Any page number other than 1 goes to Page2.
			if (_page == 1)
			{
				_condensedReportService.Page1(e, _webOpeningsModel, ref _page);
			}
			else
			{
				_condensedReportService.Page2(e, _webOpeningsModel, ref _page);
			}
		}

		private void PrintDetailedPage(object sender, PrintPageEventArgs e)
		{
			_detailedReportService.Header(e, _webOpeningsModel);
			// Pages 1 to 4 pass _endCoord on to the next page. Page 5 and any later page fall to
			// Page50, which takes no _endCoord.
			switch (_page)
			{
				case 1:
					_detailedReportService.Page10(e, _webOpeningsModel, ref _page, ref _endCoord);
					break;
				case 2:
					_detailedReportService.Page20(e, _webOpeningsModel, ref _page, ref _endCoord);
					break;
				case 3:
					_detailedReportService.Page30(e, _webOpeningsModel, ref _page, ref _endCoord);
					break;
				case 4:
					_detailedReportService.Page40(e, _webOpeningsModel, ref _page, ref _endCoord);
					break;
				default:
					_detailedReportService.Page50(e, _webOpeningsModel, ref _page);
					break;
			}
		}
	}
}
