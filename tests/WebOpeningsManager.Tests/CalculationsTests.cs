using WebOpeningsManager.Models;
using WebOpeningsManager.Services;
using Xunit;

namespace WebOpeningsManager.Tests
{
    public class CalculationsTests
    {
        [Fact]
        public void Smoke()
        {
            var model = new WebOpeningsModel();
            var service = new CalculationsService();
            model.Loads.DesignMethod = "LRFD";
            model.Loads.PreCombined = "n";
            service.LoadCombinations(model);
            service.Calcs(model);
            Assert.Equal(2, model.Calculations.Interaction_Index);
        }
    }
}
