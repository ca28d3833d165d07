/*
 * Prints one page of a detailed report with System.Drawing: the "SHEAR CAPACITY" check for the
 * bottom and top tees beside a web opening, then the "MOMENT-SHEAR INTERACTION" check for one
 * selected load case. Most results are read ready-made from a BeamVariables built from the model
 * and printed next to their formula text. For a "Composite" beam, the concrete and stud terms of
 * the top tee (Asc, Qn, Pch, dh, No, Pcl, dl, μt) are computed locally and only for this printout.
 * Rows are placed by adding TranslateTransform offsets to e.Graphics and drawing nearly every row
 * at y 260, so the order of the calls fixes every position. Most formulas have three variants,
 * chosen by UnitsVariables.Units as "us", "si" or any other value; they differ in the divisor 10
 * or 1000 applied to strengths and in where the value text starts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
    public partial class DetailedReportService : ReportService
    {
        /// <summary>
        /// Draws the whole page in one call. The incoming endCoord is ignored and replaced by 670,
        /// and page is written only at the end. The load case shown in the interaction section is
        /// picked by Calculations.Interaction_Index and Interaction_Step, which must be valid
        /// indexes into Combo, V, M and R before this runs. The formula images are drawn through
        /// the inherited image member, which getFormulaImage fills by reference.
        /// </summary>
        public void Page20(PrintPageEventArgs e, WebOpeningsModel _webOpeningsModel, ref int page, ref int endCoord)
        {
            // Center alignment makes the x passed to DrawString the middle of the text; the two
            // section headings use it at (20 + endCoord) / 2, which is 345 for endCoord 670.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;

            // Far alignment makes the x passed the right end of the text, so every "AISC DG #2"
            // tag drawn at endCoord ends flush with the right end of the heading rules.
            StringFormat formatright = new StringFormat();
            formatright.Alignment = StringAlignment.Far;

            // The three fonts used for text all share the "Microsoft Sans Serif" family at 8.25
            // points, whatever the variable names say. fArial is used for numbers and captions,
            // fArialBi (italic only) for symbolic formulas and fArialBold for the two headings.
            Font fArial = new Font("Microsoft Sans Serif", 8.25f);
            Font fArialBold = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            Font fArialBi = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic);
            Font fWingdings12 = new Font("Wingdings", 12);
            Font fArialUnderline = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
            Font fEmoji = new Font("Segoe UI Emoji", 16);
            Font fArialHeader = new Font("Microsoft Sans Serif", 7);

            // These objects, like the fonts above, are created per page and released together near
            // the end of the method.
            Pen pBlack = new Pen(Color.Black);
            SolidBrush bWhite = new SolidBrush(Color.White);

            // endCoord is set before any drawing because the heading rules and every right-aligned
            // equation tag use it as the right edge. The caller receives 670 back through the ref
            // parameter.
            endCoord = 670;

            // Every Pr, Ar, Drb, Drt, Vpb, Vpt, Ub, Ut, Avb, Avt, Vmb, Vmt, Vm, Mm, Phi, Omega and
            // uInitial shown below comes from this object and is not recomputed here. Editing a
            // formula string on this page does not change the number printed after it.
            BeamVariables _beamVariables = new BeamVariables(_webOpeningsModel);

            // inchesPerFt is 12 for "us" and 100 for every other Units value, "si" included. It is
            // used only to divide Mm in the moment and interaction ratios at the end of the page.
            double inchesPerFt;
            if (_webOpeningsModel.UnitsVariables.Units == "us")
                inchesPerFt = 12;
            else
                inchesPerFt = 100;

            //Margins
            e.Graphics.TranslateTransform(80, -40);

            // Headings sit at y 240, 20 units above the row baseline 260, with the double rule at
            // 255 and 257 between them. With the initial translation of (80, -40), this title
            // lands at page y 200 and the first row at page y 220.
            e.Graphics.DrawString("SHEAR CAPACITY", fArialBold, Brushes.Green, (20 + endCoord)/2, 240, format);
            // The two lines, 2 units apart, form the double rule under the heading and run from x
            // 20 to endCoord.
            e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));

            //Axial force in reinf.
            e.Graphics.DrawString("Axial force in reinf. ", fArial, Brushes.Black, 20, 260);
            // The first of many three-way unit branches. "us" prints strengths with no divisor,
            // "si" shows "/ 10" and any other value shows "/ 1000". Only the text differs here,
            // because Pr itself comes from BeamVariables.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                // The symbolic formula starts at x 120 after the caption. The substituted numbers
                // are too long for that row, so they go on a second line at y 280, x 30. The next
                // translation must therefore skip both lines.
                e.Graphics.DrawString("Pr = Min (Fy * Ar, Fy * tw * ao / (2 * √3)) ", fArialBi, Brushes.Black, 120, 260);
                // Numbers are rounded for display: Fy and ao to one decimal, Ar to two and tw to
                // three. Redoing the arithmetic from the printed digits can differ from the
                // printed Pr in the last place.
                e.Graphics.DrawString("Pr = Min (" +
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " * " +
                    _beamVariables.Ar.ToString("F2") + ", " +
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                    " / (2 * √3)) = " +
                    _beamVariables.Pr.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
            }            
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                // Same layout as the "us" branch; only the "/ 10" in the formula and value text
                // differs.
                e.Graphics.DrawString("Pr = Min (Fy / 10 * Ar, Fy / 10 * tw * ao / (2 * √3)) ", fArialBi, Brushes.Black, 120, 260);
                e.Graphics.DrawString("Pr = Min (" +
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * " +
                    _beamVariables.Ar.ToString("F2") + ", " +
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                    " / (2 * √3)) = " +
                    _beamVariables.Pr.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
            }
            else
            {
                // Used for any Units value other than "us" and "si"; the text shows "/ 1000".
                e.Graphics.DrawString("Pr = Min (Fy / 1000 * Ar, Fy / 1000 * tw * ao / (2 * √3)) ", fArialBi, Brushes.Black, 120, 260);
                e.Graphics.DrawString("Pr = Min (" +
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * " +
                    _beamVariables.Ar.ToString("F2") + ", " +
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                    " / (2 * √3)) = " +
                    _beamVariables.Pr.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
            }

            //Bottom tee
            e.Graphics.DrawString("- Bottom tee", fArial, Brushes.Green, 20, 300);
            // Moving 60 rather than 20 skips both the second Pr line at 280 and the "- Bottom tee"
            // caption at 300, so the drb row (old y 320) sits 20 below the caption. In page terms
            // the origin moves from y -40 to y 20.
            e.Graphics.TranslateTransform(0, 60);
            //distances to tee neutral axes
            e.Graphics.DrawString("drb = sb - t / 2 = ", fArialBi, Brushes.Black, 20, 260);
            // drb is read from BeamVariables; sb and the plate thickness t are printed only to
            // show the substitution, with t at three decimals.
            e.Graphics.DrawString(_webOpeningsModel.Geometry.Sb.ToString("F1") + " - " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " / 2 = " +
                _beamVariables.Drb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 110, 260);
            //shear capacity
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                // Each unit branch makes its own single 20-unit step before drawing, so the
                // vertical position after the if/else is the same whichever branch runs. A new
                // branch must keep that one step or every later row shifts.
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Plastic shear ", fArial, Brushes.Black, 20, 260);
                // The value column starts at x 230 here, 250 for "si" and 260 otherwise, because
                // the formula label grows longer with the "/ 10" or "/ 1000" text.
                e.Graphics.DrawString("Vpb = Fy * tw * sb / √3 = ", fArialBi, Brushes.Black, 100, 260);
                e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1") + " * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.Sb.ToString("F1") + " / √3 = " +
                    _beamVariables.Vpb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 230, 260);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Plastic shear ", fArial, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Vpb = Fy / 10 * tw * sb / √3 = ", fArialBi, Brushes.Black, 100, 260);
                e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.Sb.ToString("F1") + " / √3 = " +
                    _beamVariables.Vpb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 250, 260);
            }
            else
            {
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Plastic shear ", fArial, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Vpb = Fy / 1000 * tw * sb / √3 = ", fArialBi, Brushes.Black, 100, 260);
                e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.Sb.ToString("F1") + " / √3 = " +
                    _beamVariables.Vpb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 260, 260);
            }
            //ratio
            e.Graphics.TranslateTransform(0, 20);
            // μb is drawn from BeamVariables.Ub. The text shows how it is formed from Pr, drb, Vpb
            // and sb, each printed at one decimal.
            e.Graphics.DrawString("μb = 2 * Pr * drb / (Vpb * sb) = ", fArialBi, Brushes.Black, 20, 260);
            e.Graphics.DrawString("2 * " + _beamVariables.Pr.ToString("F1") + " * " + _beamVariables.Drb.ToString("F1") +
                " / (" + _beamVariables.Vpb.ToString("F1") + " * " + _webOpeningsModel.Geometry.Sb.ToString("F1") + ") = " +
                _beamVariables.Ub.ToString("F2"), fArial, Brushes.Black, 170, 260);
            // The equation tag shares the row baseline 260 with the formula and is right-aligned
            // at endCoord, so long value text and the tag can overlap when the numbers are wide.
            e.Graphics.DrawString("AISC DG #2 Eq. 3-14", fArial, Brushes.DarkRed, endCoord, 260, formatright);
            //shear capacity
            e.Graphics.TranslateTransform(0, 20);
            // The printed result is BeamVariables.Avb. vb is Geometry.Vb printed at one decimal,
            // and Vpb is inserted into the substituted denominator.
            e.Graphics.DrawString("αvb =  (√6 + μb) / (vb + √3) = ", fArialBi, Brushes.Black, 20, 260);
            e.Graphics.DrawString("(√6 + " + _beamVariables.Ub.ToString("F2") +
                ") / (" + _webOpeningsModel.Geometry.Vb.ToString("F1") + " + " + _beamVariables.Vpb.ToString("F1") + " * √3) = " +
                _beamVariables.Avb.ToString("F2"), fArial, Brushes.Black, 170, 260);
            e.Graphics.DrawString("AISC DG #2 Eq. 3-13", fArial, Brushes.DarkRed, endCoord, 260, formatright);
            //total
            e.Graphics.TranslateTransform(0, 20);
            // The bottom-tee result row: the caption at x 20, the symbolic form at x 100 and the
            // product at x 200.
            e.Graphics.DrawString("Shear capacity ", fArial, Brushes.Black, 20, 260);
            e.Graphics.DrawString("Vmb =  Vpb * αvb =  ", fArialBi, Brushes.Black, 100, 260);
            // Vmb is read from BeamVariables; the product text uses Vpb at one decimal and αvb at
            // two, so it can differ from the printed Vmb by rounding.
            e.Graphics.DrawString(_beamVariables.Vpb.ToString("F1") + " * " + _beamVariables.Avb.ToString("F2") + " = " +
                _beamVariables.Vmb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 200, 260);

            //Top tee
            e.Graphics.DrawString("- Top tee", fArial, Brushes.Green, 20, 280);
            // The caption "- Top tee" is drawn at 280, one row below the Vmb row, and the step of
            // 40 puts the drt row 20 below that caption.
            e.Graphics.TranslateTransform(0, 40);
            //distances to tee neutral axes
            e.Graphics.DrawString("drt = st - t / 2 = ", fArialBi, Brushes.Black, 20, 260);
            // Mirrors the drb row with st in place of sb; the value column starts at x 100 instead
            // of 110.
            e.Graphics.DrawString(_webOpeningsModel.Geometry.St.ToString("F1") + " - " + _webOpeningsModel.Geometry.PlateThickness.ToString("F3") + " / 2 = " +
                _beamVariables.Drt.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 100, 260);
            //shear capacity            
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                // As for the bottom tee, one 20-unit step per branch. The value column starts at x
                // 220, 240 or 250 to clear the longer labels.
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Plastic shear ", fArial, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Vpt = Fy * tw * st / √3 = ", fArialBi, Brushes.Black, 100, 260);
                e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1") + " * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.St.ToString("F1") + " / √3 = " +
                    _beamVariables.Vpt.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 220, 260);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Plastic shear ", fArial, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Vpt = Fy / 10 * tw * st / √3 = ", fArialBi, Brushes.Black, 100, 260);
                e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.St.ToString("F1") + " / √3 = " +
                    _beamVariables.Vpt.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 240, 260);
            }
            else
            {
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Plastic shear ", fArial, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Vpt = Fy / 1000 * tw * st / √3 = ", fArialBi, Brushes.Black, 100, 260);
                e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * " +
                    _webOpeningsModel.Properties.Tw.ToString("F3") + " * " +
                    _webOpeningsModel.Geometry.St.ToString("F1") + " / √3 = " +
                    _beamVariables.Vpt.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 250, 260);
            }

            //composite beam
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                // Asc is the stud area π/4 * ds². For example, ds 0.75 gives 0.7854 * 0.5625 =
                // 0.4418, printed "0.44". The computation uses Math.PI while the label text shows
                // 3.14.
                double Asc = Math.PI / 4 * Math.Pow(_webOpeningsModel.Geometry.StudDiameter, 2);
                e.Graphics.TranslateTransform(0, 20); 
                // Asc is local to this block and feeds only Qn below.
                e.Graphics.DrawString("Asc = 3.14 / 4 * ds² = ", fArialBi, Brushes.Black, 20, 260);
                e.Graphics.DrawString("3.14 / 4 * " + _webOpeningsModel.Geometry.StudDiameter.ToString("F2") + "² = " +
                    Asc.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.In2, fArial, Brushes.Black, 130, 260);

                // Ec and Qn are computed here and exist only for this page; every branch assigns
                // both before they are read.
                double Ec, Qn;
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    // "us" path: for f'c 4, Ec = 57 * √4000 = 3605.0, and Qn = 0.5 * 0.4418 * √(4
                    // * 3605) = 0.2209 * 120.08 = 26.5 with the Asc example above.
                    Ec = 57 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc * 1000);
                    Qn = 0.5 * Asc * Math.Sqrt(_webOpeningsModel.Materials.SlabFc * Ec);
                    e.Graphics.TranslateTransform(0, 20);                    
                    e.Graphics.DrawString("Qn = 0.5 * Asc * √(f'c * Ec) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString("0.5 * " + Asc.ToString("F2") + " * √(" +
                    _webOpeningsModel.Materials.SlabFc.ToString("F1") + " * " + Ec.ToString("F1") + ") = " +
                    Qn.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 170, 260);
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    // "si" path: Ec uses 4700 * √f'c, and both f'c and Ec are divided by 10 inside
                    // the root before Qn is formed.
                    Ec = 4700 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc);
                    Qn = 0.5 * Asc * Math.Sqrt((_webOpeningsModel.Materials.SlabFc / 10) * Ec / 10);
                    e.Graphics.TranslateTransform(0, 20);                    
                    e.Graphics.DrawString("Qn = 0.5 * Asc * √(f'c / 10 * Ec / 10) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString("0.5 * " + Asc.ToString("F2") + " * √(" +
                    _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 10 * " + Ec.ToString("F1") + " / 10) = " +
                    Qn.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 210, 260);
                }
                else
                {
                    // Path for any other Units value: Ec uses 15100 * √f'c, and both f'c and Ec
                    // are divided by 1000 inside the root.
                    Ec = 15100 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc);
                    Qn = 0.5 * Asc * Math.Sqrt((_webOpeningsModel.Materials.SlabFc / 1000) * Ec / 1000);
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString("Qn = 0.5 * Asc * √(f'c / 1000 * Ec / 1000) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString("0.5 * " + Asc.ToString("F2") + " * √(" +
                    _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 1000 * " + Ec.ToString("F1") + " / 1000) = " +
                    Qn.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 230, 260);
                }

                // Pch takes one of two forms. When BeamVariables.uInitial is at most Geometry.Vt
                // (equal included), the steel term is Fy * Ast and the tag is Eq. 3-15. Otherwise
                // the steel term is Fy * (tf * (bf - tw) + Ar) and the tag is Eq. 3-20.
                double Pch;
                if (_beamVariables.uInitial <= _webOpeningsModel.Geometry.Vt)
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        // Pch is the least of three terms: concrete 0.85 * f'c * be * te with te =
                        // SlabThickness - DeckHeight, studs N * Qn with N = StudsToSupport, and
                        // steel. For example, f'c 4, be 60, ts 5.5, deck 3, N 10, Qn 26.53, Fy 50,
                        // Ast 10 give Min(510, 265.3, 500) = 265.3.
                        Pch = Math.Min(
                            Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth *
                                (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight),
                                _webOpeningsModel.Geometry.StudsToSupport * Qn),
                            _webOpeningsModel.Materials.BeamFy * _beamVariables.Ast);
                        e.Graphics.TranslateTransform(0, 20);                    
                        // Like Pr, the Pch row uses two lines: the formula at y 260 and the
                        // substituted numbers at y 280, x 30. StudsToSupport is concatenated
                        // without a format string.
                        e.Graphics.DrawString("Pch = Min (0.85 * f'c * be * te, N * Qn, Fy * Ast) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString("Min (0.85 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + " * " +
                            (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight).ToString("F1") + ", " +
                            _webOpeningsModel.Geometry.StudsToSupport + " * " + Qn.ToString("F1") + ", " +
                            _webOpeningsModel.Materials.BeamFy.ToString("F1") + " * " + _beamVariables.Ast.ToString("F1") + ") = " +
                            Pch.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-15", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // The "si" variant divides f'c and Fy by 10 inside both the concrete and
                        // the steel terms; the stud term uses Qn as computed above.
                        Pch = Math.Min(
                            Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth *
                                (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight),
                                _webOpeningsModel.Geometry.StudsToSupport * Qn),
                            _webOpeningsModel.Materials.BeamFy / 10 * _beamVariables.Ast);
                        e.Graphics.TranslateTransform(0, 20);                    
                        e.Graphics.DrawString("Pch = Min (0.85 * f'c / 10 * be * te, N * Qn, Fy . 10 * Ast) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString("Min (0.85 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 10 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + " * " +
                            (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight).ToString("F1") + ", " +
                            _webOpeningsModel.Geometry.StudsToSupport + " * " + Qn.ToString("F1") + ", " +
                            _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * " + _beamVariables.Ast.ToString("F1") + ") = " +
                            Pch.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-15", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                    }
                    else
                    {
                        // The variant for other units divides f'c and Fy by 1000 in both terms.
                        Pch = Math.Min(
                            Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth *
                                (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight),
                                _webOpeningsModel.Geometry.StudsToSupport * Qn),
                            _webOpeningsModel.Materials.BeamFy / 1000 * _beamVariables.Ast);
                        e.Graphics.TranslateTransform(0, 20);                    
                        e.Graphics.DrawString("Pch = Min (0.85 * f'c * be * te, N * Qn, Fy * Ast) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString("Min (0.85 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 1000 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + " * " +
                            (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight).ToString("F1") + ", " +
                            _webOpeningsModel.Geometry.StudsToSupport + " * " + Qn.ToString("F1") + ", " +
                            _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * " + _beamVariables.Ast.ToString("F1") + ") = " +
                            Pch.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-15", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                    }
                }
                else
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        // The steel term here is Fy times the flange area outside the web, tf *
                        // (bf - tw), plus Ar. For example, Fy 50, tf 0.5, bf 8, tw 0.3 and Ar 2
                        // give 50 * (3.85 + 2) = 292.5.
                        Pch = Math.Min(
                            Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth *
                                (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight),
                                _webOpeningsModel.Geometry.StudsToSupport * Qn),
                            _webOpeningsModel.Materials.BeamFy * (_webOpeningsModel.Properties.Tf *
                                (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw) + _beamVariables.Ar));
                        e.Graphics.TranslateTransform(0, 20);                    
                        e.Graphics.DrawString("Pch = Min (0.85 * f'c * be * te, N * Qn, Fy * (tf * (bf - tw) + Ar)) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString("Min (0.85 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + " * " +
                            (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight).ToString("F1") + ", " +
                            _webOpeningsModel.Geometry.StudsToSupport + " * " + Qn.ToString("F1") + ", " +
                            _webOpeningsModel.Materials.BeamFy.ToString("F1") + " * (" +
                            _webOpeningsModel.Properties.Tf.ToString("F3") + " * (" +
                            _webOpeningsModel.Properties.Bf.ToString("F2") + " - " +
                            _webOpeningsModel.Properties.Tw.ToString("F3") + ") + " +
                            _beamVariables.Ar.ToString("F1") + ")) = " +
                            Pch.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-20", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // "si" form of the Eq. 3-20 branch, with both f'c and Fy divided by 10.
                        Pch = Math.Min(
                            Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth *
                                (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight),
                                _webOpeningsModel.Geometry.StudsToSupport * Qn),
                            _webOpeningsModel.Materials.BeamFy / 10 * (_webOpeningsModel.Properties.Tf *
                                (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw) + _beamVariables.Ar));
                        e.Graphics.TranslateTransform(0, 20);                    
                        e.Graphics.DrawString("Pch = Min (0.85 * f'c / 10 * be * te, N * Qn, Fy / 10 * (tf * (bf - tw) + Ar)) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString("Min (0.85 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 10 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + " * " +
                            (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight).ToString("F1") + ", " +
                            _webOpeningsModel.Geometry.StudsToSupport + " * " + Qn.ToString("F1") + ", " +
                            _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * (" +
                            _webOpeningsModel.Properties.Tf.ToString("F3") + " * (" +
                            _webOpeningsModel.Properties.Bf.ToString("F2") + " - " +
                            _webOpeningsModel.Properties.Tw.ToString("F3") + ") + " +
                            _beamVariables.Ar.ToString("F1") + ")) = " +
                            Pch.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-20", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                    }
                    else
                    {
                        // Form of the Eq. 3-20 branch for other units, with both f'c and Fy
                        // divided by 1000.
                        Pch = Math.Min(
                            Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth *
                                (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight),
                                _webOpeningsModel.Geometry.StudsToSupport * Qn),
                            _webOpeningsModel.Materials.BeamFy / 1000 * (_webOpeningsModel.Properties.Tf *
                                (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw) + _beamVariables.Ar));
                        e.Graphics.TranslateTransform(0, 20);                    
                        e.Graphics.DrawString("Pch = Min (0.85 * f'c / 1000 * be * te, N * Qn, Fy / 1000 * (tf * (bf - tw) + Ar)) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString("Min (0.85 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 1000 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + " * " +
                            (_webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight).ToString("F1") + ", " +
                            _webOpeningsModel.Geometry.StudsToSupport + " * " + Qn.ToString("F1") + ", " +
                            _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * (" +
                            _webOpeningsModel.Properties.Tf.ToString("F3") + " * (" +
                            _webOpeningsModel.Properties.Bf.ToString("F2") + " - " +
                            _webOpeningsModel.Properties.Tw.ToString("F3") + ") + " +
                            _beamVariables.Ar.ToString("F1") + ")) = " +
                            Pch.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 30, 280);
                        e.Graphics.DrawString("AISC DG #2 Eq. 3-20", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                    }
                }

                // dh is assigned in every unit branch below, so it is set before μt reads it.
                double dh;
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    // dh = ts - Pch / (1.7 * f'c * be). With ts 5.5, Pch 265.3, f'c 4 and be 60:
                    // 265.3 / 408 = 0.650, so dh = 4.85, printed "4.8".
                    dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                    // Moving 40 here clears the second Pch line drawn at y 280.
                    e.Graphics.TranslateTransform(0, 40);
                    e.Graphics.DrawString("dh = ts - Pch / (1.7 * f'c * be) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(_webOpeningsModel.Geometry.SlabThickness.ToString("F1") + " - " + Pch.ToString("F1") +
                        " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " * " +
                        _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                        dh.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 180, 260);
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-17", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    // Same formula with f'c divided by 10; the value column moves to x 200.
                    dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
                    e.Graphics.TranslateTransform(0, 40);
                    e.Graphics.DrawString("dh = ts - Pch / (1.7 * f'c / 10 * be) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(_webOpeningsModel.Geometry.SlabThickness.ToString("F1") + " - " + Pch.ToString("F1") +
                        " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 10 * " +
                        _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                        dh.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 200, 260);
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-17", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                }
                else
                {
                    // Same formula with f'c divided by 1000; the value column moves to x 210.
                    dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
                    e.Graphics.TranslateTransform(0, 40);
                    e.Graphics.DrawString("dh = ts - Pch / (1.7 * f'c / 1000 * be) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(_webOpeningsModel.Geometry.SlabThickness.ToString("F1") + " - " + Pch.ToString("F1") +
                        " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 1000 * " +
                        _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                        dh.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 210, 260);
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-17", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                }

                // No = Max(1, ao / (16 * ds) - 1), rounded by Convert.ToInt32, which rounds halves
                // to the nearest even integer. With ds 0.75: ao 30 gives 1.5 → 2, ao 42 gives 2.5
                // → 2, and ao 12 gives 0, raised to 1 by Max. A zero stud diameter makes the
                // quotient infinite or NaN, which Convert.ToInt32 rejects with an
                // OverflowException.
                int No = Math.Max(1, Convert.ToInt32(_webOpeningsModel.Geometry.OpeningWidth /
                    (16 * _webOpeningsModel.Geometry.StudDiameter) - 1));
                e.Graphics.TranslateTransform(0, 20);                
                e.Graphics.DrawString("No = Max (1, ao / (16 * ds) - 1) = ", fArialBi, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Max (1, " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") +
                    " / (16 * " + _webOpeningsModel.Geometry.StudDiameter.ToString("F2") + ") - 1) = " + No.ToString(), fArial, Brushes.Black, 190, 260);                

                // Pcl is clamped at 0, so a stud term No * Qn larger than Pch never gives a
                // negative force. With Pch 265.3, No 2 and Qn 26.53, Pcl = 212.2.
                double Pcl = Math.Max(Pch - No * Qn, 0);
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("Pcl = Max (Pch - No * Qn, 0) = ", fArialBi, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Max (" + Pch.ToString("F1") + " - " + No.ToString() + " * " + Qn.ToString("F1") +
                    ", 0) = " + Pcl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 180, 260);
                e.Graphics.DrawString("AISC DG #2 Eq. 3-16", fArial, Brushes.DarkRed, endCoord, 260, formatright);

                // dl is declared without a value; every branch under the deck test assigns it
                // before μt reads it.
                double dl;
                // The deck direction decides the lever arm. Parallel deck uses a reduced width
                // of 0.45*be. Any other value adds DeckHeight to a full-width block depth.
                if (_webOpeningsModel.Geometry.DeckOrientation == "Parallel")
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        // Parallel deck example: Pcl 212.2, f'c 4, be 60 gives 212.2 / 183.6 =
                        // 1.16, printed "1.2".
                        dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc * 0.45 * _webOpeningsModel.Geometry.EffectiveWidth);
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("dl = Pcl / (1.7 * f'c * 0.45 * be) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(Pcl.ToString("F1") + " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " * 0.45 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                        dl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 180, 260);
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // "si" form with f'c divided by 10; the value column moves to x 200.
                        dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * 0.45 * _webOpeningsModel.Geometry.EffectiveWidth);
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("dl = Pcl / (1.7 * f'c / 10 * 0.45 * be) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(Pcl.ToString("F1") + " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 10 * 0.45 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                        dl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 200, 260);
                    }
                    else
                    {
                        // Form for other units with f'c divided by 1000; the value column moves to
                        // x 210.
                        dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * 0.45 * _webOpeningsModel.Geometry.EffectiveWidth);
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("dl = Pcl / (1.7 * f'c / 1000 * 0.45 * be) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(Pcl.ToString("F1") + " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 1000 * 0.45 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                        dl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 210, 260);
                    }
                }
                else
                {
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        // Max(Pch - No * Qn, 0) is written out again instead of using Pcl but
                        // gives the same value. With deck 3 and the numbers above, dl = 3 + 212.2
                        // / 408 = 3.52, printed "3.5".
                        dl = _webOpeningsModel.Geometry.DeckHeight + Math.Max(Pch - No * Qn, 0) / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("dl = deck + Pcl / (1.7 * f'c * be) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(_webOpeningsModel.Geometry.DeckHeight.ToString("F1") + " + " + Pcl.ToString("F1") + " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                            dl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 180, 260);
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // "si" form with f'c divided by 10 in the depth term.
                        dl = _webOpeningsModel.Geometry.DeckHeight + Math.Max(Pch - No * Qn, 0) / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("dl = deck + Pcl / (1.7 * f'c / 10 * be) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(_webOpeningsModel.Geometry.DeckHeight.ToString("F1") + " + " + Pcl.ToString("F1") + " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 10 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                            dl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 200, 260);
                    }
                    else
                    {
                        // Form for other units with f'c divided by 1000 in the depth term.
                        dl = _webOpeningsModel.Geometry.DeckHeight + Math.Max(Pch - No * Qn , 0) / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("dl = deck + Pcl / (1.7 * f'c / 1000 * be) = ", fArialBi, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(_webOpeningsModel.Geometry.DeckHeight.ToString("F1") + " + " + Pcl.ToString("F1") + " / (1.7 * " + _webOpeningsModel.Materials.SlabFc.ToString("F1") + " / 1000 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1") + ") = " +
                            dl.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches, fArial, Brushes.Black, 220, 260);
                    }
                }
                // One Eq. 3-18 tag serves both deck cases because it is drawn after the deck
                // if/else, on the dl row.
                e.Graphics.DrawString("AISC DG #2 Eq. 3-18", fArial, Brushes.DarkRed, endCoord, 260, formatright);

                //ratio
                
                double ut = (2 * _beamVariables.Pr * _beamVariables.Drt + Pch * dh - Pcl * dl)
                        / (_beamVariables.Vpt * _webOpeningsModel.Geometry.St);
                // The local ut just above combines the axial-force term with the slab terms Pch *
                // dh - Pcl * dl. With Pr 20, drt 4, Vpt 60, st 8 and the slab numbers above: (160
                // + 1286.7 - 747.1) / 480 = 1.46. This value is used only for printing and for the
                // test below, not read from BeamVariables.
                e.Graphics.TranslateTransform(0, 20);
                // The μt formula is too long for one row, so the substituted numbers go on y 280
                // and the next step is 40.
                e.Graphics.DrawString("μt = (2 * Pr * drt + Pch * dh - Pcl * dl) / (Vpt * st) = ", fArialBi, Brushes.Black, 20, 260);
                e.Graphics.DrawString("(2 * " + _beamVariables.Pr.ToString("F1") + " * " + _beamVariables.Drt.ToString("F1") +
                    " + " + Pch.ToString("F1") + " * " + dh.ToString("F1") +
                    " - " + Pcl.ToString("F1") + " * " + dl.ToString("F1") +
                    ") / (" + _beamVariables.Vpt.ToString("F1") + " * " + _webOpeningsModel.Geometry.St.ToString("F1") + ") = " +
                    ut.ToString("F2"), fArial, Brushes.Black, 30, 280);
                e.Graphics.DrawString("AISC DG #2 Eq. 3-14", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                //shear capacity
                e.Graphics.TranslateTransform(0, 40);
                // The local ut, not a BeamVariables value, picks the formula text. ut ≤ Vt (equal
                // included) shows the Min form with Eq. 3-13, and larger ut shows the Max form
                // with Eq. 3-19. With the example ut 1.46 and Vt 2, the first form is shown.
                if (ut <= _webOpeningsModel.Geometry.Vt)
                {
                    // The printed αvt is BeamVariables.Avt in both forms; this block only chooses
                    // which formula and tag accompany it.
                    e.Graphics.DrawString("αvt =  Min ((√6 + μt) / (vt + √3), 1) = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString("Min ((√6 + " + ut.ToString("F2") +
                        ") / (" + _webOpeningsModel.Geometry.Vt.ToString("F1") + " + " + _beamVariables.Vpt.ToString("F1") + " * √3), 1) = " +
                        _beamVariables.Avt.ToString("F2"), fArial, Brushes.Black, 200, 260);
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-13", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                }
                else
                {
                    // This form prints only ut and Vt, so the value column starts further left, at
                    // x 140.
                    e.Graphics.DrawString("αvt =  Max (μt / vt, 1)  = ", fArialBi, Brushes.Black, 20, 260);
                    e.Graphics.DrawString("Max (" + ut.ToString("F2") +
                        " / " + _webOpeningsModel.Geometry.Vt.ToString("F1") + ", 1) = " +
                        _beamVariables.Avt.ToString("F2"), fArial, Brushes.Black, 140, 260);
                    e.Graphics.DrawString("AISC DG #2 Eq. 3-19", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                }
            }
            else
            {
                // Non-composite beams, meaning any BeamType other than the exact string
                // "Composite", print μt from BeamVariables.Ut with no slab terms and always show
                // the Min form with Eq. 3-13.
                e.Graphics.TranslateTransform(0, 20);
                e.Graphics.DrawString("μt = 2 * Pr * drt / (Vpt * st) = ", fArialBi, Brushes.Black, 20, 260);
                e.Graphics.DrawString("2 * " + _beamVariables.Pr.ToString("F1") + " * " + _beamVariables.Drt.ToString("F1") + " / (" +
                    _beamVariables.Vpt.ToString("F1") + " * " + _webOpeningsModel.Geometry.St.ToString("F1") + ") = " +
                    _beamVariables.Ut.ToString("F2"), fArial, Brushes.Black, 170, 260);
                e.Graphics.DrawString("AISC DG #2 Eq. 3-14", fArial, Brushes.DarkRed, endCoord, 260, formatright);
                //shear capacity
                e.Graphics.TranslateTransform(0, 20);
                // This is the same Min form as the composite ut ≤ Vt case, with Ut from
                // BeamVariables in place of the local ut.
                e.Graphics.DrawString("αvt =  Min ((√6 + μt) / (vt + √3), 1) = ", fArialBi, Brushes.Black, 20, 260);
                e.Graphics.DrawString("Min ((√6 + " + _beamVariables.Ut.ToString("F2") +
                    ") / (" + _webOpeningsModel.Geometry.Vt.ToString("F1") + " + " + _beamVariables.Vpt.ToString("F1") + " * √3), 1) = " +
                    _beamVariables.Avt.ToString("F2"), fArial, Brushes.Black, 200, 260);
                e.Graphics.DrawString("AISC DG #2 Eq. 3-13", fArial, Brushes.DarkRed, endCoord, 260, formatright);
            }
            //total
            e.Graphics.TranslateTransform(0, 20);
            // Both paths above end on the same baseline, so the top-tee result row is shared by
            // composite and non-composite beams.
            e.Graphics.DrawString("Shear capacity ", fArial, Brushes.Black, 20, 260);
            e.Graphics.DrawString("Vmt =  Vpt * αvt =  ", fArialBi, Brushes.Black, 100, 260);
            // Vmt comes from BeamVariables, and the product text shows Vpt at one decimal and αvt
            // at two.
            e.Graphics.DrawString(_beamVariables.Vpt.ToString("F1") + " * " + _beamVariables.Avt.ToString("F2") + " = " +
                _beamVariables.Vmt.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 200, 260);

            //both tees
            e.Graphics.DrawString("- Bottom & top tees", fArial, Brushes.Green, 20, 280);
            // The caption "- Bottom & top tees" is drawn at 280, below the Vmt row, and the step
            // of 40 puts the total row 20 under it.
            e.Graphics.TranslateTransform(0, 40);
            e.Graphics.DrawString("Total Shear capacity ", fArial, Brushes.Black, 20, 260);
            e.Graphics.DrawString("Vm =  Vmb + Vmt = ", fArialBi, Brushes.Black, 130, 260);
            // Vm is read from BeamVariables; the text shows it as the sum of the two tee
            // capacities already printed above.
            e.Graphics.DrawString(_beamVariables.Vmb.ToString("F1") + " + " + _beamVariables.Vmt.ToString("F1") + " = " +
                _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip, fArial, Brushes.Black, 230, 260);
            e.Graphics.DrawString("AISC DG #2 Eq. 3-12", fArial, Brushes.DarkRed, endCoord, 260, formatright);

            //moment-shear interaction
            e.Graphics.TranslateTransform(0, 60);
            // Moving 60 leaves one blank row before the second heading, which follows the same
            // 240/255/257 layout as the first.
            e.Graphics.DrawString("MOMENT-SHEAR INTERACTION", fArialBold, Brushes.Green, (20 + endCoord) / 2, 240, format);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));

            e.Graphics.DrawString("Design method = ", fArial, Brushes.Black, 20, 260);
            // The design method string is printed in blue. Only the exact value "LRFD" selects the
            // ϕ forms below; any other value uses the Ω forms.
            e.Graphics.DrawString(_webOpeningsModel.Loads.DesignMethod, fArial, Brushes.Blue, 110, 260);
            e.Graphics.DrawString("Load combination = ", fArial, Brushes.Black, 220, 260);
            // The load combination name is taken from Combo at Interaction_Index, the same first
            // index used below for V, M and R.
            e.Graphics.DrawString(_webOpeningsModel.CombinationsVariables.Combo[_webOpeningsModel.Calculations.Interaction_Index], fArial, Brushes.Blue, 330, 260);

            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Shear capacity ratio ", fArial, Brushes.Black, 20, 260);
            // The shear ratio is computed here for display from V[Interaction_Index,
            // Interaction_Step] and Vm.
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                e.Graphics.DrawString("Vu / (ϕ * Vm) = ", fArialBi, Brushes.Black, 130, 260);
                // LRFD example: V 60, Phi 0.9 and Vm 100 give 60 / 90 = 0.67. Phi is printed with
                // the default ToString and no fixed decimals.
                e.Graphics.DrawString(_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") +
                " / (" + _beamVariables.Phi.ToString() + " * " + _beamVariables.Vm.ToString("F1") + ") = " +
                (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] /
                (_beamVariables.Phi * _beamVariables.Vm)).ToString("F2"), fArial, Brushes.Black, 210, 260);
            }
            else
            {
                // ASD divides the capacity by Ω. For example, V 40, Vm 100 and Omega 1.67 give 40
                // / 59.88 = 0.67.
                e.Graphics.DrawString("Vu / (Vm / Ω) = ", fArialBi, Brushes.Black, 130, 260);
                e.Graphics.DrawString(_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") +
                " / (" + _beamVariables.Vm.ToString("F1") + " / " + _beamVariables.Omega.ToString() + ") = " +
                (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] /
                (_beamVariables.Vm / _beamVariables.Omega)).ToString("F2"), fArial, Brushes.Black, 210, 260);
            }
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Moment capacity ratio ", fArial, Brushes.Black, 20, 260);
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                e.Graphics.DrawString("Mu / (ϕ * Mm) = ", fArialBi, Brushes.Black, 140, 260);
                // Mm is divided by inchesPerFt both where it is printed and inside the ratio, so
                // the shown divisor and the result agree. For example, M 150, Phi 0.9 and Mm 2400
                // in "us" give 150/(0.9*200) = 0.83.
                e.Graphics.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") +
                " / (" + _beamVariables.Phi.ToString() + " * " + (_beamVariables.Mm / inchesPerFt).ToString("F1") + ") = " +
                (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] /
                (_beamVariables.Phi * _beamVariables.Mm / inchesPerFt)).ToString("F2"), fArial, Brushes.Black, 220, 260);
            }
            else
            {
                // The ASD moment ratio divides Mm by inchesPerFt and then by Ω. For example, M
                // 100, Mm 2400 in "us" and Omega 1.67 give 100 / (200 / 1.67) = 0.83.
                e.Graphics.DrawString("Mu / (Mm / Ω) = ", fArialBi, Brushes.Black, 140, 260);
                e.Graphics.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1") +
                " / (" + (_beamVariables.Mm / inchesPerFt).ToString("F1") + " / " + _beamVariables.Omega.ToString() + ") = " +
                (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] /
                (_beamVariables.Mm / inchesPerFt / _beamVariables.Omega)).ToString("F2"), fArial, Brushes.Black, 220, 260);
            }
            e.Graphics.TranslateTransform(0, 20);
            // The caption and equation tag sit at y 266, 6 below the row, to line up with the
            // formula image whose top edge is placed at 260.
            e.Graphics.DrawString("Interaction ratio ", fArial, Brushes.Black, 20, 266);
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                // getFormulaImage is given TeX text and a size of 30 and leaves its result in
                // image, which is drawn at 40 % of its pixel width and height.
                getFormulaImage(@"R = [(\frac{Vu}{\phi*Vm})^3 + (\frac{Mu}{\phi*Mm})^3]^{1/3}", ref image, 30);
                e.Graphics.DrawImage(image, 120, 260, (int)(image.Width * 0.4), (int)(image.Height * 0.4));
                e.Graphics.DrawString("AISC DG #2 Eq. 3-3", fArial, Brushes.DarkRed, endCoord, 266, formatright);

                // The numeric version repeats the two ratios computed above at two decimals. It is
                // drawn 40 units lower at y 300, with its result text at y 302.
                getFormulaImage(@"R = [(" +
                    (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / 
                    (_beamVariables.Phi * _beamVariables.Vm)).ToString("F2") + @") ^3 + (" +
                    (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / 
                    (_beamVariables.Phi * _beamVariables.Mm / inchesPerFt)).ToString("F2") + ") ^3]^{1/3}", ref image, 30);
                e.Graphics.DrawImage(image, 120, 300, (int)(image.Width * 0.4), (int)(image.Height * 0.4));
                // The printed R is read from Calculations.R, not from the two ratios on this page.
                // For example, ratios 0.67 and 0.83 give (0.301 + 0.572)^(1/3) = 0.96.
                e.Graphics.DrawString("= " + _webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F2"), fArial, Brushes.Black, 260, 302);
                // Only R strictly above 1 prints the red "NG"; R equal to 1.0 prints the green
                // "OK".
                if (_webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] > 1)
                    e.Graphics.DrawString(" >   1.0    NG", fArial, Brushes.Red, 300, 302);
                else
                    e.Graphics.DrawString(" <   1.0    OK", fArial, Brushes.Green, 300, 302);
            }
            else
            {
                // The ASD image shows Vm/Ω and Mm/Ω in the denominators; the layout matches the
                // LRFD branch.
                getFormulaImage(@"R = [(\frac{Vu}{Vm/\Omega})^3 + (\frac{Mu}{Mm/\Omega})^3]^{1/3}", ref image, 30);
                e.Graphics.DrawImage(image, 120, 260, (int)(image.Width * 0.4), (int)(image.Height * 0.4));
                e.Graphics.DrawString("AISC DG #2 Eq. 3-3", fArial, Brushes.DarkRed, endCoord, 266, formatright);

                // In this string Mm is divided by Ω before inchesPerFt; the order does not change
                // the quotient.
                getFormulaImage(@"R = [(" +
                    (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / 
                    (_beamVariables.Vm / _beamVariables.Omega)).ToString("F2") + @") ^3 + (" +
                    (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / 
                    (_beamVariables.Mm / _beamVariables.Omega / inchesPerFt)).ToString("F2") + ") ^3]^{1/3}", ref image, 30);
                e.Graphics.DrawImage(image, 120, 300, (int)(image.Width * 0.4), (int)(image.Height * 0.4));
                e.Graphics.DrawString("= " + _webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F2"), fArial, Brushes.Black, 260, 302);
                if (_webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] > 1)
                    e.Graphics.DrawString(" >   1.0    NG", fArial, Brushes.Red, 300, 302);
                else
                    e.Graphics.DrawString(" <   1.0    OK", fArial, Brushes.Green, 300, 302);
            }
            // Footer is drawn while e.Graphics is still usable and may update page through its ref
            // parameter before page is set below.
            Footer(e, _webOpeningsModel, ref page);
            // Disposes what image holds after the last getFormulaImage call. The null check covers
            // the case where no image was produced.
            if (image != null)
                image.Dispose();

            // HasMorePages tells the print system that another PrintPage event follows this page.
            e.HasMorePages = true;
            // The value 3 is handed back to the caller through the ref parameter and overrides
            // anything Footer wrote to page.
            page = 3;

            // The fonts, formats, pen and brush made for this page are released with it.
            format.Dispose(); formatright.Dispose(); fArial.Dispose(); fArialBold.Dispose(); fArialBi.Dispose(); fWingdings12.Dispose(); fArialUnderline.Dispose(); fEmoji.Dispose(); fArialHeader.Dispose(); pBlack.Dispose(); bWhite.Dispose();
            // e.Graphics is released here, so nothing may draw on it after this line. All drawing,
            // the footer included, must stay above it.
            e.Graphics.Dispose();
        }
    }
}
