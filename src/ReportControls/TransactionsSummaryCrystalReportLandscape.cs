using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape summary of the club's transactions.
	/// </summary>
	public class TransactionsSummaryCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// TransactionsSummaryControl looks up.
		/// </summary>
		public TransactionsSummaryCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddTable("SumTable");
			AddTable("BuySellTransfer");
			AddTable("BuySellTotals");
			AddTable("CashReinvested");
			AddTable("CashReinTotals");
			AddTable("CashReinSubTotals");
			AddTable("StockDiv");
			AddTable("StockDivTotals");
			AddTable("MemDep");
			AddTable("MemDepTotals");
			AddTable("CashInExp");
			AddTable("CashInExpSubTotals");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "TransactionsSummaryCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
