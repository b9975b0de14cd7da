/*
 * Builds the club expenses report view. It picks the landscape or portrait Crystal report, writes
 * the club's name into the report's ClubText object, and binds the dataset's DataTable and
 * SummaryTable to the report tables of the same names. Finally it hands the report to the base
 * view.
 */
using System;
using JalmeTro.ClubAccounting.Desktop;
using System.Windows.Forms;
using System.Data;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
    class ClubExpensesControl: ReportView
    {
        public ClubExpensesControl(DataSet dataSet, DesktopClub club, Boolean landscape)
            : base(club)
        {
            this.InitializeComponent();

            CrystalDecisions.CrystalReports.Engine.ReportClass Report;
            
            if(landscape == true)
                Report = new ClubExpensesCrystalReportLandscape();
            else
                Report = new ClubExpensesCrystalReportPortrait();

            CrystalDecisions.CrystalReports.Engine.TextObject ClubText = Report.ReportDefinition.ReportObjects["ClubText"] as CrystalDecisions.CrystalReports.Engine.TextObject;

            // A report layout without a ClubText object leaves the club name out.
            if (ClubText != null)
            {
                ClubText.Text = club.Name;
            }

            // The dataset must hold tables named DataTable and SummaryTable, because a missing
            // name yields null from the Tables indexer.
            Report.Database.Tables["DataTable"].SetDataSource(dataSet.Tables["DataTable"]);
            Report.Database.Tables["SummaryTable"].SetDataSource(dataSet.Tables["SummaryTable"]);
            this.Report = Report;
        }

        private void InitializeComponent()
        {
            this.HelpIndexKeyword = "Club Expenses Report";
            this.Name = "ClubExpensesControl";
        }
    }
}
