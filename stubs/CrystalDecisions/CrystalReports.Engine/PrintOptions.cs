// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: PrintOptions.
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// The page a report is laid out for: a letter page (8.5 by 11 inches) with half-inch margins.
	/// </summary>
	public class PrintOptions
	{
		/// <summary>Portrait unless the typed report declares landscape.</summary>
		public PaperOrientation PaperOrientation { get; set; }

		/// <summary>Width in twips inside the margins: 10 inches landscape, 7.5 inches portrait.</summary>
		public int PageContentWidth
		{
			get
			{
				return PaperOrientation == PaperOrientation.Landscape ? 14400 : 10800;
			}
		}
	}
}
