namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User selected beam (W) properties
	/// </summary>
	public class BeamShapeW
	{
		#region "General steel beam parameters"

		/// <summary>
		/// Steel shape type (W or C). HSS and PIPE are defined separately
		/// </summary>
		public string Type { get; set; } = "W";

		/// <summary>
		/// String designation (name) given to user selected beam
		/// </summary>
		public string BeamDesignation { get; set; } = "W14X48";

		/// <summary>
		/// Area of W beam (in^2)
		/// </summary>
		public double Area { get; set; } = 14.1;

		/// <summary>
		/// Depth of (W, C, or HSS) beam (in)
		/// </summary>
		public double Depth { get; set; } = 13.8;

		/// <summary>
		/// Thickness of beam web (in)
		/// </summary>
		public double Tw { get; set; } = 0.340;

		/// <summary>
		/// Width of beam flange (in)
		/// </summary>
		public double Bf { get; set; } = 8.03;

		/// <summary>
		/// Thickness of beam flange (in)
		/// </summary>
		public double Tf { get; set; } = 0.595;

		/// <summary>
		/// Distance from edge of beam flange to web toe of fillet (in)
		/// </summary>
		public double Kdes { get; set; } = 1.19;

		/// <summary>
		/// Strong-axis moment of inertia of W beam (in^4)
		/// </summary>
		public double Ix { get; set; } = 484;

		/// <summary>
		/// Elastic section modulus about strong axis of W beam (in^3)
		/// </summary>
		public double Sx { get; set; } = 70.2;

		/// <summary>
		/// Plastic section modulus about strong axis of W beam (in^3)
		/// </summary>
		public double Zx { get; set; } = 78.4;

		/// <summary>
		/// Radius of gyration of W beam (in)
		/// </summary>
		public double Rx { get; set; } = 5.85;
		#endregion
	}
}
