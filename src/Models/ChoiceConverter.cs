/*
 * Supplies the fixed drop-down values for the model properties that the property grid edits. The
 * list is chosen by the name of the property being edited, and exclusive standard values keep the
 * grid from accepting typed text outside that list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Offers, in the input grid, exactly the values that the calculations compare against
	/// </summary>
	public class ChoiceConverter : StringConverter
	{
		/// <summary>
		/// Keyed by property name, so a property that uses this converter needs an entry here with
		/// exactly that name. Each array holds the literal strings the calculations compare
		/// against, such as "us" or "Non-composite".
		/// </summary>
		private static readonly Dictionary<string, string[]> Choices = new Dictionary<string, string[]>
		{
			{ "BeamType", new[] { "Non-composite", "Composite" } },
			{ "DeckOrientation", new[] { "Transverse", "Parallel" } },
			{ "ReinfSides", new[] { "One_Side", "Two_Sides" } },
			{ "DesignMethod", new[] { "ASD", "LRFD" } },
			{ "PreCombined", new[] { "y", "n" } },
			{ "Units", new[] { "us", "si" } },
			{ "CombinationsCode", new[] { "ASCE 7-10/16" } },
		};

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

		/// <summary>
		/// The lookup uses context.PropertyDescriptor.Name, so a property with no key here raises
		/// KeyNotFoundException when its drop-down opens.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(Choices[context.PropertyDescriptor.Name]);
		}
	}
}
