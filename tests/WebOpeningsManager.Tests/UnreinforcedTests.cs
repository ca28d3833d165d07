using System;
using WebOpeningsManager.Models;
using WebOpeningsManager.Services;
using Xunit;

namespace WebOpeningsManager.Tests
{
    public class UnreinforcedTests
    {
        [Fact]
        public void NonCompositeCapacities()
        {
            // W10X100 defaults: Fy 50, Zx 66.6, tw 0.37, ho 8, e 0, St = Sb = 1, vt = vb = 1
            var beam = new NonCompositeBeamUnreinforced(new WebOpeningsModel());

            // Mp = 50 * 66.6 = 3330; dAs = 8 * 0.37 = 2.96; Mm = 3330 (1 - 2.96 * 2 / 66.6) = 3034
            Assert.Equal(3034, beam.GetMaximumFlexureCapacity(), 9);
            // Vp = 50 * 0.37 * 1 / sqrt 3 per tee, alpha = sqrt 6 / (1 + sqrt 3)
            Assert.Equal(37 * Math.Sqrt(2) / (1 + Math.Sqrt(3)), beam.GetMaximumShearCapacity(), 9);
        }

        [Fact]
        public void CompositePlasticMoment()
        {
            var model = new WebOpeningsModel();
            model.UnitsVariables.Units = "us";
            model.Properties.Area = 10;
            var beam = new CompositeBeamUnreinforced(model);

            // T = 10 * 50 = 500 < C = 0.85 * 3 * 120 * 2.5 = 765, so a = 500 / 306
            Assert.Equal(500, beam.GetTMax(), 9);
            Assert.Equal(765, beam.GetCMax(), 9);
            // Mpc = 500 (10.1 / 2 + 3 + 2.5 - a / 2)
            Assert.Equal(500 * (10.55 - 250.0 / 306.0), beam.GetMpc(), 9);

            // Area 29.3: T = 1465 > C, so the neutral axis falls in the web under a 307.5 flange force
            // and a (1465 - 765) / 2 - 307.5 = 42.5 web force, 42.5 / 18.5 deep
            model.Properties.Area = 29.3;
            Assert.Equal(765 * (5.05 + 4.25) + 615 * (5.05 - 0.3075) + 85 * (5.05 - 0.615 - 42.5 / 37), beam.GetMpc(), 9);
        }
    }
}
