/*
 * Drives WebOpeningsForm without showing it, through its internal fields. The tests check that
 * Recalculate updates the results, unit labels and shown images, that the interaction graph plots
 * the rated point where its scale puts it, and that both reports give the expected number of pages
 * on repeated previews. Pages are counted by printing into an in-memory preview controller, which
 * runs the same BeginPrint and PrintPage handlers as the form's preview.
 */
using System.Drawing;
using System.Drawing.Printing;
using WebOpeningsManager.Models;
using Xunit;

namespace WebOpeningsManager.Tests
{
    public class WebOpeningsFormTests
    {
        /// <summary>
        /// Each PrintPage call adds one preview page, so the count equals the pages the handlers
        /// produce before printing stops.
        /// </summary>
        private static int PreviewPages(PrintDocument document)
        {
            var controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            return controller.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void InputChangeRecalculatesAndRedraws()
        {
            using (var form = new WebOpeningsForm())
            {
                WebOpeningsModel model = form._webOpeningsModel;
                Assert.Equal("y", model.GlobalVariables.Demo);
                Assert.Equal("", model.GlobalVariables.Project);
                Assert.Equal(0, model.Calculations.Interaction_Index);
                Assert.Equal("in", model.UnitsVariables.Inches);
                // Kept before recalculation to show that the interaction box then receives a new
                // bitmap each time.
                Image shown = form._interaction.Image;

                model.Loads.PreCombined = "n";
                model.Loads.DesignMethod = "LRFD";
                form.Recalculate();
                Assert.Equal(2, model.Calculations.Interaction_Index);
                Assert.NotSame(shown, form._interaction.Image);
                // The elevation box shows the model's own image, unlike the interaction box, which
                // shows a copy.
                Assert.Same(model.GraphImages.GraphImage1, form._elevation.Image);

                model.UnitsVariables.Units = "si";
                form.Recalculate();
                Assert.Equal("cm", model.UnitsVariables.Inches);
                Assert.Equal("kN-m", model.UnitsVariables.K_ft);
            }
        }

        [Fact]
        public void InteractionDiagramPlotsTheRatedPoint()
        {
            using (var form = new WebOpeningsForm())
            {
                WebOpeningsModel model = form._webOpeningsModel;
                model.Geometry.BeamType = "Composite";
                form.Recalculate();
                var g = new Services.BeamVariables(model);

                // ASD: the marker centre lies 220 px per unit of V / (Vm / Ω) and M / (Mm / Ω) from the origin (40, 255)
                int x = 40 + (int)System.Math.Round(10 / (g.Vm / g.Omega) * 220);
                int y = 255 - (int)System.Math.Round(10 / (g.Mm / 12 / g.Omega) * 220);
                Assert.Equal(Color.Cyan.ToArgb(), ((Bitmap)model.GraphImages.GraphImage2).GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void CondensedReportHasTwoPagesEachTime()
        {
            using (var form = new WebOpeningsForm())
            {
                // The second preview still has two pages because BeginPrint resets the page
                // counter.
                Assert.Equal(2, PreviewPages(form._condensedReport));
                Assert.Equal(2, PreviewPages(form._condensedReport));
            }
        }

        [Fact]
        public void DetailedReportEndsOnPage40WithoutPlates()
        {
            using (var form = new WebOpeningsForm())
            {
                // TotalPages is set during BeginPrint, so it is checked after printing.
                Assert.Equal(5, PreviewPages(form._detailedReport));
                Assert.Equal(5, form._webOpeningsModel.GlobalVariables.TotalPages);

                // With PlateWidth at 0, BeamVariables gives no positive Ar, and the report stops
                // after page 4.
                form._webOpeningsModel.Geometry.PlateWidth = 0;
                form.Recalculate();
                Assert.Equal(4, PreviewPages(form._detailedReport));
                Assert.Equal(4, form._webOpeningsModel.GlobalVariables.TotalPages);

                form._webOpeningsModel.Geometry.BeamType = "Composite";
                form._webOpeningsModel.Geometry.DeckOrientation = "Parallel";
                form.Recalculate();
                // A composite beam with a parallel deck also stops at four pages.
                Assert.Equal(4, PreviewPages(form._detailedReport));
            }
        }
    }
}
