using Combinations;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Load combination variables
	/// </summary>
	public class CombinationsVariables
	{
		/// <summary>
		/// Instruction variable (not needed)
		/// </summary>
		/// <remarks>
		/// Although not necessary, this value is populated by
		/// copying the value of __PRESELECTED_ASCEYEAR/8
		/// </remarks>
		public string F1 { get; set; } = "0.5";

		/// <summary>
		/// User selection combination object
		/// </summary>
		public Combinations.Combinations CombDlg { get; set; } = new Combinations.Combinations();

		/// <summary>
		/// 14 combination labels. The user-defined factor tables differ: 13 service rows and 12
		/// factored rows, each with 6 load columns.
		/// </summary>
		public string[] Combo { get; set; } = new string[14];

		/// <summary>
		/// User's custom service load combinations
		/// </summary>
		public double[,] ServiceFactors_UserDefined { get; set; } = new double[13, 6];

		/// <summary>
		/// User's custom factored load combinations
		/// </summary>
		public double[,] FactoredFactors_UserDefined { get; set; } = new double[12, 6];

		/// <summary>
		/// Number of specific factored combinations
		/// </summary>
		public int NumberOfFactoredCombs { get; set; } = 1;

		/// <summary>
		/// Number of specific service combinations
		/// </summary>
		public int NumberOfServiceCombs { get; set; } = 1;

		/// <summary>
		/// Total number of both service and factored combinations
		/// </summary>
		public int NumberOfCombs { get; set; } = 1;
	}
}
