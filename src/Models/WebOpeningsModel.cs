namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Web openings model
	/// </summary>
	/// <remarks>
	/// The separation of these parameters is inherited from previous implementations.
	/// </remarks>
	public class WebOpeningsModel
	{
		/// <summary>
		/// Geometry
		/// </summary>
		public Geometry Geometry { get; set; } = new Geometry();

		/// <summary>
		/// Materials
		/// </summary>
		public Materials Materials { get; set; } = new Materials();

		/// <summary>
		/// Loads
		/// </summary>
		public Loads Loads { get; set; } = new Loads();

		/// <summary>
		/// Properties
		/// </summary>
		public Properties Properties { get; set; } = new Properties();

		/// <summary>
		/// Global variables
		/// </summary>
		public GlobalVariables GlobalVariables { get; set; } = new GlobalVariables();

		/// <summary>
		/// Graph images
		/// </summary>
		public GraphImages GraphImages { get; set; } = new GraphImages();

		/// <summary>
		/// Criteria variables
		/// </summary>
		public CriteriaVariables CriteriaVariables { get; set; } = new CriteriaVariables();

		/// <summary>
		/// Combinations variables
		/// </summary>
		public CombinationsVariables CombinationsVariables { get; set; } = new CombinationsVariables();

		/// <summary>
		/// Seismic variables
		/// </summary>
		public SeismicVariables SeismicVariables { get; set; } = new SeismicVariables();

		/// <summary>
		/// Units variables
		/// </summary>
		public UnitsVariables UnitsVariables { get; set; } = new UnitsVariables();

		/// <summary>
		/// Calculation variables
		/// </summary>
		public Calculations Calculations { get; set; } = new Calculations();
	}
}
