using System.ComponentModel;
using System.Drawing;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Global variables
	/// </summary>
	public class GlobalVariables
	{
		/// <summary>
		/// Project name
		/// </summary>
		public string Project { get; set; }

		/// <summary>
		/// Engineer name
		/// </summary>
		public string Engineer { get; set; }

		/// <summary>
		/// Descriptive text
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Notes text included with documents created by this form
		/// </summary>
		public string Notes { get; set; }

		/// <summary>
		/// When job is saved the user can name the design something other than the same as the saved file name (especially needed for cloud based saving)
		/// </summary>
		public string CalcName { get; set; }

		/// <summary>
		/// Company logo
		/// </summary>
		public Image Logo { get; set; }

		/// <summary>
		/// 'y' when company logo is included in report
		/// </summary>
		/// <remarks>
		/// UI does not include this
		/// </remarks>
		public string IncludeLogo { get; set; }

		/// <summary>
		/// 'y' when the company name is to be added to the report
		/// Only added to the report if IncludeLogo is yes
		/// </summary>
		/// <remarks>
		/// UI does not include this
		/// </remarks>
		public string IncludeCompanyName { get; set; }

		/// <summary>
		/// Company name as described in CompanySetup
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// Company license key
		/// </summary>
		[ReadOnly(true)]
		public string Key { get; set; }

		/// <summary>
		/// App version (demo or pro)
		/// </summary>
		[ReadOnly(true)]
		public string Demo { get; set; }

		/// <summary>
		/// Company address described in CompanySetup
		/// </summary>
		public string Address { get; set; }

		/// <summary>
		/// Company city described in CompanySetup
		/// </summary>
		public string City { get; set; }

		/// <summary>
		/// Identifies whether the intro interface is shown or not
		/// </summary>
		public string First { get; set; }

		/// <summary>
		/// Global units setting
		/// </summary>
		/// <value> "us" or "si" </value>
		public string UnitsGlobal { get; set; }

		/// <summary>
		/// App version e.g, 8.5.1.0
		/// </summary>
		public string Version { get; set; }

		/// <summary>
		/// 'y' is wide screen graph (NOT USED)
		/// </summary>
		public string WideScreen { get; set; } = "y";

		/// <summary>
		/// Watermark for non-pro versions of software
		/// </summary>
		[ReadOnly(true)]
		public Image Watermark { get; set; }

		/// <summary>
		/// The number of pages in the total report
		/// </summary>
		/// <remarks>
		/// Used by the report for page footer information
		/// </remarks>
		public int TotalPages { get; set; }
	}
}
