using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report charting one security's performance.
	/// </summary>
	public class SecurityPerformanceCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// SecurityPerformanceControl looks up.
		/// </summary>
		public SecurityPerformanceCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TypeText", "Stock Performance", 0, 10800));
			AddObject(new TextObject("Type2Text", "Dollar Amount", 0, 10800));
			AddObject(new TextObject("DateText", "", 0, 10800));
			AddSection("ChartSection", 10800);
			AddSection("Section5", 360);
			AddSection("Section6", 360);
			AddObject(new ChartObject("Graph1", 10800, 10080));
			AddTable("SecurityTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SecurityPerformanceCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
