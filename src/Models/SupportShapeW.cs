namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User selected support shape (W) properties
	/// </summary>
	public class SupportShapeW
	{
		#region "General steel support parameters"

		/// <summary>
		/// Support shape type (W in this instance)
		/// </summary>
		/// <value>
		/// "W" or "HSS"
		/// </value>
		public string Type { get; set; } = "W";

		/// <summary>
		/// String designation for user selected support
		/// </summary>
		public string SupportDesignation { get; set; } = "W14X53";

		/// <summary>
		/// Depth of steel support (in)
		/// </summary>
		public double Depth_support { get; set; } = 13.9;

		/// <summary>
		/// Thickness of W shape support web (in)
		/// </summary>
		public double Tw_support { get; set; } = 0.370;

		/// <summary>
		/// Width of W shape support flange (in)
		/// </summary>
		public double Bf_support { get; set; } = 8.06;

		/// <summary>
		/// Thickness of W shape support flange (in)
		/// </summary>
		public double Tf_support { get; set; } = 0.660;

		/// <summary>
		/// Distance measured from the outside face of the supports flange to the web toe of fillet of the support (in)
		/// </summary>
		public double Kdes_support { get; set; } = 1.25;
		#endregion
	}
}
