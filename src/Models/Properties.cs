namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User selected geometry (W beam, support, and tee) for composite floor system
	/// </summary>
	/// <remarks>
	/// These are all designated in user units (imperial or metric)
	/// 
	/// Historically, this object only assumed W shapes, but no longer
	/// </remarks>
	public class Properties
	{
		#region "General steel beam parameters"
		/// <summary>
		/// Steel shape type (W or C). HSS and PIPE are defined separately
		/// </summary>
		public string Type { get; set; } = "W";

		/// <summary>
		/// String designation (name) given to user selected beam
		/// </summary>
		public string BeamDesignation { get; set; } = "W10X100";

		/// <summary>
		/// Cross-sectional area of steel section
		/// </summary>
		public double Area { get; set; } = 29.3;

		/// <summary>
		/// Depth of (W, C, or HSS) beam (in)
		/// </summary>
		public double Depth { get; set; } = 10.1;

		/// <summary>
		/// Thickness of W or C beam web (in)
		/// </summary>
		public double Tw { get; set; } = 0.370;

		/// <summary>
		/// Width of W or C beam flange (in)
		/// </summary>
		public double Bf { get; set; } = 10;

		/// <summary>
		/// Thickness of W or C beam flange (in)
		/// </summary>
		public double Tf { get; set; } = 0.615;

		/// <summary>
		/// Distance, measured perpendicular to the beam width, from outer face of the beam flange to the web toe of the fillet (in)
		/// </summary>
		public double Kdes { get; set; } = 0.615;

		/// <summary>
		/// Strong-axis moment of inertia of W/C/HSS beam (in^4)
		/// </summary>
		public double Ix { get; set; } = 303;

		/// <summary>
		/// Elastic section modulus about strong axis of W/C/HSS beam (in^3)
		/// </summary>
		public double Sx { get; set; } = 60;

		/// <summary>
		/// Plastic section modulus about strong axis of W/C/HSS beam (in^3)
		/// </summary>
		public double Zx { get; set; } = 66.6;

		/// <summary>
		/// Radius of gyration of W/C/HSS beam (in)
		/// </summary>
		public double Rx { get; set; } = 4.37;
		#endregion

		#region "General steel support parameters"
		/// <summary>
		/// Male support shape designation (W, C, or HSS)
		/// </summary>
		public string SupportDesignation { get; set; } = "W18x50";

		/// <summary>
		/// Depth of support (in)
		/// </summary>
		public double Depth_support { get; set; } = 10.1;

		/// <summary>
		/// Thickness of support web (in)
		/// </summary>
		public double Tw_support { get; set; } = 0.37;

		/// <summary>
		/// Width of support flange (in)
		/// </summary>
		public double Bf_support { get; set; } = 10;

		/// <summary>
		/// Thickness of support flange (in)
		/// </summary>
		public double Tf_support { get; set; } = 0.615;

		/// <summary>
		/// Distance measured from the outside face of the supports flange to the web toe of fillet of the support (in)
		/// </summary>
		public double Kdes_support { get; set; } = 0.615;
		#endregion

		#region "General steel tee parameters"
		/// <summary>
		/// Single tee shape designation (WT specified in data table)
		/// </summary>
		public string TeeDesignation { get; set; } = "WT5x15";

		/// <summary>
		/// Depth of flange tee (in)
		/// </summary>
		public double Depth_tee { get; set; } = 5.24;

		/// <summary>
		/// Thickness of tee web (in)
		/// </summary>
		public double Tw_tee { get; set; } = 0.3;

		/// <summary>
		/// Width of tee flange (in)
		/// </summary>
		public double Bf_tee { get; set; } = 5.81;

		/// <summary>
		/// Thickness of tee flange (in)
		/// </summary>
		public double Tf_tee { get; set; } = 0.51;

		/// <summary>
		/// Distance measured from the outside face of the tee flange to the web toe of the fillet of the tee (in)
		/// </summary>
		public double Kdes_tee { get; set; } = 0.81;
		#endregion

		#region "Design Guide # 02 Coeffcients and Properties"

		// Possible options
		public double Ht_HSS_support { get; set; } = 8; // or 10 for tall HSS, else 8
		/// <summary>
		/// Square profile: b equals Ht. Change both together to keep the section square.
		/// </summary>
		public double b_HSS_support { get; set; } = 8; // square profile
		/// <summary>
		/// Design wall thickness in inches. The defaults describe an 8 x 8 x 0.349 tube.
		/// </summary>
		public double t_HSS_support { get; set; } = .349;
		/// <summary>
		/// The beam HSS values are kept separately from the support values above, and are
		/// independent of BeamShapeHSS.
		/// </summary>
		public double Ht_HSS_beam { get; set; } = 8; // or 10 for tall HSS, else 8
		public double b_HSS_beam { get; set; } = 8; // square profile
		public double t_HSS_beam { get; set; } = .349;

		// HSS beam and shape properties
		public double Ix_HSS { get; set; } = 303; // 8 X 8 x 0.349
		/// <summary>
		/// Units follow the W fields above: Sx and Zx in in^3, Rx in inches. These defaults equal
		/// the W10X100 values at the top of this class.
		/// </summary>
		public double Sx_HSS { get; set; } = 60;
		public double Zx_HSS { get; set; } = 66.6;
		public double Rx_HSS { get; set; } = 4.37;
		#endregion
	}
}
