namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Seismic load coefficients
	/// </summary>
	public class SeismicVariables
	{
		/// <summary>
		/// SDS
		/// </summary>
		public double Sds = 0.75;

		/// <summary>
		/// Omega Zero
		/// </summary>
		public double OmegaZero = 3.0;

		/// <summary>
		/// 'y' if special seismic provisions should be considered
		/// </summary>
		public string SeismicProvisions = "n";
	}
}
