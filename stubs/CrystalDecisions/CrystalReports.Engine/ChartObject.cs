// Stand-in for the third-party report engine (CrystalDecisions.CrystalReports.Engine), not
// available here: ChartObject.
namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A chart of the layout, drawn from the report's tables.
	/// </summary>
	public class ChartObject : ReportObject
	{
		/// <summary>Creates a chart of this size at the left of the page content.</summary>
		public ChartObject(string name, int width, int height) : base(name, 0, width, height)
		{
		}
	}
}
