using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// The complete journal and ledger of the club's transactions in a date range.
	/// </summary>
	internal class CompleteJournalLedgerControl : ReportView
	{
		/// <summary>
		/// Builds the report from the data set's JournalTable and LedgerTable tables. The landscape flag
		/// selects the report layout.
		/// </summary>
		public CompleteJournalLedgerControl(DataSet dataSet, DesktopClub club, DateTime startDate, DateTime endDate, bool landscape) : base(club)
		{
			InitializeComponent();

			ReportClass report;
			if (landscape)
				report = new CompleteJournalLedgerCrystalReportLandscape();
			else
				report = new CompleteJournalLedgerCrystalReportPortrait();

			// A layout without these text objects simply omits them.
			TextObject clubText = report.ReportDefinition.ReportObjects["ClubText"] as TextObject;
			TextObject titleText = report.ReportDefinition.ReportObjects["TitleText"] as TextObject;
			if (clubText != null)
				clubText.Text = club.Name;
			if (titleText != null)
				titleText.Text = "Complete Journal/Ledger from " + startDate.ToString("d") + " to " + endDate.ToString("d");

			// The report tables and the data set tables have the same names.
			report.Database.Tables["JournalTable"].SetDataSource(dataSet.Tables["JournalTable"]);
			report.Database.Tables["LedgerTable"].SetDataSource(dataSet.Tables["LedgerTable"]);

			this.Report = report;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Complete Ledger Report";
			this.Name = "CompleteJournalLedgerControl";
			this.Section = ViewSection.Transactions;
		}
		#endregion
	}
}
