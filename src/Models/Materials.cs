namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Strengths are in ksi. BeamFy and BeamFu also cover the support and bracing plate, while the
	/// opening's reinforcing plate has its own PlateFy and PlateFu. ConcreteDensity has no unit
	/// stated here.
	/// </summary>
	public class Materials
	{
		// Steel beam properties
		/// <summary>
		/// Yield strength (ksi) of steel beam, support, reinforcing plate, and bracing plate (HSS is F_y = 46 ksi per Design Guide 1)
		/// </summary>
		public double BeamFy { get; set; } = 50;

		/// <summary>
		/// Tensile strength (ksi) (HSS is F_u = 58 ksi per Design Guide 1)
		/// </summary>
		public double BeamFu { get; set; } = 65;

		/// <summary>
		/// String representation of weld size (e.g., "3/16\"")
		/// </summary>
		public string WeldSizeString { get; set; } = "3/16\"";

		/// <summary>
		/// Strength of the weld electrode (70 and 80 ksi)
		/// </summary>
		public double ElectrodeStrength { get; set; } = 70;

		/// <summary>
		/// Yield strength (ksi) of the steel reinforcing plate around the web opening
		/// </summary>
		public double PlateFy { get; set; } = 50;

		/// <summary>
		/// Tensile strength (ksi) of the steel reinforcing plate around the web opening
		/// </summary>
		public double PlateFu { get; set; } = 65;

		/// <summary>
		/// Specified compressive strength (ksi) of the concrete supporting element (e.g., slab)
		/// </summary>
		public double SlabFc { get; set; } = 3;

		/// <summary>
		/// Unit weight of the concrete supporting element (e.g., slab)
		/// </summary>
		public double ConcreteDensity { get; set; } = 145;
	}
}
