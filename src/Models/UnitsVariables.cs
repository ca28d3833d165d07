using System.ComponentModel;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// User interfaces implementation of the Anchor Rod units
	/// </summary>
	public class UnitsVariables
	{
		/// <summary>
		/// Units ("us" vs "si") - For backward compatibility
		/// </summary>
		[TypeConverter(typeof(ChoiceConverter))]
		public string Units { get; set; } = "us";
		/// <summary>
		/// Unit label text for length. It stays null until assigned, and its content depends on
		/// Units being "us" or "si".
		/// </summary>
		public string Inches { get; set; }

		/// <summary>
		/// Unit (in2/mm2) - Area
		/// </summary>
		public string In2 { get; set; }

		/// <summary>
		/// Unit (in3/mm3) - Modulus
		/// </summary>
		public string In3 { get; set; }

		/// <summary>
		/// Unit (in4/mm4) - Moment of inertia
		/// </summary>
		public string In4 { get; set; }
		/// <summary>
		/// Labels for force, stress, moment in kip-ft and kip-in, and feet. All are null until
		/// assigned.
		/// </summary>
		public string Kip { get; set; }
		public string Ksi { get; set; }
		public string K_ft { get; set; }
		public string K_in { get; set; }
		public string Ft { get; set; }
	}
}
