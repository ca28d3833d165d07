/*
 * Checks CalculationsService on a fresh WebOpeningsModel whose defaults are changed by a small
 * action. The helper runs LoadCombinations before Calcs, as the form does. Expected values are
 * recomputed from BeamVariables capacities or worked out by hand from the default section, so the
 * tests pin down the combination tables, the governing-row choice, the cube-root interaction ratio
 * and the unit scaling.
 */
using System;
using WebOpeningsManager.Models;
using WebOpeningsManager.Services;
using Xunit;

namespace WebOpeningsManager.Tests
{
    public class CalculationsTests
    {
        private readonly CalculationsService _calculationsService = new CalculationsService();

        /// <summary>
        /// Builds a default model, applies the input changes and runs both calculation steps in the
        /// order the form uses.
        /// </summary>
        private WebOpeningsModel Calculate(Action<WebOpeningsModel> input)
        {
            var model = new WebOpeningsModel();
            input(model);
            _calculationsService.LoadCombinations(model);
            _calculationsService.Calcs(model);
            return model;
        }

        [Fact]
        public void LrfdCombinationsGovernOnDeadPlusLive()
        {
            WebOpeningsModel model = Calculate(m => { m.Loads.DesignMethod = "LRFD"; m.Loads.PreCombined = "n"; });
            Calculations calculations = model.Calculations;

            // Combo is one-based here: row 1 is the first factored row, 1.4D, and row 2,
            // 1.2D+1.6L+0.5Lr, governs.
            Assert.Equal(2, calculations.Interaction_Index);
            Assert.Equal("1.2D+1.6L+0.5Lr", model.CombinationsVariables.Combo[2]);
            Assert.Equal("1.4D", model.CombinationsVariables.Combo[1]);
            // The default loads give 28 = 1.2·10 + 1.6·10 for shear and 252 = 1.2·42 + 1.6·126 for
            // moment.
            Assert.Equal(1.2 * 10 + 1.6 * 10, calculations.V_Max, 9);
            Assert.Equal(1.2 * 42 + 1.6 * 126, calculations.M_Max, 9);
            var g = new BeamVariables(model);
            // The ratio is the cube root of (V/φVm)³ + (M/φMm)³, with Mm divided by 12 in us
            // units, as the si test divides it by 100.
            double ratio = Math.Pow(Math.Pow(28 / (g.Phi * g.Vm), 3) + Math.Pow(252 / (g.Phi * g.Mm / 12), 3), 1.0 / 3.0);
            Assert.Equal(ratio, calculations.R[2, 0], 9);
            // No other combination row rates above the governing one.
            for (int row = 1; row < 13; row++)
            {
                Assert.True(calculations.R[row, 0] <= ratio);
            }
            Assert.Equal(12, model.CombinationsVariables.NumberOfCombs);
            // 0.1875 is 3 / 16, the fraction read from the default weld size string and kept
            // unscaled for "us".
            Assert.Equal(0.1875, calculations.WeldLegSize, 9);
        }

        [Fact]
        public void AsdTakesTheServiceTable()
        {
            WebOpeningsModel model = Calculate(m => { m.Loads.DesignMethod = "ASD"; m.Loads.PreCombined = "n"; });

            Assert.Equal(2, model.Calculations.Interaction_Index);
            // ASD uses the 13-row service table without factors, so D+L gives V_Max = 10 + 10 =
            // 20.
            Assert.Equal("D+L", model.CombinationsVariables.Combo[2]);
            Assert.Equal("D+0.75L+0.75S+0.525E", model.CombinationsVariables.Combo[11]);
            Assert.Equal(20, model.Calculations.V_Max, 9);
            Assert.Equal(13, model.CombinationsVariables.NumberOfCombs);

            // Uplift with seismic load: 0.6D+0.7E, the thirteenth service row, governs
            model = Calculate(m =>
            {
                m.Loads.DesignMethod = "ASD"; m.Loads.PreCombined = "n";
                m.Loads.Shear_Dead = -10; m.Loads.Moment_Dead = -42;
                m.Loads.Shear_SeismicImport[0] = 100; m.Loads.Moment_SeismicImport[0] = 500;
            });
            // With D = -10 and E = 100, the row 0.6D+0.7E gives a shear of -6 + 70 = 64, which
            // beats D+0.7E at -10 + 70 = 60.
            Assert.Equal(13, model.Calculations.V_MaxIndex);
            Assert.Equal(13, model.Calculations.Interaction_Index);
        }

        [Fact]
        public void PreCombinedLoadsAreRatedAlone()
        {
            // PreCombined is left at its default, which takes the pre-combined path: one
            // combination at index 0, rated directly.
            WebOpeningsModel model = Calculate(m => { m.Loads.DesignMethod = "LRFD"; m.Loads.Shear_preCombined = 5; m.Loads.Moment_preCombined = 30; });
            var g = new BeamVariables(model);

            Assert.Equal(0, model.Calculations.Interaction_Index);
            Assert.Equal(0, model.Calculations.V_MaxIndex);
            Assert.Equal(5, model.Calculations.V_Max);
            Assert.Equal(1, model.CombinationsVariables.NumberOfCombs);
            double ratio = Math.Pow(Math.Pow(5 / (g.Phi * g.Vm), 3) + Math.Pow(30 / (g.Phi * g.Mm / 12), 3), 1.0 / 3.0);
            Assert.Equal(ratio, model.Calculations.R[0, 0], 9);
        }

        [Fact]
        public void SiDividesTheMomentCapacityByOneHundred()
        {
            // In "si", Fy 345 enters as 34.5 in Mp, and "5 mm" becomes a 0.5 leg size.
            WebOpeningsModel model = Calculate(m => { m.UnitsVariables.Units = "si"; m.Materials.BeamFy = 345; m.Materials.WeldSizeString = "5 mm"; });
            var g = new BeamVariables(model);

            Assert.Equal(34.5 * model.Properties.Zx, g.Mp, 9);
            // ASD divides the capacities by Ω. The si moment capacity is scaled by 100, not 12.
            double ratio = Math.Pow(Math.Pow(10 / (g.Vm / g.Omega), 3) + Math.Pow(10 / (g.Mm / 100 / g.Omega), 3), 1.0 / 3.0);
            Assert.Equal(ratio, model.Calculations.R[0, 0], 9);
            Assert.Equal(0.5, model.Calculations.WeldLegSize, 9);
        }

        [Fact]
        public void OtherCodesTakeTheUserDefinedFactors()
        {
            WebOpeningsModel model = Calculate(m =>
            {
                // Any code other than "ASCE 7-10/16" copies the user-defined tables. Filling only
                // the first row leaves one combination: 1.3D+L, giving V_Max = 1.3·10 + 10 = 23.
                m.CriteriaVariables.CombinationsCode = "User";
                m.Loads.DesignMethod = "LRFD";
                m.Loads.PreCombined = "n";
                m.CombinationsVariables.FactoredFactors_UserDefined[0, 0] = 1.3;
                m.CombinationsVariables.FactoredFactors_UserDefined[0, 1] = 1;
            });

            Assert.Equal("1.3D+L", model.CombinationsVariables.Combo[1]);
            Assert.Equal(1, model.Calculations.Interaction_Index);
            Assert.Equal(1.3 * 10 + 10, model.Calculations.V_Max, 9);
            Assert.Equal(1, model.CombinationsVariables.NumberOfCombs);
        }

        [Fact]
        public void CompositeBeamTakesTheSlab()
        {
            var model = new WebOpeningsModel();
            model.UnitsVariables.Units = "us";
            // BeamVariables is built straight from the model, without Calculate, so only the
            // section and slab inputs matter here.
            var bare = new BeamVariables(model);
            model.Geometry.BeamType = "Composite";
            var composite = new BeamVariables(model);
            model.Geometry.DeckOrientation = "Parallel";
            var parallel = new BeamVariables(model);

            Assert.Equal(0, bare.Pch);
            Assert.Equal(model.Materials.BeamFy * model.Properties.Zx, bare.Mp, 9);
            Assert.True(composite.Pc > 0);
            Assert.Equal(composite.Mpc, composite.Mp);
            Assert.Equal(0.85, composite.Phi);
            // Changing the deck orientation changes the starting value uInitial.
            Assert.NotEqual(composite.uInitial, parallel.uInitial);
            // T = 29.3 * 50 = 1465 > C = 765: flange force 307.5, web force (1465 - 765) / 2 - 307.5 = 42.5 over 42.5 / 18.5 of web
            Assert.Equal(765 * (5.05 + 4.25) + 615 * (5.05 - 0.3075) + 85 * (5.05 - 0.615 - 42.5 / 37), composite.Mpc, 9);
            // Interaction is the sum of the cubes of the ratios
            var beam = new CompositeBeamReinforced(model);
            // GetMomentShearInteraction compares the raw loads 10 and 42 with Vm and Mm, with no
            // φ, no scaling and no cube root.
            Assert.Equal(Math.Pow(10 / composite.Vm, 3) + Math.Pow(42 / composite.Mm, 3), beam.GetMomentShearInteraction(), 9);
        }

        [Fact]
        public void ReinforcedCapacitiesOfTheSteelSection()
        {
            // Plate 1 x 0.5 with tw |e| = 0.555 >= Ar: Mm = Mp (1 - dAs (ho / 4 + |e| - Ar / (2 tw)) / Zx)
            WebOpeningsModel model = Calculate(m => { m.Geometry.OpeningHeight = 6; m.Geometry.Eccentricity = 1.5; m.Geometry.PlateThickness = 0.5; });
            // Here 3330 = 50 · 66.6 and 0.5 / 0.74 = Ar / (2tw), with tw = 0.37.
            Assert.Equal(3330 * (1 - 1.22 * (1.5 + 1.5 - 0.5 / 0.74) / 66.6), new BeamVariables(model).Mm, 9);

            // In "si" the full-web shear takes the same divisor as the tee shears, which here pass 0.45 of it
            model = Calculate(m => { m.UnitsVariables.Units = "si"; m.Materials.BeamFy = 345; m.Geometry.OpeningHeight = 4; m.Geometry.OpeningWidth = 4; });
            // Both reinforced types must report the web width-to-thickness check as false for this
            // si section.
            Assert.False(new NonCompositeBeamReinforced(model).GetWidthToThicknessRatioOfBeamWeb());
            Assert.False(new CompositeBeamReinforced(model).GetWidthToThicknessRatioOfBeamWeb());
        }
    }
}
