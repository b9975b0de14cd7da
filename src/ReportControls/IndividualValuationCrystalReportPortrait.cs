using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait units ledger: each selected member's transactions in units and value.
	/// </summary>
	public class IndividualValuationCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the report objects and tables that IndividualValuationControl looks up.
		/// </summary>
		public IndividualValuationCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Individual Valuation Units Ledger", 0, 10800));
			AddTable("LedgerTable");
			AddTable("MemberTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "IndividualValuationCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
