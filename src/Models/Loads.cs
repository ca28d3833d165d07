using System.ComponentModel;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User specified service load demands (force and moment)
	/// </summary>
	public class Loads
	{
		/// <summary>
		/// 'y' shear and bending moment are provided (bundled together including load combinations)
		/// Forced to "y"
		/// </summary>
		/// <value>
		/// "y"
		/// </value>
		[TypeConverter(typeof(ChoiceConverter))]
		public string PreCombined { get; set; } = "y";

		/// <summary>
		/// Design method: ASD or LRFD (not checked)
		/// </summary>
		/// <value>
		/// "ASD" or "LRFD"
		/// </value>
		[TypeConverter(typeof(ChoiceConverter))]
		public string DesignMethod { get; set; } = "ASD";

		/// <summary>
		/// Precombined shear force (k) at end of opening
		/// </summary>
		public double Shear_preCombined { get; set; } = 10;

		/// <summary>
		/// Dead load component of shear force at end of opening
		/// </summary>
		public double Shear_Dead { get; set; } = 10;

		/// <summary>
		/// Live load component of shear force at end of opening
		/// </summary>
		public double Shear_Live { get; set; } = 10;

		/// <summary>
		/// Roof live load component of shear force at end of opening
		/// </summary>
		public double Shear_RLive { get; set; }

		/// <summary>
		/// Snow load component of shear force at end of opening
		/// </summary>
		public double Shear_Snow { get; set; }

		/// <summary>
		/// Wind Loads (twelve possible, but not included in UI at this time)
		/// </summary>
		/// <remarks>
		/// UI does not process any wind load cases at this time.
		/// They are read or written in the data file.
		/// </remarks>
		public double[] Shear_WindImport { get; set; } = new double[12];

		/// <summary>
		/// Seismic Loads (twelve possible, but not included in UI at this time)
		/// </summary>
		/// <remarks>
		/// UI does not process any seismic load cases at this time.
		/// They are read or written in the data file.
		/// </remarks>
		public double[] Shear_SeismicImport { get; set; } = new double[12];

		/// <summary>
		/// Precombined bending moment (k-ft) supported by steel beam
		/// </summary>
		public double Moment_preCombined { get; set; } = 10;

		/// <summary>
		/// Dead load component of bending moment supported by steel beam
		/// </summary>
		public double Moment_Dead { get; set; } = 42;

		/// <summary>
		/// Live load component of bending moment supported by steel beam
		/// </summary>
		public double Moment_Live { get; set; } = 126;

		/// <summary>
		/// Roof live load component of bending moment supported by steel beam
		/// </summary>
		public double Moment_RLive { get; set; }

		/// <summary>
		/// Snow load component of bending moment supported by steel beam
		/// </summary>
		public double Moment_Snow { get; set; }

		/// <summary>
		/// Wind Load Vector
		/// </summary>
		/// <remarks>
		/// UI does not process any wind load cases at this time.
		/// They are read or written in the data file.
		/// </remarks>
		public double[] Moment_WindImport { get; set; } = new double[12];

		/// <summary>
		/// Seismic Load Vector
		/// </summary>
		/// <remarks>
		/// UI does not process any seismic load cases at this time.
		/// They are read or written in the data file.
		/// </remarks>
		public double[] Moment_SeismicImport { get; set; } = new double[12];
	}
}
