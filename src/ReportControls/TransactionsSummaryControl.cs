/*
 * Builds the report view for a transactions summary from a DataSet that has already been filled.
 * The constructor picks the landscape or portrait report class and binds the twelve named tables
 * of the DataSet to the report tables with the same names. It then hands the finished report to
 * the base view through Report.
 */
using System.Data;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;
using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	internal class TransactionsSummaryControl : ReportView
	{

		public TransactionsSummaryControl
			(
			DesktopClub club, 
			DataSet dataSet, 
			bool landscape
			)
			: base( club )
		{
			InitializeComponent();

			ReportClass report;
			if ( landscape )
			{
				report = new TransactionsSummaryCrystalReportLandscape();
			}
			else
			{
				report = new TransactionsSummaryCrystalReportPortrait();
			}
			
			// Each report table is bound to the DataSet table of the same name, so the DataSet
			// passed in must use exactly these names. Report is assigned only after every table
			// has been bound.
			report.Database.Tables["SumTable"].SetDataSource( dataSet.Tables["SumTable"] );
			report.Database.Tables["BuySellTransfer"].SetDataSource( dataSet.Tables["BuySellTransfer"] );
			report.Database.Tables["BuySellTotals"].SetDataSource( dataSet.Tables["BuySellTotals"] );
			report.Database.Tables["CashReinvested"].SetDataSource( dataSet.Tables["CashReinvested"] );
			report.Database.Tables["CashReinTotals"].SetDataSource( dataSet.Tables["CashReinTotals"] );
			report.Database.Tables["CashReinSubTotals"].SetDataSource( dataSet.Tables["CashReinSubTotals"] );
			report.Database.Tables["StockDiv"].SetDataSource( dataSet.Tables["StockDiv"] );
			report.Database.Tables["StockDivTotals"].SetDataSource( dataSet.Tables["StockDivTotals"] );
			report.Database.Tables["MemDep"].SetDataSource( dataSet.Tables["MemDep"] );
			report.Database.Tables["MemDepTotals"].SetDataSource( dataSet.Tables["MemDepTotals"] );
			report.Database.Tables["CashInExp"].SetDataSource( dataSet.Tables["CashInExp"] );
			report.Database.Tables["CashInExpSubTotals"].SetDataSource( dataSet.Tables["CashInExpSubTotals"] );
			Report = report;
		}

		/// <summary>
		/// Sets the help keyword and the view section. These values match the ones the query page
		/// uses.
		/// </summary>
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Transaction Summary Report";
			this.Name = "TransactionsSummaryControl";
			this.Section = ViewSection.Transactions;
		}
	}
}
