using System.ComponentModel;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Criteria selected by the user
	/// </summary>
	public class CriteriaVariables
	{
		/// <summary>
		/// Specifies whether eccentricity at the support single-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectBoltsEccSupportSingleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the beam single-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectBoltsEccBeamSingleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the support double-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectBoltsEccSupportDoubleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the beam double-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectBoltsEccBeamDoubleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the beam single-plate should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectBoltsEccBeamSinglePlate { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the single tee should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectBoltsEccBeamTee { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the support single-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectWeldEccSupportSingleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the beam single-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectWeldEccBeamSingleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the support double-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectWeldEccSupportDoubleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the beam double-angle should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectWeldEccBeamDoubleAngle { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the beam single-plate should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectWeldEccBeamSinglePlate { get; set; } = "n";

		/// <summary>
		/// Specifies whether eccentricity at the single tee should be included in the analysis
		/// </summary>
		/// <value>
		/// "y" for yes, "n" for no
		/// </value>
		public string NeglectWeldEccBeamTee { get; set; } = "n";

		/// <summary>
		/// Code governing the analysis
		/// </summary>
		public string SteelCode { get; set; } = "AISC DG # 2";

		/// <summary>
		/// Load combination code governing the designs
		/// </summary>
		[TypeConverter(typeof(ChoiceConverter))]
		public string CombinationsCode { get; set; } = "ASCE 7-10/16";
	}
}
