/*
 * Combines a beam's dead, live, roof live, snow, wind and seismic shears and moments with factor
 * tables. From them it finds the governing shear, moment and interaction ratio, and builds
 * readable labels and counts for the combinations. Both methods read and write the one
 * WebOpeningsModel passed in, so every result lands on that model and nothing is returned.
 * LoadCombinations hands the combination settings to the CombDlg object, calls Populate and
 * AssignValues, then reads its FactoredFactors and ServiceFactors tables. Calcs reads those same
 * tables to fill the V, M and R arrays, choosing the table by Loads.DesignMethod.
 * Loads.PreCombined set to "y" makes row 0, the pre-combined shear and moment, the governing case.
 */
using System;
using Fasteners;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
    /// <summary>
    /// Holds no fields, so each call works only on the model it is given. The arrays it indexes
    /// must be large enough for the fixed loop bounds below, or an IndexOutOfRangeException
    /// follows. V, M and R need at least 14 rows and 12 columns. FactoredFactors needs 12 rows,
    /// ServiceFactors 13 rows, and both need six columns. Each wind and seismic import array needs
    /// 12 entries, and Combo needs 14 entries.
    /// </summary>
    public class CalculationsService
    {
        /// <summary>
        /// Runs in four stages on the model: the weld leg size from the weld table, then the
        /// opening geometry St, Sb, Vb and Vt, then the combined shears V and moments M with their
        /// maxima, and last the interaction ratios R with the governing cell. The factor tables on
        /// CombDlg are read as they stand; in this class they are prepared by LoadCombinations, so
        /// tables from an earlier setup are used if it has not run since the settings changed.
        /// Governing values are reset at the start, but cells of V, M and R that this call does not
        /// write keep their old contents.
        /// </summary>
        public void Calcs(WebOpeningsModel _webOpeningsModel)
        { // performs calculations
            // The divisor inchesPerFt depends on the unit system and scales beamVariables.Mm in the
            // interaction ratios below. "us" must match exactly; any other Units value, including a
            // different case, takes the other divisor.
            double inchesPerFt;
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                // With this divisor of 12.0, a moment strength Mm of 1200 enters every ratio below
                // as 1200 / 12 = 100.
                inchesPerFt = 12.0;
            }
            else
            {
                // With this divisor of 100.0, a moment strength Mm of 5000 enters the ratios below
                // as 5000 / 100 = 50.
                inchesPerFt = 100.0;
            }

            // The helper gets the same Units string that chose inchesPerFt above. A new instance
            // is made on every call, so nothing from an earlier lookup carries over through this
            // object.
            Fasteners.Fasteners fasteners = new Fasteners.Fasteners(_webOpeningsModel.UnitsVariables.Units);

            // WeldTable is called with the model's weld size string before WeldLegSize is read on
            // the next line; reading the property first would take whatever the new instance held
            // before any lookup.
            fasteners.WeldTable(_webOpeningsModel.Materials.WeldSizeString);
            // The weld leg size is copied onto the model's Calculations, the only place this
            // method stores it; the local Fasteners object is not kept after the method returns.
            _webOpeningsModel.Calculations.WeldLegSize = fasteners.WeldLegSize;

            // St and Sb split the depth left beside the opening into two parts, and both are
            // written into Geometry before Vb and Vt use them. Sb is taken as the remainder, so St
            // + OpeningHeight + Sb always equals Depth. Example: Depth 20, OpeningHeight 8 and
            // Eccentricity 1 give St = 10 - 4 - 1 = 5 and Sb = 20 - 8 - 5 = 7. A positive
            // eccentricity lowers St and raises Sb by the same amount, and a negative one does the
            // reverse.
            _webOpeningsModel.Geometry.St = (_webOpeningsModel.Properties.Depth / 2.0) - (_webOpeningsModel.Geometry.OpeningHeight / 2.0) - _webOpeningsModel.Geometry.Eccentricity; _webOpeningsModel.Geometry.Sb = _webOpeningsModel.Properties.Depth - _webOpeningsModel.Geometry.OpeningHeight - _webOpeningsModel.Geometry.St;
            // Vb is OpeningWidth divided by Sb less a plate term PlateWidth * PlateThickness / (2
            // * Bf). Example: OpeningWidth 12, Sb 7, PlateWidth 3, PlateThickness 0.5 and Bf 6
            // give 7 - 1.5 / 12 = 6.875 and Vb = 12 / 6.875 ≈ 1.745. With a plate width or
            // thickness of 0 the term vanishes and Vb is OpeningWidth / Sb. These are double
            // divisions, so a zero denominator gives infinity or NaN rather than an exception.
            _webOpeningsModel.Geometry.Vb = _webOpeningsModel.Geometry.OpeningWidth / (_webOpeningsModel.Geometry.Sb - (_webOpeningsModel.Geometry.PlateWidth * _webOpeningsModel.Geometry.PlateThickness) / (2.0 * _webOpeningsModel.Properties.Bf));
            // Vt has the same form with St in place of Sb. With the numbers above, St = 5 gives 5
            // - 0.125 = 4.875 and Vt = 12 / 4.875 ≈ 2.462. Both use the same plate term, so when
            // both denominators are positive, the smaller of St and Sb yields the larger of Vt and
            // Vb.
            _webOpeningsModel.Geometry.Vt = _webOpeningsModel.Geometry.OpeningWidth / (_webOpeningsModel.Geometry.St - (_webOpeningsModel.Geometry.PlateWidth * _webOpeningsModel.Geometry.PlateThickness) / (2.0 * _webOpeningsModel.Properties.Bf));
            // BeamVariables is constructed only after St, Sb, Vb and Vt have been written, so
            // anything it reads from Geometry sees this call's values. Its Phi, Omega, Vm and Mm
            // are used in the ratio stage below.
            BeamVariables beamVariables = new BeamVariables(_webOpeningsModel);

            // The running maxima start at zero, so only a combination with positive shear or
            // moment can become governing. If all combined values are zero or negative, V_Max and
            // M_Max stay 0, their indices keep the default of 1 and their steps the default of 0.
            _webOpeningsModel.Calculations.V_Max = _webOpeningsModel.Calculations.M_Max = 0.0;
            // A step is the column of the wind and seismic import arrays, 0 through 11, that
            // produced a maximum.
            _webOpeningsModel.Calculations.V_Step = _webOpeningsModel.Calculations.M_Step = 0;
            // Index 1 is the first combination row of the V and M tables; it becomes 0 only when
            // the pre-combined branch below takes over.
            _webOpeningsModel.Calculations.V_MaxIndex = _webOpeningsModel.Calculations.M_MaxIndex = 1;
            // Row 0, column 0 is seeded with the pre-combined shear and moment on every call,
            // whatever PreCombined holds, so the table always carries them even when they do not
            // govern. The loops below start at row 1 and never write this cell or any other cell
            // of row 0.
            _webOpeningsModel.Calculations.V[0, 0] = _webOpeningsModel.Loads.Shear_preCombined;
            _webOpeningsModel.Calculations.M[0, 0] = _webOpeningsModel.Loads.Moment_preCombined;
            // The outer loop walks the 12 wind and seismic steps and the inner loop walks the
            // combination rows. The dead, live, roof live and snow terms are the same at every
            // step, while the wind and seismic terms change with i. A combination whose wind and
            // seismic factors are both zero therefore gives the same value in all 12 columns.
            for (int i = 0; i < 12; i++)
            {
                // DesignMethod is tested on every step. Only the exact string "LRFD" selects the
                // factored table; any other value, including a different case, uses the 13-row
                // service table.
                if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
                {
                    // j runs 1 through 12 and reads factor row j - 1, so table row 0 fills V and M
                    // row 1 and table row 11 fills row 12.
                    for (int j = 1; j < 13; j++)
                    {
                        // Each cell is a weighted sum of six load effects, one factor per column
                        // of the table row. Example: factors 1.2, 1.6, 0, 0, 0, 0 with Shear_Dead
                        // 10 and Shear_Live 5 give 1.2 * 10 + 1.6 * 5 = 20. The wind and seismic
                        // factors are zero, so that value is the same at every step.
                        _webOpeningsModel.Calculations.V[j, i] =
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 0] * _webOpeningsModel.Loads.Shear_Dead +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 1] * _webOpeningsModel.Loads.Shear_Live +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 2] * _webOpeningsModel.Loads.Shear_RLive +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 3] * _webOpeningsModel.Loads.Shear_Snow +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 4] * _webOpeningsModel.Loads.Shear_WindImport[i] +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 5] * _webOpeningsModel.Loads.Shear_SeismicImport[i];
                        // The maximum is tracked while the table is filled, in step-major order,
                        // and the comparison is strict. For equal values the lowest step wins and,
                        // within that step, the lowest row. In the example above, a value of 20
                        // reached in every column is recorded at step 0.
                        if (_webOpeningsModel.Calculations.V[j, i] > _webOpeningsModel.Calculations.V_Max)
                        {
                            // V_Max, V_MaxIndex and V_Step change together, so the index and step
                            // locate the cell holding V_Max, except in the default case where no
                            // value beats zero.
                            _webOpeningsModel.Calculations.V_Max = _webOpeningsModel.Calculations.V[j, i];
                            _webOpeningsModel.Calculations.V_MaxIndex = j;
                            _webOpeningsModel.Calculations.V_Step = i;
                        }
                        // The moment uses the same factor row as the shear above, so V[j, i] and
                        // M[j, i] always describe the same combination and step.
                        _webOpeningsModel.Calculations.M[j, i] =
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 0] * _webOpeningsModel.Loads.Moment_Dead +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 1] * _webOpeningsModel.Loads.Moment_Live +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 2] * _webOpeningsModel.Loads.Moment_RLive +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 3] * _webOpeningsModel.Loads.Moment_Snow +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 4] * _webOpeningsModel.Loads.Moment_WindImport[i] +
                            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[j - 1, 5] * _webOpeningsModel.Loads.Moment_SeismicImport[i];
                        // The moment maximum is tracked on its own, so M_MaxIndex and M_Step can
                        // point at a different combination or step than V_MaxIndex and V_Step. For
                        // example, the combination with the largest shear need not be the one with
                        // the largest moment.
                        if (_webOpeningsModel.Calculations.M[j, i] > _webOpeningsModel.Calculations.M_Max)
                        {
                            // As with the shear, the value, row and step are stored together, so
                            // they always name the same cell once any moment beats zero.
                            _webOpeningsModel.Calculations.M_Max = _webOpeningsModel.Calculations.M[j, i];
                            _webOpeningsModel.Calculations.M_MaxIndex = j;
                            _webOpeningsModel.Calculations.M_Step = i;
                        }
                    }
                }
                else
                {
                    // j runs 1 through 13 here, one row more than the factored branch, reading
                    // ServiceFactors rows 0 through 12 into V and M rows 1 through 13.
                    for (int j = 1; j < 14; j++)
                    {
                        // This is the same weighted sum with the service factors. Example: factors
                        // 1, 1, 0, 0, 0, 0 with Shear_Dead 10 and Shear_Live 5 give 15. Factors 1,
                        // 0, 0, 0, 0.6, 0 with Shear_Dead 10 and a wind shear of 20 at this step
                        // give 10 + 12 = 22, at that step only.
                        _webOpeningsModel.Calculations.V[j, i] =
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 0] * _webOpeningsModel.Loads.Shear_Dead +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 1] * _webOpeningsModel.Loads.Shear_Live +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 2] * _webOpeningsModel.Loads.Shear_RLive +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 3] * _webOpeningsModel.Loads.Shear_Snow +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 4] * _webOpeningsModel.Loads.Shear_WindImport[i] +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 5] * _webOpeningsModel.Loads.Shear_SeismicImport[i];
                        // This uses the same strict, step-major comparison as the factored branch;
                        // V_MaxIndex can reach 13 only here.
                        if (_webOpeningsModel.Calculations.V[j, i] > _webOpeningsModel.Calculations.V_Max)
                        {
                            _webOpeningsModel.Calculations.V_Max = _webOpeningsModel.Calculations.V[j, i];
                            _webOpeningsModel.Calculations.V_MaxIndex = j;
                            _webOpeningsModel.Calculations.V_Step = i;
                        }
                        // The service moment pairs with the shear above through the same service
                        // row and step.
                        _webOpeningsModel.Calculations.M[j, i] =
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 0] * _webOpeningsModel.Loads.Moment_Dead +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 1] * _webOpeningsModel.Loads.Moment_Live +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 2] * _webOpeningsModel.Loads.Moment_RLive +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 3] * _webOpeningsModel.Loads.Moment_Snow +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 4] * _webOpeningsModel.Loads.Moment_WindImport[i] +
                            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[j - 1, 5] * _webOpeningsModel.Loads.Moment_SeismicImport[i];
                        // The service moment maximum is tracked independently of the shear
                        // maximum, as in the factored branch.
                        if (_webOpeningsModel.Calculations.M[j, i] > _webOpeningsModel.Calculations.M_Max)
                        {
                            _webOpeningsModel.Calculations.M_Max = _webOpeningsModel.Calculations.M[j, i];
                            _webOpeningsModel.Calculations.M_MaxIndex = j;
                            _webOpeningsModel.Calculations.M_Step = i;
                        }
                    }
                }
            }
            // With pre-combined loads, the governing shear and moment are forced to row 0, index
            // 0, step 0. This replaces whatever the loops found, even a larger combined value. The
            // loops have already run, so V and M rows 1 onward are filled either way.
            if (_webOpeningsModel.Loads.PreCombined == "y")
            {
                // V[0, 0] was set from Shear_preCombined at the start of this call, so V_Max
                // equals that input here, whatever its sign.
                _webOpeningsModel.Calculations.V_Max = _webOpeningsModel.Calculations.V[0, 0];
                _webOpeningsModel.Calculations.V_MaxIndex = 0;
                _webOpeningsModel.Calculations.V_Step = 0;
                // Likewise M[0, 0] holds Moment_preCombined from the start of this call.
                _webOpeningsModel.Calculations.M_Max = _webOpeningsModel.Calculations.M[0, 0];
                _webOpeningsModel.Calculations.M_MaxIndex = 0;
                _webOpeningsModel.Calculations.M_Step = 0;
            }
            // The same test is made again to choose the ratio path. PreCombined must be exactly
            // "y"; any other value, including "Y", takes the per-combination path.
            if (_webOpeningsModel.Loads.PreCombined == "y")
            {
                // The design method is tested as in the table loops, so the ratio uses the same
                // factored or service form as the V and M values it divides.
                if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
                {
                    // With pre-combined loads only the single row 0, column 0 is rated. The ratio
                    // is the cube root of (V/(Phi*Vm))^3 + (M/(Phi*Mm/inchesPerFt))^3. For example,
                    // shear and moment each at half of their design strength give (0.125 +
                    // 0.125)^(1/3) ≈ 0.63, not 0.5 and not 1.0.
                    _webOpeningsModel.Calculations.R[0, 0] = Math.Pow((Math.Pow((_webOpeningsModel.Calculations.V[0, 0] / (beamVariables.Phi * beamVariables.Vm)), 3) + Math.Pow((_webOpeningsModel.Calculations.M[0, 0] / (beamVariables.Phi * beamVariables.Mm / inchesPerFt)), 3)), (1.0 / 3.0));
                }
                else
                {
                    // This is the service-level form of the same cubic interaction. Each strength
                    // is divided by Omega instead of multiplied by Phi, and Mm is again scaled by
                    // the unit divisor inchesPerFt before use. With V and M each at half of
                    // Vm/Omega and (Mm/inchesPerFt)/Omega, R is about 0.63.
                    _webOpeningsModel.Calculations.R[0, 0] = Math.Pow((Math.Pow((_webOpeningsModel.Calculations.V[0, 0] / ((beamVariables.Vm) / beamVariables.Omega)), 3) + Math.Pow((_webOpeningsModel.Calculations.M[0, 0] / ((beamVariables.Mm / inchesPerFt) / beamVariables.Omega)), 3)), (1.0 / 3.0));
                }
                // Index 0 and step 0 point at the pre-combined cell, matching the V and M maxima
                // set above. R rows 1 onward are not written in this branch and keep their earlier
                // contents.
                _webOpeningsModel.Calculations.Interaction_Index = 0;
                _webOpeningsModel.Calculations.Interaction_Step = 0;
            }
            else
            {
                // maxRatio is local and restarts at zero on every call. Only the indices of the
                // governing ratio are kept on the model, not the value itself.
                double maxRatio = 0.0;
                // These defaults are set before the loops, so a call that finds no governing ratio
                // still leaves row 1, step 0 rather than indices from an earlier call.
                _webOpeningsModel.Calculations.Interaction_Index = 1; _webOpeningsModel.Calculations.Interaction_Step = 0;
                // Ratios are computed for every step and row, including rows whose factors are all
                // zero. Such a row has V and M of 0 and a ratio of 0, which never becomes
                // governing.
                for (int step = 0; step < 12; step++)
                {
                    // The ratio loop covers the rows filled above: combinations 1 through 12 for
                    // LRFD and 1 through 13 for the service table. Row 0 is left to the
                    // pre-combined branch.
                    for (int LoadComb = 1; LoadComb < (_webOpeningsModel.Loads.DesignMethod == "LRFD" ? 13 : 14); LoadComb++)
                    {
                        // The method is re-tested for every cell and agrees with the loop bound
                        // above, so row 13 is reached only in the service branch. Signs carry
                        // through the cubes. For example, V = -25 and M = 25 against strengths of
                        // 50 give -0.125 + 0.125 = 0 and a ratio of 0.
                        if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
                        {
                            // This gives one interaction ratio for every combination row and wind
                            // or seismic step. The moment strength beamVariables.Mm is divided by
                            // inchesPerFt so that it is in the same units as M[LoadComb, step]. If
                            // inchesPerFt is dropped or changed, every moment term, and so the
                            // governing combination, shifts by that factor.
                            _webOpeningsModel.Calculations.R[LoadComb, step] = Math.Pow((Math.Pow((_webOpeningsModel.Calculations.V[LoadComb, step] / (beamVariables.Phi * beamVariables.Vm)), 3) + Math.Pow((_webOpeningsModel.Calculations.M[LoadComb, step] / (beamVariables.Phi * beamVariables.Mm / inchesPerFt)), 3)), (1.0 / 3.0));
                        }
                        else
                        {
                            // Example for the service form: Vm 100 and Omega 2 give an allowable
                            // shear of 50, so V 25 gives 0.5 and a cube of 0.125. Mm 1200 with
                            // inchesPerFt 12 gives 100, which divided by 2 is 50. With M at 0 the
                            // moment term adds nothing, so R = 0.125^(1/3) = 0.5; with only one
                            // term acting, R equals that single ratio.
                            _webOpeningsModel.Calculations.R[LoadComb, step] = Math.Pow((Math.Pow((_webOpeningsModel.Calculations.V[LoadComb, step] / ((beamVariables.Vm) / beamVariables.Omega)), 3) + Math.Pow((_webOpeningsModel.Calculations.M[LoadComb, step] / ((beamVariables.Mm / inchesPerFt) / beamVariables.Omega)), 3)), (1.0 / 3.0));
                        }
                        // The comparison is strict, so a later combination that only ties the
                        // current maximum does not replace it. The first combination and step to
                        // reach the highest ratio is the one reported. maxRatio starts at zero, so
                        // if every ratio is zero or negative, Interaction_Index stays at 1 and
                        // Interaction_Step stays at 0.
                        if (maxRatio < _webOpeningsModel.Calculations.R[LoadComb, step])
                        {
                            // Math.Pow returns NaN for a negative base with a fractional exponent.
                            // A cell whose summed cubes are negative, as when a large negative
                            // shear or moment dominates, therefore holds NaN. The comparison above
                            // is false for NaN, so such a cell never becomes governing.
                            maxRatio = _webOpeningsModel.Calculations.R[LoadComb, step];
                            // Interaction_Index and Interaction_Step are set together, so they
                            // always name one cell of R that this call wrote, the default row 1,
                            // step 0 included.
                            _webOpeningsModel.Calculations.Interaction_Index = LoadComb; _webOpeningsModel.Calculations.Interaction_Step = step;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prepares the combination tables and their display strings. Settings from
        /// CombinationsVariables and CriteriaVariables are copied onto the shared CombDlg object,
        /// which is then asked to Populate and AssignValues. Only after that are its
        /// FactoredFactors and ServiceFactors read to build the Combo labels and the counts
        /// NumberOfServiceCombs, NumberOfFactoredCombs and NumberOfCombs. Both counts are computed
        /// whatever the design method, while only one set of Combo labels is written.
        /// </summary>
        public void LoadCombinations(WebOpeningsModel _webOpeningsModel)
        {
            // The inputs are set on CombDlg before Populate runs, so anything it reads from these
            // properties reflects the current model.
            _webOpeningsModel.CombinationsVariables.CombDlg.CombinationsCode = _webOpeningsModel.CriteriaVariables.CombinationsCode;
            // SeismicProvisions is set to "n" on every call; no model value is consulted for it.
            _webOpeningsModel.CombinationsVariables.CombDlg.SeismicProvisions = "n";
            // F1 and both user-defined factor sets are handed over along with the code, so all the
            // inputs are in place before the two calls below.
            _webOpeningsModel.CombinationsVariables.CombDlg.F1 = _webOpeningsModel.CombinationsVariables.F1;
            _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors_UserDefined = _webOpeningsModel.CombinationsVariables.ServiceFactors_UserDefined;
            _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors_UserDefined = _webOpeningsModel.CombinationsVariables.FactoredFactors_UserDefined;
            // Populate is called before AssignValues, and both finish before any factor table is
            // read in the rest of this method.
            _webOpeningsModel.CombinationsVariables.CombDlg.Populate();
            _webOpeningsModel.CombinationsVariables.CombDlg.AssignValues();
            // Only the exact string "LRFD" builds labels from the factored table; any other value
            // builds them from the 13-row service table.
            if (_webOpeningsModel.Loads.DesignMethod == "LRFD")
            {
                // Slot 0 is a fixed label for row 0 of the V and M tables, which in Calcs holds
                // the pre-combined loads.
                _webOpeningsModel.CombinationsVariables.Combo[0] = "Pre-combined Loads";
                // Each label is built from one factor row. A zero factor is left out, a factor of
                // exactly 1 shows just its letter, and any other factor is formatted with "0.0##"
                // in front of its letter. Every term but the dead-load term is prefixed by "+".
                // Example: 1.2, 1.6, 0.5, 0, 0, 0 gives "1.2D+1.6L+0.5Lr", and 0.9, 0, 0, 0, 1, 0
                // gives "0.9D+W".
                _webOpeningsModel.CombinationsVariables.Combo[1] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[0, 5].ToString("0.0##") + "E") : "");
                // Combo[2] comes from factor row 1; each Combo index is one more than the row it
                // reads, matching the j - 1 offset in Calcs. When the dead factor is 0 the label
                // starts with "+", so factors 0, 0, 0, 0, 1, 0 give "+W".
                _webOpeningsModel.CombinationsVariables.Combo[2] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 5].ToString("0.0##") + "E") : "");
                // The "0.0##" format keeps at least one decimal and at most three, rounding the
                // rest: 1.6667 shows as "1.667", 2 as "2.0" and 0.75 as "0.75". ToString is given
                // no culture, so the decimal separator comes from the current culture.
                _webOpeningsModel.CombinationsVariables.Combo[3] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 5].ToString("0.0##") + "E") : "");
                // A row whose six factors are all 0 produces an empty string, so Combo holds an
                // empty label for that slot.
                _webOpeningsModel.CombinationsVariables.Combo[4] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 5].ToString("0.0##") + "E") : "");
                // The test against 1 is an exact double comparison. A factor stored as 0.9999 is
                // therefore not shown as a bare letter but formatted, rounding to "1.0", for
                // example "1.0L".
                _webOpeningsModel.CombinationsVariables.Combo[5] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 5].ToString("0.0##") + "E") : "");
                // As in every slot, the terms are tested one by one, so any mix of zero and
                // nonzero factors gives a label with only the nonzero terms.
                _webOpeningsModel.CombinationsVariables.Combo[6] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 5].ToString("0.0##") + "E") : "");
                // The term order in every label is D, L, Lr, S, W, E, the same order as the table
                // columns that Calcs multiplies with the dead, live, roof live, snow, wind and
                // seismic loads.
                _webOpeningsModel.CombinationsVariables.Combo[7] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 5].ToString("0.0##") + "E") : "");
                // Rows 7 onward follow the same pattern; only the factor row and the Combo slot
                // change.
                _webOpeningsModel.CombinationsVariables.Combo[8] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 5].ToString("0.0##") + "E") : "");
                // Combo[9] reads factor row 8, keeping the offset of one between slot and row.
                _webOpeningsModel.CombinationsVariables.Combo[9] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[10] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 5].ToString("0.0##") + "E") : "");
                // Combo[12], from row 11, is the last factored label. Combo[13] is not written in
                // this branch and keeps whatever it held before.
                _webOpeningsModel.CombinationsVariables.Combo[11] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[12] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 5].ToString("0.0##") + "E") : "");
            }
            else
            {
                // The service branch writes the same fixed label for slot 0 as the factored
                // branch.
                _webOpeningsModel.CombinationsVariables.Combo[0] = "Pre-combined Loads";
                // Service labels follow the same formatting rules. For example, 1, 1, 0, 0, 0, 0
                // gives "D+L" and 1, 0, 0, 0, 0.6, 0 gives "D+0.6W".
                _webOpeningsModel.CombinationsVariables.Combo[1] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[0, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[2] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[3] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[4] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[5] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[6] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[7] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[8] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[9] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[10] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[11] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 5].ToString("0.0##") + "E") : "");
                _webOpeningsModel.CombinationsVariables.Combo[12] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 5].ToString("0.0##") + "E") : "");
                // Combo[13] is written only on this path, from ServiceFactors row 12, matching the
                // extra row that Calcs fills for service combinations.
                _webOpeningsModel.CombinationsVariables.Combo[13] =
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0] != 0) ? (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0] == 1) ? "D" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0].ToString("0.0##") + "D" : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 1] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 1] == 1) ? "L" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 1].ToString("0.0##") + "L") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 2] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 2] == 1) ? "Lr" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 2].ToString("0.0##") + "Lr") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 3] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 3] == 1) ? "S" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 3].ToString("0.0##") + "S") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 4] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 4] == 1) ? "W" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 4].ToString("0.0##") + "W") : "") +
                ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 5] != 0) ? "+" + ((_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 5] == 1) ? "E" : _webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 5].ToString("0.0##") + "E") : "");
            }
            // The count starts at 1 for table row 0, which is counted without a test, and adds one
            // for each later row whose dead factor is nonzero. Only column 0 is checked, so a row
            // with a zero dead factor is not counted even if its other factors are set. Example:
            // nonzero dead factors in rows 1 to 5 and zeros in rows 6 to 12 give 6; the largest
            // possible count is 13.
            _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs = 1;
            // Each test is an exact comparison with 0, so any nonzero value, negative included,
            // counts. The rows are tested independently, so a zero in the middle does not stop
            // later rows from being counted.
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[1, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[2, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[3, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[4, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[5, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[6, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[7, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[8, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[9, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[10, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[11, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.ServiceFactors[12, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs += 1;
            }
            // The factored table is counted the same way over rows 1 to 11, giving at most 12, one
            // fewer than the service count can reach.
            _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs = 1;
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[1, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[2, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[3, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[4, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[5, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[6, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[7, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[8, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[9, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[10, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            // Row 11 is the last factored row tested, matching the 12 rows Calcs reads from
            // FactoredFactors.
            if (_webOpeningsModel.CombinationsVariables.CombDlg.FactoredFactors[11, 0] != 0)
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs += 1;
            }
            // With pre-combined loads, both counts are forced back to 1 after being computed,
            // matching the single governing cell that Calcs uses in that case. The Combo labels
            // built above are left as they are.
            if (_webOpeningsModel.Loads.PreCombined == "y")
            {
                _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs = 1;
                _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs = 1;
            }
            // Only the exact string "ASD" selects the service count; every other value, "LRFD"
            // included, selects the factored count. Example: an ASD run with pre-combined loads
            // off and six counted service rows gives NumberOfCombs 6.
            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                _webOpeningsModel.CombinationsVariables.NumberOfCombs = _webOpeningsModel.CombinationsVariables.NumberOfServiceCombs;
            }
            else
            {
                // When PreCombined is "y", the factored count used here has already been reset to
                // 1 above.
                _webOpeningsModel.CombinationsVariables.NumberOfCombs = _webOpeningsModel.CombinationsVariables.NumberOfFactoredCombs;
            }
        }
    }
}
