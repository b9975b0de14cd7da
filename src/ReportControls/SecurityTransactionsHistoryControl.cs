/*
 * Builds a security transactions history report for the report viewer. It picks a landscape or
 * portrait Crystal Reports class, then fills the club name and the date-range title into named
 * text objects. Finally it binds the caller's SecurityTransactionsTable and hands the report to
 * the base view.
 */
using System;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	internal class SecurityTransactionsHistoryControl : ReportView
	{
		public SecurityTransactionsHistoryControl(DesktopClub club, System.Data.DataSet dataSet, DateTime startDate, DateTime endDate, bool landscape) : base(club)
		{
			InitializeComponent();
			
			CrystalDecisions.CrystalReports.Engine.ReportClass report;
			
			if(landscape)
				report = new SecurityTransactionsHistoryCrystalReportLandscape();
			else 
				report = new SecurityTransactionsHistoryCrystalReportPortrait();
		
			CrystalDecisions.CrystalReports.Engine.TextObject clubTextBox = 
				(report.ReportDefinition.ReportObjects["ClubText"]) as CrystalDecisions.CrystalReports.Engine.TextObject;

			CrystalDecisions.CrystalReports.Engine.TextObject titleTextBox = 
				(report.ReportDefinition.ReportObjects["TitleText"]) as CrystalDecisions.CrystalReports.Engine.TextObject;
		
			// Either text object may be missing from a report layout; the as casts then give null
			// and that field is skipped.
			if(clubTextBox != null)
				clubTextBox.Text = Club.Name;

			if(titleTextBox != null)
				titleTextBox.Text = "Security Transactions History Report from " + startDate.ToString("d") 
								+ " to " + endDate.ToString("d");

			// The DataSet must contain a table named SecurityTransactionsTable, because the report
			// table of that name is bound to it.
			report.Database.Tables["SecurityTransactionsTable"].SetDataSource(dataSet.Tables["SecurityTransactionsTable"]);

			this.Report = report;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Security History Report";
			this.Name = "SecurityTransactionsHistoryControl";
			this.Section = ViewSection.Securities;

		}
		#endregion
	}
}
