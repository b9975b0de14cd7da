using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape valuation statement: each member's units and value, and the club's totals.
	/// </summary>
	public class ValuationStatementCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the report objects and tables that ValuationStatementControl looks up.
		/// </summary>
		public ValuationStatementCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Valuation Statement", 0, 14400));
			AddTable("MemberTable");
			AddTable("SummaryTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ValuationStatementCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
