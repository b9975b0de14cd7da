using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// The valuation statement: each member's units and value, and the club's totals.
	/// </summary>
	internal class ValuationStatementControl : ReportView
	{
		/// <summary>
		/// Builds the report from the data set's MemberTable and SummaryTable tables. The landscape flag selects the report layout.
		/// </summary>
		public ValuationStatementControl(DataSet dataSet, DesktopClub club, bool landscape) : base(club)
		{
			InitializeComponent();

			ReportClass report;
			if (landscape)
				report = new ValuationStatementCrystalReportLandscape();
			else
				report = new ValuationStatementCrystalReportPortrait();

			// A layout without these text objects simply omits them.
			TextObject clubText = report.ReportDefinition.ReportObjects["ClubText"] as TextObject;
			TextObject titleText = report.ReportDefinition.ReportObjects["TitleText"] as TextObject;
			if (clubText != null)
				clubText.Text = club.Name;

			// The report tables and the data set tables have the same names.
			report.Database.Tables["MemberTable"].SetDataSource(dataSet.Tables["MemberTable"]);
			report.Database.Tables["SummaryTable"].SetDataSource(dataSet.Tables["SummaryTable"]);

			this.Report = report;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Valuation Statement Report";
			this.Name = "ValuationStatementControl";
			this.Section = ViewSection.Valuations;
		}
		#endregion
	}
}
