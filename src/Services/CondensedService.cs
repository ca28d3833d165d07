/*
 * Paints a one-page condensed summary of a steel beam web opening design onto a caller-supplied
 * GDI+ surface, in a left and a right column of titled sections. Inputs come from the model and
 * derived quantities from one BeamVariables instance, and each checked quantity is printed as a
 * ratio against its limit with an OK or NG flag. Layout works by stacking TranslateTransform
 * calls, so each section draws at the same local coordinates and only the running offset moves it
 * down the page. The unit system string picks the moment conversion, the strength divisors and the
 * code constants used in the checks.
 */
using System;
using System.Drawing;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
    /// <summary>
    /// Holds no fields, so every call builds its own fonts, formats and derived values, and one
    /// instance can repaint any number of times.
    /// </summary>
    public class CondensedService
    {
        /// <summary>
        /// The scroll offsets are added to every coordinate through the transform, so the page
        /// moves with the scroll position. currentDPI must be positive or the font size below is
        /// invalid. The Graphics stays owned by the caller, and on return it still holds the right
        /// column's accumulated translation, so a caller drawing afterwards must reset it.
        /// </summary>
        public void Condensed(WebOpeningsModel _webOpeningsModel, Graphics detail, float autoScrollPositionX, float autoScrollPositionY, int currentDPI)
        {
            // Built once per paint from the model. Every derived value below (areas, capacities,
            // Phi, Omega, Pr, Ar, L1 and the others) is read from this one instance, so all rows
            // describe the same calculation.
            BeamVariables DesignVariables = new BeamVariables(_webOpeningsModel);

            // Clear fills the whole clip region whatever the transform, so it runs once, before
            // any translation is applied.
            detail.Clear(Color.White);
            // The scroll offset is the base translation, and every later TranslateTransform adds
            // to it rather than replacing it.
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);

            // With Far alignment the x passed to DrawString is the right edge of the text, so
            // numbers of different widths line up at x = 240 in the left column and x = 510 or 520
            // in the right.
            StringFormat right_alignment = new StringFormat();
            right_alignment.Alignment = StringAlignment.Far;

            // Used for section headings, for the beam type and designation values, and for the
            // full-width reinforcement note.
            StringFormat center_alignment = new StringFormat();
            center_alignment.Alignment = StringAlignment.Center;

            // 792 / currentDPI keeps the glyph height at 792 / 72 = 11 pixels when currentDPI
            // matches the surface. At 96 DPI this gives 8.25 pt and at 120 DPI 6.6 pt. A zero DPI
            // would give an infinite size, which the Font constructor rejects.
            Font fnRegular = new Font("Microsoft Sans Serif", (float)(792.0 / currentDPI));
            Font fnRegular_Bold = new Font("Microsoft Sans Serif", (float)(792.0 / currentDPI), FontStyle.Bold);
            Font fnRegular_Italic = new Font("Microsoft Sans Serif", (float)(792.0 / currentDPI), FontStyle.Italic);

            // Converts moments from BeamVariables into the unit printed as K_ft. Only the exact
            // string "us" gives 12, and any other units value gives 100. It is used for Mp, Mm,
            // both bending ratios and the Mu / (Vu * d) check.
            double inchesPerFt;
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                inchesPerFt = 12.0;
            }
            else
            {
                inchesPerFt = 100.0;
            }

            // Every left-column section follows this pattern. A heading is centered at x = 140, a
            // double rule runs at y = 35 and 37 from x = 20 to 260, labels sit at x = 20 every 20
            // px from y = 40, values end at x = 240 and unit labels start at x = 250.
            detail.DrawString("STEEL BEAM", fnRegular_Bold, Brushes.Green, 140, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(20, 35), new Point(260, 35));
            detail.DrawLine(Pens.Black, new Point(20, 37), new Point(260, 37));
            detail.DrawString("Beam Type  ...........................", fnRegular, Brushes.Black, 20, 40);
            detail.DrawString("Beam Designation  ................", fnRegular, Brushes.Black, 20, 60);
            detail.DrawString("Opening Width  ao  ......................", fnRegular, Brushes.Black, 20, 80);
            detail.DrawString("Opening Height  ho  .....................", fnRegular, Brushes.Black, 20, 100);
            detail.DrawString("Eccentricity  e  (+ Upward)  ........", fnRegular, Brushes.Black, 20, 120);

            // These two values are text, so they are centered at x = 230 instead of right-aligned
            // like the numbers below.
            detail.DrawString(_webOpeningsModel.Geometry.BeamType, fnRegular, Brushes.Blue, 230, 40, center_alignment);
            detail.DrawString(_webOpeningsModel.Properties.BeamDesignation, fnRegular, Brushes.Blue, 230, 60, center_alignment);
            // The three geometry values are printed with one decimal and take their unit label
            // from UnitsVariables.Inches at x = 250.
            detail.DrawString(_webOpeningsModel.Geometry.OpeningWidth.ToString("F1"), fnRegular, Brushes.Blue, 240, 80, right_alignment);
            detail.DrawString(_webOpeningsModel.Geometry.OpeningHeight.ToString("F1"), fnRegular, Brushes.Blue, 240, 100, right_alignment);
            detail.DrawString(_webOpeningsModel.Geometry.Eccentricity.ToString("F1"), fnRegular, Brushes.Blue, 240, 120, right_alignment);

            // Unit labels come from UnitsVariables, so changing the unit system changes the
            // printed units while the layout stays the same.
            detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 80);
            detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 100);
            detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 120);

            // Moves the origin 160 px down for the loads section. The geometry section used local
            // rows 20 to 120.
            detail.TranslateTransform(0, 160);

            detail.DrawString("FACTORED LOADS AT OPENING", fnRegular_Bold, Brushes.Green, 140, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(20, 35), new Point(260, 35));
            detail.DrawLine(Pens.Black, new Point(20, 37), new Point(260, 37));
            detail.DrawString("Shear Force  Vu  ..........................", fnRegular, Brushes.Black, 20, 40);
            detail.DrawString("Bending Moment  Mu  ..................", fnRegular, Brushes.Black, 20, 60);

            // V and M are both read at the pair Interaction_Index, Interaction_Step. The
            // interaction ratios and the Mu / (Vu * d) check reuse the same pair, so the whole
            // page reports one load point.
            detail.DrawString(_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), fnRegular, Brushes.Blue, 240, 40, right_alignment);
            detail.DrawString(_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F1"), fnRegular, Brushes.Blue, 240, 60, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 250, 40);
            detail.DrawString(_webOpeningsModel.UnitsVariables.K_ft, fnRegular, Brushes.Black, 250, 60);

            // The translations add up, so the origin is now 240 px below the scroll origin.
            detail.TranslateTransform(0, 80);

            detail.DrawString("BENDING CAPACITY", fnRegular_Bold, Brushes.Green, 140, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(20, 35), new Point(260, 35));
            detail.DrawLine(Pens.Black, new Point(20, 37), new Point(260, 37));
            detail.DrawString("Net Reduction Area  .......................", fnRegular, Brushes.Black, 20, 40);
            detail.DrawString("Net Area of Steel  Asn  ..................", fnRegular, Brushes.Black, 20, 60);
            detail.DrawString("Platic Moment  Mp  ........................", fnRegular, Brushes.Black, 20, 80);
            detail.DrawString("Axial Force in Concrete  Pc  .........", fnRegular, Brushes.Black, 20, 100);
            detail.DrawString("Max. Moment Capacity  Mm  ........", fnRegular, Brushes.Black, 20, 120);

            // DeltaAs and Asn get two decimals and an area unit. Pc is printed as given, in Kip,
            // with no conversion.
            detail.DrawString(DesignVariables.DeltaAs.ToString("F2"), fnRegular, Brushes.Black, 240, 40, right_alignment);
            detail.DrawString(DesignVariables.Asn.ToString("F2"), fnRegular, Brushes.Black, 240, 60, right_alignment);
            // Mp is divided into the K_ft unit before printing. For example, Mp = 3600 with "us"
            // prints 300.0.
            detail.DrawString((DesignVariables.Mp / inchesPerFt).ToString("F1"), fnRegular, Brushes.Black, 240, 80, right_alignment);
            detail.DrawString(DesignVariables.Pc.ToString("F1"), fnRegular, Brushes.Black, 240, 100, right_alignment);
            detail.DrawString((DesignVariables.Mm / inchesPerFt).ToString("F1"), fnRegular, Brushes.Black, 240, 120, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.In2, fnRegular, Brushes.Black, 250, 40);
            detail.DrawString(_webOpeningsModel.UnitsVariables.In2, fnRegular, Brushes.Black, 250, 60);
            detail.DrawString(_webOpeningsModel.UnitsVariables.K_ft, fnRegular, Brushes.Black, 250, 80);
            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 250, 100);
            detail.DrawString(_webOpeningsModel.UnitsVariables.K_ft, fnRegular, Brushes.Black, 250, 120);

            // The origin is now 380 px below the scroll origin.
            detail.TranslateTransform(0, 140);

            detail.DrawString("BENDING-SHEAR INTERACTION", fnRegular_Bold, Brushes.Green, 140, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(20, 35), new Point(260, 35));
            detail.DrawLine(Pens.Black, new Point(20, 37), new Point(260, 37));

            // Only the exact string "LRFD" uses the resistance factor Phi, and any other value
            // takes the Omega branch. For example, in that branch M = 200, Mm / inchesPerFt = 300
            // and Omega = 1.67 give an allowable of 179.6 and a ratio of 1.11, flagged NG.
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                detail.DrawString("Bending Cap. Ratio  Mu/ϕMm  .......", fnRegular, Brushes.Black, 20, 40);
                // Mm is divided by inchesPerFt before the ratio, so Mu (already in K_ft) and the
                // capacity share a unit. For example, Mu = 200, Phi = 0.9 and Mm / inchesPerFt =
                // 300 gives 0.74.
                detail.DrawString((_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Phi * DesignVariables.Mm / inchesPerFt)).ToString("F2"), fnRegular, Brushes.Black, 240, 40, right_alignment);
                // The flag recomputes the printed expression and is NG only above 1, so a ratio of
                // exactly 1 is OK. Because the value is rounded by F2, a ratio of 1.004 prints
                // "1.00" but is still flagged NG.
                if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Phi * DesignVariables.Mm / inchesPerFt) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 250, 40);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 250, 40);
                }

                detail.DrawString("Shear Cap. Ratio  Vu/ϕVm  ............", fnRegular, Brushes.Black, 20, 60);
                // For example, Vu = 50, Phi = 0.9 and Vm = 80 give a design shear of 72 and a
                // printed ratio of 0.69, OK. Vm is used with no unit conversion.
                detail.DrawString((_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Phi * DesignVariables.Vm)).ToString("F2"), fnRegular, Brushes.Black, 240, 60, right_alignment);
                if (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Phi * DesignVariables.Vm) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 250, 60);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 250, 60);
                }
            }
            else
            {
                detail.DrawString("Bending Cap. Ratio  Mu/Mm / Ω  ...", fnRegular, Brushes.Black, 20, 40);
                // The allowable moment is Mm converted to K_ft, then divided by Omega. The flag
                // uses the same rule as the LRFD branch: NG only above 1.
                detail.DrawString((_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Mm / inchesPerFt / DesignVariables.Omega)).ToString("F2"), fnRegular, Brushes.Black, 240, 40, right_alignment);
                if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Mm / inchesPerFt / DesignVariables.Omega) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 250, 40);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 250, 40);
                }

                detail.DrawString("Bending Cap. Ratio  Vu/Vm / Ω  ....", fnRegular, Brushes.Black, 20, 60);
                // The allowable shear is Vm / Omega. For example, Vu = 50, Vm = 80 and Omega =
                // 1.67 give 47.9 and a ratio of 1.04, NG.
                detail.DrawString((_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Vm / DesignVariables.Omega)).ToString("F2"), fnRegular, Brushes.Black, 240, 60, right_alignment);
                if (_webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] / (DesignVariables.Vm / DesignVariables.Omega) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 250, 60);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 250, 60);
                }
            }

            // R is printed as stored in Calculations at the same index pair and is not recomputed
            // here. It uses the same NG-above-1 rule as the two ratios above it.
            detail.DrawString("Bending-Shear Cap. Ratio  R  .......", fnRegular, Brushes.Black, 20, 80);
            detail.DrawString(_webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step].ToString("F2"), fnRegular, Brushes.Black, 240, 80, right_alignment);
            if (_webOpeningsModel.Calculations.R[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] > 1)
            {
                detail.DrawString("NG", fnRegular, Brushes.Red, 250, 80);
            }
            else
            {
                detail.DrawString("OK", fnRegular, Brushes.Green, 250, 80);
            }

            // The origin is now 480 px below the scroll origin, for the reinforcement section.
            detail.TranslateTransform(0, 100);

            detail.DrawString("REINFORCEMENT DESIGN", fnRegular_Bold, Brushes.Green, 140, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(20, 35), new Point(260, 35));
            detail.DrawLine(Pens.Black, new Point(20, 37), new Point(260, 37));

            // The product is zero when either plate dimension is zero, so one zero dimension is
            // enough to print the "no reinforcement" note and skip all weld rows.
            if (_webOpeningsModel.Geometry.PlateWidth * _webOpeningsModel.Geometry.PlateThickness == 0)
            {
                detail.DrawString("No reinforcement provided for this opening", fnRegular_Italic, Brushes.Blue, 140, 40, center_alignment);
                // This pulls the origin 140 px back up, because the note fills only one row. With
                // the -440 below, the design codes heading then lands at 560 px instead of 700 px.
                detail.TranslateTransform(0, -140);
            }
            else
            {
                // Only the exact string "Two_Sides" gives the both-sides text. Any other value,
                // "One_Side" included, gives the one-side text.
                if (_webOpeningsModel.Geometry.ReinfSides == "Two_Sides")
                {
                    detail.DrawString("Use Plate " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.Inches + " at both sides of web", fnRegular_Italic, Brushes.Blue, 140, 40, center_alignment);
                }
                else
                {
                    detail.DrawString("Use Plate " + _webOpeningsModel.Geometry.PlateWidth.ToString("F2") + " x " + _webOpeningsModel.Geometry.PlateThickness.ToString("F2") + " " + _webOpeningsModel.UnitsVariables.Inches + " at one side of web only", fnRegular_Italic, Brushes.Blue, 140, 40, center_alignment);
                }

                detail.DrawString("Weld Force at Opening  Rwo  .........", fnRegular, Brushes.Black, 20, 60);
                detail.DrawString("Weld Force at Extension  Rwe  .......", fnRegular, Brushes.Black, 20, 80);
                detail.DrawString("Reinforcement Extension  L1  .........", fnRegular, Brushes.Black, 20, 100);
                detail.DrawString("Total Reinforcement Length  L  .......", fnRegular, Brushes.Black, 20, 120);
                detail.DrawString("Reqd. Weld Size at Opening  ..........", fnRegular, Brushes.Black, 20, 140);
                detail.DrawString("Reqd. Weld Size at Extension  .......", fnRegular, Brushes.Black, 20, 160);
                // The electrode strength is formatted with no decimals and placed in the label
                // itself, so the label names the electrode class in use.
                detail.DrawString("Use Weld Size for E" + _webOpeningsModel.Materials.ElectrodeStrength.ToString("F0") + "XX  ..............", fnRegular, Brushes.Black, 20, 180);

                // Weld force at the opening is Phi * 2 * Pr. Weld force at the extension is Phi *
                // PlateFy * Ar, PlateFy with the unit divisor of the weld checks below.
                detail.DrawString((DesignVariables.Phi * 2.0 * DesignVariables.Pr).ToString("F1"), fnRegular, Brushes.Black, 240, 60, right_alignment);
                detail.DrawString((DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy / (_webOpeningsModel.UnitsVariables.Units == "us" ? 1.0 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10.0 : 1000.0) * DesignVariables.Ar).ToString("F1"), fnRegular, Brushes.Black, 240, 80, right_alignment);
                // The total plate length is the opening width plus one extension on each side. For
                // example, L1 = 6 and ao = 20 print 32.0.
                detail.DrawString(DesignVariables.L1.ToString("F1"), fnRegular, Brushes.Black, 240, 100, right_alignment);
                detail.DrawString((2.0 * DesignVariables.L1 + _webOpeningsModel.Geometry.OpeningWidth).ToString("F1"), fnRegular, Brushes.Black, 240, 120, right_alignment);

                // The three unit branches share formulas and differ only in the divisor on
                // ElectrodeStrength and PlateFy: none for "us", 10 for "si", 1000 for any other
                // value. This matches the ternary used for the extension force above. The flags
                // sit at x = 270 because x = 250 holds the unit label.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    // The force per unit length along the opening is divided by the weld strength
                    // per unit leg size. For example, Phi = 0.9, Pr = 50, ao = 20 and electrode
                    // strength 70 give 4.5 / 22.27 = 0.20. This required size is flagged NG above
                    // 1.
                    detail.DrawString((DesignVariables.Phi * 2.0 * DesignVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.45 * _webOpeningsModel.Materials.ElectrodeStrength * 0.7071)).ToString("F2"), fnRegular, Brushes.Black, 240, 140, right_alignment);
                    if (DesignVariables.Phi * 2.0 * DesignVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.45 * _webOpeningsModel.Materials.ElectrodeStrength * 0.7071) > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 270, 140);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 270, 140);
                    }

                    // For example, Phi = 0.9, PlateFy = 50, Ar = 1, L1 = 6 and electrode strength
                    // 70 give 7.5 / 44.54 = 0.17 as the required size.
                    detail.DrawString((DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy * DesignVariables.Ar / DesignVariables.L1 / (0.9 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707)).ToString("F2"), fnRegular, Brushes.Black, 240, 160, right_alignment);
                    if (DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy * DesignVariables.Ar / DesignVariables.L1 / (0.9 * _webOpeningsModel.Materials.ElectrodeStrength * 0.707) > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 270, 160);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 270, 160);
                    }
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    detail.DrawString((DesignVariables.Phi * 2.0 * DesignVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.45 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.7071)).ToString("F2"), fnRegular, Brushes.Black, 240, 140, right_alignment);
                    if (DesignVariables.Phi * 2.0 * DesignVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.45 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.7071) > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 270, 140);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 270, 140);
                    }

                    // PlateFy and ElectrodeStrength are both divided by 10 here, so the factor
                    // cancels and the result equals the "us" formula on the same input numbers.
                    detail.DrawString((DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy / 10.0 * DesignVariables.Ar / DesignVariables.L1 / (0.9 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.707)).ToString("F2"), fnRegular, Brushes.Black, 240, 160, right_alignment);
                    if (DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy / 10.0 * DesignVariables.Ar / DesignVariables.L1 / (0.9 * _webOpeningsModel.Materials.ElectrodeStrength / 10.0 * 0.707) > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 270, 160);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 270, 160);
                    }
                }
                else
                {
                    detail.DrawString((DesignVariables.Phi * 2.0 * DesignVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.45 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.7071)).ToString("F2"), fnRegular, Brushes.Black, 240, 140, right_alignment);
                    if (DesignVariables.Phi * 2.0 * DesignVariables.Pr / _webOpeningsModel.Geometry.OpeningWidth / (0.45 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.7071) > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 270, 140);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 270, 140);
                    }

                    detail.DrawString((DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy / 1000.0 * DesignVariables.Ar / DesignVariables.L1 / (0.9 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.707)).ToString("F2"), fnRegular, Brushes.Black, 240, 160, right_alignment);
                    if (DesignVariables.Phi * _webOpeningsModel.Materials.PlateFy / 1000.0 * DesignVariables.Ar / DesignVariables.L1 / (0.9 * _webOpeningsModel.Materials.ElectrodeStrength / 1000.0 * 0.707) > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 270, 160);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 270, 160);
                    }
                }

                // The chosen weld size is shown exactly as stored in the model and is not derived
                // from the two required sizes above.
                detail.DrawString(_webOpeningsModel.Materials.WeldSizeString, fnRegular, Brushes.Blue, 240, 180, right_alignment);

                // The two force rows show a force unit and the four length and weld-size rows show
                // the length unit, all at x = 250.
                detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 250, 60);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 250, 80);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 100);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 120);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 140);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 250, 160);
            }

            // With reinforcement the origin moves from (sx, sy + 480) to (sx - 80, sy + 40). The
            // codes block, drawn at local x 100 to 340 and y 660 and below, then lands at x 20 to
            // 260, under the left column, with its heading at 700 px.
            detail.TranslateTransform(-80, -440);

            detail.DrawString("DESIGN CODES", fnRegular_Bold, Brushes.Green, 220, 660, center_alignment);
            detail.DrawLine(Pens.Black, new Point(100, 675), new Point(340, 675));
            detail.DrawLine(Pens.Black, new Point(100, 677), new Point(340, 677));
            detail.DrawString("Steel Design  ......................", fnRegular, Brushes.Black, 100, 680);
            detail.DrawString("Load Combinations  ...........", fnRegular, Brushes.Black, 100, 700);

            detail.DrawString(_webOpeningsModel.CriteriaVariables.SteelCode, fnRegular, Brushes.Blue, 270, 680);
            // Only the exact value "n" prints the combinations code name. Any other value prints
            // "Pre-combined".
            if (_webOpeningsModel.Loads.PreCombined == "n")
            {
                detail.DrawString(_webOpeningsModel.CriteriaVariables.CombinationsCode, fnRegular, Brushes.Blue, 270, 700);
            }
            else
            {
                detail.DrawString("Pre-combined", fnRegular, Brushes.Blue, 270, 700);
            }

            // ResetTransform drops every translation so far, the scroll offset included. The right
            // column therefore starts again from the identity transform and reapplies the scroll
            // offset itself.
            detail.ResetTransform();
            detail.ResetTransform();
            detail.TranslateTransform(autoScrollPositionX, autoScrollPositionY);
            // The extra 40 px moves the right column's local x range 300 to 540 to 340 to 580 on
            // screen, leaving an 80 px gap after the left column ends at 260.
            detail.TranslateTransform(40, 0);

            // Only the exact string "Composite" draws the slab section. The else branch subtracts
            // 160 in advance, so the +160 after this block places Materials at the top of the
            // right column.
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                detail.DrawString("CONCRETE SLAB", fnRegular_Bold, Brushes.Green, 420, 20, center_alignment);
                detail.DrawLine(Pens.Black, new Point(300, 36), new Point(540, 36));
                detail.DrawLine(Pens.Black, new Point(300, 38), new Point(540, 38));
                detail.DrawString("Effective Slab Width  B  ..............", fnRegular, Brushes.Black, 300, 40);
                detail.DrawString("Overall Slab Thicknes  t  ...........", fnRegular, Brushes.Black, 300, 60);
                detail.DrawString("Deck Ribs Height  hr  .................", fnRegular, Brushes.Black, 300, 80);
                detail.DrawString("Shear Studs Diameter  ...............", fnRegular, Brushes.Black, 300, 100);
                detail.DrawString("# of Studs from Opening to Support  ......", fnRegular, Brushes.Black, 300, 120);

                if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
                {
                    detail.DrawString("Deck Ribs Run Transversely to the Beam", fnRegular_Italic, Brushes.Blue, 300, 140);
                }
                else
                {
                    detail.DrawString("Deck Ribs Run Parallel to the Beam", fnRegular_Italic, Brushes.Blue, 300, 140);
                }

                detail.DrawString(_webOpeningsModel.Geometry.EffectiveWidth.ToString("F1"), fnRegular, Brushes.Blue, 510, 40, right_alignment);
                detail.DrawString(_webOpeningsModel.Geometry.SlabThickness.ToString("F1"), fnRegular, Brushes.Blue, 510, 60, right_alignment);
                detail.DrawString(_webOpeningsModel.Geometry.DeckHeight.ToString("F1"), fnRegular, Brushes.Blue, 510, 80, right_alignment);
                // This is an exact double comparison. 0.75 prints 3/4" and every other diameter
                // prints 5/8", whatever the units.
                if (_webOpeningsModel.Geometry.StudDiameter == 0.75)
                {
                    detail.DrawString("3/4\"", fnRegular, Brushes.Blue, 510, 100, right_alignment);
                }
                else
                {
                    detail.DrawString("5/8\"", fnRegular, Brushes.Blue, 510, 100, right_alignment);
                }

                // The stud count is an integer with no unit label, so it is right-aligned at x =
                // 530, where the unit column would start.
                detail.DrawString(_webOpeningsModel.Geometry.StudsToSupport.ToString(), fnRegular, Brushes.Blue, 530, 120, right_alignment);

                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 520, 40);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 520, 60);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Inches, fnRegular, Brushes.Black, 520, 80);
            }
            else
            {
                detail.TranslateTransform(0, -160); //quita el offset de altura del concrete slab
            }

            // After this the Materials origin is 160 px down for composite beams and at the top
            // (0) otherwise.
            detail.TranslateTransform(0, 160);

            detail.DrawString("MATERIALS", fnRegular_Bold, Brushes.Green, 420, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(300, 36), new Point(540, 36));
            detail.DrawLine(Pens.Black, new Point(300, 38), new Point(540, 38));
            detail.DrawString("Steel Yield Strength  Fy  .............", fnRegular, Brushes.Black, 300, 40);
            detail.DrawString("Concrete Strength  f'c  ................", fnRegular, Brushes.Black, 300, 60);

            detail.DrawString(_webOpeningsModel.Materials.BeamFy.ToString("F1"), fnRegular, Brushes.Blue, 510, 40, right_alignment);
            // The concrete strength row is drawn for every beam type, non-composite included.
            detail.DrawString(_webOpeningsModel.Materials.SlabFc.ToString("F1"), fnRegular, Brushes.Blue, 510, 60, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Ksi, fnRegular, Brushes.Black, 520, 40);
            detail.DrawString(_webOpeningsModel.UnitsVariables.Ksi, fnRegular, Brushes.Black, 520, 60);

            // The Shear Capacity origin is now 240 px down for composite beams and 80 px
            // otherwise.
            detail.TranslateTransform(0, 80);

            detail.DrawString("SHEAR CAPACITY", fnRegular_Bold, Brushes.Green, 420, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(300, 36), new Point(540, 36));
            detail.DrawLine(Pens.Black, new Point(300, 38), new Point(540, 38));
            detail.DrawString("Top Tee Steel Area  Ast  ..............", fnRegular, Brushes.Black, 300, 40);

            detail.DrawString(DesignVariables.Ast.ToString("F2"), fnRegular, Brushes.Black, 510, 40, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.In2, fnRegular, Brushes.Black, 520, 40);

            detail.DrawString("Top Tee Plastic Shear  Vpt  .........", fnRegular, Brushes.Black, 300, 60);
            detail.DrawString("Bott Tee Plastic Shear  Vpb  ........", fnRegular, Brushes.Black, 300, 80);

            detail.DrawString(DesignVariables.Vpt.ToString("F1"), fnRegular, Brushes.Black, 510, 60, right_alignment);
            detail.DrawString(DesignVariables.Vpb.ToString("F1"), fnRegular, Brushes.Black, 510, 80, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 60);
            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 80);

            detail.DrawString("Top Tee Aspect Ratio  vt  ............", fnRegular, Brushes.Black, 300, 100);
            detail.DrawString("Bott Tee Aspect Ratio  vb  ...........", fnRegular, Brushes.Black, 300, 120);

            // The tee aspect ratios come from the model's Geometry, not from BeamVariables. The
            // v/12 design check reuses them.
            detail.DrawString(_webOpeningsModel.Geometry.Vt.ToString("F2"), fnRegular, Brushes.Black, 510, 100, right_alignment);
            detail.DrawString(_webOpeningsModel.Geometry.Vb.ToString("F2"), fnRegular, Brushes.Black, 510, 120, right_alignment);

            detail.DrawString("Force in Reinforcement  Pr  ........", fnRegular, Brushes.Black, 300, 140);

            detail.DrawString(DesignVariables.Pr.ToString("F1"), fnRegular, Brushes.Black, 510, 140, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 140);
            // Composite beams add the two concrete force rows at local y 160 and 180, and the +40
            // here balances the -40 below.
            if (_webOpeningsModel.Geometry.BeamType == "Composite")
            {
                detail.DrawString("High Moment Conc. Force  Pch  .", fnRegular, Brushes.Black, 300, 160);
                detail.DrawString("Low Moment Conc. Force  Pcl  ...", fnRegular, Brushes.Black, 300, 180);

                detail.DrawString(DesignVariables.Pch.ToString("F1"), fnRegular, Brushes.Black, 510, 160, right_alignment);
                detail.DrawString(DesignVariables.Pcl.ToString("F1"), fnRegular, Brushes.Black, 510, 180, right_alignment);

                detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 160);
                detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 180);

                detail.TranslateTransform(0, 40);
            }

            // The net shift is 0 for composite beams, so the rows from y = 200 follow Pcl. For
            // other beams it is -40, so the Ut row lands at local 160, just under the Pr row, and
            // leaves no gap.
            detail.TranslateTransform(0, -40);
            detail.DrawString("Top Reinforcement Ratio  μt  ......", fnRegular, Brushes.Black, 300, 200);
            detail.DrawString("Bott Reinforcement Ratio  μb  .....", fnRegular, Brushes.Black, 300, 220);

            detail.DrawString(DesignVariables.Ut.ToString("F2"), fnRegular, Brushes.Black, 510, 200, right_alignment);
            detail.DrawString(DesignVariables.Ub.ToString("F2"), fnRegular, Brushes.Black, 510, 220, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 280);

            detail.DrawString("Top Vmt/Vpt Cap. Ratio  αvt  ......", fnRegular, Brushes.Black, 300, 240);
            detail.DrawString("Bott. Vmb/Vpb Cap. Ratio  αvb  ..", fnRegular, Brushes.Black, 300, 260);

            // The ratios αvt and αvb have no unit, so no unit label is drawn for these two rows.
            detail.DrawString(DesignVariables.Avt.ToString("F2"), fnRegular, Brushes.Black, 510, 240, right_alignment);
            detail.DrawString(DesignVariables.Avb.ToString("F2"), fnRegular, Brushes.Black, 510, 260, right_alignment);

            detail.DrawString("Top Tee Shear Capacity  Vmt  ...", fnRegular, Brushes.Black, 300, 280);
            detail.DrawString("Bott Tee Shear Capacity  Vmb  ..", fnRegular, Brushes.Black, 300, 300);

            detail.DrawString(DesignVariables.Vmt.ToString("F1"), fnRegular, Brushes.Black, 510, 280, right_alignment);
            detail.DrawString(DesignVariables.Vmb.ToString("F1"), fnRegular, Brushes.Black, 510, 300, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 300);

            detail.DrawString("Max. Shear Capacity  Vm  ..........", fnRegular, Brushes.Black, 300, 320);

            detail.DrawString(DesignVariables.Vm.ToString("F1"), fnRegular, Brushes.Black, 510, 320, right_alignment);

            detail.DrawString(_webOpeningsModel.UnitsVariables.Kip, fnRegular, Brushes.Black, 520, 320);

            // The Design Checks origin is 580 px down for composite beams (240 + 340) and 380 px
            // otherwise (80 - 40 + 340). In both cases this is 20 px below the Vm row.
            detail.TranslateTransform(0, 340);

            detail.DrawString("DESIGN CHECKS", fnRegular_Bold, Brushes.Green, 420, 20, center_alignment);
            detail.DrawLine(Pens.Black, new Point(300, 36), new Point(540, 36));
            detail.DrawLine(Pens.Black, new Point(300, 38), new Point(540, 38));
            detail.DrawString("Comp. Flange Local Buckling  .......", fnRegular, Brushes.Black, 300, 40);
            detail.DrawString("Opening Parameter  Po  .................", fnRegular, Brushes.Black, 300, 60);
            detail.DrawString("Opening Aspect Ratio  ao/ho  ........", fnRegular, Brushes.Black, 300, 80);
            detail.DrawString("Maximum Opening Height  ho/d  ...", fnRegular, Brushes.Black, 300, 100);
            detail.DrawString("Minimum Tee Depth  s/d  ...............", fnRegular, Brushes.Black, 300, 120);
            detail.DrawString("Max. Tee Aspect Ratio  v/12  ........", fnRegular, Brushes.Black, 300, 140);
            detail.DrawString("Max. Shear Capacity  Vm  .............", fnRegular, Brushes.Black, 300, 160);

            // The flange slenderness bf / 2tf is divided by a unit-dependent limit constant over
            // √BeamFy: 65, 170 or 542 for "us", "si" or any other value. For example, bf = 8, tf =
            // 0.5 and Fy = 50 give 8 / 9.19 = 0.87.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                detail.DrawString((_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf) / (65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 40, right_alignment);
                if (_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf) / (65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 40);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 40);
                }
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                detail.DrawString((_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf) / (170 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 40, right_alignment);
                if (_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf) / (170 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 40);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 40);
                }
            }
            else
            {
                detail.DrawString((_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf) / (542 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 40, right_alignment);
                if (_webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf) / (542 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy)) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 40);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 40);
                }
            }

            // Only the exact "Non-composite" divides by 5.6, and every other beam type divides by
            // 6.0. For example, ao = 20, ho = 10 and d = 20 give 2 + 3 = 5, which prints 0.89 or
            // 0.83.
            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                detail.DrawString(((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 5.6).ToString("F2"), fnRegular, Brushes.Black, 520, 60, right_alignment);
                if ((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 5.6 > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 60);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 60);
                }
            }
            else
            {
                detail.DrawString(((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 6.0).ToString("F2"), fnRegular, Brushes.Black, 520, 60, right_alignment);
                if ((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6.0 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth)) / 6.0 > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 60);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 60);
                }
            }

            // The clear web slenderness (d - 2tf) / tw picks the ao/ho limit: 3.0 when within 420,
            // 1100 or 3512 over √Fy, otherwise 2.2. For example, d = 20, tf = 0.5, tw = 0.3 and Fy
            // = 50 give 63.3 against 59.4, so the limit is 2.2 and ao/ho = 2 prints 0.91.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                if ((_webOpeningsModel.Properties.Depth - 2.0 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw <= 420 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                {
                    detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0).ToString("F2"), fnRegular, Brushes.Black, 520, 80, right_alignment);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0 > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 80);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 80);
                    }
                }
                else
                {
                    detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2).ToString("F2"), fnRegular, Brushes.Black, 520, 80, right_alignment);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2 > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 80);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 80);
                    }
                }
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                if ((_webOpeningsModel.Properties.Depth - 2.0 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw <= 1100 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                {
                    detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0).ToString("F2"), fnRegular, Brushes.Black, 520, 80, right_alignment);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0 > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 80);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 80);
                    }
                }
                else
                {
                    detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2).ToString("F2"), fnRegular, Brushes.Black, 520, 80, right_alignment);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2 > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 80);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 80);
                    }
                }
            }
            else
            {
                if ((_webOpeningsModel.Properties.Depth - 2.0 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw <= 3512 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                {
                    detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0).ToString("F2"), fnRegular, Brushes.Black, 520, 80, right_alignment);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 3.0 > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 80);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 80);
                    }
                }
                else
                {
                    detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2).ToString("F2"), fnRegular, Brushes.Black, 520, 80, right_alignment);
                    if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.2 > 1)
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 80);
                    }
                    else
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 80);
                    }
                }
            }

            // For example, ho = 10 and d = 20 give 0.5 / 0.7 = 0.71. Any ho above 0.7d is NG.
            detail.DrawString((_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth / 0.7).ToString("F2"), fnRegular, Brushes.Black, 520, 100, right_alignment);
            if (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth / 0.7 > 1)
            {
                detail.DrawString("NG", fnRegular, Brushes.Red, 530, 100);
            }
            else
            {
                detail.DrawString("OK", fnRegular, Brushes.Green, 530, 100);
            }

            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                // The printed value is 0.15d divided by the shallower tee depth, which rises above
                // 1 once that tee is under 0.15d. For example, st = 5, sb = 4 and d = 20 give 0.15
                // / 0.2 = 0.75.
                detail.DrawString((0.15 / (Math.Min(_webOpeningsModel.Geometry.St, _webOpeningsModel.Geometry.Sb) / _webOpeningsModel.Properties.Depth)).ToString("F2"), fnRegular, Brushes.Black, 520, 120, right_alignment);
                if (0.15 / (Math.Min(_webOpeningsModel.Geometry.St, _webOpeningsModel.Geometry.Sb) / _webOpeningsModel.Properties.Depth) > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 120);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 120);
                }
            }
            else
            {
                // For other beam types the top and bottom tees get separate limits, 0.15d and
                // 0.12d, and the larger ratio is shown. For example, st = 5, sb = 4 and d = 20
                // give max(0.03, 0.03) × 20 = 0.60.
                detail.DrawString((Math.Max(0.15 / _webOpeningsModel.Geometry.St, 0.12 / _webOpeningsModel.Geometry.Sb) * _webOpeningsModel.Properties.Depth).ToString("F2"), fnRegular, Brushes.Black, 520, 120, right_alignment);
                if (Math.Max(0.15 / _webOpeningsModel.Geometry.St, 0.12 / _webOpeningsModel.Geometry.Sb) * _webOpeningsModel.Properties.Depth > 1)
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 120);
                }
                else
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 120);
                }
            }

            // The larger tee aspect ratio is measured against 12. For example, vt = 4 and vb = 6
            // print 0.50.
            detail.DrawString((Math.Max(_webOpeningsModel.Geometry.Vt, _webOpeningsModel.Geometry.Vb) / 12.0).ToString("F2"), fnRegular, Brushes.Black, 520, 140, right_alignment);
            if (Math.Max(_webOpeningsModel.Geometry.Vt, _webOpeningsModel.Geometry.Vb) / 12.0 > 1)
            {
                detail.DrawString("NG", fnRegular, Brushes.Red, 530, 140);
            }
            else
            {
                detail.DrawString("OK", fnRegular, Brushes.Green, 530, 140);
            }

            // Vm is compared with 2/3 of the plastic web shear Fy*tw*d/√3, Fy with the unit divisor
            // of the tee shears. For example, Fy = 50, tw = 0.3 and d = 20 gives a limit of 115.5,
            // so Vm = 80 prints 0.69.
            detail.DrawString((DesignVariables.Vm / (2f / 3f * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3.0) / (_webOpeningsModel.UnitsVariables.Units == "us" ? 1.0 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10.0 : 1000.0))).ToString("F2"), fnRegular, Brushes.Black, 520, 160, right_alignment);
            if (DesignVariables.Vm / (2f / 3f * _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3.0) / (_webOpeningsModel.UnitsVariables.Units == "us" ? 1.0 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10.0 : 1000.0)) > 1)
            {
                detail.DrawString("NG", fnRegular, Brushes.Red, 530, 160);
            }
            else
            {
                detail.DrawString("OK", fnRegular, Brushes.Green, 530, 160);
            }

            // These rows are drawn only when Ar is positive and ReinfSides is exactly "One_Side".
            // In every other case the section ends at the Vm row.
            if (DesignVariables.Ar > 0 && _webOpeningsModel.Geometry.ReinfSides == "One_Side")
            {
                detail.DrawString("Reinforcement  Ar <= Af / 3   ..........", fnRegular, Brushes.Black, 300, 180);
                // The limit is one third of the flange area bf × tf. For example, bf = 8 and tf =
                // 0.5 give 1.33, so Ar = 1 prints 0.75. The flag uses the direct comparison, which
                // gives the same boundary.
                detail.DrawString((DesignVariables.Ar / (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3)).ToString("F2"), fnRegular, Brushes.Black, 520, 180, right_alignment);
                if (DesignVariables.Ar <= _webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf / 3)
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 180);
                }
                else
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 180);
                }

                detail.DrawString("Aspect Ratio  ao/ho <= 2.5  ............", fnRegular, Brushes.Black, 300, 200);
                // For example, ao/ho = 2 prints 0.80. A ratio of exactly 2.5 passes because the
                // test is <=.
                detail.DrawString((_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight / 2.5).ToString("F2"), fnRegular, Brushes.Black, 520, 200, right_alignment);
                if (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.5)
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 200);
                }
                else
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 200);
                }

                // The larger tee depth over tw is checked against 140, 366 or 1167 over √Fy, by
                // unit system. For example, max = 5, tw = 0.3 and Fy = 50 give 16.7 / 19.8 = 0.84.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    detail.DrawString("Max (sb, st) / tw <= 140 / √Fy  .......", fnRegular, Brushes.Black, 300, 220);

                    detail.DrawString((Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw / (140 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 220, right_alignment);
                    if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 140 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 220);
                    }
                    else
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 220);
                    }
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    detail.DrawString("Max (sb, st) / tw <= 366 / √Fy  .......", fnRegular, Brushes.Black, 300, 220);

                    detail.DrawString((Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw / (366 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 220, right_alignment);
                    if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 366 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 220);
                    }
                    else
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 220);
                    }
                }
                else
                {
                    detail.DrawString("Max (sb, st) / tw <= 1167 / √Fy  .......", fnRegular, Brushes.Black, 300, 220);

                    detail.DrawString((Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw / (1167 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 220, right_alignment);
                    if (Math.Max(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St) / _webOpeningsModel.Properties.Tw <= 1167 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy))
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 220);
                    }
                    else
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 220);
                    }
                }

                detail.DrawString("Bending  Mu / (Vu * d) <= 20.0  ......", fnRegular, Brushes.Black, 300, 240);

                // Mu is multiplied back by inchesPerFt so it shares a length unit with Vu * d. The
                // divisor has a floor of 0.01, so a zero shear gives a large finite ratio instead
                // of a division by zero. For example, Mu = 100 K_ft, Vu = 50 and d = 20 in "us"
                // gives 1200 / 1000 = 1.2, printed as 0.06.
                detail.DrawString((_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt / Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth) / 20).ToString("F2"), fnRegular, Brushes.Black, 520, 240, right_alignment);
                if (_webOpeningsModel.Calculations.M[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * inchesPerFt / Math.Max(0.01, _webOpeningsModel.Calculations.V[_webOpeningsModel.Calculations.Interaction_Index, _webOpeningsModel.Calculations.Interaction_Step] * _webOpeningsModel.Properties.Depth) <= 20)
                {
                    detail.DrawString("OK", fnRegular, Brushes.Green, 530, 240);
                }
                else
                {
                    detail.DrawString("NG", fnRegular, Brushes.Red, 530, 240);
                }

                // Uses the same constants as the flange buckling check (65, 170, 542), but with
                // PlateFy. For example, a 4 × 0.5 plate with PlateFy = 36 gives 8 / 10.83 = 0.74.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    detail.DrawString("Reinforcement  b/t <= 65 / √Fy  .....", fnRegular, Brushes.Black, 300, 260);

                    detail.DrawString((_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness / (65 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 260, right_alignment);
                    if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 65 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 260);
                    }
                    else
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 260);
                    }
                }
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    detail.DrawString("Reinforcement  b/t <= 170 / √Fy  .....", fnRegular, Brushes.Black, 300, 260);

                    detail.DrawString((_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness / (170 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 260, right_alignment);
                    if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 170 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 260);
                    }
                    else
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 260);
                    }
                }
                else
                {
                    detail.DrawString("Reinforcement  b/t <= 542 / √Fy  .....", fnRegular, Brushes.Black, 300, 260);

                    detail.DrawString((_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness / (542 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))).ToString("F2"), fnRegular, Brushes.Black, 520, 260, right_alignment);
                    if (_webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness <= 542 / Math.Sqrt(_webOpeningsModel.Materials.PlateFy))
                    {
                        detail.DrawString("OK", fnRegular, Brushes.Green, 530, 260);
                    }
                    else
                    {
                        detail.DrawString("NG", fnRegular, Brushes.Red, 530, 260);
                    }
                }
            }
            // The fonts and formats made for this paint are released with it.
            right_alignment.Dispose(); center_alignment.Dispose(); fnRegular.Dispose(); fnRegular_Bold.Dispose(); fnRegular_Italic.Dispose();
        }
    }
}
