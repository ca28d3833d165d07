namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User selected support shape (HSS) properties
	/// </summary>
	public class SupportShapeHSS
	{
		/// <summary>
		/// Support shape type (HSS in this instance)
		/// </summary>
		/// <value>
		/// "W" or "HSS"
		/// </value>
		public string Type { get; set; } = "HSS";

		/// <summary>
		/// String designation for user selected support
		/// </summary>
		public string SupportDesignation { get; set; } = "HSS10X10X1/2";

		/// <summary>
		/// Width of HSS support (in)
		/// </summary>
		public double B_HSS_support { get; set; } = 10;

		/// <summary>
		/// Height of HSS support (in)
		/// </summary>
		public double Ht_HSS_support { get; set; } = 10;

		/// <summary>
		/// Design wall thickness of HSS support (in)
		/// </summary>
		/// <remarks>
		/// Corner radius not used due to fabrication considerations in band saws
		/// </remarks>
		public double T_HSS_support { get; set; } = 0.465;
	}
}
