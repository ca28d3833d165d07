namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Results of web openings calculations
	/// </summary>
	public class Calculations
	{
		#region "Calculations: shear and moment"
		// Vu = Maximum shear force that the 'top' of the opening is designed for
		public double V_Max { get; set; }
		/// <summary>
		/// If these fields are used as indices into the 15 x 12 matrices below, they must stay
		/// within those bounds.
		/// </summary>
		public int V_MaxIndex { get; set; }
		public int V_Step { get; set; }
		// M_max = bending moment at 'bottom' of opening from Vu
		public double M_Max { get; set; }
		/// <summary>
		/// Same rule as the shear fields, for the moment matrix M.
		/// </summary>
		public int M_MaxIndex { get; set; }
		public int M_Step { get; set; }
		// Maximum percent (reported as a decimal) utilized by the factored shear and bending moment interaction
		public int Interaction_Index { get; set; }
		/// <summary>
		/// Same rule, for the interaction matrix R.
		/// </summary>
		public int Interaction_Step { get; set; }
		#endregion

		/// <summary>
		/// Matrix of factored shear (kips) at 'top' of opening
		/// </summary>
		public double[,] V { get; set; } = new double[15, 12];

		/// <summary>
		/// Matrix of factored bending moment (kip-ft) at 'bottom' of opening
		/// </summary>
		public double[,] M { get; set; } = new double[15, 12];

		/// <summary>
		/// Matrix of factored shear (V) and flexure (M) interaction (decimal)
		/// </summary>
		public double[,] R = new double[15, 12];

		/// <summary>
		/// Calculated weld size
		/// </summary>
		public double WeldLegSize { get; set; } = 3.0 / 16.0;
	}
}
