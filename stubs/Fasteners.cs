// Stand-in for the maker's fastener library (Fasteners), which can't be had here. It keeps only
// the weld table that WebOpeningsManager calls: the leg size read from its string, a fraction of an
// inch such as 3/16" for "us", millimetres such as 5 mm for "si" (where lengths are in cm).
using System.Globalization;

namespace Fasteners
{
    public class Fasteners
    {
        private readonly string _units;

        public Fasteners(string units)
        {
            _units = units;
        }

        public double WeldLegSize { get; private set; }

        public void WeldTable(string weldSizeString)
        {
            string[] parts = (weldSizeString ?? "").Replace("\"", "").Replace("mm", "").Trim().Split('/');
            double size;
            double divisor = 1.0;
            if (parts.Length > 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out size)
                || (parts.Length == 2 && !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out divisor)) || divisor == 0.0)
            {
                // A size that the table can't read gives no leg size
                WeldLegSize = 0.0;
                return;
            }
            size /= divisor;
            WeldLegSize = _units == "us" ? size : size / 10.0;
        }
    }
}
