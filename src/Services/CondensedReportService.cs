/*
 * Prints a two-page condensed design report for a beam with a web opening, drawing with
 * System.Drawing onto the surface a PrintPageEventArgs supplies. Page1 fills two columns. The left
 * column covers inputs, factored loads, bending capacity, interaction ratios, reinforcement and
 * design codes. The right column covers slab, materials, shear capacity and design checks. Values
 * come from the model, from a BeamVariables object built from it, and from the interaction arrays
 * at one Interaction_Index and Interaction_Step cell. Most checks print a two-decimal ratio with a
 * green OK or a red NG. Page1 asks for another page and leaves page at 2, while Page2 draws two
 * graph images and ends the job.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System;

namespace WebOpeningsManager.Services
{
    /// <summary>
    /// Adds the two page layouts to ReportService and uses its Footer; the class keeps no state of
    /// its own, so everything a page needs comes in through the event arguments and the model.
    /// </summary>
    public class CondensedReportService : ReportService
    {
        /// <summary>
        /// Draws the whole first report page. Nearly every position is given relative to a moving
        /// origin set by TranslateTransform, so the order of the transform calls decides where each
        /// block lands. The method ends by disposing e.Graphics, so nothing may draw on that
        /// surface after it returns.
        /// </summary>
        public void Page1(PrintPageEventArgs e, Models.WebOpeningsModel _webOpeningsModel, ref int page)
        {
            // Text is placed with one of two formats: centerFormat centers a string on its x, and
            // rightFormat ends it at its x, so numbers in a column line up on their last digit.
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;
            StringFormat rightFormat = new StringFormat();
            rightFormat.Alignment = StringAlignment.Far;
            // The fonts, pen and brush are made per page and released at the end of the method.
            Font font8 = new Font("Microsoft Sans Serif", 8.25f);
            Font font8b = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Font font8i = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic);
            Font font12_w = new Font("Wingdings", 12f);
            Font font8u = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
            Font font16_seguiemj = new Font("Segoe UI Emoji", 16f);
            Font font7 = new Font("Microsoft Sans Serif", 7f);
            Pen pen = new Pen(Color.Black);
            SolidBrush solidBrush = new SolidBrush(Color.White);
            // Every computed quantity on this page (areas, capacities, Phi, Omega, Pr, L1 and the
            // like) is read from this one object, built from the current model.
            BeamVariables beamVariables = new BeamVariables(_webOpeningsModel);
            // Divisor that turns the moment capacities into the unit printed beside them: 12 when
            // Units is exactly "us", 100 for any other value, including "si".
            double inchesPerFt;
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                inchesPerFt = 12.0;
            }
            else
            {
                inchesPerFt = 100.0;
            }
            // The left column starts at (80, 180). Each section draws its heading at y 20, a
            // double rule at 35 and 37, and rows from 40 down in steps of 20. The transforms after
            // this one move the origin down by each section's height.
            e.Graphics.TranslateTransform(80f, 180f);
            // Headings are green and centered on x 170, the middle of the rule that runs from 20
            // to 320.
            e.Graphics.DrawString("STEEL BEAM", font8b, Brushes.Green, 170f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));
            // Labels start at x 20, values end at x 280, and unit labels start at x 290, a layout
            // the later sections reuse.
            e.Graphics.DrawString("Beam Type  ...........................", font8, Brushes.Black, 20f, 40f);
            e.Graphics.DrawString("Beam Designation  ................", font8, Brushes.Black, 20f, 60f);
            e.Graphics.DrawString("Opening Width  ao  ......................", font8, Brushes.Black, 20f, 80f);
            e.Graphics.DrawString("Opening Height  ho  .....................", font8, Brushes.Black, 20f, 100f);
            e.Graphics.DrawString("Eccentricity  e  (+ Upward)  ........", font8, Brushes.Black, 20f, 120f);
            // Model inputs are drawn in blue, and values computed through BeamVariables are drawn
            // in black further down.
            e.Graphics.DrawString(_webOpeningsModel.Geometry.BeamType, font8, Brushes.Blue, 270f, 40f, centerFormat);
            e.Graphics.DrawString(_webOpeningsModel.Properties.BeamDesignation, font8, Brushes.Blue, 270f, 60f, centerFormat);
            // F1 gives one decimal, so an opening width of 20 prints as 20.0.
            e.Graphics.DrawString(_webOpeningsModel.Geometry.OpeningWidth.ToString("F1"), font8, Brushes.Blue, 280f, 80f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.Geometry.OpeningHeight.ToString("F1"), font8, Brushes.Blue, 280f, 100f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.Geometry.Eccentricity.ToString("F1"), font8, Brushes.Blue, 280f, 120f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 80f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 100f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 120f);
            // The origin moves to y 340 for the loads section.
            e.Graphics.TranslateTransform(0.0f, 160f);
            e.Graphics.DrawString("FACTORED LOADS AT OPENING", font8b, Brushes.Green, 170f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));
            e.Graphics.DrawString("Shear Force  Vu  ..........................", font8, Brushes.Black, 20f, 40f);
            e.Graphics.DrawString("Bending Moment  Mu  ..................", font8, Brushes.Black, 20f, 60f);
            // Vu and Mu are read from the V and M arrays at the same [Interaction_Index,
            // Interaction_Step] cell that every load ratio on this page uses, so the printed loads
            // and ratios always refer to one point.
            e.Graphics.DrawString(_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font8, Brushes.Blue, 280f, 40f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font8, Brushes.Blue, 280f, 60f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 290f, 40f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.K_ft, font8, Brushes.Black, 290f, 60f);
            // The origin moves to y 420 for the bending capacity section.
            e.Graphics.TranslateTransform(0.0f, 80f);
            e.Graphics.DrawString("BENDING CAPACITY", font8b, Brushes.Green, 170f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));
            e.Graphics.DrawString("Net Reduction Area  .......................", font8, Brushes.Black, 20f, 40f);
            e.Graphics.DrawString("Net Area of Steel  Asn  ..................", font8, Brushes.Black, 20f, 60f);
            e.Graphics.DrawString("Platic Moment  Mp  ........................", font8, Brushes.Black, 20f, 80f);
            e.Graphics.DrawString("Axial Force in Concrete  Pc  .........", font8, Brushes.Black, 20f, 100f);
            e.Graphics.DrawString("Max. Moment Capacity  Mm  ........", font8, Brushes.Black, 20f, 120f);
            // The two areas are printed with two decimals and the forces and moments with one.
            e.Graphics.DrawString(beamVariables.DeltaAs.ToString("F2"), font8, Brushes.Black, 280f, 40f, rightFormat);
            e.Graphics.DrawString(beamVariables.Asn.ToString("F2"), font8, Brushes.Black, 280f, 60f, rightFormat);
            // Mp and Mm are divided by inchesPerFt before printing; for example, Mp = 4800 with
            // "us" units prints 400.0 beside the K_ft label.
            e.Graphics.DrawString((beamVariables.Mp / inchesPerFt).ToString("F1"), font8, Brushes.Black, 280f, 80f, rightFormat);
            e.Graphics.DrawString(beamVariables.Pc.ToString("F1"), font8, Brushes.Black, 280f, 100f, rightFormat);
            e.Graphics.DrawString((beamVariables.Mm / inchesPerFt).ToString("F1"), font8, Brushes.Black, 280f, 120f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.In2, font8, Brushes.Black, 290f, 40f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.In2, font8, Brushes.Black, 290f, 60f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.K_ft, font8, Brushes.Black, 290f, 80f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 290f, 100f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.K_ft, font8, Brushes.Black, 290f, 120f);
            // The origin moves to y 560 for the interaction section.
            e.Graphics.TranslateTransform(0.0f, 140f);
            e.Graphics.DrawString("BENDING-SHEAR INTERACTION", font8b, Brushes.Green, 170f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));
            // Only the exact string "LRFD" takes the Phi branch, and every other design method
            // takes the Omega branch.
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                e.Graphics.DrawString("Bending Cap. Ratio  Mu/ϕMm  .......", font8, Brushes.Black, 20f, 40f);
                // Under LRFD the ratio is Mu / (Phi * Mm / inchesPerFt). For example, Mu = 300, Phi
                // = 0.9 and Mm / inchesPerFt = 400 give 0.83, which prints OK. A result over 1.0
                // prints NG, and exactly 1.0 still prints OK.
                e.Graphics.DrawString((_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Phi * beamVariables.Mm / inchesPerFt)).ToString("F2"), font8, Brushes.Black, 280f, 40f, rightFormat);
                // The test repeats the printed expression without rounding, so a ratio of 1.004
                // prints as 1.00 but is still marked NG.
                if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Phi * beamVariables.Mm / inchesPerFt) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 290f, 40f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 290f, 40f);
                }
                e.Graphics.DrawString("Shear Cap. Ratio  Vu/ϕVm  ............", font8, Brushes.Black, 20f, 60f);
                // For example, Vu = 50, Phi = 0.9 and Vm = 100 give 50 / 90 = 0.56, which is OK.
                e.Graphics.DrawString((_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Phi * beamVariables.Vm)).ToString("F2"), font8, Brushes.Black, 280f, 60f, rightFormat);
                if (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Phi * beamVariables.Vm) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 290f, 60f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 290f, 60f);
                }
            }
            else
            {
                e.Graphics.DrawString("Bending Cap. Ratio  Mu/Mm / Ω  ...", font8, Brushes.Black, 20f, 40f);
                // Under any design method other than "LRFD" the capacity is divided by Omega
                // instead of multiplied by Phi. For example, Mm / inchesPerFt = 400 and Omega =
                // 1.67 give an allowable of about 239.5.
                e.Graphics.DrawString((_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Mm / inchesPerFt / beamVariables.Omega)).ToString("F2"), font8, Brushes.Black, 280f, 40f, rightFormat);
                // For example, Mu = 200 against an allowable of 239.5 gives 0.84, which is OK.
                if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Mm / inchesPerFt / beamVariables.Omega) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 290f, 40f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 290f, 40f);
                }
                e.Graphics.DrawString("Bending Cap. Ratio  Vu/Vm / Ω  ....", font8, Brushes.Black, 20f, 60f);
                // The shear row divides Vm by Omega in the same way; Vm = 100 and Omega = 1.67
                // give 59.9, so Vu = 50 prints 0.83.
                e.Graphics.DrawString((_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Vm / beamVariables.Omega)).ToString("F2"), font8, Brushes.Black, 280f, 60f, rightFormat);
                if (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (beamVariables.Vm / beamVariables.Omega) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 290f, 60f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 290f, 60f);
                }
            }
            // R is read as stored in the R array at the current interaction cell and not
            // recomputed here; it is judged with the same rule, NG only above 1.0.
            e.Graphics.DrawString("Bending-Shear Cap. Ratio  R  .......", font8, Brushes.Black, 20f, 80f);
            e.Graphics.DrawString(_webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F2"), font8, Brushes.Black, 280f, 80f, rightFormat);
            if (_webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] > 1.0)
            {
                e.Graphics.DrawString("NG", font8, Brushes.Red, 290f, 80f);
            }
            else
            {
                e.Graphics.DrawString("OK", font8, Brushes.Green, 290f, 80f);
            }
            // The origin moves to y 660 for the reinforcement section.
            e.Graphics.TranslateTransform(0.0f, 100f);
            e.Graphics.DrawString("REINFORCEMENT DESIGN", font8b, Brushes.Green, 170f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));
            // A product of zero treats the opening as unreinforced whenever either the plate width
            // or the plate thickness is zero.
            if (_webOpeningsModel.Geometry.PlateWidth * _webOpeningsModel.Geometry.PlateThickness == 0.0)
            {
                e.Graphics.DrawString("No reinforcement provided for this opening", font8i, Brushes.Blue, 140f, 40f, centerFormat);
                e.Graphics.TranslateTransform(0.0f, -140f);
            }
            else
            {
                // Only "Two_Sides" prints the both-sides wording, and any other value prints the
                // one-side wording. For example, a 4 by 0.5 plate prints as 4.00 x 0.50 followed
                // by the inches label.
                if (_webOpeningsModel.Geometry.ReinfSides == "Two_Sides")
                {
                    e.Graphics.DrawString("Use Plate " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.Inches + " at both sides of web", font8i, Brushes.Blue, 140f, 40f, centerFormat);
                }
                else
                {
                    e.Graphics.DrawString("Use Plate " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.Inches + " at one side of web only", font8i, Brushes.Blue, 140f, 40f, centerFormat);
                }
                e.Graphics.DrawString("Weld Force at Opening  Rwo  .........", font8, Brushes.Black, 20f, 60f);
                e.Graphics.DrawString("Weld Force at Extension  Rwe  .......", font8, Brushes.Black, 20f, 80f);
                e.Graphics.DrawString("Reinforcement Extension  L1  .........", font8, Brushes.Black, 20f, 100f);
                e.Graphics.DrawString("Total Reinforcement Length  L  .......", font8, Brushes.Black, 20f, 120f);
                e.Graphics.DrawString("Reqd. Weld Size at Opening  ..........", font8, Brushes.Black, 20f, 140f);
                e.Graphics.DrawString("Reqd. Weld Size at Extension  .......", font8, Brushes.Black, 20f, 160f);
                // ElectrodeStrength is printed with no decimals inside the label, so 70 gives
                // E70XX.
                e.Graphics.DrawString("Use Weld Size for E" + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F0") + "XX  ..............", font8, Brushes.Black, 20f, 180f);
                // Rwo is Phi * 2 * Pr; Phi = 0.9 and Pr = 50 give 90.0.
                e.Graphics.DrawString((beamVariables.Phi * 2.0 * beamVariables.Pr).ToString("F1"), font8, Brushes.Black, 280f, 60f, rightFormat);
                // Rwe is Phi * PlateFy * Ar, with PlateFy divided by 1 for "us", 10 for "si" and
                // 1000 otherwise. Phi = 0.9, PlateFy = 36, Ar = 3 in "us" give 97.2.
                e.Graphics.DrawString((beamVariables.Phi * _webOpeningsModel.Materials.PlateFy / (_webOpeningsModel.UnitsVariables.Units == "us" ? 1.0 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10.0 : 1000.0) * beamVariables.Ar).ToString("F1"), font8, Brushes.Black, 280f, 80f, rightFormat);
                e.Graphics.DrawString(beamVariables.L1.ToString("F1"), font8, Brushes.Black, 280f, 100f, rightFormat);
                // The total plate length is the opening width plus one extension on each side: L1
                // = 6 and ao = 20 give 32.0.
                e.Graphics.DrawString((2.0 * beamVariables.L1 + _webOpeningsModel.Geometry.OpeningWidth).ToString("F1"), font8, Brushes.Black, 280f, 120f, rightFormat);
                // The two weld-size rows use the same formulas in every unit branch. Only the
                // divisor on ElectrodeStrength, and on PlateFy for the extension weld, changes:
                // none for "us", 10 for "si" and 1000 for anything else.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    // The weld size at the opening spreads Rwo over the opening width and divides
                    // by 0.6 * 0.75 * FEXX * 0.7071. Phi = 0.9, Pr = 50, ao = 20 and FEXX = 70
                    // give 4.5 / 22.27 = 0.20. A size above 1.0 prints NG at x 310.
                    e.Graphics.DrawString((beamVariables.Phi * 2.0 * beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength * 0.7071)).ToString("F2"), font8, Brushes.Black, 280f, 140f, rightFormat);
                    if (beamVariables.Phi * 2.0 * beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength * 0.7071) > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 310f, 140f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 310f, 140f);
                    }
                    // The weld at the extension uses PlateFy, as the printed Rwe force above does.
                    e.Graphics.DrawString((beamVariables.Phi * _webOpeningsModel.Materials.PlateFy * beamVariables.Ar / beamVariables.L1 / (0.6 * 1.5 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707)).ToString("F2"), font8, Brushes.Black, 280f, 160f, rightFormat);
                    if (beamVariables.Phi * _webOpeningsModel.Materials.PlateFy * beamVariables.Ar / beamVariables.L1 / (0.6 * 1.5 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707) > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 310f, 160f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 310f, 160f);
                    }
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    // Same as the "us" row, with FEXX divided by 10 before the weld strength is
                    // formed.
                    e.Graphics.DrawString((beamVariables.Phi * 2.0 * beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.7071)).ToString("F2"), font8, Brushes.Black, 280f, 140f, rightFormat);
                    if (beamVariables.Phi * 2.0 * beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.7071) > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 310f, 140f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 310f, 140f);
                    }
                    // Both PlateFy and FEXX are divided by 10 here, so the divisor cancels in the
                    // ratio.
                    e.Graphics.DrawString((beamVariables.Phi * _webOpeningsModel.Materials.PlateFy / 10.0 * beamVariables.Ar / beamVariables.L1 / (0.6 * 1.5 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.707)).ToString("F2"), font8, Brushes.Black, 280f, 160f, rightFormat);
                    if (beamVariables.Phi * _webOpeningsModel.Materials.PlateFy / 10.0 * beamVariables.Ar / beamVariables.L1 / (0.6 * 1.5 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.707) > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 310f, 160f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 310f, 160f);
                    }
                }
                else
                {
                    // For any units value other than "us" and "si", FEXX is divided by 1000.
                    e.Graphics.DrawString((beamVariables.Phi * 2.0 * beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.7071)).ToString("F2"), font8, Brushes.Black, 280f, 140f, rightFormat);
                    if (beamVariables.Phi * 2.0 * beamVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.7071) > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 310f, 140f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 310f, 140f);
                    }
                    // PlateFy and FEXX are each divided by 1000, so again the divisor cancels.
                    e.Graphics.DrawString((beamVariables.Phi * _webOpeningsModel.Materials.PlateFy / 1000.0 * beamVariables.Ar / beamVariables.L1 / (0.6 * 1.5 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.707)).ToString("F2"), font8, Brushes.Black, 280f, 160f, rightFormat);
                    if (beamVariables.Phi * _webOpeningsModel.Materials.PlateFy / 1000.0 * beamVariables.Ar / beamVariables.L1 / (0.6 * 1.5 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.707) > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 310f, 160f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 310f, 160f);
                    }
                }
                // The chosen weld size comes from the model as a ready-made string and is printed
                // as given.
                e.Graphics.DrawString(_webOpeningsModel.Materials.WeldSizeString, font8, Brushes.Blue, 280f, 180f, rightFormat);
                // Unit labels for the six value rows above; the "Use Weld Size" row at 180 gets
                // none.
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 290f, 60f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 290f, 80f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 100f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 120f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 140f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 290f, 160f);
            }
            // This undoes the left-column offsets so the last block is placed in page coordinates.
            // With reinforcement the sum is (80, 660), so the translation leaves (0, 220) and
            // DESIGN CODES lands at y 880. Without reinforcement the -140 leaves (0, 80) and it
            // lands at y 740.
            e.Graphics.TranslateTransform(-80f, -440f);
            e.Graphics.DrawString("DESIGN CODES", font8b, Brushes.Green, 250f, 660f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(100, 675), new Point(400, 675));
            e.Graphics.DrawLine(Pens.Black, new Point(100, 677), new Point(400, 677));
            e.Graphics.DrawString("Steel Design  ......................", font8, Brushes.Black, 100f, 680f);
            e.Graphics.DrawString("Load Combinations  ...........", font8, Brushes.Black, 100f, 700f);
            e.Graphics.DrawString(_webOpeningsModel.CriteriaVariables.SteelCode, font8, Brushes.Blue, 310f, 680f);
            // Only "n" prints the combinations code name, and any other value prints Pre-combined.
            if (_webOpeningsModel.Loads.PreCombined == "n")
            {
                e.Graphics.DrawString(_webOpeningsModel.CriteriaVariables.CombinationsCode, font8, Brushes.Blue, 310f, 700f);
            }
            else
            {
                e.Graphics.DrawString("Pre-combined", font8, Brushes.Blue, 310f, 700f);
            }
            // ResetTransform drops every offset built up for the left column, so the right column
            // starts from page coordinates.
            e.Graphics.ResetTransform();
            e.Graphics.ResetTransform();
            // The right column starts at (150, 180) and uses x 300 to 600, so it prints at 450 to
            // 750 on the page. Headings are centered on 450 and rules are drawn at 36 and 38.
            e.Graphics.TranslateTransform(150f, 180f);
            // Only a BeamType of exactly "Composite" draws the slab block, and every other type
            // skips it.
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                e.Graphics.DrawString("CONCRETE SLAB", font8b, Brushes.Green, 450f, 20f, centerFormat);
                e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
                e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));
                e.Graphics.DrawString("Effective Slab Width  B  ..............", font8, Brushes.Black, 300f, 40f);
                e.Graphics.DrawString("Overall Slab Thicknes  t  ...........", font8, Brushes.Black, 300f, 60f);
                e.Graphics.DrawString("Deck Ribs Height  hr  .................", font8, Brushes.Black, 300f, 80f);
                e.Graphics.DrawString("Shear Studs Diameter  ...............", font8, Brushes.Black, 300f, 100f);
                e.Graphics.DrawString("# of Studs from Opening to Support  ......", font8, Brushes.Black, 300f, 120f);
                if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
                {
                    e.Graphics.DrawString("Deck Ribs Run Transversely to the Beam", font8i, Brushes.Blue, 300f, 140f);
                }
                else
                {
                    e.Graphics.DrawString("Deck Ribs Run Parallel to the Beam", font8i, Brushes.Blue, 300f, 140f);
                }
                e.Graphics.DrawString(_webOpeningsModel.Geometry.EffectiveWidth.ToString("F1"), font8, Brushes.Blue, 550f, 40f, rightFormat);
                e.Graphics.DrawString(_webOpeningsModel.Geometry.SlabThickness.ToString("F1"), font8, Brushes.Blue, 550f, 60f, rightFormat);
                e.Graphics.DrawString(_webOpeningsModel.Geometry.DeckHeight.ToString("F1"), font8, Brushes.Blue, 550f, 80f, rightFormat);
                // The stud diameter is compared for exact equality, so only 0.75 prints 3/4"; any
                // other value, not only 0.625, prints 5/8".
                if (_webOpeningsModel.Geometry.StudDiameter == 0.75)
                {
                    e.Graphics.DrawString("3/4\"", font8, Brushes.Blue, 550f, 100f, rightFormat);
                }
                else
                {
                    e.Graphics.DrawString("5/8\"", font8, Brushes.Blue, 550f, 100f, rightFormat);
                }
                // The stud count is drawn right-aligned at 570 rather than at the 550 used for the
                // slab values.
                e.Graphics.DrawString(_webOpeningsModel.Geometry.StudsToSupport.ToString(), font8, Brushes.Blue, 570f, 120f, rightFormat);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 560f, 40f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 560f, 60f);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Inches, font8, Brushes.Black, 560f, 80f);
            }
            else
            {
                // Without a slab block this -160 cancels the +160 that follows, so MATERIALS moves
                // up into the place the slab block would have used.
                e.Graphics.TranslateTransform(0.0f, -160f);
            }
            // With a slab the origin moves down 160 to put MATERIALS at y 340; without one it
            // stays at 180.
            e.Graphics.TranslateTransform(0.0f, 160f);
            e.Graphics.DrawString("MATERIALS", font8b, Brushes.Green, 450f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
            e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));
            e.Graphics.DrawString("Steel Yield Strength  Fy  .............", font8, Brushes.Black, 300f, 40f);
            e.Graphics.DrawString("Concrete Strength  f'c  ................", font8, Brushes.Black, 300f, 60f);
            // Both strengths are printed whatever the beam type, so f'c appears for non-composite
            // beams too.
            e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1"), font8, Brushes.Blue, 550f, 40f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.Materials.SlabFc.ToString("F1"), font8, Brushes.Blue, 550f, 60f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Ksi, font8, Brushes.Black, 560f, 40f);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Ksi, font8, Brushes.Black, 560f, 60f);
            // The origin moves down 80 for the shear capacity section.
            e.Graphics.TranslateTransform(0.0f, 80f);
            e.Graphics.DrawString("SHEAR CAPACITY", font8b, Brushes.Green, 450f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
            e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));
            e.Graphics.DrawString("Top Tee Steel Area  Ast  ..............", font8, Brushes.Black, 300f, 40f);
            e.Graphics.DrawString(beamVariables.Ast.ToString("F2"), font8, Brushes.Black, 550f, 40f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.In2, font8, Brushes.Black, 560f, 40f);
            e.Graphics.DrawString("Top Tee Plastic Shear  Vpt  .........", font8, Brushes.Black, 300f, 60f);
            e.Graphics.DrawString(beamVariables.Vpt.ToString("F1"), font8, Brushes.Black, 550f, 60f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 60f);
            e.Graphics.DrawString("Bott Tee Plastic Shear  Vpb  ........", font8, Brushes.Black, 300f, 80f);
            e.Graphics.DrawString(beamVariables.Vpb.ToString("F1"), font8, Brushes.Black, 550f, 80f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 80f);
            e.Graphics.DrawString("Top Tee Aspect Ratio  vt  ............", font8, Brushes.Black, 300f, 100f);
            // The tee aspect ratios come from Geometry, not from BeamVariables, and are printed
            // with two decimals and no unit.
            e.Graphics.DrawString(_webOpeningsModel.Geometry.Vt.ToString("F2"), font8, Brushes.Black, 550f, 100f, rightFormat);
            e.Graphics.DrawString("Bott Tee Aspect Ratio  vb  ...........", font8, Brushes.Black, 300f, 120f);
            e.Graphics.DrawString(_webOpeningsModel.Geometry.Vb.ToString("F2"), font8, Brushes.Black, 550f, 120f, rightFormat);
            e.Graphics.DrawString("Force in Reinforcement  Pr  ........", font8, Brushes.Black, 300f, 140f);
            e.Graphics.DrawString(beamVariables.Pr.ToString("F1"), font8, Brushes.Black, 550f, 140f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 140f);
            // Pch and Pcl rows appear only for composite beams and take rows 160 and 180.
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                e.Graphics.DrawString("High Moment Conc. Force  Pch  .", font8, Brushes.Black, 300f, 160f);
                e.Graphics.DrawString(beamVariables.Pch.ToString("F1"), font8, Brushes.Black, 550f, 160f, rightFormat);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 160f);
                e.Graphics.DrawString("Low Moment Conc. Force  Pcl  ...", font8, Brushes.Black, 300f, 180f);
                e.Graphics.DrawString(beamVariables.Pcl.ToString("F1"), font8, Brushes.Black, 550f, 180f, rightFormat);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 180f);
                // Together with the -40 below, the net shift is zero for composite beams. Other
                // beams move up 40, so the μt row lands at 160, right under Pr, and no gap is left
                // where the concrete forces would be.
                e.Graphics.TranslateTransform(0.0f, 40f);
            }
            e.Graphics.TranslateTransform(0.0f, -40f);
            // From here rows are written at 200 to 320 in section coordinates and land 40 higher
            // when the concrete rows are absent.
            e.Graphics.DrawString("Top Reinforcement Ratio  μt  ......", font8, Brushes.Black, 300f, 200f);
            e.Graphics.DrawString(beamVariables.Ut.ToString("F2"), font8, Brushes.Black, 550f, 200f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 280f);
            e.Graphics.DrawString("Bott Reinforcement Ratio  μb  .....", font8, Brushes.Black, 300f, 220f);
            e.Graphics.DrawString(beamVariables.Ub.ToString("F2"), font8, Brushes.Black, 550f, 220f, rightFormat);
            e.Graphics.DrawString("Top Vmt/Vpt Cap. Ratio  αvt  ......", font8, Brushes.Black, 300f, 240f);
            e.Graphics.DrawString(beamVariables.Avt.ToString("F2"), font8, Brushes.Black, 550f, 240f, rightFormat);
            e.Graphics.DrawString("Bott. Vmb/Vpb Cap. Ratio  αvb  ..", font8, Brushes.Black, 300f, 260f);
            e.Graphics.DrawString(beamVariables.Avb.ToString("F2"), font8, Brushes.Black, 550f, 260f, rightFormat);
            e.Graphics.DrawString("Top Tee Shear Capacity  Vmt  ...", font8, Brushes.Black, 300f, 280f);
            e.Graphics.DrawString(beamVariables.Vmt.ToString("F1"), font8, Brushes.Black, 550f, 280f, rightFormat);
            e.Graphics.DrawString("Bott Tee Shear Capacity  Vmb  ..", font8, Brushes.Black, 300f, 300f);
            e.Graphics.DrawString(beamVariables.Vmb.ToString("F1"), font8, Brushes.Black, 550f, 300f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 300f);
            e.Graphics.DrawString("Max. Shear Capacity  Vm  ..........", font8, Brushes.Black, 300f, 320f);
            // Vm is printed here and used again by the LRFD and ASD shear ratios and by the Vm
            // design check.
            e.Graphics.DrawString(beamVariables.Vm.ToString("F1"), font8, Brushes.Black, 550f, 320f, rightFormat);
            e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font8, Brushes.Black, 560f, 320f);
            // The origin moves down 340 so the checks start below the Vm row.
            e.Graphics.TranslateTransform(0.0f, 340f);
            e.Graphics.DrawString("DESIGN CHECKS", font8b, Brushes.Green, 450f, 20f, centerFormat);
            e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
            e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));
            // The seven labels are written first. Their values follow after a 40-unit shift, so
            // numbers at 520 and OK/NG at 530 land at 560 and 570, the same columns the
            // reinforcement checks use after the shift is undone.
            e.Graphics.DrawString("Comp. Flange Local Buckling  .......", font8, Brushes.Black, 300f, 40f);
            e.Graphics.DrawString("Opening Parameter  Po  .................", font8, Brushes.Black, 300f, 60f);
            e.Graphics.DrawString("Opening Aspect Ratio  ao/ho  ........", font8, Brushes.Black, 300f, 80f);
            e.Graphics.DrawString("Maximum Opening Height  ho/d  ...", font8, Brushes.Black, 300f, 100f);
            e.Graphics.DrawString("Minimum Tee Depth  s/d  ...............", font8, Brushes.Black, 300f, 120f);
            e.Graphics.DrawString("Max. Tee Aspect Ratio  v/12  ........", font8, Brushes.Black, 300f, 140f);
            e.Graphics.DrawString("Max. Shear Capacity  Vm  .............", font8, Brushes.Black, 300f, 160f);
            e.Graphics.TranslateTransform(40f, 0.0f);
            // Flange local buckling is bf / (2 tf) over a limit of C / √Fy, with C = 65 for "us",
            // 170 for "si" and 542 otherwise. For example, bf = 7, tf = 0.5 and Fy = 50 give 7 /
            // 9.19 = 0.76.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                e.Graphics.DrawString((_webOpeningsModel.Properties.Bf / (2.0 * _webOpeningsModel.Properties.Tf) / (65.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), font8, Brushes.Black, 520f, 40f, rightFormat);
                if (_webOpeningsModel.Properties.Bf / (2.0 * _webOpeningsModel.Properties.Tf) / (65.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 40f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 40f);
                }
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                e.Graphics.DrawString((_webOpeningsModel.Properties.Bf / (2.0 * _webOpeningsModel.Properties.Tf) / (170.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), font8, Brushes.Black, 520f, 40f, rightFormat);
                if (_webOpeningsModel.Properties.Bf / (2.0 * _webOpeningsModel.Properties.Tf) / (170.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 40f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 40f);
                }
            }
            else
            {
                e.Graphics.DrawString((_webOpeningsModel.Properties.Bf / (2.0 * _webOpeningsModel.Properties.Tf) / (542.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), font8, Brushes.Black, 520f, 40f, rightFormat);
                if (_webOpeningsModel.Properties.Bf / (2.0 * _webOpeningsModel.Properties.Tf) / (542.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 40f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 40f);
                }
            }
            // The opening parameter (ao/ho + 6 ho/d) is limited to 5.6 for "Non-composite" and to
            // 6.0 for any other beam type. With ao = 20, ho = 10 and d = 20 it is 5, giving 0.89
            // or 0.83.
            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                e.Graphics.DrawString(((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 5.6).ToString("F2"), font8, Brushes.Black, 520f, 60f, rightFormat);
                if ((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 5.6 > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 60f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 60f);
                }
            }
            else
            {
                e.Graphics.DrawString(((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 6.0).ToString("F2"), font8, Brushes.Black, 520f, 60f, rightFormat);
                if ((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 6.0 > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 60f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 60f);
                }
            }
            // The aspect-ratio limit depends on web slenderness (d - 2 tf) / tw: at or below C /
            // √Fy it is 3.0, above it 2.2. C is 420 for "us", 1100 for "si" and 3512 otherwise.
            // For example, d = 20, tf = 0.5, tw = 0.35 and Fy = 50 give 54.3 against 59.4, so
            // ao/ho = 2 prints 0.67.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                if ((_webOpeningsModel.Properties.Depth - 2.0 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw <= 420.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                {
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0).ToString("F2"), font8, Brushes.Black, 520f, 80f, rightFormat);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0 > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 80f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 80f);
                    }
                }
                else
                {
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2).ToString("F2"), font8, Brushes.Black, 520f, 80f, rightFormat);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2 > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 80f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 80f);
                    }
                }
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                // Same slenderness split as "us", with the limit constant 1100; anything else
                // falls through to the 3512 test below.
                if ((_webOpeningsModel.Properties.Depth - 2.0 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw <= 1100.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                {
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0).ToString("F2"), font8, Brushes.Black, 520f, 80f, rightFormat);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0 > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 80f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 80f);
                    }
                }
                else
                {
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2).ToString("F2"), font8, Brushes.Black, 520f, 80f, rightFormat);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2 > 1.0)
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 80f);
                    }
                    else
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 80f);
                    }
                }
            }
            else if ((_webOpeningsModel.Properties.Depth - 2.0 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw <= 3512.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0).ToString("F2"), font8, Brushes.Black, 520f, 80f, rightFormat);
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0 > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 80f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 80f);
                }
            }
            else
            {
                e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2).ToString("F2"), font8, Brushes.Black, 520f, 80f, rightFormat);
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2 > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 80f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 80f);
                }
            }
            // The opening height may be at most 0.7 d; ho = 10 and d = 20 give 0.5 / 0.7 = 0.71.
            e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth / 0.7).ToString("F2"), font8, Brushes.Black, 520f, 100f, rightFormat);
            if (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth / 0.7 > 1.0)
            {
                e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 100f);
            }
            else
            {
                e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 100f);
            }
            // Minimum tee depth: for "Non-composite" the shallower tee must be at least 0.15 d.
            // For other types st needs 0.15 d and sb needs 0.12 d, and the larger of the two
            // demands is printed. With st = sb = 5 and d = 20 both forms give 0.60.
            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                e.Graphics.DrawString((0.15 / (Math.Min(_webOpeningsModel.Geometry.St, _webOpeningsModel.Geometry.Sb) / _webOpeningsModel.Properties.Depth)).ToString("F2"), font8, Brushes.Black, 520f, 120f, rightFormat);
                if (0.15 / (Math.Min(_webOpeningsModel.Geometry.St, _webOpeningsModel.Geometry.Sb) / _webOpeningsModel.Properties.Depth) > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 120f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 120f);
                }
            }
            else
            {
                e.Graphics.DrawString((Math.Max(0.15 / _webOpeningsModel.Geometry.St, 0.12 / _webOpeningsModel.Geometry.Sb) * _webOpeningsModel.Properties.Depth).ToString("F2"), font8, Brushes.Black, 520f, 120f, rightFormat);
                if (Math.Max(0.15 / _webOpeningsModel.Geometry.St, 0.12 / _webOpeningsModel.Geometry.Sb) * _webOpeningsModel.Properties.Depth > 1.0)
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 120f);
                }
                else
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 120f);
                }
            }
            // The deeper-governing tee is the one with the larger aspect ratio; vt = 4 and vb = 3
            // give 4 / 12 = 0.33.
            e.Graphics.DrawString((Math.Max(_webOpeningsModel.Geometry.Vt, _webOpeningsModel.Geometry.Vb) / 12.0).ToString("F2"), font8, Brushes.Black, 520f, 140f, rightFormat);
            if (Math.Max(_webOpeningsModel.Geometry.Vt, _webOpeningsModel.Geometry.Vb) / 12.0 > 1.0)
            {
                e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 140f);
            }
            else
            {
                e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 140f);
            }
            // Vm is compared with 2/3 of the plastic web shear, Fy * tw * d / √3, Fy with the unit
            // divisor of the tee shears. The float 2f / 3f is widened to double before it is
            // used.
            e.Graphics.DrawString((beamVariables.Vm / (2f / 3f * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3.0) / (_webOpeningsModel.UnitsVariables.Units == "us" ? 1.0 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10.0 : 1000.0))).ToString("F2"), font8, Brushes.Black, 520f, 160f, rightFormat);
            // For example, Fy = 50, tw = 0.35 and d = 20 in "us" give 350 / 1.732 * 2/3 = 134.7,
            // so Vm = 100 prints 0.74.
            if (beamVariables.Vm / (2f / 3f * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3.0) / (_webOpeningsModel.UnitsVariables.Units == "us" ? 1.0 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10.0 : 1000.0)) > 1.0)
            {
                e.Graphics.DrawString("NG", font8, Brushes.Red, 530f, 160f);
            }
            else
            {
                e.Graphics.DrawString("OK", font8, Brushes.Green, 530f, 160f);
            }
            // The 40-unit shift is undone, so the reinforcement checks below give their value and
            // OK/NG columns as 560 and 570 directly.
            e.Graphics.TranslateTransform(-40f, 0.0f);
            // These extra checks appear only when BeamVariables reports a positive Ar and
            // ReinfSides is exactly "One_Side". They are decided with <= so a ratio of exactly 1.0
            // is OK, the same outcome as the > 1.0 tests above.
            if (beamVariables.Ar > 0.0 && _webOpeningsModel.Geometry.ReinfSides == "One_Side")
            {
                e.Graphics.DrawString("Reinforcement  Ar <= Af / 3   ..........", font8, Brushes.Black, 300f, 180f);
                // The plate area is limited to one third of a flange area; bf = 7 and tf = 0.5
                // give 1.17, so Ar = 1 prints 0.86.
                e.Graphics.DrawString((beamVariables.Ar / (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3.0)).ToString("F2"), font8, Brushes.Black, 560f, 180f, rightFormat);
                if (beamVariables.Ar <= _webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3.0)
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 180f);
                }
                else
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 180f);
                }
                e.Graphics.DrawString("Aspect Ratio  ao/ho <= 2.5  ............", font8, Brushes.Black, 300f, 200f);
                // For example, ao = 20 and ho = 10 give 2 / 2.5 = 0.80.
                e.Graphics.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.5).ToString("F2"), font8, Brushes.Black, 560f, 200f, rightFormat);
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.5)
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 200f);
                }
                else
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 200f);
                }
                // The tee depth to web thickness limit is C / √Fy with C = 140 for "us", 366 for
                // "si" and 1167 otherwise, and the larger of sb and st is checked.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    e.Graphics.DrawString("Max (sb, st) / tw <= 140 / √Fy  .......", font8, Brushes.Black, 300f, 220f);
                    e.Graphics.DrawString((Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw / (140.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), font8, Brushes.Black, 560f, 220f, rightFormat);
                    if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 140.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 220f);
                    }
                    else
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 220f);
                    }
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    e.Graphics.DrawString("Max (sb, st) / tw <= 366 / √Fy  .......", font8, Brushes.Black, 300f, 220f);
                    e.Graphics.DrawString((Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw / (366.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), font8, Brushes.Black, 560f, 220f, rightFormat);
                    if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 366.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 220f);
                    }
                    else
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 220f);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Max (sb, st) / tw <= 1167 / √Fy  .......", font8, Brushes.Black, 300f, 220f);
                    e.Graphics.DrawString((Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw / (1167.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), font8, Brushes.Black, 560f, 220f, rightFormat);
                    if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 1167.0 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 220f);
                    }
                    else
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 220f);
                    }
                }
                e.Graphics.DrawString("Bending  Mu / (Vu * d) <= 20.0  ......", font8, Brushes.Black, 300f, 240f);
                // The shear term is kept at 0.01 or more, so a zero Vu still gives a finite value.
                // Mu is multiplied by inchesPerFt to bring it back into the unit of Vu * d.
                e.Graphics.DrawString((_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt / Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth) / 20.0).ToString("F2"), font8, Brushes.Black, 560f, 240f, rightFormat);
                // For example, Mu = 100 with inchesPerFt = 12 gives 1200, and Vu = 10 with d = 20
                // gives 200, so the ratio is 6 and prints 0.30. If Vu is 0 the divisor becomes
                // 0.01 and the check prints NG.
                if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt / Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth) <= 20.0)
                {
                    e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 240f);
                }
                else
                {
                    e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 240f);
                }
                // Plate slenderness b/t uses PlateFy, not BeamFy, and the same constants as the
                // flange check. A plate 4 by 0.5 with PlateFy = 36 gives 8 against 10.83, which is
                // 0.74.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    e.Graphics.DrawString("Reinforcement  b/t <= 65 / √Fy  .....", font8, Brushes.Black, 300f, 260f);
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness / (65.0 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))).ToString("F2"), font8, Brushes.Black, 560f, 260f, rightFormat);
                    if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 65.0 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 260f);
                    }
                    else
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 260f);
                    }
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    e.Graphics.DrawString("Reinforcement  b/t <= 170 / √Fy  .....", font8, Brushes.Black, 300f, 260f);
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness / (170.0 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))).ToString("F2"), font8, Brushes.Black, 560f, 260f, rightFormat);
                    if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 170.0 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 260f);
                    }
                    else
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 260f);
                    }
                }
                else
                {
                    e.Graphics.DrawString("Reinforcement  b/t <= 542 / √Fy  .....", font8, Brushes.Black, 300f, 260f);
                    e.Graphics.DrawString((_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness / (542.0 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))).ToString("F2"), font8, Brushes.Black, 560f, 260f, rightFormat);
                    if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 542.0 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                    {
                        e.Graphics.DrawString("OK", font8, Brushes.Green, 570f, 260f);
                    }
                    else
                    {
                        e.Graphics.DrawString("NG", font8, Brushes.Red, 570f, 260f);
                    }
                }
            }
            // Footer receives page by reference.
            Footer(e, _webOpeningsModel, ref page);
            // HasMorePages = true makes the print loop raise PrintPage again. page is set to 2
            // after Footer returns, so it leaves as 2 whatever Footer did with it.
            e.HasMorePages = true;
            page = 2;
            // The fonts, formats, pen and brush made for this page are released with it.
            centerFormat.Dispose(); rightFormat.Dispose(); font8.Dispose(); font8b.Dispose(); font8i.Dispose(); font12_w.Dispose(); font8u.Dispose(); font16_seguiemj.Dispose(); font7.Dispose(); pen.Dispose(); solidBrush.Dispose();
            // Disposing the page Graphics must come last, since every draw call above uses it.
            e.Graphics.Dispose();
        }

        /// <summary>
        /// Draws the second and final page: two graph images from the model, a caption under the
        /// first, and the footer. It then clears HasMorePages and disposes e.Graphics.
        /// </summary>
        public void Page2(PrintPageEventArgs e, Models.WebOpeningsModel _webOpeningsModel, ref int page)
        {
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;
            StringFormat rightFormat = new StringFormat();
            rightFormat.Alignment = StringAlignment.Far;
            Font font8 = new Font("Microsoft Sans Serif", 8.25f);
            Font font8b = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Font font10bu = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold | FontStyle.Underline);
            Font font12_w = new Font("Wingdings", 12f);
            Font font8u = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
            Font font16_seguiemj = new Font("Segoe UI Emoji", 16f);
            Font font7 = new Font("Microsoft Sans Serif", 7f);
            Pen pen = new Pen(Color.Black);
            SolidBrush solidBrush = new SolidBrush(Color.White);
            // Set before the DrawImage calls so any resampling of the graphs uses bicubic
            // interpolation.
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Width and height are at least 1, so an empty image still gets a 1 by 1 destination
            // rectangle; a 400-pixel-wide image keeps 400.
            int width = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage1.Width * 1.0, 1.0);
            int height = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage1.Height * 1.0, 1.0);
            // The source rectangle is the whole image and the destination has the same size, so
            // the graph is drawn at its own pixel size with its top-left corner at (280, 240).
            e.Graphics.DrawImage(_webOpeningsModel.GraphImages.GraphImage1, new Rectangle(280, 240, width, height), new Rectangle(0, 0, _webOpeningsModel.GraphImages.GraphImage1.Width, _webOpeningsModel.GraphImages.GraphImage1.Height), GraphicsUnit.Pixel);
            // The caption is centered under the image, 20 below its bottom edge. A 400 by 250
            // image puts it at (480, 510).
            e.Graphics.DrawString("BEAM ELEVATION", font10bu, Brushes.Black, 280 + Convert.ToInt16(width / 2), Convert.ToInt16(240 + height + 20), centerFormat);
            // width and height are reused for the second graph, which is placed at (280, 540) and
            // gets no caption.
            width = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage2.Width * 1.0, 1.0);
            height = (int)Math.Max(_webOpeningsModel.GraphImages.GraphImage2.Height * 1.0, 1.0);
            e.Graphics.DrawImage(_webOpeningsModel.GraphImages.GraphImage2, new Rectangle(280, 540, width, height), new Rectangle(0, 0, _webOpeningsModel.GraphImages.GraphImage2.Width, _webOpeningsModel.GraphImages.GraphImage2.Height), GraphicsUnit.Pixel);
            // The footer is drawn after both images, over whatever they cover.
            Footer(e, _webOpeningsModel, ref page);
            // The fonts, formats, pen and brush made for this page are released with it.
            centerFormat.Dispose(); rightFormat.Dispose(); font8.Dispose(); font8b.Dispose(); font10bu.Dispose(); font12_w.Dispose(); font8u.Dispose(); font16_seguiemj.Dispose(); font7.Dispose(); pen.Dispose(); solidBrush.Dispose();
            // false ends the print job after this page.
            e.HasMorePages = false;
            // Released only after the footer and the resource disposal, when nothing else on this
            // page draws.
            e.Graphics.Dispose();
        }
    }
}
