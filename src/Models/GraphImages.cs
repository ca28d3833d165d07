using System.Drawing;

namespace WebOpeningsManager.Models
{
	/// <summary>
	/// Graphic images
	/// </summary>
	public class GraphImages
	{
		/// <summary>
		/// Image 1
		/// </summary>
		/// <value>
		/// Vierendeel forces and moments
		/// </value>
		public Image GraphImage1 { get; set; }

		/// <summary>
		/// Image 2
		/// </summary>
		/// <value>
		/// Vierendeel free body diagram with SAP2000 forces
		/// </value>
		public Image GraphImage2 { get; set; }
	}
}
