using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait complete journal and ledger of the club's transactions.
	/// </summary>
	public class CompleteJournalLedgerCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the report objects and tables that CompleteJournalLedgerControl looks up.
		/// </summary>
		public CompleteJournalLedgerCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Complete Journal/Ledger", 0, 10800));
			AddTable("JournalTable");
			AddTable("LedgerTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "CompleteJournalLedgerCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
