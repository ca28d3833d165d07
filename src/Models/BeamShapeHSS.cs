namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User selected beam (HSS) properties
	/// </summary>
	public class BeamShapeHSS
	{
		#region "General steel beam parameters"
		/// <summary>
		/// Steel shape type (W or C). HSS and PIPE are defined separately
		/// </summary>
		public string Type { get; set; } = "HSS";

		/// <summary>
		/// String designation (name) given to user selected beam
		/// </summary>
		public string BeamDesignation { get; set; } = "HSS10X5X5/16";

		/// <summary>
		/// Width of HSS beam (in)
		/// </summary>
		public double B_HSS_beam { get; set; } = 5;

		/// <summary>
		/// Height of HSS beams (in)
		/// </summary>
		public double Ht_HSS_beam { get; set; } = 10;

		/// <summary>
		/// (Design) wall thickness of HSS beam (in)
		/// </summary>
		/// <remarks>
		/// Corner radius not used due to fabrication reasons in band saws
		/// </remarks>
		public double T_HSS_beam { get; set; } = 0.291;

		/// <summary>
		/// Strong-axis moment of inertia of HSS beam (in^4)
		/// </summary>
		public double Ix_HSS { get; set; } = 104;

		/// <summary>
		/// Elastic section modulus about strong axis of HSS beam (in^3)
		/// </summary>
		public double Sx_HSS { get; set; } = 20.8;

		/// <summary>
		/// Plastic section modulus about strong axis of HSS beam (in^3)
		/// </summary>
		public double Zx_HSS { get; set; } = 26.0;

		/// <summary>
		/// Radius of gyration of HSS beam (in)
		/// </summary>
		public double Rx_HSS { get; set; } = 3.56;
		#endregion
	}
}
