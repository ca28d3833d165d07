/*
 * Draws one printed report page for a beam web opening: a summary of beam, load, slab and material
 * inputs, then geometric quantities and a bending capacity, each shown as a formula, its
 * substituted numbers and a result. Page10 takes inputs from WebOpeningsModel and derived values
 * from a BeamVariables built from that model, and recomputes some intermediate terms inline only
 * for display. Graphics transforms act as a cursor: boxes are placed by resetting to a base origin
 * and translating, and calculation rows by translating 20 units and drawing at a fixed y. Formula
 * images pass from getFormulaImage through the shared image variable, and the page ends with
 * Footer, cleanup and a request for another page.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using WebOpeningsManager.Models;
using WpfMath;

namespace WebOpeningsManager.Services
{
    public partial class DetailedReportService : ReportService
    {
        /// <summary>
        /// Renders the whole page in one pass onto e.Graphics and returns nothing, so its effects
        /// leave only through e and the two ref parameters. endCoord is overwritten with 670 before
        /// it is first read, so the caller's value is ignored, and page is set to 2 on exit
        /// whatever it held. Branches are chosen by exact, case-sensitive string comparisons on
        /// Units ("us", "si", anything else), PreCombined ("y", "n"), BeamType, ReinfSides and
        /// DeckOrientation. A null model or null nested object ends the method with an exception,
        /// and Footer and all cleanup at the end are then skipped.
        /// </summary>
        public void Page10(
            PrintPageEventArgs e,
            WebOpeningsModel _webOpeningsModel,
            ref int page,
            ref int endCoord
        )
        {
            //Define variables for formating the report
            StringFormat format_cntr = new StringFormat();
            // Center alignment makes the x passed to DrawString the horizontal middle of the text,
            // so every section title is placed by its center point: 170 for the left column, 450
            // for the right column and 345 for the full-width calculation area.
            format_cntr.Alignment = StringAlignment.Center;

            StringFormat format_right = new StringFormat();
            // Far alignment makes x the right edge of the text, so numbers drawn at x 280 (or 550
            // in the right column) end flush whatever their digit count. The unit label is drawn
            // left-aligned 10 units further right, at 290 or 560, so numbers and units never share
            // an anchor.
            format_right.Alignment = StringAlignment.Far;

            // The three fonts share family and size and differ only in style: regular for labels
            // and values, bold for section titles, italic for formulas and notes. Every row below
            // is spaced 20 units apart, which assumes one line of this size per row.
            System.Drawing.Font font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                8.25f
            );
            System.Drawing.Font font_bold = new System.Drawing.Font(
                "Microsoft Sans Serif",
                8.25f,
                FontStyle.Bold
            );
            System.Drawing.Font font_ital = new System.Drawing.Font(
                "Microsoft Sans Serif",
                8.25f,
                FontStyle.Italic
            );

            // endCoord is the right margin of the calculation area. It ends the double rules under
            // the lower section titles, it is the right edge at which each equation reference is
            // right-aligned, and together with 20 it gives the title center (20 + 670) / 2 = 345,
            // computed in integer arithmetic.
            endCoord = 670;

            //Perform the additional checks (AISC DG #2)
            BeamVariables beamVariables = new BeamVariables(_webOpeningsModel);

            // inchesPerFt turns any value printed with the K_in label into the figure printed with
            // the K_ft label, by plain division. For example an Mp of 6000 prints 500.0 in "us"
            // and 60.0 in every other unit system.
            double inchesPerFt;

            // Only the exact string "us" selects 12; "si", an unexpected spelling such as "US", or
            // null all fall to 100.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                inchesPerFt = 12;
            }
            else
            {
                inchesPerFt = 100;
            }
            // Every box in the upper half is drawn in this frame, shifted 80 right and 180 down,
            // so a string at local (20, 40) lands at page (100, 220). Later sections call
            // ResetTransform and reapply this same shift before adding their own offsets, which
            // keeps their positions independent of whatever earlier branches translated.
            e.Graphics.TranslateTransform(80, 180);

            //Beam box title
            e.Graphics.DrawString("STEEL BEAM", font_bold, Brushes.Green, 170, 20, format_cntr);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));

            //Beam box
            e.Graphics.DrawString("Beam Type  ...........................", font, Brushes.Black, 20, 40);
            e.Graphics.DrawString("Beam Designation  ................", font, Brushes.Black, 20, 60);
            e.Graphics.DrawString("Opening Width  ao  ......................", font, Brushes.Black, 20, 80);
            e.Graphics.DrawString("Opening Height  ho  .....................", font, Brushes.Black, 20, 100);
            e.Graphics.DrawString("Eccentricity  e  (+ Upward)  ........", font, Brushes.Black, 20, 120);

            // Text values such as the beam type and designation are centered on x 270, while
            // numeric values are right-aligned at 280 with one decimal, so the two kinds of value
            // sit at different anchors within the same column.
            e.Graphics.DrawString(_webOpeningsModel.Geometry.BeamType, font, Brushes.Blue, 270, 40, format_cntr);
            e.Graphics.DrawString(_webOpeningsModel.Properties.BeamDesignation, font, Brushes.Blue, 270, 60, format_cntr);
            e.Graphics.DrawString(_webOpeningsModel.Geometry.OpeningWidth.ToString("F1"), font, Brushes.Blue, 280, 80, format_right);
            e.Graphics.DrawString(_webOpeningsModel.Geometry.OpeningHeight.ToString("F1"), font, Brushes.Blue, 280, 100, format_right);
            e.Graphics.DrawString(_webOpeningsModel.Geometry.Eccentricity.ToString("F1"), font, Brushes.Blue, 280, 120, format_right);
            // The same UnitsVariables.Inches string labels width, height and eccentricity; this
            // page never decides unit names, it only places the strings the model supplies.
            e.Graphics.DrawString(
                _webOpeningsModel.UnitsVariables.Inches,
                font,
                Brushes.Black,
                290,
                80
            );
            e.Graphics.DrawString(
                _webOpeningsModel.UnitsVariables.Inches,
                font,
                Brushes.Black,
                290,
                100
            );
            e.Graphics.DrawString(
                _webOpeningsModel.UnitsVariables.Inches,
                font,
                Brushes.Black,
                290,
                120
            );

            //Codes
            if (_webOpeningsModel.Loads.PreCombined == "n")
            {
                // Added to the current (80, 180) shift this gives a net shift of (0, -300), so the
                // title drawn at y 660 lands at page y 360 and the box spans page x 100 to 400.
                // That is directly below the beam box, in the same place the factored loads box
                // uses when PreCombined is "y".
                e.Graphics.TranslateTransform(-80, -480);
                e.Graphics.DrawString("DESIGN CODES", font_bold, Brushes.Green, 250, 660, format_cntr);
                e.Graphics.DrawLine(Pens.Black, new Point(100, 675), new Point(400, 675));
                e.Graphics.DrawLine(Pens.Black, new Point(100, 677), new Point(400, 677));

                //Codes box
                e.Graphics.DrawString("Steel Design  ......................", font, Brushes.Black, 100, 680);
                e.Graphics.DrawString("Load Combinations  ...........", font, Brushes.Black, 100, 700);
                // Code names are drawn left-aligned from x 310 with no alignment format, so a long
                // name grows to the right, away from the dotted labels.
                e.Graphics.DrawString(_webOpeningsModel.CriteriaVariables.SteelCode, font, Brushes.Blue, 310, 680);
                if (_webOpeningsModel.Loads.PreCombined == "n")
                {
                    e.Graphics.DrawString(_webOpeningsModel.CriteriaVariables.CombinationsCode, font, Brushes.Blue, 310, 700);
                }
                else
                {
                    e.Graphics.DrawString("Pre-combined", font, Brushes.Blue, 310, 700);
                }
                // Resetting and reapplying the base shift undoes the (-80, -480) offset, so the
                // loads section below starts from the same frame whether or not the codes block
                // ran.
                e.Graphics.ResetTransform();
                e.Graphics.TranslateTransform(80, 180);
            }

            // Factored/unfactored loads
            if (_webOpeningsModel.Loads.PreCombined == "y")
            {
                // With PreCombined "y" the codes block above was skipped, and this 160 offset
                // moves the factored loads box into its page position: title at page y 360, rules
                // from page x 100 to 400.
                e.Graphics.TranslateTransform(0, 160);
                //Factored loads
                e.Graphics.DrawString("FACTORED LOADS AT OPENING", font_bold, Brushes.Green, 170, 20, format_cntr);
                e.Graphics.DrawLine(Pens.Black, new Point(20, 35), new Point(320, 35));
                e.Graphics.DrawLine(Pens.Black, new Point(20, 37), new Point(320, 37));

                //Loads box
                e.Graphics.DrawString("Shear Force  Vu  ..........................", font, Brushes.Black, 20, 40);
                e.Graphics.DrawString("Bending Moment  Mu  ..................", font, Brushes.Black, 20, 60);
                // Both values are read at [Interaction_Index, Interaction_Step], with both indices
                // taken from the same Calculations object, so the printed shear and moment belong
                // to one index pair. They print with one decimal, right-aligned at 280.
                e.Graphics.DrawString(_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font, Brushes.Blue, 280, 40, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font, Brushes.Blue, 280, 60, format_right);
                // Shear takes the Kip label and moment the K_ft label, placed at 290 like the unit
                // labels of the beam box.
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font, Brushes.Black, 290, 40);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.K_ft, font, Brushes.Black, 290, 60);
            }
            else
            {
                // Every PreCombined value other than "y" draws this table, including values that
                // are neither "y" nor "n", in which case no codes box was drawn either. The 20
                // offset puts the title at page y 440, below the codes box rows that end at page y
                // 400, and its rules span local x 20 to 540, wider than the two-column boxes.
                e.Graphics.TranslateTransform(0, 20);
                // Unfactored loads
                e.Graphics.DrawString("UNFACTORED LOADS", font_bold, Brushes.Green, 280, 240, format_cntr);
                e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(540, 255));
                e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(540, 257));

                //Loads box
                e.Graphics.DrawString(" Dead            Live           RLive          Snow         Wind        Seismic", font, Brushes.DarkRed, 165, 260);
                e.Graphics.DrawLine(Pens.DarkRed, new Point(150, 275), new Point(505, 275));
                e.Graphics.DrawString("Vertical Load  P  ..............", font, Brushes.Black, 20, 280);
                e.Graphics.DrawString("Bending Moment  M  ........", font, Brushes.Black, 20, 300);
                // Dead, Live, RLive and Snow are single values printed as they stand, each
                // right-aligned at its column edge with one decimal.
                e.Graphics.DrawString(_webOpeningsModel.Loads.Shear_Dead.ToString("F1"), font, Brushes.Blue, 197, 280, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Shear_Live.ToString("F1"), font, Brushes.Blue, 257, 280, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Shear_RLive.ToString("F1"), font, Brushes.Blue, 315, 280, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Shear_Snow.ToString("F1"), font, Brushes.Blue, 369, 280, format_right);
                // The wind and seismic entries are picked from Shear_WindImport and
                // Shear_SeismicImport at Interaction_Step, so these two columns follow the current
                // interaction step while the other four do not change with it.
                e.Graphics.DrawString(_webOpeningsModel.Loads.Shear_WindImport[_webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font, Brushes.Blue, 423, 280, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Shear_SeismicImport[_webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font, Brushes.Blue, 480, 280, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Moment_Dead.ToString("F1"), font, Brushes.Blue, 197, 300, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Moment_Live.ToString("F1"), font, Brushes.Blue, 257, 300, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Moment_RLive.ToString("F1"), font, Brushes.Blue, 315, 300, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Moment_Snow.ToString("F1"), font, Brushes.Blue, 369, 300, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Moment_WindImport[_webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font, Brushes.Blue, 423, 300, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Loads.Moment_SeismicImport[_webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), font, Brushes.Blue, 480, 300, format_right);
                // The units appear once per row at x 505, just right of the last column, rather
                // than beside every cell.
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.Kip, font, Brushes.Black, 505, 280);
                e.Graphics.DrawString(_webOpeningsModel.UnitsVariables.K_ft, font, Brushes.Black, 505, 300);
            }
            // Resetting here discards the 160 or 20 offset of the loads branch, so the right-hand
            // column below is placed from the base frame in both cases.
            e.Graphics.ResetTransform();
            e.Graphics.TranslateTransform(80, 180);

            // Only the exact string "Composite" draws the slab box; any other spelling leaves the
            // right column's upper slot empty and moves straight on to the materials box.
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                // A further 70 to the right puts the right column at local x 300 to 600, which is
                // page x 450 to 750, clear of the left boxes that end at page x 400.
                e.Graphics.TranslateTransform(70, 0);
                //Concrete slab title
                e.Graphics.DrawString("CONCRETE SLAB", font_bold, Brushes.Green, 450, 20, format_cntr);
                e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
                e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));

                //Concrete slab box
                e.Graphics.DrawString("Effective Slab Width  B  ..............", font, Brushes.Black, 300, 40);
                e.Graphics.DrawString("Overall Slab Thicknes  t  ...........", font, Brushes.Black, 300, 60);
                e.Graphics.DrawString("Deck Ribs Height  hr  .................", font, Brushes.Black, 300, 80);
                e.Graphics.DrawString("Shear Studs Diameter  ...............", font, Brushes.Black, 300, 100);
                e.Graphics.DrawString("# of Studs from Opening to Support  ......", font, Brushes.Black, 300, 120);
                // DeckOrientation must equal "Transverse" exactly for the transverse note; every
                // other value, null included, prints the parallel note.
                if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
                {
                    e.Graphics.DrawString("Deck Ribs Run Transversely to the Beam", font_ital, Brushes.Blue, 300, 140);
                }
                else
                {
                    e.Graphics.DrawString("Deck Ribs Run Parallel to the Beam", font_ital, Brushes.Blue, 300, 140);
                }
                e.Graphics.DrawString(_webOpeningsModel.Geometry.EffectiveWidth.ToString("F1"), font, Brushes.Blue, 550, 40, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Geometry.SlabThickness.ToString("F1"), font, Brushes.Blue, 550, 60, format_right);
                e.Graphics.DrawString(_webOpeningsModel.Geometry.DeckHeight.ToString("F1"), font, Brushes.Blue, 550, 80, format_right);
                // The stud diameter is tested by exact double equality with 0.75. Any other value,
                // 0 or 0.625 alike, prints 5/8", so only these two labels can ever appear.
                if (_webOpeningsModel.Geometry.StudDiameter == 0.75)
                {
                    e.Graphics.DrawString("3/4\"", font, Brushes.Blue, 550, 100, format_right);
                }
                else
                {
                    e.Graphics.DrawString("5/8\"", font, Brushes.Blue, 550, 100, format_right);
                }
                // StudsToSupport uses default formatting and a right edge of 570 instead of 550,
                // and is given no unit label.
                e.Graphics.DrawString(_webOpeningsModel.Geometry.StudsToSupport.ToString(), font, Brushes.Blue, 570, 120, format_right);
                e.Graphics.DrawString(
                    _webOpeningsModel.UnitsVariables.Inches,
                    font,
                    Brushes.Black,
                    560,
                    40
                );
                e.Graphics.DrawString(
                    _webOpeningsModel.UnitsVariables.Inches,
                    font,
                    Brushes.Black,
                    560,
                    60
                );
                e.Graphics.DrawString(
                    _webOpeningsModel.UnitsVariables.Inches,
                    font,
                    Brushes.Black,
                    560,
                    80
                );
            }
            else
            {
                // The non-composite path applies the same 70 shift without drawing anything, so
                // the materials box lands in the same place with or without a slab box.
                e.Graphics.TranslateTransform(70, 0);
            }

            // Offsetting 160 down places the materials box under the slab slot: its title lands at
            // page y 360, level with the codes or factored loads title in the left column.
            e.Graphics.TranslateTransform(0, 160);

            //Materials
            e.Graphics.DrawString("MATERIALS", font_bold, Brushes.Green, 450, 20, format_cntr);
            e.Graphics.DrawLine(Pens.Black, new Point(300, 36), new Point(600, 36));
            e.Graphics.DrawLine(Pens.Black, new Point(300, 38), new Point(600, 38));

            //Materials box
            e.Graphics.DrawString("Steel Yield Strength  Fy  .............", font, Brushes.Black, 300, 40);
            // f'c is printed for every beam type, non-composite beams included, because this box
            // sits outside the Composite check.
            e.Graphics.DrawString("Concrete Strength  f'c  ................", font, Brushes.Black, 300, 60);
            e.Graphics.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1"), font, Brushes.Blue, 550, 40, format_right);
            e.Graphics.DrawString(_webOpeningsModel.Materials.SlabFc.ToString("F1"), font, Brushes.Blue, 550, 60, format_right);
            e.Graphics.DrawString(
                _webOpeningsModel.UnitsVariables.Ksi,
                font,
                Brushes.Black,
                560,
                40
            );
            e.Graphics.DrawString(
                _webOpeningsModel.UnitsVariables.Ksi,
                font,
                Brushes.Black,
                560,
                60
            );

            // Back to the base frame before the calculation area, which spans both columns from
            // local x 20 to endCoord.
            e.Graphics.ResetTransform();
            e.Graphics.TranslateTransform(80, 180);

            // The offset depends on which loads box was drawn. The factored box ends at local y
            // 220 and the unfactored table at 320, and offsets of 20 and 120 put the GEOMETRIC
            // CALCULATIONS title at 260 or 360, 40 below each.
            if (_webOpeningsModel.Loads.PreCombined == "y")
            {
                e.Graphics.TranslateTransform(0, 20);
            }
            else
            {
                e.Graphics.TranslateTransform(0, 120);
            }

            //Geometric calculations
            e.Graphics.DrawString("GEOMETRIC CALCULATIONS", font_bold, Brushes.Green, (20 + endCoord) / 2, 240, format_cntr);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));
            // From here each row follows one pattern: translate 20 down, then draw at y 260 in the
            // moved frame. The running translation is the row cursor, so inserting or removing a
            // row shifts everything after it with no coordinate edits.
            e.Graphics.TranslateTransform(0, 20);
            // Only a strictly positive Ar prints the plate description; zero or a negative value
            // prints the no-reinforcement text instead.
            if (beamVariables.Ar > 0)
            {
                //Reinforcing area

                if (_webOpeningsModel.Geometry.ReinfSides == "Two_Sides")
                {
                    // The plate line shows width with two decimals and thickness with three. Its
                    // wording depends only on whether ReinfSides is exactly "Two_Sides"; any other
                    // value gets the one-side wording.
                    e.Graphics.DrawString(
                            "Use reinforcing plate " +
                            _webOpeningsModel.Geometry.PlateWidth.ToString("F2") +
                            " x " +
                            _webOpeningsModel.Geometry.PlateThickness.ToString(
                                "F3"
                            ) +
                            " " +
                            _webOpeningsModel.UnitsVariables.Inches +
                            " at both sides of web", font_ital, Brushes.Blue, 20, 240);
                }
                else
                {
                    e.Graphics.DrawString(
                        "Use reinforcing plate " +
                        _webOpeningsModel.Geometry.PlateWidth.ToString("F2") +
                        " x " +
                        _webOpeningsModel.Geometry.PlateThickness.ToString(
                            "F3"
                        ) +
                        " " +
                        _webOpeningsModel.UnitsVariables.Inches +
                        " at one side of web only", font_ital, Brushes.Blue, 20, 240);
                }
                // The reinforcement area row is drawn at y 260 in the same frame as the plate
                // sentence at 240, so these two lines share one translation step.
                e.Graphics.DrawString(
                        "Reinforcement area ", font, Brushes.Black, 20, 260);
                e.Graphics.DrawString(
                        "Ar = Sides * b * t = ", font_ital, Brushes.Black, 130, 260);
                // The printed multiplier is 1 only for ReinfSides exactly "One_Side"; every other
                // value prints 2. The result after the equals sign is Ar from beamVariables, so
                // the product shown is display only: 2 * 6.00 * 0.375 reads 4.50 only when Ar
                // holds that value.
                if (_webOpeningsModel.Geometry.ReinfSides == "One_Side")
                {
                    e.Graphics.DrawString(
                        "1 * " +
                        _webOpeningsModel.Geometry.PlateWidth.ToString("F2") +
                        " * " +
                        _webOpeningsModel.Geometry.PlateThickness.ToString(
                            "F3"
                        ) +
                        " = " +
                        beamVariables.Ar.ToString("F2") +
                        " " +
                        _webOpeningsModel.UnitsVariables.In2,
                        font, Brushes.Black, 230, 260);
                }
                else
                {
                    e.Graphics.DrawString(
                        "2 * " +
                        _webOpeningsModel.Geometry.PlateWidth.ToString("F2") +
                        " * " +
                        _webOpeningsModel.Geometry.PlateThickness.ToString(
                            "F3"
                        ) +
                        " = " +
                        beamVariables.Ar.ToString("F2") +
                        " " +
                        _webOpeningsModel.UnitsVariables.In2,
                        font, Brushes.Black, 230, 260);
                }
            }
            else
            {
                // Without reinforcement the area is the literal text "0.0", not Ar formatted, so a
                // negative Ar still prints as zero here.
                e.Graphics.DrawString(
                        "No reinforcement provided for this opening", font_ital, Brushes.Blue, 20, 240);
                e.Graphics.DrawString(
                        "Reinforcement area ", font, Brushes.Black, 20, 260);
                e.Graphics.DrawString(
                        "Ar =  0.0 " + _webOpeningsModel.UnitsVariables.In2, font_ital, Brushes.Black, 130, 260);
            }

            //Calculations and images
            e.Graphics.TranslateTransform(0, 20);

            //ΔAs
            e.Graphics.DrawString("Reduced area of steel", font, Brushes.Black, 20, 260);
            // The shown terms are ho with one decimal, tw with three and Ar with two, followed by
            // DeltaAs from beamVariables. The result is not recomputed from the rounded figures,
            // so they may not reproduce it exactly: ho 8.0, tw 0.355 and Ar 0 show 2.84.
            e.Graphics.DrawString("ΔAs = ho * tw - 2 * Ar = ", font_ital, Brushes.Black, 140, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningHeight.ToString("F1")
                    + " * " +
                _webOpeningsModel.Properties.Tw.ToString("F3")
                    + " - 2 * " +
                beamVariables.Ar.ToString(
                    "F2"
                )
                    + " = " +
                beamVariables.DeltaAs.ToString("F2")
                    + " " +
                _webOpeningsModel.UnitsVariables.In2, font, Brushes.Black, 260, 260);

            //Asn
            e.Graphics.TranslateTransform(0, 20);
            // The net area row reuses the DeltaAs printed just above, so both rows show the same
            // two-decimal value; Area prints with one decimal, as in 10.3 - 2.84 = 7.46.
            e.Graphics.DrawString("Net area of steel", font, Brushes.Black, 20, 260);
            e.Graphics.DrawString("Asn = As - ΔAs = ", font_ital, Brushes.Black, 110, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Properties.Area.ToString("F1")
                    + " - " +
                beamVariables.DeltaAs.ToString(
                    "F2"
                )
                    + " = " +
                beamVariables.Asn.ToString("F2")
                    + " " +
                _webOpeningsModel.UnitsVariables.In2, font, Brushes.Black, 200, 260);

            //sb
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Bottom tee depth", font, Brushes.Black, 20, 260);
            // sb and st differ only in the sign of e: sb adds it and st subtracts it, so a
            // positive e makes the printed bottom tee deeper and the top tee shallower. With d
            // 18.0, ho 8.0 and e 1.0, sb shows 9 - 4 + 1 = 6.0 and st shows 9 - 4 - 1 = 4.0. The
            // printed results are Geometry.Sb and Geometry.St as stored.
            e.Graphics.DrawString("sb = d / 2 - ho / 2 + e = ", font_ital, Brushes.Black, 110, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Properties.Depth.ToString("F1")
                    + " / 2 - " +
                _webOpeningsModel.Geometry.OpeningHeight.ToString("F1")
                    + " / 2 + " +
                _webOpeningsModel.Geometry.Eccentricity.ToString(
                    "F1"
                )
                    + " = " +
                _webOpeningsModel.Geometry.Sb.ToString("F1")
                    + " " +
                _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 230, 260);

            //s'b
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Effective bottom tee depth", font, Brushes.Black, 20, 260);
            // s'b is computed inline from Sb, Ar and Bf rather than read from a stored value, and
            // the same expression is repeated in the vb row, so a change to the rule must be made
            // in both places. Sb 6.0, Ar 2.0 and Bf 10.0 give 6 - 2 / 20 = 5.9. A zero Bf makes
            // the double division give infinity or NaN, which prints as such.
            e.Graphics.DrawString("s'b = sb - Ar / (2 * bf) = ", font_ital, Brushes.Black, 160, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Geometry.Sb.ToString("F1")
                    + " - " +
                beamVariables.Ar.ToString(
                    "F2"
                )
                    + " / (2 * " +
                _webOpeningsModel.Properties.Bf.ToString(
                    "F1"
                )
                    + ") = " +
                    (
                        _webOpeningsModel.Geometry.Sb
                            - beamVariables.Ar / (2 * _webOpeningsModel.Properties.Bf)
                    ).ToString("F1")
                    + " " +
                _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 280, 260);

            //st
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Top tee depth", font, Brushes.Black, 20, 260);
            e.Graphics.DrawString("st = d / 2 - ho / 2 - e = ", font_ital, Brushes.Black, 95, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Properties.Depth.ToString("F1")
                    + " / 2 - " +
                _webOpeningsModel.Geometry.OpeningHeight.ToString("F1")
                    + " / 2 - " +
                _webOpeningsModel.Geometry.Eccentricity.ToString(
                    "F1"
                )
                    + " = " +
                _webOpeningsModel.Geometry.St.ToString("F1")
                    + " " +
                _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 210, 260);

            //s't
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Effective top tee depth", font, Brushes.Black, 20, 260);
            e.Graphics.DrawString("s't = st - Ar / (2 * bf) = ", font_ital, Brushes.Black, 140, 260);
            // s't applies the same correction to St: with St 4.0, Ar 2.0 and Bf 10.0 it prints
            // 3.9, and it is repeated inline in the vt row below.
            e.Graphics.DrawString(
                _webOpeningsModel.Geometry.St.ToString("F1")
                    + " - " +
                beamVariables.Ar.ToString(
                    "F2"
                )
                    + " / (2 * " +
                _webOpeningsModel.Properties.Bf.ToString(
                    "F1"
                )
                    + ") = " +
                    (
                        _webOpeningsModel.Geometry.St
                            - beamVariables.Ar / (2 * _webOpeningsModel.Properties.Bf)
                    ).ToString("F1")
                    + " " +
                _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 260, 260);

            //vb
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Bottom tee aspect ratio", font, Brushes.Black, 20, 260);
            // The denominator shown is the same inline s'b expression, but the quotient after the
            // equals sign is Geometry.Vb from the model; with ao 12.0 and s'b 5.9 the row reads
            // 12.0 / 5.9 = 2.0 when Vb holds about 2.03.
            e.Graphics.DrawString("vb = ao / s'b = ", font_ital, Brushes.Black, 140, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1")
                    + " / " +
                    (
                        _webOpeningsModel.Geometry.Sb
                            - beamVariables.Ar / (2 * _webOpeningsModel.Properties.Bf)
                    ).ToString("F1")
                    + " = " +
                _webOpeningsModel.Geometry.Vb.ToString(
                    "F1"
                ), font, Brushes.Black, 220, 260);

            //vt
            e.Graphics.TranslateTransform(0, 20);
            e.Graphics.DrawString("Top tee aspect ratio", font, Brushes.Black, 20, 260);
            // vt mirrors vb for the top tee: the shown denominator is St - Ar / (2 * Bf) computed
            // here, and the result is Geometry.Vt.
            e.Graphics.DrawString("vt = ao / s't = ", font_ital, Brushes.Black, 125, 260);
            e.Graphics.DrawString(
                _webOpeningsModel.Geometry.OpeningWidth.ToString("F1")
                    + " / " +
                    (
                        _webOpeningsModel.Geometry.St
                            - beamVariables.Ar / (2 * _webOpeningsModel.Properties.Bf)
                    ).ToString("F1")
                    + " = " +
                _webOpeningsModel.Geometry.Vt.ToString(
                    "F1"
                ), font, Brushes.Black, 200, 260);

            //Capacity
            e.Graphics.TranslateTransform(0, 60);
            // The 60 offset leaves a wider gap than the 20-unit row step between the geometric
            // rows and this title, which again centers on 345 and spans to endCoord.
            e.Graphics.DrawString("BENDING CAPACITY", font_bold, Brushes.Green, (20 + endCoord) / 2, 240, format_cntr);
            e.Graphics.DrawLine(Pens.Black, new Point(20, 255), new Point(endCoord, 255));
            e.Graphics.DrawLine(Pens.Black, new Point(20, 257), new Point(endCoord, 257));
            // Only BeamType exactly "Non-composite" takes this branch; every other value,
            // "Composite" included, goes to the Tmax and Cmax path below.
            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                e.Graphics.DrawString("Plastic moment of unperforated beam ", font, Brushes.Black, 20, 260);
                // Mp is read from beamVariables; only the text varies by units. "us" shows Fy *
                // Zx, "si" shows Fy / 10 * Zx and any other value Fy / 1000 * Zx, and each variant
                // then shows Mp with the K_in label and Mp / inchesPerFt with the K_ft label.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    e.Graphics.DrawString(
                        "Mp = Fy * Zx = ",
                        font_ital, Brushes.Black, 210, 260);
                    e.Graphics.DrawString(
                        _webOpeningsModel.Materials.BeamFy.ToString("F1")
                            + " * " +
                        _webOpeningsModel.Properties.Zx.ToString("F1")
                            + " = " +
                        beamVariables.Mp.ToString("F1")
                            + " " +
                            _webOpeningsModel.UnitsVariables.K_in
                            + " = " +
                        (beamVariables.Mp / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                        font,
                        Brushes.Black,
                        290,
                        260
                    );
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    // The longer si and third-unit formula labels move the substituted text to x
                    // 310 and 320 instead of 290, to start right of the label.
                    e.Graphics.DrawString(
                        "Mp = Fy / 10 * Zx = ",
                        font_ital, Brushes.Black, 210, 260);
                    e.Graphics.DrawString(
                        _webOpeningsModel.Materials.BeamFy.ToString("F1")
                            + " / 10 * " +
                        _webOpeningsModel.Properties.Zx.ToString("F1")
                            + " = " +
                        beamVariables.Mp.ToString("F1")
                            + " " +
                            _webOpeningsModel.UnitsVariables.K_in
                            + " = " +
                        (beamVariables.Mp / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                        font,
                        Brushes.Black,
                        310,
                        260
                    );
                }
                else
                {
                    e.Graphics.DrawString(
                        "Mp = Fy / 1000 * Zx = ",
                        font_ital, Brushes.Black, 210, 260);
                    e.Graphics.DrawString(
                        _webOpeningsModel.Materials.BeamFy.ToString("F1")
                            + " / 1000 * " +
                        _webOpeningsModel.Properties.Zx.ToString("F1")
                            + " = " +
                        beamVariables.Mp.ToString("F1")
                            + " " +
                            _webOpeningsModel.UnitsVariables.K_in
                            + " = " +
                        (beamVariables.Mp / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                        font,
                        Brushes.Black,
                        320,
                        260
                    );
                }
                //Bending capacity
                // Without reinforcing plate
                if (beamVariables.Ar == 0)
                {
                    // Only an Ar of exactly 0 takes the unreinforced equation. The label sits at y
                    // 287 and the symbolic image at 280, so text and image share one visual line.
                    e.Graphics.DrawString(
                        "Bending capacity ", font, Brushes.Black, 20, 287);
                    // getFormulaImage writes its rendered result into image through ref, and
                    // DrawImage draws it next; since each later call replaces image, every render
                    // must be drawn before the next call. The last argument, 30, is the same for
                    // every formula call on the page.
                    getFormulaImage(
                        @"Mm = Mp [1-\frac{\Delta As(ho/4+e)}{Z}]",
                        ref image, 30
                    );
                    // The bitmap is drawn at 40 percent of its pixel size, and the products are
                    // cast to int, which truncates: a 503 by 60 image is drawn at 201 by 24.
                    e.Graphics.DrawImage(
                        image, 120, 280,
                        (int)(image.Width * .4),
                        (int)(image.Height * .4)
                    );
                    // The equation reference is right-aligned at endCoord on the label's y, so it
                    // ends at the right margin of the calculation area.
                    e.Graphics.DrawString(
                        "AISC DG #2 Eq. 3-6", font, Brushes.DarkRed, endCoord, 287, format_right);
                    // The substituted copy shows Mp / inchesPerFt as the leading factor, ΔAs with
                    // two decimals and Zx with one, while ho and the absolute value of e use
                    // default formatting and print every digit they hold. A negative eccentricity
                    // therefore appears positive here, while the sb and st rows above show its
                    // sign.
                    getFormulaImage(
                        @"Mn = "
                        + (beamVariables.Mp / inchesPerFt).ToString("F1") + @" [1-\frac{"
                        + beamVariables.DeltaAs.ToString("F2") + @"("
                        + _webOpeningsModel.Geometry.OpeningHeight.ToString()
                        + @"/4+"
                        + System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity).ToString()
                        + @")}{"
                        + _webOpeningsModel.Properties.Zx.ToString("F1")
                        + @"}]",
                        ref image, 30
                    );
                    e.Graphics.DrawImage(
                        image, 20, 320,
                        (int)(image.Width * .4),
                        (int)(image.Height * .4)
                    );
                    // The result follows the substituted image at y 325; its x is fixed per unit
                    // system, 200 for "us" and 230 otherwise, rather than taken from the drawn
                    // image width.
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        e.Graphics.DrawString(
                        @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                        font, Brushes.Black, 200, 325
                    );
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        e.Graphics.DrawString(
                        @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                        font, Brushes.Black, 230, 325
                    );
                    }
                    else
                    {
                        e.Graphics.DrawString(
                        @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                        font, Brushes.Black, 230, 325
                    );
                    }
                }
                // With reinforcing plate
                else
                {
                    //tw * e compared to Ar
                    e.Graphics.TranslateTransform(0, 20);
                    // In the reinforced case one extra row compares tw * |e| with Ar, and the
                    // outcome chooses between the two reinforced equations.
                    e.Graphics.DrawString("tw * e = ", font_ital, Brushes.Black, 20, 260);
                    // A strictly smaller product selects Eq. 3-7; equal or greater falls to Eq.
                    // 3-8. For example tw 0.500 and e -2.0 give 1.00, below an Ar of 1.50, so Eq.
                    // 3-7 is shown; with Ar 0.80 the else branch runs.
                    if (_webOpeningsModel.Properties.Tw
                            * System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity)
                            < beamVariables.Ar)
                    {
                        // The shown product is Abs(Tw * e), which equals tw times |e| for a
                        // positive tw, so the printed figure matches the value that was compared.
                        e.Graphics.DrawString(
                            _webOpeningsModel.Properties.Tw.ToString("F3")
                                + " * " +
                            System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity).ToString("F1")
                                + " = " +
                            System.Math.Abs(_webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Eccentricity).ToString("F2")
                                + " " +
                            _webOpeningsModel.UnitsVariables.In2
                                + "  <  Ar = " +
                            beamVariables.Ar.ToString("F2")
                                + " " +
                            _webOpeningsModel.UnitsVariables.In2
                                + " ,  therefore, ", font, Brushes.Black, 70, 260);
                        //Bending capacity
                        e.Graphics.DrawString("Bending capacity ", font, Brushes.Black, 20, 287);
                        // The symbolic form is one TeX-style string for all unit systems; only the
                        // substituted copy below carries numbers.
                        getFormulaImage(
                            @"Mm = Mp [1-\frac{tw(ho^2/4+ho e-e^2)-Arho)}{Z}]",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 120, 280,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-7", font, Brushes.DarkRed, endCoord, 287, format_right);
                        // The substitution prints Mp / inchesPerFt, tw with three decimals, ho and
                        // |e| with default formatting and Ar with two, and writes the ho times e
                        // term with an explicit asterisk.
                        getFormulaImage(
                            @"Mm = "
                            + (beamVariables.Mp / inchesPerFt).ToString("F1") + @" [1-\frac{"
                            + _webOpeningsModel.Properties.Tw.ToString("F3") + @"("
                            + _webOpeningsModel.Geometry.OpeningHeight.ToString()
                            + @"^2/4+"
                            + _webOpeningsModel.Geometry.OpeningHeight.ToString()
                            + @"*"
                            + System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity).ToString()
                            + @"-"
                            + System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity).ToString()
                            + @"^2)-"
                            + beamVariables.Ar.ToString(
                                "F2"
                            )
                            + @"*"
                            + _webOpeningsModel.Geometry.OpeningHeight.ToString()
                            + @")}{"
                            + _webOpeningsModel.Properties.Zx.ToString("F1")
                            + @"}]",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 20, 320,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        // Result positions for Eq. 3-7 are 350 for "us" and 400 for the other two
                        // unit systems.
                        if (_webOpeningsModel.UnitsVariables.Units == "us")
                        {
                            e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 350, 325
                        );
                        }
                        else if (_webOpeningsModel.UnitsVariables.Units == "si")
                        {
                            e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 400, 325
                        );
                        }
                        else
                        {
                            e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 400, 325
                        );
                        }
                    }
                    else
                    {
                        // Reached when tw * |e| equals or exceeds Ar, yet the text prints ">" in
                        // both cases, so an exact tie also reads as greater.
                        e.Graphics.DrawString(
                            _webOpeningsModel.Properties.Tw.ToString("F3")
                                + " * " +
                            System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity).ToString("F1")
                                + " = " +
                            System.Math.Abs(_webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Eccentricity).ToString("F2")
                                + " " +
                            _webOpeningsModel.UnitsVariables.In2
                                + "  >  Ar = " +
                            beamVariables.Ar.ToString("F2")
                                + " " +
                            _webOpeningsModel.UnitsVariables.In2
                                + " ,  therefore, ", font, Brushes.Black, 70, 260);
                        //Bending capacity
                        e.Graphics.DrawString("Bending capacity ", font, Brushes.Black, 20, 287);
                        // Eq. 3-8 keeps the ΔAs and ho / 4 + e structure of Eq. 3-6 with an Ar /
                        // 2tw term subtracted inside the bracket.
                        getFormulaImage(
                            @"Mm = Mp [1-\frac{\Delta As(ho/4+e-Ar/2tw)}{Z}]",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 120, 280,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-8", font, Brushes.DarkRed, endCoord, 287, format_right);
                        // The substituted copy spells the subtracted term as Ar / (2 * tw), with
                        // Ar in two decimals and tw in three, and again prints ho and |e| at full
                        // precision.
                        getFormulaImage(
                            @"Mm = "
                            + (beamVariables.Mp / inchesPerFt).ToString("F1") + @" [1-\frac{"
                            + beamVariables.DeltaAs.ToString("F2")
                            + @"("
                            + _webOpeningsModel.Geometry.OpeningHeight.ToString()
                            + @"/ 4+"
                            + System.Math.Abs(_webOpeningsModel.Geometry.Eccentricity).ToString()
                            + @"- "
                            + beamVariables.Ar.ToString(
                                "F2"
                            )
                            + @"/ (2 * "
                            + _webOpeningsModel.Properties.Tw.ToString("F3")
                            + @"))}{"
                            + _webOpeningsModel.Properties.Zx.ToString("F1")
                            + @"}]",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 20, 320,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        // Result positions for Eq. 3-8 are 300 for "us", 330 for "si" and 320
                        // otherwise.
                        if (_webOpeningsModel.UnitsVariables.Units == "us")
                        {
                            e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 300, 325
                        );
                        }
                        else if (_webOpeningsModel.UnitsVariables.Units == "si")
                        {
                            e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 330, 325
                        );
                        }
                        else
                        {
                            e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 320, 325
                        );
                        }
                    }
                }
            }
            else
            {
                // Tmax and Cmax are read once from beamVariables into locals; every comparison and
                // printout on the composite path uses these copies.
                double Tmax = beamVariables.Tmax;
                double Cmax = beamVariables.Cmax;

                // The three unit blocks differ only in the scale written into the text (none, / 10
                // or / 1000) and in the x where the substituted text starts; Tmax and Cmax are the
                // same precomputed values in each.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    //T, C, a, Mpc
                    e.Graphics.DrawString("Tmax = As * Fy = ", font_ital, Brushes.Black, 20, 260);
                    // Area is shown with two decimals here but one decimal in the later Mpc rows,
                    // so one area can appear with different rounding on the same page.
                    e.Graphics.DrawString(
                        _webOpeningsModel.Properties.Area.ToString("F2")
                        + " * " +
                        _webOpeningsModel.Materials.BeamFy.ToString("F1")
                        + " = " +
                        Tmax.ToString("F1")
                        + " " +
                        _webOpeningsModel.UnitsVariables.Kip
                        , font, Brushes.Black, 120, 260);
                    // The Eq. 3-11c reference is drawn before the next translate, so it sits on
                    // the Tmax row; the Eq. 3-11a reference after it lands on the first Cmax row.
                    e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-11c", font, Brushes.DarkRed, endCoord, 260, format_right);

                    // The Cmax formula takes two rows: the symbolic text at y 260 and its
                    // substitution, indented to x 30, at 280 in the same frame.
                    e.Graphics.TranslateTransform(0, 20);
                    e.Graphics.DrawString(
                        "Cmax = 0.85 * f'c * be * (ts - deck) ",
                        font_ital,
                        Brushes.Black,
                        20,
                        260
                    );
                    // The bracket shows SlabThickness minus DeckHeight, which the label names ts -
                    // deck; the value after the equals sign is Cmax from beamVariables.
                    e.Graphics.DrawString(
                        "= 0.85 * " +
                        _webOpeningsModel.Materials.SlabFc.ToString("F1")
                            + " * " +
                        _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1")
                            + " * (" +
                        _webOpeningsModel.Geometry.SlabThickness.ToString("F1")
                            + " - " +
                        _webOpeningsModel.Geometry.DeckHeight.ToString("F1")
                            +  ") = " +
                        Cmax.ToString("F1")
                            + " " +
                        _webOpeningsModel.UnitsVariables.Kip
                        , font, Brushes.Black, 30, 280);
                    e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-11a", font, Brushes.DarkRed, endCoord, 260, format_right);
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    //T, C, a, Mpc
                    e.Graphics.DrawString("Tmax = As * Fy / 10 = ", font_ital, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(
                        _webOpeningsModel.Properties.Area.ToString("F2")
                        + " * " +
                        _webOpeningsModel.Materials.BeamFy.ToString("F1")
                        + " / 10 = " +
                        Tmax.ToString("F1")
                        + " " +
                        _webOpeningsModel.UnitsVariables.Kip
                        , font, Brushes.Black, 140, 260);
                    e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-11c", font, Brushes.DarkRed, endCoord, 260, format_right);

                    e.Graphics.TranslateTransform(0, 20);
                    // In the si text both Tmax and Cmax formulas carry / 10 on the material
                    // strength, matching the scale written elsewhere for this unit system.
                    e.Graphics.DrawString(
                        "Cmax = 0.85 * f'c / 10 * be * (ts - deck) ", font_ital, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(
                        "= 0.85 * " +
                        _webOpeningsModel.Materials.SlabFc.ToString("F1")
                        + " / 10 * " +
                        _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1")
                        + " * (" +
                        _webOpeningsModel.Geometry.SlabThickness.ToString("F1")
                        + " - " +
                        _webOpeningsModel.Geometry.DeckHeight.ToString("F1")
                        + ") = " +
                        Cmax.ToString("F1")
                        + " " +
                        _webOpeningsModel.UnitsVariables.Kip, font, Brushes.Black, 30, 280);
                    e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-11a", font, Brushes.DarkRed, endCoord, 260, format_right);

                }
                else
                {
                    //T, C, a, Mpc
                    e.Graphics.DrawString("Tmax = As * Fy / 1000 = ", font_ital, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(
                        _webOpeningsModel.Properties.Area.ToString("F2")
                        + " * " +
                        _webOpeningsModel.Materials.BeamFy.ToString("F1")
                        + " / 1000 = " +
                        Tmax.ToString("F1")
                        + " " +
                        _webOpeningsModel.UnitsVariables.Kip
                        , font, Brushes.Black, 150, 260);
                    e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-11c", font, Brushes.DarkRed, endCoord, 260, format_right);

                    e.Graphics.TranslateTransform(0, 20);
                    // The third unit system writes / 1000 on f'c in both the formula and its
                    // substitution.
                    e.Graphics.DrawString(
                        "Cmax = 0.85 * f'c / 1000 * be * (ts - deck) ", font_ital, Brushes.Black, 20, 260);
                    e.Graphics.DrawString(
                        "= 0.85 * " +
                        _webOpeningsModel.Materials.SlabFc.ToString("F1")
                        + " / 1000 * " +
                        _webOpeningsModel.Geometry.EffectiveWidth.ToString("F1")
                        + " * (" +
                        _webOpeningsModel.Geometry.SlabThickness.ToString("F1")
                        + " - " +
                        _webOpeningsModel.Geometry.DeckHeight.ToString("F1")
                        + ") = " +
                        Cmax.ToString("F1")
                        + " " +
                        _webOpeningsModel.UnitsVariables.Kip, font, Brushes.Black, 30, 280);
                    e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-11a", font, Brushes.DarkRed, endCoord, 260, format_right);
                }

                // Translating 40 rather than 20 steps past the second, indented Cmax row.
                e.Graphics.TranslateTransform(0, 40);
                //T vs C
                if (Tmax < Cmax)
                {
                    // Only a strictly smaller Tmax takes this branch; Tmax equal to or greater
                    // than Cmax goes to the Cs and Cf path further down.
                    e.Graphics.DrawString(
                        "Tmax < Cmax. The PNA is above the top flange, therefore,",
                        font,
                        Brushes.Black,
                        20,
                        260
                    );
                    e.Graphics.TranslateTransform(0, 20);
                    // a is computed here only for display, as Tmax / (0.85 * f'c * be), with the
                    // same unit scale on f'c as the rest of that unit system. Tmax 500.0, f'c 4.0
                    // and be 60.0 give 500 / 204 = 2.45, printed 2.5.
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        e.Graphics.DrawString(
                            "a = Tmax / (0.85 * f'c * be) = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        e.Graphics.DrawString(
                            Tmax.ToString(
                                "F1"
                            )
                                + " / (0.85 * " +
                            _webOpeningsModel.Materials.SlabFc.ToString("F1")
                                + " * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString(
                                "F1"
                            )
                                + ") = " +
                                (
                                    Tmax
                                        / (
                                            0.85
                                                * _webOpeningsModel.Materials.SlabFc
                                                * _webOpeningsModel.Geometry.EffectiveWidth
                                        )
                                ).ToString("F1")
                                + " " +
                            _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 170, 260);

                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Plastic moment of unperforated beam ", font, Brushes.Black, 20, 260);
                        // The symbolic Mpc label is placed at x 210, on the row of the plain-text
                        // label, and the substituted line follows at 280, indented to x 30.
                        e.Graphics.DrawString(
                            "Mpc = As * Fy * (d / 2 + hr + te - a / 2) ",
                            font_ital, Brushes.Black, 210, 260);
                        // The bracket prints d / 2 + DeckHeight + SlabThickness - DeckHeight - a /
                        // 2, and its a / 2 term is recomputed from Area * BeamFy rather than taken
                        // from the Tmax local. The last two figures are Mpc from beamVariables
                        // with the K_in label and Mpc / inchesPerFt with the K_ft label.
                        e.Graphics.DrawString(
                            "Mpc = "
                            + _webOpeningsModel.Properties.Area.ToString(
                                "F1"
                            )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + " * ("
                                + _webOpeningsModel.Properties.Depth.ToString("F1")
                                + " / 2 + "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + " + "
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + " - "
                                + (
                                    _webOpeningsModel.Properties.Area
                                        * _webOpeningsModel.Materials.BeamFy
                                        / (
                                            0.85
                                                * _webOpeningsModel.Materials.SlabFc
                                                * _webOpeningsModel.Geometry.EffectiveWidth
                                        )
                                        / 2d
                                ).ToString(
                                    "F1"
                                )
                                + ") = " +
                            beamVariables.Mpc.ToString("F1")
                                + " " +
                            _webOpeningsModel.UnitsVariables.K_in
                                + " = " +
                            (beamVariables.Mpc / inchesPerFt).ToString("F1") + " " +
                            _webOpeningsModel.UnitsVariables.K_ft,
                            font,
                            Brushes.Black,
                            30,
                            280
                        );

                        //Bending capacity
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Bending capacity ", font, Brushes.Black, 20, 287);
                        // The symbolic Eq. 3-9 shows the result capped at Mpc; the figure printed
                        // beside the substituted image is Mm / inchesPerFt from beamVariables, not
                        // a minimum taken here.
                        getFormulaImage(
                            @"Mm = Mpc*[\frac{Asn}{As}+\frac{Fy*\Delta As*e}{Mpc}]<= Mpc",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 120, 280,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-9", font, Brushes.DarkRed, endCoord, 287, format_right);
                        // The leading coefficient prints Mp / inchesPerFt, while the displayed
                        // formula names Mpc. The final bound prints Mpc / inchesPerFt.
                        getFormulaImage(
                            @"Mm = "
                            + (beamVariables.Mp / inchesPerFt).ToString("F1")
                                + @"*[\frac{" + beamVariables.Asn.ToString(
                                    "F1"
                                ) + @"}{"
                                + _webOpeningsModel.Properties.Area.ToString(
                                    "F1"
                                )
                                + @"}+\frac{"
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + @"* "
                                + beamVariables.DeltaAs.ToString("F1")
                                + @"*"
                                + _webOpeningsModel.Geometry.Eccentricity.ToString()
                                + @"}{"
                                + beamVariables.Mpc.ToString(
                                    "F1"
                                )
                                + @"}] <= "
                                + (beamVariables.Mpc / inchesPerFt).ToString("F1"),
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 20, 320,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        // Result x is 290 for "us"; the si and third-unit variants use 340 and
                        // 360.
                        e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 290, 325
                        );
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // The si variant mirrors the "us" rows for a, Mpc and Eq. 3-9, writing /
                        // 10 into both the formulas and the substituted numbers.
                        e.Graphics.DrawString(
                            "a = Tmax / (0.85 * f'c / 10 * be) = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        e.Graphics.DrawString(
                            Tmax.ToString(
                                "F1"
                            )
                                + " / (0.85 * " +
                            _webOpeningsModel.Materials.SlabFc.ToString("F1")
                                + " / 10 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString(
                                "F1"
                            )
                                + ") = " +
                                (
                                    Tmax
                                        / (
                                            0.85
                                                * _webOpeningsModel.Materials.SlabFc / 10
                                                * _webOpeningsModel.Geometry.EffectiveWidth
                                        )
                                ).ToString("F1")
                                + " " +
                            _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 190, 260);

                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Plastic moment of unperforated beam ", font, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(
                            "Mpc = As * Fy / 10 * (d / 2 + hr + te - a / 2) ",
                            font_ital, Brushes.Black, 210, 260);
                        // The recomputed a / 2 applies / 10 to both BeamFy and SlabFc, so the
                        // scale cancels in the ratio and the displayed a / 2 matches the "us"
                        // expression for the same inputs.
                        e.Graphics.DrawString(
                            "Mpc = "
                            + _webOpeningsModel.Properties.Area.ToString(
                                "F1"
                            )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + " / 10 * ("
                                + _webOpeningsModel.Properties.Depth.ToString("F1")
                                + " / 2 + "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + " + "
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + " - "
                                + (
                                    _webOpeningsModel.Properties.Area
                                        * _webOpeningsModel.Materials.BeamFy / 10
                                        / (
                                            0.85
                                                * _webOpeningsModel.Materials.SlabFc / 10
                                                * _webOpeningsModel.Geometry.EffectiveWidth
                                        )
                                        / 2d
                                ).ToString(
                                    "F1"
                                )
                                + ") = " +
                            beamVariables.Mpc.ToString("F1")
                                + " " +
                            _webOpeningsModel.UnitsVariables.K_in
                                + " = " +
                            (beamVariables.Mpc / inchesPerFt).ToString("F1") + " " +
                            _webOpeningsModel.UnitsVariables.K_ft,
                            font,
                            Brushes.Black,
                            30,
                            280
                        );

                        //Bending capacity
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Bending capacity ", font, Brushes.Black, 20, 287);
                        getFormulaImage(
                            @"Mm = Mpc*[\frac{Asn}{As}+\frac{Fy/10*\Delta As*e}{Mpc}]<= Mpc",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 120, 280,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-9", font, Brushes.DarkRed, endCoord, 287, format_right);
                        // The leading coefficient is again Mp / inchesPerFt, and for si
                        // inchesPerFt is 100.
                        getFormulaImage(
                            @"Mm = "
                            + (beamVariables.Mp / inchesPerFt).ToString("F1")
                                + @"*[\frac{" + beamVariables.Asn.ToString(
                                    "F1"
                                ) + @"}{"
                                + _webOpeningsModel.Properties.Area.ToString(
                                    "F1"
                                )
                                + @"}+\frac{"
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + @" / 10 * "
                                + beamVariables.DeltaAs.ToString("F1")
                                + @"*"
                                + _webOpeningsModel.Geometry.Eccentricity.ToString()
                                + @"}{"
                                + beamVariables.Mpc.ToString(
                                    "F1"
                                )
                                + @"}] <= "
                                + (beamVariables.Mpc / inchesPerFt).ToString("F1"),
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 20, 320,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 340, 325
                        );
                    }
                    else
                    {
                        // The third unit system repeats the si rows with / 1000 in place of / 10.
                        e.Graphics.DrawString(
                            "a = Tmax / (0.85 * f'c / 1000 * be) = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        e.Graphics.DrawString(
                            Tmax.ToString(
                                "F1"
                            )
                                + " / (0.85 * " +
                            _webOpeningsModel.Materials.SlabFc.ToString("F1")
                                + " / 1000 * " +
                            _webOpeningsModel.Geometry.EffectiveWidth.ToString(
                                "F1"
                            )
                                + ") = " +
                                (
                                    Tmax
                                        / (
                                            0.85
                                                * _webOpeningsModel.Materials.SlabFc / 1000
                                                * _webOpeningsModel.Geometry.EffectiveWidth
                                        )
                                ).ToString("F1")
                                + " " +
                            _webOpeningsModel.UnitsVariables.Inches, font, Brushes.Black, 200, 260);

                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Plastic moment of unperforated beam ", font, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(
                            "Mpc = As * Fy / 1000 * (d / 2 + hr + te - a / 2) ",
                            font_ital, Brushes.Black, 210, 260);
                        // As in the si row, / 1000 is applied to both BeamFy and SlabFc, so the
                        // scale cancels in the displayed a / 2.
                        e.Graphics.DrawString(
                            "Mpc = "
                            + _webOpeningsModel.Properties.Area.ToString(
                                "F1"
                            )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + " / 1000 * ("
                                + _webOpeningsModel.Properties.Depth.ToString("F1")
                                + " / 2 + "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + " + "
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + " - "
                                + (
                                    _webOpeningsModel.Properties.Area
                                        * _webOpeningsModel.Materials.BeamFy / 1000
                                        / (
                                            0.85
                                                * _webOpeningsModel.Materials.SlabFc / 1000
                                                * _webOpeningsModel.Geometry.EffectiveWidth
                                        )
                                        / 2d
                                ).ToString(
                                    "F1"
                                )
                                + ") = " +
                            beamVariables.Mpc.ToString("F1")
                                + " " +
                            _webOpeningsModel.UnitsVariables.K_in
                                + " = " +
                            (beamVariables.Mpc / inchesPerFt).ToString("F1") + " " +
                            _webOpeningsModel.UnitsVariables.K_ft,
                            font,
                            Brushes.Black,
                            30,
                            280
                        );

                        //Bending capacity
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Bending capacity ", font, Brushes.Black, 20, 287);
                        getFormulaImage(
                            @"Mm = Mpc*[\frac{Asn}{As}+\frac{Fy/1000*\Delta As*e}{Mpc}]<= Mpc",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 120, 280,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            "AISC DG #2 Eq. 3-9", font, Brushes.DarkRed, endCoord, 287, format_right);
                        getFormulaImage(
                            @"Mm = "
                            + (beamVariables.Mp / inchesPerFt).ToString("F1")
                                + @"*[\frac{" + beamVariables.Asn.ToString(
                                    "F1"
                                ) + @"}{"
                                + _webOpeningsModel.Properties.Area.ToString(
                                    "F1"
                                )
                                + @"}+\frac{"
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + @" / 1000 * "
                                + beamVariables.DeltaAs.ToString("F1")
                                + @"*"
                                + _webOpeningsModel.Geometry.Eccentricity.ToString()
                                + @"}{"
                                + beamVariables.Mpc.ToString(
                                    "F1"
                                )
                                + @"}] <= "
                                + (beamVariables.Mpc / inchesPerFt).ToString("F1"),
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 20, 320,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                            @"= " + (beamVariables.Mm / inchesPerFt).ToString("F1") + " " + _webOpeningsModel.UnitsVariables.K_ft,
                            font, Brushes.Black, 360, 325
                        );
                    }
                }
                else
                {
                    // Reached when Tmax is equal to or greater than Cmax. Cs and Cf are computed
                    // here, inline for each unit system, rather than read from beamVariables, and
                    // they choose between the two Mpc forms below.
                    e.Graphics.DrawString(
                        "Tmax > Cmax. The PNA is below the top flange, therefore,",
                        font,
                        Brushes.Black,
                        20,
                        260
                    );
                    // Both locals are assigned in every unit branch, which the compiler requires
                    // before the Cs < Cf test can read them.
                    double Cs, Cf;
                    if (_webOpeningsModel.UnitsVariables.Units == "us")
                    {
                        // Example: Area 20.0, Fy 50.0, f'c 4.0, be 60.0, SlabThickness 5.0 and
                        // DeckHeight 3.0 give (1000 - 0.85 * 4 * 60 * 2) / 2 = (1000 - 408) / 2 =
                        // 296.0.
                        Cs =
                        (
                            _webOpeningsModel.Properties.Area
                                * _webOpeningsModel.Materials.BeamFy
                                - 0.85
                                * _webOpeningsModel.Materials.SlabFc
                                * _webOpeningsModel.Geometry.EffectiveWidth
                                * (
                                    _webOpeningsModel.Geometry.SlabThickness
                                        - _webOpeningsModel.Geometry.DeckHeight
                                )
                        )
                        / 2d;
                        // Cf with bf 7.0, tf 0.6 and Fy 50.0 is 210.0; with the Cs of 296.0 above,
                        // Cs > Cf and the Cw and Y3 path runs.
                        Cf = _webOpeningsModel.Properties.Bf
                            * _webOpeningsModel.Properties.Tf
                            * _webOpeningsModel.Materials.BeamFy;
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Cs = (As * Fy - 0.85 * f'c * be * te) / 2 ",
                            font_ital, Brushes.Black, 20, 260);
                        // The substituted text omits the multiplication sign between be and the
                        // bracket; the figure after the equals sign is the Cs local computed just
                        // above.
                        e.Graphics.DrawString(
                            "= ("
                                + _webOpeningsModel.Properties.Area.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString(
                                    "F1"
                                )
                                + " - 0.85 * "
                                + _webOpeningsModel.Materials.SlabFc.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Geometry.EffectiveWidth.ToString(
                                    "F1"
                                )
                                + " ("
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + ")) / 2 = "
                                + Cs.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Kip
                            ,
                            font,
                            Brushes.Black,
                            30,
                            280
                        );
                        // The 40 step clears both Cs rows, formula and substitution, before the
                        // single-row Cf line.
                        e.Graphics.TranslateTransform(0, 40);
                        e.Graphics.DrawString(
                            "Cf = bf * tf * Fy = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        // Tf prints with one decimal here, so a flange of 0.605 shows 0.6 while Cf
                        // was computed from the full value.
                        e.Graphics.DrawString(
                            _webOpeningsModel.Properties.Bf.ToString(
                                "F1"
                            )
                                + " * "
                                + _webOpeningsModel.Properties.Tf.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + " = "
                                + Cf.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Kip,
                            font,
                            Brushes.Black,
                            110,
                            260
                        );
                    }
                    else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    {
                        // For si both force terms of Cs and the Cf product carry / 10, and the
                        // same scale is written into the displayed formulas.
                        Cs =
                        (
                            _webOpeningsModel.Properties.Area
                                * _webOpeningsModel.Materials.BeamFy / 10
                                - 0.85
                                * _webOpeningsModel.Materials.SlabFc / 10
                                * _webOpeningsModel.Geometry.EffectiveWidth
                                * (
                                    _webOpeningsModel.Geometry.SlabThickness
                                        - _webOpeningsModel.Geometry.DeckHeight
                                )
                        )
                        / 2d;
                        Cf = _webOpeningsModel.Properties.Bf
                            * _webOpeningsModel.Properties.Tf
                            * _webOpeningsModel.Materials.BeamFy / 10;
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Cs = (As * Fy / 10 - 0.85 * f'c / 10 * be * te) / 2 ",
                            font_ital, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(
                            "= ("
                                + _webOpeningsModel.Properties.Area.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString(
                                    "F1"
                                )
                                + " / 10 - 0.85 * "
                                + _webOpeningsModel.Materials.SlabFc.ToString(
                                    "F1"
                                )
                                + " / 10 * "
                                + _webOpeningsModel.Geometry.EffectiveWidth.ToString(
                                    "F1"
                                )
                                + " ("
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + ")) / 2 = "
                                + Cs.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Kip
                            ,
                            font,
                            Brushes.Black,
                            30,
                            280
                        );
                        e.Graphics.TranslateTransform(0, 40);
                        e.Graphics.DrawString(
                            "Cf = bf * tf * Fy / 10 = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        e.Graphics.DrawString(
                            _webOpeningsModel.Properties.Bf.ToString(
                                "F1"
                            )
                                + " * "
                                + _webOpeningsModel.Properties.Tf.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + " / 10 = "
                                + Cf.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Kip,
                            font,
                            Brushes.Black,
                            130,
                            260
                        );
                    }
                    else
                    {
                        // The third unit system applies / 1000 to the same terms.
                        Cs =
                        (
                            _webOpeningsModel.Properties.Area
                                * _webOpeningsModel.Materials.BeamFy / 1000
                                - 0.85
                                * _webOpeningsModel.Materials.SlabFc / 1000
                                * _webOpeningsModel.Geometry.EffectiveWidth
                                * (
                                    _webOpeningsModel.Geometry.SlabThickness
                                        - _webOpeningsModel.Geometry.DeckHeight
                                )
                        )
                        / 2d;
                        Cf = _webOpeningsModel.Properties.Bf
                            * _webOpeningsModel.Properties.Tf
                            * _webOpeningsModel.Materials.BeamFy / 1000;
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString("Cs = (As * Fy / 1000 - 0.85 * f'c / 1000 * be * te) / 2 ",
                            font_ital, Brushes.Black, 20, 260);
                        e.Graphics.DrawString(
                            "= ("
                                + _webOpeningsModel.Properties.Area.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString(
                                    "F1"
                                )
                                + " / 1000 - 0.85 * "
                                + _webOpeningsModel.Materials.SlabFc.ToString(
                                    "F1"
                                )
                                + " / 1000 * "
                                + _webOpeningsModel.Geometry.EffectiveWidth.ToString(
                                    "F1"
                                )
                                + " ("
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + ")) / 2 = "
                                + Cs.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Kip
                            ,
                            font,
                            Brushes.Black,
                            30,
                            280
                        );
                        e.Graphics.TranslateTransform(0, 40);
                        e.Graphics.DrawString(
                            "Cf = bf * tf * Fy / 1000 = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        e.Graphics.DrawString(
                            _webOpeningsModel.Properties.Bf.ToString(
                                "F1"
                            )
                                + " * "
                                + _webOpeningsModel.Properties.Tf.ToString(
                                    "F1"
                                )
                                + " * "
                                + _webOpeningsModel.Materials.BeamFy.ToString("F1")
                                + " / 1000 = "
                                + Cf.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Kip,
                            font,
                            Brushes.Black,
                            140,
                            260
                        );
                    }
                        // Y2 is measured from DeckHeight plus half the concrete above the deck.
                        // For example, hr 3 and t 6 give 3 + 1.5 = 4.5.
                        double Y2 = _webOpeningsModel.Geometry.DeckHeight + (_webOpeningsModel.Geometry.SlabThickness
                                - _webOpeningsModel.Geometry.DeckHeight) / 2;
                        e.Graphics.TranslateTransform(0, 20);
                        e.Graphics.DrawString(
                            "Y2 = deck + te / 2 = ",
                            font_ital,
                            Brushes.Black,
                            20,
                            260
                        );
                        // The Y2 row is drawn after all three Cs and Cf branches, so it appears in
                        // every unit system, and it carries no scale factor because it uses only
                        // DeckHeight and SlabThickness.
                        e.Graphics.DrawString(
                            _webOpeningsModel.Geometry.DeckHeight.ToString(
                                "F1"
                            )
                                + " + ("
                                + _webOpeningsModel.Geometry.SlabThickness.ToString(
                                    "F1"
                                )
                                + " - "
                                + _webOpeningsModel.Geometry.DeckHeight.ToString(
                                    "F1"
                                )
                                + ") / 2 = "
                                + Y2.ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.Inches,
                            font,
                            Brushes.Black,
                            120,
                            260
                        );

                        // A strictly smaller Cs uses the form with Y1 alone; a strictly greater Cs
                        // uses the form with Cw and Y3. When Cs equals Cf neither branch runs, no
                        // Mpc row is printed, and the page goes straight to the bending capacity.
                        if (Cs < Cf)
                        {
                            // Y1 is declared separately inside each Cs branch, so the two branches
                            // can give it different meanings without clashing.
                            double Y1;
                            if (_webOpeningsModel.UnitsVariables.Units == "us")
                            {
                                // With Cs 167.5, bf 7.00 and Fy 50.0, Y1 = 167.5 / 350 = 0.4786,
                                // printed 0.5; bf shows with two decimals in this row.
                                Y1 = Cs
                                    / (
                                        _webOpeningsModel.Properties.Bf
                                            * _webOpeningsModel.Materials.BeamFy
                                    );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Y1 = Cs / (bf * Fy) = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    Cs.ToString("F1")
                                        + " / ("
                                        + _webOpeningsModel.Properties.Bf.ToString(
                                            "F2"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + ") = "
                                        + Y1.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Inches,
                                    font,
                                    Brushes.Black,
                                    130,
                                    260
                                );
                            }
                            else if (_webOpeningsModel.UnitsVariables.Units == "si")
                            {
                                Y1 = Cs
                                    / (
                                        _webOpeningsModel.Properties.Bf
                                            * _webOpeningsModel.Materials.BeamFy / 10
                                    );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Y1 = Cs / (bf * Fy / 10) = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    Cs.ToString("F1")
                                        + " / ("
                                        + _webOpeningsModel.Properties.Bf.ToString(
                                            "F2"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " / 10) = "
                                        + Y1.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Inches,
                                    font,
                                    Brushes.Black,
                                    150,
                                    260
                                );
                            }
                            else
                            {
                                Y1 = Cs
                                    / (
                                        _webOpeningsModel.Properties.Bf
                                            * _webOpeningsModel.Materials.BeamFy / 1000
                                    );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Y1 = Cs / (bf * Fy / 1000) = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    Cs.ToString("F1")
                                        + " / ("
                                        + _webOpeningsModel.Properties.Bf.ToString(
                                            "F2"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " / 1000) = "
                                        + Y1.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Inches,
                                    font,
                                    Brushes.Black,
                                    160,
                                    260
                                );
                            }

                            // Mpc here is printed from beamVariables with both the K_in and K_ft
                            // labels, next to the Cmax, Y2, Cs and Y1 figures computed on this
                            // page; the arithmetic shown does not feed back into Mpc.
                            e.Graphics.TranslateTransform(0, 20);
                            e.Graphics.DrawString("Plastic moment of unperforated beam ", font, Brushes.Black, 20, 260);
                            e.Graphics.DrawString(
                                "Mpc = Cmax * (d / 2 + Y2) + 2 * Cs * (d / 2 - Y1 / 2) ",
                                font_ital, Brushes.Black, 210, 260);
                            e.Graphics.DrawString(
                                "Mpc = "
                                    + Cmax.ToString("F1")
                                    + " * ("
                                    + _webOpeningsModel.Properties.Depth.ToString(
                                        "F1"
                                    )
                                    + " / 2 + "
                                    + Y2.ToString("F1")
                                    + ") + 2 * "
                                    + Cs.ToString("F1")
                                    + " * ("
                                    + _webOpeningsModel.Properties.Depth.ToString(
                                        "F1"
                                    )
                                    + " / 2 - "
                                    + Y1.ToString("F1")
                                    + " / 2) = "
                                    + beamVariables.Mpc.ToString("F1")
                                    + " "
                                    + _webOpeningsModel.UnitsVariables.K_in
                                    + " = "
                                    + (beamVariables.Mpc / inchesPerFt).ToString("F1") + " "
                                    + _webOpeningsModel.UnitsVariables.K_ft,
                                font,
                                Brushes.Black,
                                30,
                                280
                            );
                        }
                        else if (Cs > Cf)
                        {
                            // In this branch Y1 holds the force printed as Cw, not a depth, and Y3
                            // holds the depth derived from it.
                            double Y1,
                                Y3;
                            if (_webOpeningsModel.UnitsVariables.Units == "us")
                            {
                                // Cmax and Cf already carry the unit scale, so in the si and
                                // third-unit versions only Area * BeamFy is scaled. Example: 20.0
                                // * 50.0 = 1000, Cmax 400.0 and Cf 210.0 give (1000 - 400 - 420) /
                                // 2 = 90.0.
                                Y1 = (
                                    _webOpeningsModel.Properties.Area
                                        * _webOpeningsModel.Materials.BeamFy
                                        - Cmax
                                        - 2 * Cf
                                ) / 2;
                                // With that Cw of 90.0 and a tw of 0.40, Y3 = 90.0 / (0.40 * 50.0)
                                // = 4.5; tw shows with two decimals in this row.
                                Y3 = Y1
                                    / (
                                        _webOpeningsModel.Properties.Tw
                                            * _webOpeningsModel.Materials.BeamFy
                                    );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Cw = (Area * Fy - Cmax - 2 * Cf) / 2 = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    "("
                                        + _webOpeningsModel.Properties.Area.ToString(
                                            "F1"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " - "
                                        + Cmax.ToString("F1")
                                        + " - 2 * "
                                        + Cf.ToString("F1")
                                        + ") / 2 = "
                                        + Y1.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Kip,
                                    font,
                                    Brushes.Black,
                                    210,
                                    260
                                );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Y3 = Cw / (tw * Fy) = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    Y1.ToString("F1")
                                        + " / ("
                                        + _webOpeningsModel.Properties.Tw.ToString(
                                            "F2"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + ") = "
                                        + Y3.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Inches,
                                    font,
                                    Brushes.Black,
                                    130,
                                    260
                                );
                            }
                            else if (_webOpeningsModel.UnitsVariables.Units == "si")
                            {
                                Y1 = (
                                    _webOpeningsModel.Properties.Area
                                        * _webOpeningsModel.Materials.BeamFy / 10
                                        - Cmax
                                        - 2 * Cf
                                ) / 2;
                                Y3 = Y1
                                    / (
                                        _webOpeningsModel.Properties.Tw
                                            * _webOpeningsModel.Materials.BeamFy / 10
                                    );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Cw = (Area * Fy / 10 - Cmax - 2 * Cf) / 2 = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    "("
                                        + _webOpeningsModel.Properties.Area.ToString(
                                            "F1"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " / 10 - "
                                        + Cmax.ToString("F1")
                                        + " - 2 * "
                                        + Cf.ToString("F1")
                                        + ") / 2 = "
                                        + Y1.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Kip,
                                    font,
                                    Brushes.Black,
                                    230,
                                    260
                                );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Y3 = Cw / (tw * Fy / 10) = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    Y1.ToString("F1")
                                        + " / ("
                                        + _webOpeningsModel.Properties.Tw.ToString(
                                            "F2"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " / 10) = "
                                        + Y3.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Inches,
                                    font,
                                    Brushes.Black,
                                    150,
                                    260
                                );
                            }
                            else
                            {
                                Y1 = (
                                    _webOpeningsModel.Properties.Area
                                        * _webOpeningsModel.Materials.BeamFy / 1000
                                        - Cmax
                                        - 2 * Cf
                                ) / 2;
                                Y3 = Y1
                                    / (
                                        _webOpeningsModel.Properties.Tw
                                            * _webOpeningsModel.Materials.BeamFy / 1000
                                    );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Cw = (Area * Fy / 1000 - Cmax - 2 * Cf) / 2 = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    "("
                                        + _webOpeningsModel.Properties.Area.ToString(
                                            "F1"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " / 1000 - "
                                        + Cmax.ToString("F1")
                                        + " - 2 * "
                                        + Cf.ToString("F1")
                                        + ") / 2 = "
                                        + Y1.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Kip,
                                    font,
                                    Brushes.Black,
                                    240,
                                    260
                                );
                                e.Graphics.TranslateTransform(0, 20);
                                e.Graphics.DrawString("Y3 = Cw / (tw * Fy / 1000) = ",
                                    font_ital, Brushes.Black, 20, 260);
                                e.Graphics.DrawString(
                                    Y1.ToString("F1")
                                        + " / ("
                                        + _webOpeningsModel.Properties.Tw.ToString(
                                            "F2"
                                        )
                                        + " * "
                                        + _webOpeningsModel.Materials.BeamFy.ToString(
                                            "F1"
                                        )
                                        + " / 1000) = "
                                        + Y3.ToString("F1")
                                        + " "
                                        + _webOpeningsModel.UnitsVariables.Inches,
                                    font,
                                    Brushes.Black,
                                    160,
                                    260
                                );
                            }

                            e.Graphics.TranslateTransform(0, 20);
                            e.Graphics.DrawString("Plastic moment of unperforated beam ", font, Brushes.Black, 20, 260);
                            e.Graphics.DrawString(
                            "Mpc = Cmax * (d / 2 + Y2) + 2 * Cf * (d / 2 - tf / 2) + 2 * Cw * (d / 2 - tf - Y3 / 2) ",
                            font_ital, Brushes.Black, 210, 260);
                            // This Mpc row ends with the K_ft figure, Mpc / inchesPerFt, only, and
                            // prints Tf with three decimals in the flange term but one decimal in
                            // the web term.
                            e.Graphics.DrawString(
                                "Mpc = "
                                    + Cmax.ToString("F1")
                                    + " * ("
                                    + _webOpeningsModel.Properties.Depth.ToString(
                                        "F1"
                                    )
                                    + " / 2 + "
                                    + Y2.ToString("F1")
                                    + ") + 2 * "
                                    + Cf.ToString("F1")
                                    + " * ("
                                    + _webOpeningsModel.Properties.Depth.ToString(
                                        "F1"
                                    )
                                    + " / 2 - "
                                    + _webOpeningsModel.Properties.Tf.ToString(
                                        "F3"
                                    )
                                    + " / 2) + 2 * "
                                    + Y1.ToString("F1")
                                    + " * ("
                                    + _webOpeningsModel.Properties.Depth.ToString(
                                        "F1"
                                    )
                                    + " / 2 - "
                                    + _webOpeningsModel.Properties.Tf.ToString(
                                        "F1"
                                    )
                                    + " - "
                                    + Y3.ToString("F1")
                                    + " / 2) = "
                                    + (beamVariables.Mpc / inchesPerFt).ToString("F1") + " "
                                    + _webOpeningsModel.UnitsVariables.K_ft,
                                font,
                                Brushes.Black,
                                30,
                                280
                            );
                        }

                        //Bending capacity
                        e.Graphics.TranslateTransform(0, 20);
                        // Eq. 3-10 is drawn after the Cs comparison for all three outcomes, so it
                        // appears whenever Tmax is at least Cmax.
                        e.Graphics.DrawString("Bending capacity ", font, Brushes.Black, 20, 287);
                        getFormulaImage(
                            @"Mm = [\frac{Fy*Asn*d}{2}+Fy*\Delta As*e+Pc*(ts-\frac{a'}{2})]<= Mpc",
                            ref image, 30
                        );
                        e.Graphics.DrawImage(
                            image, 120, 280,
                            (int)(image.Width * .4),
                            (int)(image.Height * .4)
                        );
                        e.Graphics.DrawString(
                        "AISC DG #2 Eq. 3-10", font, Brushes.DarkRed, endCoord, 287, format_right);
                        // Pc and the other figures are substituted, but a' stays a symbol, and
                        // SlabThickness and e print with default formatting. The cap shown is Mpc
                        // / inchesPerFt.
                        getFormulaImage(
                            @"Mm = ["
                            + @"\frac{"
                            + _webOpeningsModel.Materials.BeamFy.ToString(
                                "F1"
                            )
                            + @" * "
                            + beamVariables.Asn.ToString(
                                "F1"
                            )
                            + @" * "
                            + _webOpeningsModel.Properties.Depth.ToString(
                                "F1"
                            )
                            + @"}{2}+"
                            + _webOpeningsModel.Materials.BeamFy.ToString(
                                "F1"
                            )
                            + @"* "
                            + beamVariables.DeltaAs.ToString("F1")
                            + @"*"
                            + _webOpeningsModel.Geometry.Eccentricity.ToString()
                            + @" + "
                            + beamVariables.Pc.ToString("F1")
                            + @"*("
                            + _webOpeningsModel.Geometry.SlabThickness.ToString()
                            + @"-\frac{a'}{2})]  <= "
                            + (beamVariables.Mpc / inchesPerFt).ToString(
                                "F1"
                            ),
                            ref image, 30
                        );
                        // Same 40 percent truncated scaling as the other formula images.
                        e.Graphics.DrawImage(
                            image,
                            20,
                            320,
                            (int)(image.Width * 0.4),
                            (int)(image.Height * 0.4)
                        );
                        // The result goes at x 480 for every unit system, one position for all
                        // three.
                        e.Graphics.DrawString(
                            "= "
                                + (beamVariables.Mm / inchesPerFt).ToString("F1")
                                + " "
                                + _webOpeningsModel.UnitsVariables.K_ft,
                            font,
                            Brushes.Black,
                            480,
                            327
                        );
                    }
                }

            // Footer is called with the transform still carrying every offset applied above, since
            // no ResetTransform precedes it, and it receives page by ref before the counter is set
            // below.
            Footer(e, _webOpeningsModel, ref page);

            //Dispose of the grafic resources
            if (image != null)
            {
                // Every path above calls getFormulaImage at least once, so this releases the
                // bitmap left by the final call.
                image.Dispose();
            }

            //Finish and load the next page
            e.HasMorePages = true;
            // Setting HasMorePages makes the print pipeline raise PrintPage again, and page is
            // written as 2 whatever its incoming value, so what the next call prints depends on
            // how the caller reads this counter.
            page = 2;
            // The fonts and formats made for this page are released with it.
            format_cntr.Dispose(); format_right.Dispose(); font.Dispose(); font_bold.Dispose(); font_ital.Dispose();
            // Disposing e.Graphics has to stay last, since no drawing on e can follow it in this
            // method.
            e.Graphics.Dispose();
        }
    }
}
