using System.ComponentModel;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User specified geometry parameters for the (supporting) composite floor system
	/// </summary>
	public class Geometry
	{
		#region "User specified beam geometry"
		/// <summary>
		/// Type of beam: non-composite beam, composite with solid slab, or composite with metal deck (not checked)
		/// </summary>
		/// <value>
		/// "Non-composite", "Composite (Solid Slab)", "Composite (Steel Deck)"
		/// </value>
		/// <remarks>
		/// The UI does not include this option
		/// </remarks>
		[TypeConverter(typeof(ChoiceConverter))]
		public string BeamType { get; set; } = "Non-composite";

		/// <summary>
		/// Height of the web opening (in)
		/// </summary>
		public double OpeningHeight { get; set; } = 8;

		/// <summary>
		/// Length of the web opening (in)
		/// </summary>
		public double OpeningWidth { get; set; } = 20;

		/// <summary>
		/// Effective width of the composite slab to the left and right of the center of the vertical web (in)
		/// </summary>
		/// <value>Typically 1/8 the span length</value>
		public double EffectiveWidth { get; set; } = 120;

		/// <summary>
		/// Slab thickness (in)
		/// </summary>
		public double SlabThickness { get; set; } = 5.5;

		/// <summary>
		/// Steel deck height (in)
		/// </summary>
		public double DeckHeight { get; set; } = 3;

		/// <summary>
		/// Choice of "PARALLEL" to deck or "PERPENDICULAR" (i.e., 90 degree) to deck
		/// </summary>
		/// <value>
		/// "Parallel", "Transverse" (but only cell reference indirectly looks for "Transverse")
		/// </value>
		[TypeConverter(typeof(ChoiceConverter))]
		public string DeckOrientation { get; set; } = "Transverse";

		/// <summary>
		/// Stud diameter (in)
		/// </summary>
		public double StudDiameter { get; set; } = 0.75;

		/// <summary>
		/// Number of studs on specific side specifying which side is trimmed the portion for
		/// the number of studs to be spaced at 12 inches on-center (min 3) (not checked)
		/// </summary>
		public int StudsToSupport { get; set; } = 14;

		/// <summary>
		/// Width of reinforcing plate around web opening (in)
		/// </summary>
		public double PlateWidth { get; set; } = 1;

		/// <summary>
		/// Thickness of reinforcing plate around web opening (in)
		/// </summary>
		public double PlateThickness { get; set; } = 0.75;

		/// <summary>
		/// Specifies whether plate reinforcing is applied to one or both sides of the web opening
		/// </summary>
		/// <value>
		/// "One_Side" or "Two_Sides"
		/// </value>
		[TypeConverter(typeof(ChoiceConverter))]
		public string ReinfSides { get; set; } = "One_Side"; // the string must be this way, not "One Side" since it's used programmatically

		/// <summary>
		/// User selected horizontal distance measured from centerline of the support to the centerline of the opening for the left opening configuration (in)
		/// </summary>
		/// <remarks> 
		/// If "Both sides", the distance to the right is the user selection.
		/// If "One side", the user selection 'St' is usually 0 inch for the left opening configuration
		/// </remarks>
		public double St { get; set; } = 1;

		/// <summary>
		/// User selected vertical distance measured from bottom of the web to the bottom of the web opening for the left configuration (in)
		/// </summary>
		/// <remarks>
		/// If "Both sides", the distance to the right is the user selection.
		/// If "One side", the user selection 'Sb' is usually 0 inch for the left configuration
		/// </remarks>
		public double Sb { get; set; } = 1;

		/// <summary>
		/// User selected vertical distance measured from the bottom of the web to the top of the web opening for the left configuration (in)
		/// </summary>
		public double Vb { get; set; } = 1;

		/// <summary>
		/// User selected vertical distance measured from top of the beam to the bottom of the web opening for the left configuration (in)
		/// </summary>
		public double Vt { get; set; } = 1;
		#endregion

		/// <summary>
		/// Calculated eccentricity (to web opening presumably)
		/// </summary>
		public double Eccentricity { get; set; }
	}
}
