// Stand-in for the maker's load-combination dialog library (Combinations), which can't be had
// here. It keeps only the members WebOpeningsManager calls: the factor tables, columns D, L, Lr,
// S, W and E, built from the combinations code and the live-load factor F1.
using System.Globalization;

namespace Combinations
{
    public class Combinations
    {
        public string CombinationsCode { get; set; }
        public string SeismicProvisions { get; set; }
        public string F1 { get; set; } = "0.5";
        public double[,] ServiceFactors_UserDefined { get; set; } = new double[13, 6];
        public double[,] FactoredFactors_UserDefined { get; set; } = new double[12, 6];
        public double[,] ServiceFactors { get; private set; } = new double[13, 6];
        public double[,] FactoredFactors { get; private set; } = new double[12, 6];

        /// <summary>
        /// Builds the published combinations of ASCE 7-10/16, f1 being F1.
        /// </summary>
        public void Populate()
        {
            if (CombinationsCode != "ASCE 7-10/16")
            {
                return;
            }
            double f1 = double.Parse(F1, CultureInfo.InvariantCulture);
            FactoredFactors = new double[,]
            {
                { 1.4, 0, 0, 0, 0, 0 },
                { 1.2, 1.6, 0.5, 0, 0, 0 },
                { 1.2, 1.6, 0, 0.5, 0, 0 },
                { 1.2, f1, 1.6, 0, 0, 0 },
                { 1.2, f1, 0, 1.6, 0, 0 },
                { 1.2, 0, 1.6, 0, 0.5, 0 },
                { 1.2, 0, 0, 1.6, 0.5, 0 },
                { 1.2, f1, 0.5, 0, 1.0, 0 },
                { 1.2, f1, 0, 0.5, 1.0, 0 },
                { 1.2, f1, 0, 0.2, 0, 1.0 },
                { 0.9, 0, 0, 0, 1.0, 0 },
                { 0.9, 0, 0, 0, 0, 1.0 },
            };
            ServiceFactors = new double[,]
            {
                { 1, 0, 0, 0, 0, 0 },
                { 1, 1, 0, 0, 0, 0 },
                { 1, 0, 1, 0, 0, 0 },
                { 1, 0, 0, 1, 0, 0 },
                { 1, 0.75, 0.75, 0, 0, 0 },
                { 1, 0.75, 0, 0.75, 0, 0 },
                { 1, 0, 0, 0, 0.6, 0 },
                { 1, 0, 0, 0, 0, 0.7 },
                { 1, 0.75, 0.75, 0, 0.45, 0 },
                { 1, 0.75, 0, 0.75, 0.45, 0 },
                { 1, 0.75, 0, 0.75, 0, 0.525 },
                { 0.6, 0, 0, 0, 0.6, 0 },
                { 0.6, 0, 0, 0, 0, 0.7 },
            };
        }

        /// <summary>
        /// Any other code takes the user-defined tables.
        /// </summary>
        public void AssignValues()
        {
            if (CombinationsCode != "ASCE 7-10/16")
            {
                ServiceFactors = (double[,])ServiceFactors_UserDefined.Clone();
                FactoredFactors = (double[,])FactoredFactors_UserDefined.Clone();
            }
        }
    }
}
