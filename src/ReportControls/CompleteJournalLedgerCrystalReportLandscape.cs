using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape complete journal and ledger of the club's transactions.
	/// </summary>
	public class CompleteJournalLedgerCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the report objects and tables that CompleteJournalLedgerControl looks up.
		/// </summary>
		public CompleteJournalLedgerCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Complete Journal/Ledger", 0, 14400));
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
				return "CompleteJournalLedgerCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
