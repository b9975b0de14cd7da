using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of the transactions of each security.
	/// </summary>
	public class SecurityTransactionsHistoryCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// SecurityTransactionsHistoryControl looks up.
		/// </summary>
		public SecurityTransactionsHistoryCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Security Transactions History Report", 0, 10800));
			AddTable("SecurityTransactionsTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SecurityTransactionsHistoryCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
