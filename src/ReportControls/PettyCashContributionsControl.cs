/*
 * Builds a report view of petty cash contributions for a date range. It picks the landscape or
 * portrait Crystal report class, then fills in the club name and a title built from the two dates.
 * It binds the dataset's JournalTable to the report table of the same name before handing the
 * report to the base view.
 */
using System;
using System.Windows.Forms;
using System.Data;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Summary description for PettyCashContributions.
	/// </summary>
	internal class PettyCashContributionsControl : ReportView
	{
		public PettyCashContributionsControl(
			DesktopClub club,
			DataSet dataSet,
			DateTime startDate , DateTime endDate ,
            bool landscape)
            : base(club)
		{
			InitializeComponent();


            ReportClass TempReport;
            if( landscape )
            {
                TempReport = new PettyCashContributionsCrystalReportLandscape();
            }
            else
            {
                TempReport = new PettyCashContributionsCrystalReportPortrait();
            }

			// The as cast gives null when an object is missing or is not a TextObject, and the
			// checks below then leave it unchanged.
			TextObject ClubText  = TempReport.ReportDefinition.ReportObjects["ClubText"]  as TextObject;
			TextObject TitleText = TempReport.ReportDefinition.ReportObjects["TitleText"] as TextObject;

			if( ClubText != null  )	ClubText.Text  = ((Club)club).Name;
			if( TitleText != null )	TitleText.Text = "Petty Cash Contributions Report from " 
					+startDate.ToString("d")+" to "+endDate.ToString("d");

			// Both the report and the dataset must contain a table named JournalTable.
			TempReport.Database.Tables["JournalTable"].SetDataSource(dataSet.Tables["JournalTable"]);

			// The Report is assigned last, once titles and data are set.
			this.Report = TempReport;


		}

		private void InitializeComponent()
		{
            this.Name = "PettyCashContributionsControl";

		}
	}
}
