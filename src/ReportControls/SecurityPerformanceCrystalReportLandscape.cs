using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report charting one security's performance.
	/// </summary>
	public class SecurityPerformanceCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// SecurityPerformanceControl looks up.
		/// </summary>
		public SecurityPerformanceCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TypeText", "Stock Performance", 0, 14400));
			AddObject(new TextObject("Type2Text", "Dollar Amount", 0, 14400));
			AddObject(new TextObject("DateText", "", 0, 14400));
			AddSection("ChartSection", 7560);
			AddSection("Section5", 360);
			AddSection("Section6", 360);
			AddObject(new ChartObject("Graph1", 14400, 6840));
			AddTable("SecurityTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SecurityPerformanceCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
