/*
 * Builds a club capital gains Crystal report in either the landscape or the portrait layout. It
 * writes the club name into the report's ClubText object when that object exists. It then binds
 * three named tables of the given DataSet before handing the report to the base viewer.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls {
	using System.Data;
	using CrystalDecisions.CrystalReports.Engine;
	using JalmeTro.ClubAccounting.Desktop;

	/// <summary>
	/// The crystal report viewer control.
	/// </summary>
	internal class ClubCapitalGainsControl : JalmeTro.ClubAccounting.JALVEFEN.ReportControls.ReportView
	{
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ClubCapitalGainsControl (DataSet dataSet,
			DesktopClub club, bool landscape)
			: base(club)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ReportClass report;
			if (landscape) {
				report = new ClubCapitalGainsCrystalReportLandscape();
			} else {
				report = new ClubCapitalGainsCrystalReportPortrait();
			}
			TextObject text = report.ReportDefinition.ReportObjects[
				"ClubText"] as TextObject;
			if (text != null) {
				text.Text = club.Name;
			}
			// Each table name must exist both in the report definition and in the DataSet.
			report.Database.Tables ["DataTable"].SetDataSource (dataSet.Tables ["DataTable"]);
			report.Database.Tables ["DataCGDTable"].SetDataSource (dataSet.Tables ["DataCGDTable"]);
			report.Database.Tables ["SummaryTable"].SetDataSource (dataSet.Tables ["SummaryTable"]);

			this.Report = report;
		}


		private void InitializeComponent() {
			this.HelpIndexKeyword = "Club Capital Gains Report";
			this.Name = "ClubCapitalGainsControl";
		}
	}
}
