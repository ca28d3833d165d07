/*
 * Draws one printed report page that lists design checks for a beam web opening and then a block
 * of design notes, using System.Drawing on the graphics object of a PrintPageEventArgs. Page30
 * reads dimensions, material strength and unit settings from the WebOpeningsModel. It also builds
 * a BeamVariables from the same model to get the flange flag and Vm. For each check it prints the
 * governing formula, the numbers substituted into it, and a green OK or a red NG. Rows are placed
 * by moving the graphics origin down with cumulative TranslateTransform calls, so each block can
 * reuse the same local y values 260, 280 and 300. At the end the method hands the page counter to
 * Footer, asks for another page, and leaves page at 4 for the next PrintPage event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Resources;

using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
public partial class DetailedReportService: ReportService
{
    /// <summary>
    /// Each call draws the whole page in one pass and keeps no state between calls; the only values
    /// that reach the caller go out through the ref parameters page and endCoord. Unit-dependent
    /// branches test UnitsVariables.Units with case-sensitive string equality against exactly "us"
    /// and "si". Any other value, null included, takes a third branch that has its own constants.
    /// BeamType is also compared exactly: "Non-composite" selects one set of limits, and only
    /// "Composite" turns on notes 5 and 6.
    /// </summary>
    public void Page30(PrintPageEventArgs e, WebOpeningsModel _webOpeningsModel, ref int page, ref int endCoord)
    {
        // Center alignment makes the x given to DrawString the middle of the text rather than its
        // left edge, so both section headings are centred on the rule lines drawn under them.
        StringFormat alignSub = new StringFormat();
        alignSub.Alignment = StringAlignment.Center;
        // Far alignment makes the x argument the right edge of the text, so the equation
        // references end flush at endCoord whatever their length.
        StringFormat alignRight = new StringFormat();
        alignRight.Alignment = StringAlignment.Far;
        // Every font, the pen and the brush are created anew on each call and released together on
        // the disposal line near the end of the method. Any resource added here has to join that
        // line too, or it outlives the page.
        Font normalFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
        Font boldFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        Font subFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic);
        Font wingdingFont = new Font("Wingdings", 12, FontStyle.Regular);
        Font underlineFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline);
        Font checkFont = new Font("Segoe UI Emoji", 16f, FontStyle.Regular);
        Font footerFont = new Font("Microsoft Sans Serif", 7f, FontStyle.Regular);
        Pen penBlack = new Pen(Color.Black);
        SolidBrush brushWhite = new SolidBrush(Color.White);

        // This is the right edge of the printed content in local coordinates, and it is written
        // back through the ref parameter. Headings centre at (20 + 670) / 2 = 345 in integer
        // arithmetic, and the double rules run from x 20 to this value.
        endCoord = 670;

        // Built from the same model as the rest of the page. Only its FlangeCheck flag and its Vm
        // value are read below: the flag decides the first check's symbol and tag, and Vm is the
        // left side of the shear check.
        BeamVariables _beamVariables = new BeamVariables(_webOpeningsModel);

        // Used only in design note 5 as the multiplier in the slab area expression. It is 12 when
        // Units is exactly "us" and 100 for every other setting, "si" included.
        double inchesPerFt;
        if (_webOpeningsModel.UnitsVariables.Units == "us")
        {
            inchesPerFt = 12;
        }
        else
        {
            inchesPerFt = 100;
        }


        // Shifts all later drawing 80 right and 40 up. Translations accumulate, so this heading at
        // local y 240 lands at y 200, and each later TranslateTransform adds to the running offset
        // instead of replacing it.
        e.Graphics.TranslateTransform(80, -40);

        // The heading is centred at x 345 through alignSub, and the two horizontal lines two units
        // apart form a double rule beneath it.
        e.Graphics.DrawString("DESIGN CHECKS", boldFont, Brushes.Green, (20 + endCoord) / 2, 240, alignSub);
        e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
        e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));
        // First check: the printed Bf / (2 * Tf) value against a limit of a constant divided by
        // the square root of BeamFy. The constant depends on the unit setting.
        e.Graphics.DrawString(
            "- Compression Flange Local Buckling",
            normalFont, Brushes.Green, 20, 260);

        // The three unit branches differ only in the constant 65, 170 or 542 shown in the formula
        // and limit texts. In each branch the OK or NG choice comes from
        // _beamVariables.FlangeCheck, not from a comparison of the numbers printed here.
        if (_webOpeningsModel.UnitsVariables.Units == "us")
        {
            e.Graphics.DrawString(
                "bf / 2 tf    <=    65 / √Fy",
                subFont, Brushes.Black, 20, 280);
            // Drawn right-aligned at endCoord on the formula row, so the reference text always
            // ends at the right end of the rules.
            e.Graphics.DrawString(
            "AISC DG #2 Eq. 3-22",
                normalFont, Brushes.DarkRed, endCoord, 280, alignRight);

            // Example: Bf 8.0 and Tf 0.50 print "8.0 / (2 * 0.50) = 8.00". The F1 and F2 formats
            // round only the text; the quotient is computed from the unrounded values.
            e.Graphics.DrawString(
                 _webOpeningsModel.Properties.Bf.ToString("F1") + " / (2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") = "
                + (_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf)).ToString("F2"),
                normalFont, Brushes.Black, 20, 300);

            // Both the "<" or ">" symbol and the OK or NG tag follow this flag, so they agree with
            // each other. With BeamFy 50.0 the limit text reads "65 / √50.0 = 9.19".
            if (_beamVariables.FlangeCheck == true)
            {
                // Starts at x 140 on the same row so that it continues the ratio text begun at x
                // 20.
                e.Graphics.DrawString(
                    " <     65 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                    + " = " + (65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                    normalFont, Brushes.Black, 140, 300);
                // The tag sits at a fixed x of 290 on the substituted-values row. Green marks a
                // pass; the else branch draws NG in red at the same spot.
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 290, 300);
            }
            else
            {
                // Taken whenever FlangeCheck is false, so the text then shows ">" in front of the
                // limit.
                e.Graphics.DrawString(
                    " >     65 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                    + " = " + (65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                    normalFont, Brushes.Black, 140, 300);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 290, 300);
            }
        }
        else if (_webOpeningsModel.UnitsVariables.Units == "si")
        {
            // Same layout as the "us" branch, with 170 as the constant. For BeamFy 345.0 the limit
            // text prints "170 / √345.0 = 9.15".
            e.Graphics.DrawString(
                "bf / 2 tf    <=    170 / √Fy",
                subFont, Brushes.Black, 20, 280);
            e.Graphics.DrawString(
            "AISC DG #2 Eq. 3-22",
                normalFont, Brushes.DarkRed, endCoord, 280, alignRight);

            e.Graphics.DrawString(
                 _webOpeningsModel.Properties.Bf.ToString("F1") + " / (2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") = "
                + (_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf)).ToString("F2"),
                normalFont, Brushes.Black, 20, 300);

            // As in the "us" branch, the flag rather than the printed numbers chooses between the
            // OK row and the NG row.
            if (_beamVariables.FlangeCheck == true)
            {
                e.Graphics.DrawString(
                    " <     170 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                    + " = " + (170 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                    normalFont, Brushes.Black, 140, 300);
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 290, 300);
            }
            else
            {
                e.Graphics.DrawString(
                    " >     170 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                    + " = " + (170 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                    normalFont, Brushes.Black, 140, 300);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 290, 300);
            }
        }
        else
        {
            // Reached for any Units value other than "us" and "si", and uses 542 as the constant.
            // For BeamFy 3515.0 the limit prints "542 / √3515.0 = 9.14".
            e.Graphics.DrawString(
                "bf / 2 tf    <=    542 / √Fy",
                subFont, Brushes.Black, 20, 280);
            e.Graphics.DrawString(
            "AISC DG #2 Eq. 3-22",
                normalFont, Brushes.DarkRed, endCoord, 280, alignRight);

            e.Graphics.DrawString(
                 _webOpeningsModel.Properties.Bf.ToString("F1") + " / (2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") = "
                + (_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf)).ToString("F2"),
                normalFont, Brushes.Black, 20, 300);

            // The same flag decides here as well, so all three unit settings share one pass or
            // fail source for this check.
            if (_beamVariables.FlangeCheck == true)
            {
                e.Graphics.DrawString(
                    " <     542 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                    + " = " + (542 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                    normalFont, Brushes.Black, 140, 300);
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 290, 300);
            }
            else
            {
                e.Graphics.DrawString(
                    " >     542 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                    + " = " + (542 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2"),
                    normalFont, Brushes.Black, 140, 300);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 290, 300);
            }
        }


        // Moves the origin down 60 so that this block can reuse local y 260 to 300. The running
        // vertical offset becomes +20, which puts this heading at y 280, 60 below the first
        // check's heading.
        e.Graphics.TranslateTransform(0, 60);
        e.Graphics.DrawString(
            "- Opening Parameter Po",
            normalFont, Brushes.Green, 20, 260);

        // Only the exact string "Non-composite" gets the 5.6 limit. Every other BeamType value,
        // including misspellings and null, uses 6.0.
        if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
        {
            e.Graphics.DrawString(
                "Po = ao / ho + 6 ho / d   <   5.6",
                subFont, Brushes.Black, 20, 280);
            e.Graphics.DrawString(
            "AISC DG #2 Eq. 3-24",
                normalFont, Brushes.DarkRed, endCoord, 280, alignRight);

            // Example: OpeningWidth 24.0, OpeningHeight 12.0 and Depth 24.0 give 24 / 12 + 6 * 12
            // / 24 = 2 + 3, printed as "5.00".
            e.Graphics.DrawString(
                "Po = " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " + 6 * "
                + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " / " + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6 * _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth).ToString("F2"),
                normalFont, Brushes.Black, 20, 300);

            // Recomputes the same Po expression that was just printed. The test is strict, so a Po
            // of exactly 5.6 gets ">" and NG; the 5.00 from the example gets "<   5.6" and OK.
            if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight +
                6 * _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth
                < 5.6)
            {
                // The symbol text is drawn at x 220 so it follows the Po value that starts at x
                // 20, and the tag goes at 290 as in the flange check.
                e.Graphics.DrawString(
                        " <   5.6",
                    normalFont, Brushes.Black, 220, 300);
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 290, 300);
            }
            else
            {
                e.Graphics.DrawString(
                        " >   5.6",
                    normalFont, Brushes.Black, 220, 300);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 290, 300);
            }
        }
        else
        {
            // Same layout with a limit of 6.0. A Po of 5.8 fails the non-composite limit above but
            // passes here.
            e.Graphics.DrawString(
                "Po = ao / ho + 6 ho / d   <   6.0",
                subFont, Brushes.Black, 20, 280);
            e.Graphics.DrawString(
            "AISC DG #2 Eq. 3-24",
                normalFont, Brushes.DarkRed, endCoord, 280, alignRight);

            e.Graphics.DrawString(
                "Po = " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " + 6 * "
                + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " / " + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6 * _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth).ToString("F2"),
                normalFont, Brushes.Black, 20, 300);

            // Strict comparison again: a Po of exactly 6 goes to the NG branch.
            if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight +
                6 * _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth
                < 6)
            {
                e.Graphics.DrawString(
                        " <   6.0",
                    normalFont, Brushes.Black, 220, 300);
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 290, 300);
            }
            else
            {
                e.Graphics.DrawString(
                        " >   6.0",
                    normalFont, Brushes.Black, 220, 300);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 290, 300);
            }
        }

        // The running offset becomes +80, so this heading sits at y 340. Each of the six branches
        // below adds another 40 for its second row, so after the section the offset is +120
        // whichever branch ran.
        e.Graphics.TranslateTransform(0, 60);
        e.Graphics.DrawString(
            "- Opening Aspect Ratio",
            normalFont, Brushes.Green, 20, 260);

        // Each unit branch first compares (Depth - 2 * Tf) / Tw with a constant over the square
        // root of BeamFy: 420, 1100 or 3512. At or below that limit, OpeningWidth / OpeningHeight
        // must be under 3.0; above it, under 2.2.
        if (_webOpeningsModel.UnitsVariables.Units == "us")
        {
            // Example: Depth 24.0, Tf 0.50 and Tw 0.500 give (24 - 1) / 0.5 = 46.00. Since 420 /
            // √50 = 59.40, this branch is taken and the 3.0 aspect limit applies.
            if ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw
                <= 420 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                e.Graphics.DrawString(
                    "(d - 2 tf) / tw    <=    420 / √Fy",
                    subFont, Brushes.Black, 20, 280);
                // The line ends with ", therefore," because the ao / ho row drawn after the next
                // translate completes the statement.
                e.Graphics.DrawString(
                    "(" + _webOpeningsModel.Properties.Depth.ToString("F1") + " - 2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") / " + _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " = " + ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw).ToString("F2")
                        + "   <=    420 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " + (420 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2") + " ,  therefore,",
                    normalFont, Brushes.Black, 20, 300);

                // Moving the origin by 40 puts the ao / ho row at local 280, which is 20 below the
                // previous row at local 300 in the old coordinates.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString(
                    "ao / ho = ",
                    subFont, Brushes.Black, 20, 280);
                // The values start at x 80, after the italic "ao / ho = " label. With 24.0 and
                // 12.0 they read "24.0 / 12.0 = 2.00".
                e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2"),
                    normalFont, Brushes.Black, 80, 280);

                // Strict test: an OpeningWidth / OpeningHeight of exactly 3.0 shows ">   3.0" and
                // NG. On this row the tag sits at x 270.
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight < 3)
                {
                    e.Graphics.DrawString(
                            " <   3.0",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 270, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                            " >   3.0",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 270, 280);
                }
            }
            else
            {
                // Above the limit the heading's symbol becomes ">", and the aspect limit checked
                // below tightens to 2.2.
                e.Graphics.DrawString(
                        "(d - 2 tf) / tw    >    420 / √Fy",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                    "(" + _webOpeningsModel.Properties.Depth.ToString("F1") + " - 2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") / " + _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " = " + ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw).ToString("F2")
                        + "   >    420 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " + (420 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2") + " ,  therefore,",
                    normalFont, Brushes.Black, 20, 300);

                // This translate matches the one in the other branch, so every section after this
                // one lines up the same whichever side of the limit was taken.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString(
                    "ao / ho = ",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2"),
                    normalFont, Brushes.Black, 80, 280);


                // Example: 24.0 / 12.0 = 2.00 passes the 2.2 limit, while 27.0 / 12.0 = 2.25 fails
                // it. A ratio of exactly 2.2 also fails.
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight < 2.2)
                {
                    e.Graphics.DrawString(
                            " <   2.2",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 270, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                            " >   2.2",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 270, 280);
                }
            }
        }
        else if (_webOpeningsModel.UnitsVariables.Units == "si")
        {
            // For "si" the constant is 1100. Example: Depth 600.0, Tf 15.00 and Tw 10.000 give
            // (600 - 30) / 10 = 57.00, and 1100 / √345 = 59.22, so this branch applies.
            if ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw
                <= 1100 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                e.Graphics.DrawString(
                    "(d - 2 tf) / tw    <=    1100 / √Fy",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                    "(" + _webOpeningsModel.Properties.Depth.ToString("F1") + " - 2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") / " + _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " = " + ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw).ToString("F2")
                        + "   <=    1100 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " + (1100 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2") + " ,  therefore,",
                    normalFont, Brushes.Black, 20, 300);

                // Same 40 shift as in the "us" branches, keeping the running offset at +120
                // afterwards.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString(
                    "ao / ho = ",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2"),
                    normalFont, Brushes.Black, 80, 280);


                // Within the limit, "si" uses the same strict 3.0 ratio test as "us".
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight < 3)
                {
                    e.Graphics.DrawString(
                            " <   3.0",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 270, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                            " >   3.0",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 270, 280);
                }
            }
            else
            {
                // Above the 1100 limit, "si" uses the tighter 2.2 test, matching the "us"
                // behaviour.
                e.Graphics.DrawString(
                        "(d - 2 tf) / tw    >    1100 / √Fy",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                    "(" + _webOpeningsModel.Properties.Depth.ToString("F1") + " - 2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") / " + _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " = " + ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw).ToString("F2")
                        + "   >    1100 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " + (1100 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2") + " ,  therefore,",
                    normalFont, Brushes.Black, 20, 300);

                // This translate keeps the layout of the rows after it independent of the branch
                // taken.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString(
                    "ao / ho = ",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2"),
                    normalFont, Brushes.Black, 80, 280);


                // With a strict less-than, 2.2 itself fails.
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight < 2.2)
                {
                    e.Graphics.DrawString(
                            " <   2.2",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 270, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                            " >   2.2",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 270, 280);
                }
            }
        }
        else
        {
            // The fallback unit setting uses 3512. With BeamFy 3515.0 the limit prints "3512 /
            // √3515.0 = 59.24", and the web ratio is compared against that value.
            if ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw
                <= 3512 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                e.Graphics.DrawString(
                    "(d - 2 tf) / tw    <=    3512 / √Fy",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                    "(" + _webOpeningsModel.Properties.Depth.ToString("F1") + " - 2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") / " + _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " = " + ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw).ToString("F2")
                        + "   <=    3512 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " + (3512 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2") + " ,  therefore,",
                    normalFont, Brushes.Black, 20, 300);

                // Shifts the origin by 40 in the same way as the other five branches.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString(
                    "ao / ho = ",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2"),
                    normalFont, Brushes.Black, 80, 280);


                // The 3.0 ratio test, identical to the other unit settings.
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight < 3)
                {
                    e.Graphics.DrawString(
                            " <   3.0",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 270, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                            " >   3.0",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 270, 280);
                }
            }
            else
            {
                // Above the 3512 limit the heading flips to ">" and the 2.2 aspect limit follows.
                e.Graphics.DrawString(
                        "(d - 2 tf) / tw    >    3512 / √Fy",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                    "(" + _webOpeningsModel.Properties.Depth.ToString("F1") + " - 2 * " + _webOpeningsModel.Properties.Tf.ToString("F2") + ") / " + _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " = " + ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw).ToString("F2")
                        + "   >    3512 / √" + _webOpeningsModel.Materials.BeamFy.ToString("F1") + " = " + (3512 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)).ToString("F2") + " ,  therefore,",
                    normalFont, Brushes.Black, 20, 300);


                // Last of the six 40-unit shifts, so the offset is +120 here too.
                e.Graphics.TranslateTransform(0, 40);
                e.Graphics.DrawString(
                    "ao / ho = ",
                    subFont, Brushes.Black, 20, 280);
                e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1") + " / " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " = " + (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight).ToString("F2"),
                    normalFont, Brushes.Black, 80, 280);


                // Strict 2.2 test, as in the other units.
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight < 2.2)
                {
                    e.Graphics.DrawString(
                            " <   2.2",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 270, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                            " >   2.2",
                        normalFont, Brushes.Black, 180, 280);
                    e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 270, 280);
                }
            }
        }

        // The running offset becomes +160, so this heading lands at y 420, 20 below the aspect row
        // at 400.
        e.Graphics.TranslateTransform(0, 40);
        e.Graphics.DrawString(
            "- Maximum Shear Capacity",
            normalFont, Brushes.Green, 20, 260);

        // A further 20 puts the V'p row at local 260 and the Vm row at local 280, which come out
        // at y 440 and 460.
        e.Graphics.TranslateTransform(0, 20);
        // The unit branches differ in how BeamFy is scaled (used as given for "us", divided by 10
        // for "si", divided by 1000 otherwise) and in the slenderness constant reused from the
        // aspect-ratio check. Every force printed is followed by UnitsVariables.Kip.
        if (_webOpeningsModel.UnitsVariables.Units == "us")
        {
            e.Graphics.DrawString(
                "Web plastic shear ",
                normalFont, Brushes.Black, 20, 260);
            // The formula label starts at x 120. Its substituted value starts at x 240 for "us",
            // and further right in the other branches because their labels are longer.
            e.Graphics.DrawString(
                "V'p = Fy * tw * d / √3 = ",
                subFont, Brushes.Black, 120, 260);
            // Example: BeamFy 50.0, Tw 0.500 and Depth 24.0 give 50 * 0.5 * 24 / √3 = 600 / 1.732,
            // printed as "346.4" and followed by the Kip label.
            e.Graphics.DrawString(
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " * " + _webOpeningsModel.Properties.Tw.ToString("F3") + " * " + _webOpeningsModel.Properties.Depth.ToString("F1")
                    + " / √3 = " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / (Math.Sqrt(3))).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                normalFont, Brushes.Black, 240, 260);
            // Repeats the (Depth - 2 * Tf) / Tw test from the aspect-ratio section, so both
            // sections fall on the same side of 420 / √Fy. Within the limit Vm is compared with
            // 2/3 of V'p; beyond it, with 0.45 of V'p.
            if ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw
                <= 420 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                // For "Non-composite" the heading reads "Vm <= 2/3 V'p". Every other BeamType gets
                // the heading with "+ V'c", and its comparison below is against 2/3 of the same
                // inline V'p product.
                if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
                {
                    e.Graphics.DrawString(
                    "Vm <= 2/3 V'p ",
                    subFont, Brushes.Black, 20, 280);

                    // 2f / 3 is evaluated in single precision (about 0.6666667) before it is
                    // widened for the multiplication. The value printed after "=" uses the same
                    // expression, so the text matches what was compared. With the example, 2/3 *
                    // 346.4 gives 230.9.
                    if (_beamVariables.Vm <= 2f / 3 * (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth) / Math.Sqrt(3))
                    {
                        // Vm is printed with one decimal. The middle number repeats V'p so a
                        // reader can check the 2/3 product that follows.
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   <=   2/3 * " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        // OK is drawn at x 390, further right than the 290 used earlier, to clear
                        // this longer line that starts at x 150.
                        e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 390, 280);
                    }
                    else
                    {
                        // Taken when Vm exceeds the 2/3 product. The symbol becomes ">" and the
                        // row is tagged NG in red.
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   >   2/3 * " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 390, 280);
                    }
                }
                else
                {
                    // Heading for any BeamType other than "Non-composite"; it differs from the
                    // branch above only in this printed formula.
                    e.Graphics.DrawString(
                    "Vm <= 2/3 V'p + V'c",
                    subFont, Brushes.Black, 20, 280);

                    // The comparison here uses the same 2/3 factor and the same inline V'p product
                    // as the non-composite branch.
                    if (_beamVariables.Vm <= 2f / 3 * (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth) / Math.Sqrt(3))
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   <=   2/3 * " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 390, 280);
                    }
                    else
                    {
                        // The NG row for this case, laid out exactly like the OK row.
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   >   2/3 * " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 390, 280);
                    }
                }
            }
            else
            {
                // Beyond the slenderness limit the allowed shear drops to 0.45 of V'p whatever the
                // BeamType, so this branch has no BeamType test.
                e.Graphics.DrawString(
                "Vm <= 0.45 V'p ",
                subFont, Brushes.Black, 20, 280);

                // 0.45 is a double literal, so unlike the 2f / 3 branches no single-precision step
                // is involved. With the example V'p of 346.4 the allowed Vm is 155.9.
                if (_beamVariables.Vm <= 0.45 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                {
                    e.Graphics.DrawString(
                    "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                    + "   <=   0.45 * " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " = " + (0.45 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                    normalFont, Brushes.Black, 150, 280);
                    e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 390, 280);
                }
                else
                {
                    // Prints ">" and NG when Vm is above 0.45 of V'p; a Vm equal to it passes.
                    e.Graphics.DrawString(
                    "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                    + "   >   0.45 * " + (_webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " = " + (0.45 * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                    normalFont, Brushes.Black, 150, 280);
                    e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 390, 280);
                }
            }
        }
        else if (_webOpeningsModel.UnitsVariables.Units == "si")
        {
            // The "si" branch divides BeamFy by 10 inside V'p. The longer label text moves the
            // value to x 260.
            e.Graphics.DrawString(
                "Web plastic shear ",
                normalFont, Brushes.Black, 20, 260);
            e.Graphics.DrawString(
                "V'p = Fy / 10 * tw * d / √3 = ",
                subFont, Brushes.Black, 120, 260);
            // Example: BeamFy 345.0, Tw 10.000 and Depth 600.0 give 345 / 10 * 10 * 600 / √3 =
            // 207000 / 1.732, printed as "119511.5".
            e.Graphics.DrawString(
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 10 * " + _webOpeningsModel.Properties.Tw.ToString("F3") + " * " + _webOpeningsModel.Properties.Depth.ToString("F1")
                    + " / √3 = " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / (Math.Sqrt(3))).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                normalFont, Brushes.Black, 260, 260);
            // Uses the same 1100 constant as the "si" aspect-ratio check, so both sections pick
            // matching sides.
            if ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw
                <= 1100 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
                {
                    e.Graphics.DrawString(
                    "Vm <= 2/3 V'p ",
                    subFont, Brushes.Black, 20, 280);

                    // Evaluated left to right, 2f / 3 * Fy / 10 * Tw * Depth / √3 equals 2/3 of
                    // the V'p printed on the row above.
                    if (_beamVariables.Vm <= 2f / 3 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   <=   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 390, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   >   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 390, 280);
                    }
                }
                else
                {
                    // Heading with "+ V'c" for BeamType values other than "Non-composite" in "si"
                    // units.
                    e.Graphics.DrawString(
                    "Vm <= 2/3 V'p + V'c",
                    subFont, Brushes.Black, 20, 280);

                    // Same single-precision 2/3 factor and the same /10 scaling as the
                    // non-composite comparison.
                    if (_beamVariables.Vm <= 2f / 3 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   <=   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 390, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   >   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 390, 280);
                    }
                }
            }
            else
            {
                // Beyond 1100 / √Fy the "si" limit is also 0.45 of V'p.
                e.Graphics.DrawString(
                "Vm <= 0.45 V'p ",
                subFont, Brushes.Black, 20, 280);

                // Left-to-right evaluation makes this 0.45 times the V'p printed above, in double
                // precision throughout.
                if (_beamVariables.Vm <= 0.45 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                {
                    e.Graphics.DrawString(
                    "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                    + "   <=   0.45 * " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " = " + (0.45 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                    normalFont, Brushes.Black, 150, 280);
                    e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 390, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                    "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                    + "   >   0.45 * " + (_webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " = " + (0.45 * _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                    normalFont, Brushes.Black, 150, 280);
                    e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 390, 280);
                }
            }
        }
        else
        {
            // Fallback unit branch: BeamFy is divided by 1000 inside V'p, and the value text
            // starts at x 270 after the longer label.
            e.Graphics.DrawString(
    "Web plastic shear ",
    normalFont, Brushes.Black, 20, 260);
            e.Graphics.DrawString(
                "V'p = Fy / 1000 * tw * d / √3 = ",
                subFont, Brushes.Black, 120, 260);
            // Example: BeamFy 3515.0, Tw 10.000 and Depth 600.0 give 3.515 * 6000 / √3 = 21090 /
            // 1.732, printed as "12176.3".
            e.Graphics.DrawString(
                    _webOpeningsModel.Materials.BeamFy.ToString("F1") + " / 1000 * " + _webOpeningsModel.Properties.Tw.ToString("F3") + " * " + _webOpeningsModel.Properties.Depth.ToString("F1")
                    + " / √3 = " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / (Math.Sqrt(3))).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                normalFont, Brushes.Black, 270, 260);
            // Uses the same 3512 constant as the fallback aspect-ratio check.
            if ((_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw
                <= 3512 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
            {
                if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
                {
                    e.Graphics.DrawString(
                    "Vm <= 2/3 V'p ",
                    subFont, Brushes.Black, 20, 280);

                    // 2/3 of the /1000-scaled V'p, with the same single-precision 2f / 3 step as
                    // in the other units.
                    if (_beamVariables.Vm <= 2f / 3 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   <=   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 390, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   >   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 390, 280);
                    }
                }
                else
                {
                    e.Graphics.DrawString(
                    "Vm <= 2/3 V'p + V'c",
                    subFont, Brushes.Black, 20, 280);

                    // The "+ V'c" heading case for the fallback units, comparing against the same
                    // 2/3 value.
                    if (_beamVariables.Vm <= 2f / 3 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   <=   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " OK",
                        normalFont, Brushes.Green, 390, 280);
                    }
                    else
                    {
                        e.Graphics.DrawString(
                        "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                        + "   >   2/3 * " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " = " + (2f / 3 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                        + " " + _webOpeningsModel.UnitsVariables.Kip,
                        normalFont, Brushes.Black, 150, 280);
                        e.Graphics.DrawString(
                        " NG",
                        normalFont, Brushes.Red, 390, 280);
                    }
                }
            }
            else
            {
                // Beyond the 3512 limit the factor is 0.45 of V'p.
                e.Graphics.DrawString(
                "Vm <= 0.45 V'p ",
                subFont, Brushes.Black, 20, 280);

                // A Vm exactly equal to this product passes, because the test is inclusive.
                if (_beamVariables.Vm <= 0.45 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3))
                {
                    e.Graphics.DrawString(
                    "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                    + "   <=   0.45 * " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " = " + (0.45 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                    normalFont, Brushes.Black, 150, 280);
                    e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 390, 280);
                }
                else
                {
                    e.Graphics.DrawString(
                    "Vm = " + _beamVariables.Vm.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Kip
                    + "   >   0.45 * " + (_webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " = " + (0.45 * _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3)).ToString("F1")
                    + " " + _webOpeningsModel.UnitsVariables.Kip,
                    normalFont, Brushes.Black, 150, 280);
                    e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 390, 280);
                }
            }
        }

        // The running offset becomes +220, so this heading sits at y 480, 20 below the Vm row at
        // 460.
        e.Graphics.TranslateTransform(0, 40);
        e.Graphics.DrawString(
            "- Maximum Opening Height",
            normalFont, Brushes.Green, 20, 260);

        e.Graphics.TranslateTransform(0, 20);
        // The 0.7 limit is fixed and does not depend on the unit setting or BeamType, since the
        // ratio has no dimension.
        e.Graphics.DrawString(
                        "ho / d <= 0.7",
                        subFont, Brushes.Black, 20, 260);
        // Inclusive test. Example: OpeningHeight 12.0 and Depth 24.0 give 0.5, which prints as
        // "0.5  <=   0.7" with OK.
        if (_webOpeningsModel.Geometry.OpeningHeight / (_webOpeningsModel.Properties.Depth) <= 0.7)
        {
            e.Graphics.DrawString(
                    "ho / d = " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " / " + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                    + (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth).ToString("F1")
                    + "  <=   0.7",
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " OK",
                normalFont, Brushes.Green, 390, 260);
        }
        else
        {
            // Reached when OpeningHeight is more than 0.7 of Depth; the row is tagged NG in red at
            // x 390.
            e.Graphics.DrawString(
    "ho / d = " + _webOpeningsModel.Geometry.OpeningHeight.ToString("F1") + " / " + _webOpeningsModel.Properties.Depth.ToString("F3") + " = "
    + (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth).ToString("F1")
    + "  >   0.7",
normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " NG",
                normalFont, Brushes.Red, 390, 260);
        }

        // Only 20 here, because the previous section had a single row: heading at y 520, 20 below
        // the ratio row at 500.
        e.Graphics.TranslateTransform(0, 20);
        e.Graphics.DrawString(
            "- Minimum Tee Depth",
            normalFont, Brushes.Green, 20, 260);

        e.Graphics.TranslateTransform(0, 20);
        // Bottom limit: "Non-composite" requires Sb above 0.15 * Depth, and any other BeamType
        // requires it above 0.12 * Depth. The row after this uses 0.15 for St in both cases.
        if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
        {
            e.Graphics.DrawString(
                "sb > 0.15 d",
                subFont, Brushes.Black, 20, 260);
            // Strict test. With Depth 24.0 the limit is 3.6: Sb 4.0 passes, and Sb exactly 3.6
            // fails. Both values are followed by the UnitsVariables.Inches label.
            if (_webOpeningsModel.Geometry.Sb > 0.15 * _webOpeningsModel.Properties.Depth)
            {
                e.Graphics.DrawString(
                        "sb = " + _webOpeningsModel.Geometry.Sb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches + "  >   0.15 * "
                        + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                        + (0.15 * _webOpeningsModel.Properties.Depth).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                    normalFont, Brushes.Black, 150, 260);
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 390, 260);
            }
            else
            {
                // Failure row, with "<" in front of the 0.15 product and a red NG tag.
                e.Graphics.DrawString(
                        "Sb = " + _webOpeningsModel.Geometry.Sb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches + "  <   0.15 * "
                        + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                        + (0.15 * _webOpeningsModel.Properties.Depth).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                    normalFont, Brushes.Black, 150, 260);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 390, 260);
            }
        }
        else
        {
            e.Graphics.DrawString(
                "sb > 0.12 d",
                subFont, Brushes.Black, 20, 260);
            // With Depth 24.0 the limit here is 0.12 * 24 = 2.88, so an Sb of 3.0 passes in this
            // branch but would fail in the non-composite one.
            if (_webOpeningsModel.Geometry.Sb > 0.12 * _webOpeningsModel.Properties.Depth)
            {
                e.Graphics.DrawString(
                        "sb = " + _webOpeningsModel.Geometry.Sb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches + "  >   0.12 * "
                        + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                        + (0.12 * _webOpeningsModel.Properties.Depth).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                    normalFont, Brushes.Black, 150, 260);
                e.Graphics.DrawString(
                    " OK",
                    normalFont, Brushes.Green, 390, 260);
            }
            else
            {
                // Failure row for the 0.12 limit.
                e.Graphics.DrawString(
                        "sb = " + _webOpeningsModel.Geometry.Sb.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches + "  <   0.12 * "
                        + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                        + (0.12 * _webOpeningsModel.Properties.Depth).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                    normalFont, Brushes.Black, 150, 260);
                e.Graphics.DrawString(
                    " NG",
                    normalFont, Brushes.Red, 390, 260);
            }
        }
        // Third row of the section, at y 560. St is checked whatever the BeamType.
        e.Graphics.TranslateTransform(0, 20);
        e.Graphics.DrawString(
            "st > 0.15 d",
            subFont, Brushes.Black, 20, 260);
        // Strict, like the Sb test: St must exceed 0.15 * Depth, so with Depth 24.0 an St of 3.6
        // fails.
        if (_webOpeningsModel.Geometry.St > 0.15 * _webOpeningsModel.Properties.Depth)
        {
            e.Graphics.DrawString(
                    "st = " + _webOpeningsModel.Geometry.St.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches + "  >   0.15 * "
                    + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                    + (0.15 * _webOpeningsModel.Properties.Depth).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " OK",
                normalFont, Brushes.Green, 390, 260);
        }
        else
        {
            // Failure row, with the same layout as the pass row.
            e.Graphics.DrawString(
                    "st = " + _webOpeningsModel.Geometry.St.ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches + "  <   0.15 * "
                    + _webOpeningsModel.Properties.Depth.ToString("F1") + " = "
                    + (0.15 * _webOpeningsModel.Properties.Depth).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.Inches,
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " NG",
                normalFont, Brushes.Red, 390, 260);
        }

        // The running offset becomes +320, which puts this heading at y 580.
        e.Graphics.TranslateTransform(0, 20);
        e.Graphics.DrawString(
            "- Maximum Tee Aspect Ratio",
            normalFont, Brushes.Green, 20, 260);

        e.Graphics.TranslateTransform(0, 20);
        // Vb is read directly from Geometry and is not computed in this method; the limit of 12 is
        // the same for every unit setting.
        e.Graphics.DrawString(
            "vb < 12.0",
            subFont, Brushes.Black, 20, 260);
        // Strict less-than: a Vb of exactly 12.0 is tagged NG. On this row the tag sits at x 300.
        if (_webOpeningsModel.Geometry.Vb < 12)
        {
            e.Graphics.DrawString(
                "vb = " + _webOpeningsModel.Geometry.Vb.ToString("F1")
                + "  <   12.0",
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " OK",
                normalFont, Brushes.Green, 300, 260);
        }
        else
        {
            // Failure row for Vb, drawn with ">" and a red NG.
            e.Graphics.DrawString(
                "Vb = " + _webOpeningsModel.Geometry.Vb.ToString("F1")
                + "  >   12.0",
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " NG",
                normalFont, Brushes.Red, 300, 260);
        }

        // Final check row, at y 620.
        e.Graphics.TranslateTransform(0, 20);
        e.Graphics.DrawString(
            "vt < 12.0",
            subFont, Brushes.Black, 20, 260);
        // Vt uses the same strict 12 limit as Vb.
        if (_webOpeningsModel.Geometry.Vt < 12)
        {
            e.Graphics.DrawString(
                "vt = " + _webOpeningsModel.Geometry.Vt.ToString("F1")
                + "  <   12.0",
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " OK",
                normalFont, Brushes.Green, 300, 260);
        }
        else
        {
            // Failure row for Vt.
            e.Graphics.DrawString(
                "vt = " + _webOpeningsModel.Geometry.Vt.ToString("F1")
                + "  >   12.0",
                normalFont, Brushes.Black, 150, 260);
            e.Graphics.DrawString(
                " NG",
                normalFont, Brushes.Red, 300, 260);
        }

        // Moves the origin down 60, leaving a blank gap. The offset becomes +420, so this heading
        // lands at y 660 and its rules at 675 and 677.
        e.Graphics.TranslateTransform(0, 60);
        e.Graphics.DrawString("DESIGN NOTES", boldFont, Brushes.Green, (20 + endCoord) / 2, 240, alignSub);
        e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
        e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));
        // Notes are drawn at local 260, 280, 300 and so on in steps of 20, which puts note 1 at y
        // 680. Notes 1 to 4 are printed for every model.
        e.Graphics.DrawString(
            "1 - Top flange of beam is assumed to be continuously braced.",
            normalFont, Brushes.Black, 20, 260);
        // The Math.Max result has no format string, so it prints with default double formatting.
        // For example, Tw 0.500 gives "1" and Tw 0.250 gives "0.625". The 0.625 floor is the same
        // number for every unit setting.
        e.Graphics.DrawString(
            "2 - Minimum corner radii of opening should be Max (2 * tw, 5/8\") = "
            + Math.Max(_webOpeningsModel.Properties.Tw * 2, 0.625) + " " + _webOpeningsModel.UnitsVariables.Inches + ".",
            normalFont, Brushes.Black, 20, 280);
        // Example: Depth 24.0 and OpeningWidth 24.0 print "24.0 + 24.0 / 2 = 36.0" followed by the
        // Inches label.
        e.Graphics.DrawString(
            "3 - Minimum centerline of opening to support should be d + ao / 2 = "
            + _webOpeningsModel.Properties.Depth.ToString("F1") + " + " + _webOpeningsModel.Geometry.OpeningWidth.ToString("F1")
            + " / 2 = " + (_webOpeningsModel.Geometry.OpeningWidth / 2 + _webOpeningsModel.Properties.Depth).ToString("F1") + " "
            + _webOpeningsModel.UnitsVariables.Inches + ".",
            normalFont, Brushes.Black, 20, 300);
        // Fixed text at local 320, y 740.
        e.Graphics.DrawString(
            "4 - No concentrated loads should be placed on opening.",
            normalFont, Brushes.Black, 20, 320);
        // Notes 5 and 6 are added only for the exact string "Composite". A BeamType that is
        // neither "Composite" nor "Non-composite" gets the composite limits in the checks above
        // but not these notes.
        if (_webOpeningsModel.Geometry.BeamType == "Composite")
        {
            // Example: Depth 24.0 and OpeningWidth 30.0 give Max = 30.0. The sentence continues on
            // the indented As line below it.
            e.Graphics.DrawString(
                "5 - Within a distance Max (d, ao) = " + Math.Max(_webOpeningsModel.Properties.Depth, _webOpeningsModel.Geometry.OpeningWidth).ToString("F1") + " "
                + _webOpeningsModel.UnitsVariables.Inches + ", the required slab reinforcement in both directions should be ",
                normalFont, Brushes.Black, 20, 340);
            // Example: slab 5.0 thick with "us" gives 0.0025 * 5 * 12 = 0.15. With inchesPerFt 100
            // the same slab gives 1.25.
            e.Graphics.DrawString(
                "As = 0.0025 * ts * " + inchesPerFt.ToString() + " = "
                + (0.0025 * _webOpeningsModel.Geometry.SlabThickness * inchesPerFt).ToString("F2") + " " + _webOpeningsModel.UnitsVariables.In2 + "/" + _webOpeningsModel.UnitsVariables.Ft + ".",
                normalFont, Brushes.Black, 40, 360);
            // Note 6 is split over two rows; the second row is indented to x 40, matching the As
            // line of note 5.
            e.Graphics.DrawString(
                "6 - A minimum of two studs per ft should be present dor a distance Max (d, ao) from the high moment end",
                normalFont, Brushes.Black, 20, 380);
            // This is the lowest row on the page, at local 400, which is y 820.
            e.Graphics.DrawString(
                "of the opening toward the direction of increasing moment",
                normalFont, Brushes.Black, 40, 400);
        }
        // Receives page by reference after all content is drawn. Whatever it does to the counter
        // is overwritten by the assignment two lines below.
        Footer(e, _webOpeningsModel, ref page);
        // Tells the print document to raise PrintPage again after this page. That next event sees
        // page at 4.
        e.HasMorePages = true;
        // The next page number is fixed here and does not depend on the value passed in.
        page = 4;
        // The fonts, formats, pen and brush made for this page are released with it.
        alignSub.Dispose(); alignRight.Dispose(); normalFont.Dispose(); boldFont.Dispose(); subFont.Dispose(); wingdingFont.Dispose(); underlineFont.Dispose(); checkFont.Dispose(); footerFont.Dispose(); penBlack.Dispose(); brushWhite.Dispose();
        // Releases the Graphics object taken from the event arguments, so nothing may draw through
        // e.Graphics after this statement.
        e.Graphics.Dispose();
    }
}
}
