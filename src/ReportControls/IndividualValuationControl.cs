using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// The individual valuation units ledger of the selected members.
	/// </summary>
	internal class IndividualValuationControl : ReportView
	{
		/// <summary>
		/// Builds the report from the data set's LedgerTable and MemberTable tables. The landscape flag selects the report layout.
		/// </summary>
		public IndividualValuationControl(DesktopClub club, DataSet dataSet, bool landscape) : base(club)
		{
			InitializeComponent();

			ReportClass report;
			if (landscape)
				report = new IndividualValuationCrystalReportLandscape();
			else
				report = new IndividualValuationCrystalReportPortrait();

			// A layout without these text objects simply omits them.
			TextObject clubText = report.ReportDefinition.ReportObjects["ClubText"] as TextObject;
			TextObject titleText = report.ReportDefinition.ReportObjects["TitleText"] as TextObject;
			if (clubText != null)
				clubText.Text = club.Name;

			// The report tables and the data set tables have the same names.
			report.Database.Tables["LedgerTable"].SetDataSource(dataSet.Tables["LedgerTable"]);
			report.Database.Tables["MemberTable"].SetDataSource(dataSet.Tables["MemberTable"]);

			this.Report = report;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Units Ledger Report";
			this.Name = "IndividualValuationControl";
			this.Section = ViewSection.Valuations;
		}
		#endregion
	}
}
