/*
 * Draws one page of a printed detailed report for a web-opening design onto the Graphics of a
 * PrintPageEventArgs. When BeamVariables reports a positive reinforcement area Ar, it prints the
 * reinforcement design section. For one-sided reinforcement that section opens with five limit
 * checks, each marked OK or NG. It then shows weld forces, the extension and total lengths, the
 * required weld sizes and the shear rupture check, and requests another page. Otherwise it draws
 * the two graph images held by the model and sets HasMorePages to false. Rows are placed by moving
 * the origin with TranslateTransform and drawing each row at the same local y of 260 (280 for a
 * second line), so the sequence of translations sets the vertical layout; both branches then draw
 * the footer, set page to 5 and release their resources.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
    public partial class DetailedReportService : ReportService
    {

        //===========================================
        public void Page40(PrintPageEventArgs e, WebOpeningsModel _webOpeningsModel, ref int page, ref int endCoord)
        {

            // Some formats
            StringFormat FormatStringCenter = new StringFormat();
            // With Center alignment the x passed to DrawString marks the middle of the text; the
            // section title uses it to centre itself between x 20 and endCoord.
            FormatStringCenter.Alignment = StringAlignment.Center;
            StringFormat FormatStringRight = new StringFormat();
            // With Far alignment the x passed to DrawString marks the right end of the text, so
            // every design-guide reference ends flush at endCoord.
            FormatStringRight.Alignment = StringAlignment.Far;

            Font fontText = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
            Font fontBold = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            Font fontItalic = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            Font fontMarker = new Font("Wingdings", 12F, System.Drawing.FontStyle.Regular);
            Font fontUnderline = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            Font fontEmoji = new Font("Segoe UI Emoji", 16F, System.Drawing.FontStyle.Regular);
            Font fontFooter = new Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular);

            // Bold and underlined header font, used only for the caption under the beam elevation
            // image.
            Font fontHeader = new Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);

            Pen penBlack = new Pen(Color.Black);
            SolidBrush whiteBrush = new SolidBrush(Color.White);


            // endCoord is a ref parameter, so the caller also sees 670; here it is the right end
            // of the rule lines and of the right-aligned references, and (20 + 670) / 2 = 345
            // (integer division) centres the title.
            endCoord = 670;

            // Variables
            BeamVariables _beamVariables = new BeamVariables(_webOpeningsModel);
            // Used only in the Mu / (Vu * d) check; any Units value other than exactly "us",
            // including "si", takes the 100 branch.
            double inchesPerFt;
            // Units is compared as an exact, case-sensitive string here and in every later unit
            // branch.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                inchesPerFt = 12d;  // ft-in
            } // if
            else
            {
                inchesPerFt = 100d;  // m-cm
            } // else

            // Ar chooses the whole page: a positive value prints the reinforcement design, and
            // zero or a negative value prints the images instead.
            if (_beamVariables.Ar > 0d)
            {
                // Reinforcing with plates
                e.Graphics.TranslateTransform(80F, -40F);
                // The shift of 80 right and 40 up is added to whatever transform the Graphics
                // already holds, so the title at local (345, 240) appears at 425, 200 from that
                // origin.
                e.Graphics.DrawString("REINFORCEMENT DESIGN", fontBold, Brushes.Green, (20 + endCoord) / 2, 240, FormatStringCenter);
                // Two rules 2 units apart form a double underline beneath the title, spanning x 20
                // to endCoord.
                e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
                e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));
                // ReinfSides must equal "One_Side" exactly; any other value skips the five checks,
                // and the common rows then start right under the title at the height this
                // subheading would have used.
                if (_webOpeningsModel.Geometry.ReinfSides == "One_Side")
                {
                    // The subheading is drawn before any downward shift, so it takes the y 260 row
                    // directly under the title.
                    e.Graphics.DrawString("- Additional checks for one-side reinf.", fontText, Brushes.Green, 20, 260);
                    // Each TranslateTransform(0, 20) adds 20 to the accumulated offset, so every
                    // later row drawn at y 260 lands 20 units below the previous one.
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Ar <= Af / 3", fontItalic, Brushes.Black, 20, 260);

                    // Af is taken as Bf * Tf; example Bf = 6, Tf = 0.5 gives 6 * 0.5 / 3 = 1.00,
                    // so Ar = 0.90 passes and Ar = 1.20 prints NG.
                    if (_beamVariables.Ar <= _webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3)
                    {
                        // Both branches print the same numbers and differ only in the operator
                        // text and the verdict; the value text starts at x 150 and the verdict
                        // sits at x 390 on the same row.
                        e.Graphics.DrawString("Ar = " + _beamVariables.Ar.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.In2 + 
                            "  <=   " + _webOpeningsModel.Properties.Bf.ToString("F1") + " * " + _webOpeningsModel.Properties.Tf.ToString("F3") +  " / 3 = " +
                            (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3).ToString("F2") + " " + _webOpeningsModel.UnitsVariables.In2, fontText, Brushes.Black, 150, 260);

                        // The green " OK" or red " NG" verdict is a separate string, so its colour
                        // can differ from the black value text.
                        e.Graphics.DrawString(" OK", fontText, Brushes.Green, 390, 260);
                    }
                    else
                    {
                        e.Graphics.DrawString("Ar = " + _beamVariables.Ar.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.In2 +
                            "  >   " + _webOpeningsModel.Properties.Bf.ToString("F1") + " * " + _webOpeningsModel.Properties.Tf.ToString("F3") + " / 3 = " +
                            (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3).ToString("F2") + " " + _webOpeningsModel.UnitsVariables.In2, fontText, Brushes.Black, 150, 260);

                        e.Graphics.DrawString(" NG", fontText, Brushes.Red, 390, 260);
                    } // else
                    // The reference is drawn after the branch, so it appears once whatever the
                    // result.
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-33", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("ao / ho <= 2.5", fontItalic, Brushes.Black, 20, 260);
                    // Example: ao = 24, ho = 12 gives 2.00, which is OK; ao = 36 with the same ho
                    // gives 3.00, which is NG.
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.5)
                    {
                        e.Graphics.DrawString("ao / ho = " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " +
                            (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2") + "  <=   2.5", 
                            fontText, Brushes.Black, 150, 260);
                        e.Graphics.DrawString(" OK", fontText, Brushes.Green, 390, 260);
                    }
                    else
                    {
                        e.Graphics.DrawString("ao / ho = " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " +
                            (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2") + "  >   2.5",
                            fontText, Brushes.Black, 150, 260);
                        e.Graphics.DrawString(" NG", fontText, Brushes.Red, 390, 260);
                    } // else
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-34", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);

                    e.Graphics.TranslateTransform(0, 20);
                    // The limit constant depends on Units: "us" uses 140, "si" uses 366 and any
                    // other value uses 1167. The verdict moves right (410, 430, 450) as the
                    // constant's text grows longer.
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        e.Graphics.DrawString("Max (sb, st) / tw <= 140 / √Fy", fontItalic, Brushes.Black, 20, 260);
                        // Math.Max takes the larger of sb and st, so only the deeper of the two
                        // tees is checked. Example (us): Fy = 50 gives 140 / √50 = 19.80, and max
                        // = 6 with tw = 0.3 gives 20.00, which is NG.
                        if (Math.Max(_webOpeningsModel.Geometry.Sb,_webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 140 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                        {
                            // This value line starts at x 190, not 150, to clear the longer
                            // formula label to its left.
                            e.Graphics.DrawString(Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St).ToString("F1") + " / " + _webOpeningsModel.Properties.Tw.ToString("F3") + " = " +
                                (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw).ToString("F2") + "  <=   140 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " +
                                (140 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                                fontText, Brushes.Black, 190, 260);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 410, 260);
                        }
                        else
                        {
                            e.Graphics.DrawString(Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St).ToString("F1") + " / " + _webOpeningsModel.Properties.Tw.ToString("F3") + " = " +
                                (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw).ToString("F2") + "  >   140 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " +
                                (140 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                                fontText, Brushes.Black, 190, 260);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 410, 260);
                        } // else
                    } // if
                     else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        e.Graphics.DrawString("Max (sb, st) / tw <= 366 / √Fy", fontItalic, Brushes.Black, 20, 260);
                        // Same test with 366. Example: Fy = 345 gives 366 / √345 = 19.70.
                        if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 366 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                        {
                            e.Graphics.DrawString(Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St).ToString("F1") + " / " + _webOpeningsModel.Properties.Tw.ToString("F3") + " = " +
                                (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw).ToString("F2") + "  <=   366 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " +
                                (366 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                                fontText, Brushes.Black, 190, 260);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 430, 260);
                        }
                        else
                        {
                            e.Graphics.DrawString(Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St).ToString("F1") + " / " + _webOpeningsModel.Properties.Tw.ToString("F3") + " = " +
                                (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw).ToString("F2") + "  >   366 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " +
                                (366 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                                fontText, Brushes.Black, 190, 260);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 430, 260);
                        } // if
                    }
                     else
                    {
                        // Reached for any Units value that is neither "us" nor "si".
                        e.Graphics.DrawString("Max (sb, st) / tw <= 1167 / √Fy", fontItalic, Brushes.Black, 20, 260);
                        if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 1167 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                        {
                            e.Graphics.DrawString(Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St).ToString("F1") + " / " + _webOpeningsModel.Properties.Tw.ToString("F3") + " = " +
                                (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw).ToString("F2") + "  <=   1167 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " +
                                (1167 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                                fontText, Brushes.Black, 190, 260);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 450, 260);
                        }
                        else
                        {
                            e.Graphics.DrawString(Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St).ToString("F1") + " / " + _webOpeningsModel.Properties.Tw.ToString("F3") + " = " +
                                (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw).ToString("F2") + "  >   1167 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " +
                                (1167 / System.Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                                fontText, Brushes.Black, 190, 260);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 450, 260);
                        } // if
                    } // else
                    // Drawn after the three-way unit branch, so the reference appears once for
                    // every unit system.
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-35", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);

                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Mu / (Vu * d) <= 20.0", fontItalic, Brushes.Black, 20, 260);
                    // inchesPerFt turns the moment from feet or metres into the length unit of
                    // Depth, so the ratio has no dimension. Math.Max(0.01, ...) keeps a zero shear
                    // from dividing by zero; a zero V gives a very large ratio and NG. Example
                    // (us): M = 100, V = 10, d = 20 gives 100 * 12 / 200 = 6.00, which is OK.
                    if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt /
                        Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth) <= 20)
                    {
                        // inchesPerFt.ToString() has no format, so the row shows "12" or "100"
                        // exactly.
                        e.Graphics.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") + " * " +
                            inchesPerFt.ToString() + " / (" + _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") + " * " + _webOpeningsModel.Properties.Depth.ToString("F1") +
                            ") = " + (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt /
                            Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth)).ToString("F2") +
                            "  <=   20.0",
                            fontText, Brushes.Black, 150, 260);
                        e.Graphics.DrawString(" OK", fontText, Brushes.Green, 390, 260);
                    }
                    else
                    {
                        e.Graphics.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") + " * " +
                            inchesPerFt.ToString() + " / (" + _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") + " * " + _webOpeningsModel.Properties.Depth.ToString("F1") +
                            ") = " + (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt /
                            Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth)).ToString("F2") +
                            "  >   20.0",
                            fontText, Brushes.Black, 150, 260);
                        e.Graphics.DrawString(" NG", fontText, Brushes.Red, 390, 260);
                    } // else
                    // The reference is again drawn once, after both verdict branches.
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-36", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);

                    e.Graphics.TranslateTransform(0, 20);
                    // Plate slenderness follows the same three-way pattern (65, 170, 542) but uses
                    // PlateFy, not BeamFy. Example (us): PlateFy = 36 gives 65 / 6 = 10.83, and b
                    // = 3, t = 0.375 gives 8.00, which is OK.
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        e.Graphics.DrawString("b / t <= 65 / √Fy", fontItalic, Brushes.Black, 20, 260);
                        // PlateWidth over PlateThickness is computed three times per branch: once
                        // for the test, once for the printed ratio and once inside the limit text.
                        if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 65 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                        {
                            e.Graphics.DrawString(_webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " / " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " = " +
                                (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness).ToString("F2") + "  <=   65 / √" + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " = " +
                                (65 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy)).ToString("F2"),
                                fontText, Brushes.Black, 150, 260);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 390, 260);
                        } // if
                        else
                        {
                            e.Graphics.DrawString(_webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " / " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " = " +
                                (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness).ToString("F2") + "  >   65 / √" + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " = " +
                                (65 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy)).ToString("F2"),
                                fontText, Brushes.Black, 150, 260);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 390, 260);
                        } // else
                    } // if
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // SI form of the same limit, with 170 in place of 65.
                        e.Graphics.DrawString("b / t <= 170 / √Fy", fontItalic, Brushes.Black, 20, 260);
                        if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 170 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                        {
                            e.Graphics.DrawString(_webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " / " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " = " +
                                (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness).ToString("F2") + "  <=   170 / √" + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " = " +
                                (170 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy)).ToString("F2"),
                                fontText, Brushes.Black, 150, 260);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 390, 260);
                        } // if
                        else
                        {
                            e.Graphics.DrawString(_webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " / " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " = " +
                                (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness).ToString("F2") + "  >   170 / √" + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " = " +
                                (170 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy)).ToString("F2"),
                                fontText, Brushes.Black, 150, 260);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 390, 260);
                        } // else
                    } // if
                    else
                    {
                        // Fallback form for any other Units value, with 542.
                        e.Graphics.DrawString("b / t <= 542 / √Fy", fontItalic, Brushes.Black, 20, 260);
                        if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 542 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                        {
                            e.Graphics.DrawString(_webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " / " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " = " +
                                (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness).ToString("F2") + "  <=   542 / √" + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " = " +
                                (542 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy)).ToString("F2"),
                                fontText, Brushes.Black, 150, 260);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 390, 260);
                        } // if
                        else
                        {
                            e.Graphics.DrawString(_webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " / " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " = " +
                                (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness).ToString("F2") + "  >   542 / √" + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " = " +
                                (542 / System.Math.Sqrt(_webOpeningsModel.Materials.PlateFy)).ToString("F2"),
                                fontText, Brushes.Black, 150, 260);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 390, 260);
                        } // else
                    } // else

                    // A gap of 25 rather than 20 separates the one-sided checks from the rows that
                    // follow, which both cases share.
                    e.Graphics.TranslateTransform(0, 25);

                } // if one side reinf

                // The rows from here on are printed for every reinforced opening, whether or not
                // the one-sided checks were drawn above.
                e.Graphics.DrawString("Weld force at opening ", fontText, Brushes.Black, 20, 260);
                // Rwo is Phi * 2 * Pr; example Phi = 0.9, Pr = 20 gives 0.9 * 2 * 20 = 36.0.
                e.Graphics.DrawString("Rwo = ϕ 2 * Pr = ", fontItalic, Brushes.Black, 135, 260);
                // Phi.ToString() has no format, so Phi appears with all its digits while Pr and
                // the result are rounded to one decimal.
                e.Graphics.DrawString(_beamVariables.Phi.ToString() + " * 2 * " + _beamVariables.Pr.ToString("F1") +
                    " = " + (_beamVariables.Phi * 2 * _beamVariables.Pr).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip,
                    fontText, Brushes.Black, 225, 260);
                // Each weld-force row sits on a single line, so a 20-unit step suffices before the
                // next one.
                e.Graphics.DrawString("AISC DG #2 Eq. 3-31", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Weld force at extension ", fontText, Brushes.Black, 20, 260);
                // Rwe is Phi * PlateFy * Ar for "us", with PlateFy divided by 10 for "si" and by
                // 1000 for any other value. Example (us): 0.9 * 36 * 1.5 = 48.6.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    e.Graphics.DrawString("Rwe = ϕ Fy * Ar = ", fontItalic, Brushes.Black, 145, 260);
                    e.Graphics.DrawString(_beamVariables.Phi.ToString() + " * " + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " * " + _beamVariables.Ar.ToString("F1") +
                        " = " + (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy * _beamVariables.Ar).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip,
                        fontText, Brushes.Black, 235, 260);
                    // Here the reference is drawn inside each unit branch rather than once after
                    // them.
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-32", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);
                }
                else
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // The label is longer than the us form, so the value text starts further
                        // right at x 255; example 0.9 * 250 / 10 * 10 = 225.0.
                        e.Graphics.DrawString("Rwe = ϕ Fy / 10 * Ar = ", fontItalic, Brushes.Black, 145, 260);
                        e.Graphics.DrawString(_beamVariables.Phi.ToString() + " * " + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " / 10 * " + _beamVariables.Ar.ToString("F1") +
                            " = " + (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/10 * _beamVariables.Ar).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip,
                            fontText, Brushes.Black, 255, 260);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-32", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);
                    } // if
                    else
                    {
                        // Fallback branch: PlateFy / 1000, with the value text at x 265.
                        e.Graphics.DrawString("Rwe = ϕ Fy / 1000 * Ar = ", fontItalic, Brushes.Black, 145, 260);
                        e.Graphics.DrawString(_beamVariables.Phi.ToString() + " * " + _webOpeningsModel.Materials.PlateFy.ToString("F1") + " /1000 * " + _beamVariables.Ar.ToString("F1") +
                            " = " + (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/1000 * _beamVariables.Ar).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip,
                            fontText, Brushes.Black, 265, 260);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-32", fontText, Brushes.DarkRed, endCoord, 260, FormatStringRight);
                    } // else
                } // else

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Reinf. extension length ", fontText, Brushes.Black, 20, 260);
                // L1 itself is read from BeamVariables; the opening width, Ar and tw printed
                // beside it only illustrate the formula and do not feed the result.
                e.Graphics.DrawString("L1 = Max (ao / 4, √3 * Ar / (2 * tw)) ", fontItalic, Brushes.Black, 140, 260);
                // This second line sits at y 280 under the label, at x 30, which is why the next
                // shift is 40.
                e.Graphics.DrawString("= Max (" + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / 4, √3 * " + _beamVariables.Ar.ToString("F2") +
                    " / (2 * " + _webOpeningsModel.Properties.Tw.ToString("F3") + ")) = " + _beamVariables.L1.ToString("F1") + " " +
                    _webOpeningsModel.UnitsVariables.Inches, fontText, Brushes.Black, 30, 280);

                // A shift of 40 steps past both lines of the L1 row.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString("Total length of reinforcement", fontText, Brushes.Black, 20, 260);
                e.Graphics.DrawString("L = ao + 2 * L1 = ", fontItalic, Brushes.Black, 170, 260);
                // Example: ao = 24, L1 = 6 gives 24 + 2 * 6 = 36.0.
                e.Graphics.DrawString(_webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " + 2 * " + _beamVariables.L1.ToString("F1") + " = " +
                    (_webOpeningsModel.Geometry.OpeningWidth + 2 * _beamVariables.L1).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                    fontText, Brushes.Black, 260, 260);

                e.Graphics.TranslateTransform(0, 20);
                // WeldSizeString is only displayed here; the weld checks below compare against the
                // numeric Calculations.WeldLegSize.
                e.Graphics.DrawString("Use " + _webOpeningsModel.Materials.WeldSizeString +
                    " fillet weld at one side of reinf on opening and at both sides on extensions", fontItalic, Brushes.Blue, 20, 260);

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Reqd.weld size at opening", fontText, Brushes.Black, 20, 260);
                // The required size is Rwo / ao / (0.75 * 0.6 * Fexx * 0.707), with 0.75 written
                // as a literal in both the text and the arithmetic. Example (us): Rwo = 36, ao =
                // 24, Fexx = 70 gives 1.5 / 22.27 = 0.07.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    e.Graphics.DrawString("Wo = Rwo / ao / (ϕ * 0.6 Fexx * 0.707) ", fontItalic, Brushes.Black, 170, 260);
                    // Rwo is recomputed as Phi * 2 * Pr rather than read from a stored value, so
                    // it matches the weld force row above.
                    e.Graphics.DrawString(" = " + (_beamVariables.Phi * 2 * _beamVariables.Pr).ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                        " / (0.75 * 0.6 * " + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F1") + " * 0.707) = " +
                        (_beamVariables.Phi * 2 * _beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.75 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707)).ToString("F2") + " " +
                        _webOpeningsModel.UnitsVariables.Inches + " (at one side of bar)", fontText, Brushes.Black, 30, 280);
                    // The test is strict: a required size exactly equal to WeldLegSize falls to
                    // the NG branch.
                    if (_beamVariables.Phi * 2 * _beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.75 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707) < _webOpeningsModel.Calculations.WeldLegSize)
                    {
                        // The verdict goes on the second line at y 280, after the computed size,
                        // with the chosen weld size shown in blue.
                        e.Graphics.DrawString("  <=   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 400, 280);
                        e.Graphics.DrawString(" OK", fontText, Brushes.Green, 480, 280);
                    } // if
                    else
                    {
                        e.Graphics.DrawString("  >   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 400, 280);
                        e.Graphics.DrawString(" NG", fontText, Brushes.Red, 480, 280);
                    } // else
                } // if
                else
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // Same check with Fexx divided by 10. The text has more characters, so the
                        // verdict pair moves to x 420 and 500.
                        e.Graphics.DrawString("Wo = Rwo / ao / (ϕ * 0.6 Fexx / 10 * 0.707) ", fontItalic, Brushes.Black, 170, 260);
                        e.Graphics.DrawString(" = " + (_beamVariables.Phi * 2 * _beamVariables.Pr).ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                            " / (0.75 * 0.6 * " + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F1") + " / 10 * 0.707) = " +
                            (_beamVariables.Phi * 2 * _beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.75 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength/10 * 0.707)).ToString("F2") + " " +
                            _webOpeningsModel.UnitsVariables.Inches + " (at one side of bar)", fontText, Brushes.Black, 30, 280);
                        if (_beamVariables.Phi * 2 * _beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.75 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength / 10 * 0.707) < _webOpeningsModel.Calculations.WeldLegSize)
                        {
                            e.Graphics.DrawString("  <=   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 420, 280);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 500, 280);
                        } // if
                        else
                        {
                            e.Graphics.DrawString("  >   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 420, 280);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 500, 280);
                        } // else
                    } // if
                    else
                    {
                        // Fallback for other Units values with Fexx / 1000, placing the verdict
                        // pair at 440 and 520.
                        e.Graphics.DrawString("Wo = Rwo / ao / (ϕ * 0.6 Fexx / 1000 * 0.707) ", fontItalic, Brushes.Black, 170, 260);
                        e.Graphics.DrawString(" = " + (_beamVariables.Phi * 2 * _beamVariables.Pr).ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                            " / (0.75 * 0.6 * " + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F1") + " / 1000 * 0.707) = " +
                            (_beamVariables.Phi * 2 * _beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.75 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength / 1000 * 0.707)).ToString("F2") + " " +
                            _webOpeningsModel.UnitsVariables.Inches + " (at one side of bar)", fontText, Brushes.Black, 30, 280);
                        if (_beamVariables.Phi * 2 * _beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.75 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength / 1000 * 0.707) < _webOpeningsModel.Calculations.WeldLegSize)
                        {
                            e.Graphics.DrawString("  <=   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 440, 280);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 520, 280);
                        } // if
                        else
                        {
                            e.Graphics.DrawString("  >   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 440, 280);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 520, 280);
                        } // else
                    } // else
                } // else

                // Shifts 40, because the opening weld row used two lines.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString("Reqd.weld size at extension", fontText, Brushes.Black, 20, 260);
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    // The extension weld uses Rwe over L1, with a factor 2 for a weld on each side
                    // of the bar. Example (us): Rwe = 48.6, L1 = 6 gives 8.1 / 44.54 = 0.18.
                    e.Graphics.DrawString("We = Rwe / L1 / (ϕ * 2 * 0.6 Fexx * 0.707) ", fontItalic, Brushes.Black, 170, 260);
                    // Rwe is recomputed as Phi * PlateFy * Ar so that it matches the figure
                    // printed in the extension force row.
                    e.Graphics.DrawString(" = " + (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy * _beamVariables.Ar).ToString("F1") + " / " + _beamVariables.L1.ToString("F1") +
                        " / (0.75 * 2 * 0.6 * " + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F1") + " * 0.707) = " +
                        (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy * _beamVariables.Ar / _beamVariables.L1 / (0.75 * 2 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707)).ToString("F2") + " " + 
                        _webOpeningsModel.UnitsVariables.Inches + " (at each side of bar)", fontText, Brushes.Black, 30, 280);
                    // As for the opening weld, the pass needs a value strictly below WeldLegSize.
                    if (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy * _beamVariables.Ar / _beamVariables.L1 / (0.75 * 2 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707) < _webOpeningsModel.Calculations.WeldLegSize)
                    {
                        e.Graphics.DrawString("  <=   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 400, 280);
                        e.Graphics.DrawString(" OK", fontText, Brushes.Green, 480, 280);
                    } // if
                    else
                    {
                        e.Graphics.DrawString("  >   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 400, 280);
                        e.Graphics.DrawString(" NG", fontText, Brushes.Red, 480, 280);
                    } // else

                } // if
                 else
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        e.Graphics.DrawString("We = Rwe / L1 / (ϕ * 2 * 0.6 Fexx / 10 * 0.707) ", fontItalic, Brushes.Black, 170, 260);
                        // The SI branch divides PlateFy by 10 in Rwe and Fexx by 10 in the
                        // denominator, as the printed formula reads.
                        e.Graphics.DrawString(" = " + (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/10 * _beamVariables.Ar).ToString("F1") + " / " + _beamVariables.L1.ToString("F1") +
                            " / (0.75 * 2 * 0.6 * " + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F1") + " / 10 * 0.707) = " +
                            (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/10 * _beamVariables.Ar / _beamVariables.L1 / (0.75 * 2 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength /10 * 0.707)).ToString("F2") + " " +
                            _webOpeningsModel.UnitsVariables.Inches + " (at each side of bar)", fontText, Brushes.Black, 30, 280);
                        if (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/10 * _beamVariables.Ar / _beamVariables.L1 / (0.75 * 2 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength/10 * 0.707) < _webOpeningsModel.Calculations.WeldLegSize)
                        {
                            e.Graphics.DrawString("  <=   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 420, 280);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 500, 280);
                        } // if
                        else
                        {
                            e.Graphics.DrawString("  >   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 420, 280);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 500, 280);
                        } // else
                    } // if
                    else
                    {
                        e.Graphics.DrawString("We = Rwe / L1 / (ϕ * 2 * 0.6 Fexx / 1000 * 0.707) ", fontItalic, Brushes.Black, 170, 260);
                        // Both PlateFy and Fexx are divided by 1000 here, with the verdict at 440
                        // and 520.
                        e.Graphics.DrawString(" = " + (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/1000 * _beamVariables.Ar).ToString("F1") + " / " + _beamVariables.L1.ToString("F1") +
                            " / (0.75 * 2 * 0.6 * " + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F1") + " / 1000 * 0.707) = " +
                            (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy/1000 * _beamVariables.Ar / _beamVariables.L1 / (0.75 * 2 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength / 1000 * 0.707)).ToString("F2") + " " +
                            _webOpeningsModel.UnitsVariables.Inches + " (at each side of bar)", fontText, Brushes.Black, 30, 280);
                        if (_beamVariables.Phi * _webOpeningsModel.Materials.PlateFy /1000 * _beamVariables.Ar / _beamVariables.L1 / (0.75 * 2 * 0.6 * _webOpeningsModel.Materials.ElectrodeStrength / 1000 * 0.707) < _webOpeningsModel.Calculations.WeldLegSize)
                        {
                            e.Graphics.DrawString("  <=   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 440, 280);
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 520, 280);
                        } // if
                        else
                        {
                            e.Graphics.DrawString("  >   " + _webOpeningsModel.Materials.WeldSizeString, fontText, Brushes.Blue, 440, 280);
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 520, 280);
                        } // else
                    } // else
                } // else

                // Shifts 40 past the two-line extension weld row.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString("Shear rupture force ", fontText, Brushes.Black, 20, 260);
                // The force is 2 * 0.9 * Pr * (b - t / 2) / b, with 0.9 as a literal rather than
                // Phi. Example: Pr = 10, b = 3, t = 0.5 gives 18 * 2.75 / 3 = 16.5.
                e.Graphics.DrawString("ϕ * 2 * Pr (b - t / 2) / b = ", fontItalic, Brushes.Black, 130, 260);
                e.Graphics.DrawString(" 0.9 * 2 * " + _beamVariables.Pr.ToString("F1") + " * (" + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " - " +
                    _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " / 2) / " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " = " +
                    (2 * 0.9 * _beamVariables.Pr * (_webOpeningsModel.Geometry.PlateWidth - _webOpeningsModel.Geometry.PlateThickness / 2) / _webOpeningsModel.Geometry.PlateWidth).ToString("F1") + " " +
                    _webOpeningsModel.UnitsVariables.Kip, fontText, Brushes.Black, 250, 260);

                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Shear rupture strength ", fontText, Brushes.Black, 20, 260);

                // The strength is 0.75 * 0.6 * Fu * L1 * t * 4, with Fu divided by 10 for "si" and
                // by 1000 for other units. Example (us): Fu = 58, L1 = 6, t = 0.5 gives 313.2,
                // against a force of 16.5, which is OK.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    e.Graphics.DrawString("ϕ * 0.6 * Fu * Ans = ", fontItalic, Brushes.Black, 140, 260);
                    e.Graphics.DrawString("0.75 * 0.6 * " + _webOpeningsModel.Materials.PlateFu.ToString("F1") + " * " + _beamVariables.L1.ToString("F1") + " * " +
                        _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " * 4 = " +
                        (0.75 * 0.6 * _webOpeningsModel.Materials.PlateFu * _beamVariables.L1 * _webOpeningsModel.Geometry.PlateThickness * 4).ToString("F1") + " " +
                        _webOpeningsModel.UnitsVariables.Kip, fontText, Brushes.Black, 240, 260);

                    // The force is recomputed in full and must be strictly below the strength; the
                    // verdict stays on the same row at x 480 because this row has no second line.
                    if (2 * 0.9 * _beamVariables.Pr * (_webOpeningsModel.Geometry.PlateWidth - _webOpeningsModel.Geometry.PlateThickness / 2) / _webOpeningsModel.Geometry.PlateWidth < 
                        0.75 * 0.6 * _webOpeningsModel.Materials.PlateFu * _beamVariables.L1 * _webOpeningsModel.Geometry.PlateThickness * 4)
                    {
                        e.Graphics.DrawString(" OK", fontText, Brushes.Green, 480, 260);
                    }// if
                    else
                    {
                        e.Graphics.DrawString(" NG", fontText, Brushes.Red, 480, 260);
                    } //else
                } // if
                else
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // SI strength with Fu / 10; the verdict moves to x 530 to clear the longer
                        // text.
                        e.Graphics.DrawString("ϕ * 0.6 * Fu / 10 * Ans = ", fontItalic, Brushes.Black, 140, 260);
                        e.Graphics.DrawString("0.75 * 0.6 * " + _webOpeningsModel.Materials.PlateFu.ToString("F1") + " / 10 * " + _beamVariables.L1.ToString("F1") + " * " +
                            _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " * 4 = " +
                            (0.75 * 0.6 * _webOpeningsModel.Materials.PlateFu / 10 * _beamVariables.L1 * _webOpeningsModel.Geometry.PlateThickness * 4).ToString("F1") + " " +
                            _webOpeningsModel.UnitsVariables.Kip, fontText, Brushes.Black, 260, 260);
                        if (2 * 0.9 * _beamVariables.Pr * (_webOpeningsModel.Geometry.PlateWidth - _webOpeningsModel.Geometry.PlateThickness / 2) / _webOpeningsModel.Geometry.PlateWidth <
                            0.75 * 0.6 * _webOpeningsModel.Materials.PlateFu / 10 * _beamVariables.L1 * _webOpeningsModel.Geometry.PlateThickness * 4)
                        {
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 530, 260);
                        }// if
                        else
                        {
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 530, 260);
                        } //else
                    } // if
                    else
                    {
                        // Fallback strength with Fu / 1000, with the verdict at x 550.
                        e.Graphics.DrawString("ϕ * 0.6 * Fu / 1000 * Ans = ", fontItalic, Brushes.Black, 140, 260);
                        e.Graphics.DrawString("0.75 * 0.6 * " + _webOpeningsModel.Materials.PlateFu.ToString("F1") + " / 1000 * " + _beamVariables.L1.ToString("F1") + " * " +
                            _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " * 4 = " +
                            (0.75 * 0.6 * _webOpeningsModel.Materials.PlateFu/1000 * _beamVariables.L1 * _webOpeningsModel.Geometry.PlateThickness * 4).ToString("F1") + " " +
                            _webOpeningsModel.UnitsVariables.Kip, fontText, Brushes.Black, 270, 260);
                        if (2 * 0.9 * _beamVariables.Pr * (_webOpeningsModel.Geometry.PlateWidth - _webOpeningsModel.Geometry.PlateThickness / 2) / _webOpeningsModel.Geometry.PlateWidth <
                            0.75 * 0.6 * _webOpeningsModel.Materials.PlateFu/1000 * _beamVariables.L1 * _webOpeningsModel.Geometry.PlateThickness * 4)
                        {
                            e.Graphics.DrawString(" OK", fontText, Brushes.Green, 550, 260);
                        }// if
                        else
                        {
                            e.Graphics.DrawString(" NG", fontText, Brushes.Red, 550, 260);
                        } //else
                    } // else
                } //else





                // This undoes the 80-unit horizontal shift made at the title. The downward shifts
                // are not reversed, so the footer is drawn under the accumulated vertical offset
                // plus 140.
                e.Graphics.TranslateTransform(-80, 140);
                // Requests another page; together with page = 5, set after the footer, the next
                // call continues the report.
                e.HasMorePages = true;
            } // if reinforcing with plates
            else
            {
                // Web openings
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The * 1.0 turns the width into a double for Math.Max, which keeps the
                // destination at least 1 wide, and the value is then cast back to int.
                int imageWidth = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage1.Width * 1.0, 1.0);
                int imageHeight = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage1.Height * 1.0, 1.0);
                // The destination rectangle is as large as the image's pixel size, measured in the
                // Graphics page unit, and the source rectangle covers the whole image.
                e.Graphics.DrawImage(_webOpeningsModel.GraphImages.GraphImage1,
                    new Rectangle(280, 240, imageWidth, imageHeight),
                    new Rectangle(0, 0, _webOpeningsModel.GraphImages.GraphImage1.Width, _webOpeningsModel.GraphImages.GraphImage1.Height),
                    GraphicsUnit.Pixel);

                // The caption is centred under the image at x = 280 + width / 2 (integer division)
                // and y = 240 + height + 20; example 400 by 250 gives 480, 510. Values above 32767
                // make Convert.ToInt16 throw OverflowException.
                e.Graphics.DrawString("BEAM ELEVATION", fontHeader, Brushes.Black, 280 + Convert.ToInt16(imageWidth / 2), Convert.ToInt16(240 + imageHeight + 20), FormatStringCenter);

                // The same variables are reused for the second image, which is placed at a fixed y
                // of 540 regardless of the first image's height.
                imageWidth = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage2.Width * 1.0, 1.0);
                imageHeight = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage2.Height * 1.0, 1.0);
                e.Graphics.DrawImage(_webOpeningsModel.GraphImages.GraphImage2,
                    new Rectangle(280, 540, imageWidth, imageHeight),
                    new Rectangle(0, 0, _webOpeningsModel.GraphImages.GraphImage2.Width, _webOpeningsModel.GraphImages.GraphImage2.Height),
                    GraphicsUnit.Pixel);

                // Without reinforcement this page is the last one printed.
                e.HasMorePages = false;

            } // else

            // The footer runs in both branches, before page moves on to 5.
            Footer(e, _webOpeningsModel, ref page);
            // Footer receives page by ref, so any change it makes to page is replaced by this
            // assignment.
            page = 5;

            // The fonts, formats, pen and brush made for this page are released with it.
            FormatStringCenter.Dispose(); FormatStringRight.Dispose(); fontText.Dispose(); fontBold.Dispose(); fontItalic.Dispose(); fontMarker.Dispose(); fontUnderline.Dispose(); fontEmoji.Dispose(); fontFooter.Dispose(); fontHeader.Dispose(); penBlack.Dispose(); whiteBrush.Dispose();
            // The Graphics of the page event is disposed as well, so nothing may draw on
            // e.Graphics after this method returns.
            e.Graphics.Dispose();


        } // void Page40
        //===========================================




    } // class
} // namespace
