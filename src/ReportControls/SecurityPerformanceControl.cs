/*
 * Builds a Crystal Reports view of one security's performance. It picks a landscape or portrait
 * report, fills in the club name, title, subtitle and date-range text objects, sizes the chart,
 * and binds the dataset's SecurityTable before handing the report to the base view. In full-page
 * mode the chart takes the chart section height less Section5 and Section6, and the page content
 * width. Otherwise the given width and height are scaled by 20 and kept within those limits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using JalmeTro.ClubAccounting.Desktop;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	internal class SecurityPerformanceControl : ReportView
	{
		public SecurityPerformanceControl(DesktopClub club, DataSet dataSet, DateTime startDate, DateTime endDate, int securityId, bool fullPage, int width, int height, bool landscape) : base(club)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            ReportClass report;
            if (landscape)
            {
                report = new SecurityPerformanceCrystalReportLandscape();
            }
            else
            {
                report = new SecurityPerformanceCrystalReportPortrait();
            }
            TextObject textObjectClubName = report.ReportDefinition.ReportObjects["ClubText"] as TextObject;
            TextObject textObjectReportType = report.ReportDefinition.ReportObjects["TypeText"] as TextObject;
            TextObject textObjectReportType2 = report.ReportDefinition.ReportObjects["Type2Text"] as TextObject;
            TextObject textObjectDate = report.ReportDefinition.ReportObjects["DateText"] as TextObject;
            textObjectClubName.Text = club.Name;
            textObjectReportType.Text = "Stock Performance for " + club.GetSecurityData(securityId).cse_name;
            textObjectReportType2.Text = "Dollar Amount";
            // Dates use the current culture's short date pattern "d", wrapped as "(start-end)".
            textObjectDate.Text = "(" + startDate.ToString("d") + "-" + endDate.ToString("d") + ")";
            ChartObject textObjectGraph = report.ReportDefinition.ReportObjects["Graph1"] as ChartObject;
            Section chartSection = report.ReportDefinition.Sections["ChartSection"];
            if (fullPage)
            {
                // The height left for the chart is the chart section height minus the heights of
                // Section5 and Section6.
                textObjectGraph.Height = chartSection.Height - report.ReportDefinition.Sections["Section5"].Height - report.ReportDefinition.Sections["Section6"].Height;
                textObjectGraph.Width = report.PrintOptions.PageContentWidth;
            }
            else
            {
                // Width and height are multiplied by 20 to get report units; for example, a height
                // of 300 becomes 6000.
                textObjectGraph.Height = height * 20;
                textObjectGraph.Width = width * 20;
                // Height is compared with the whole chart section height; when it is larger it is
                // set to the full-page value, so 6000 against a 5000 section becomes 5000 minus
                // the Section5 and Section6 heights.
                if (textObjectGraph.Height > chartSection.Height)
                {
                    textObjectGraph.Height = chartSection.Height - report.ReportDefinition.Sections["Section5"].Height - report.ReportDefinition.Sections["Section6"].Height;
                }
                // Width is capped at the page content width, the same value full-page mode uses.
                if (textObjectGraph.Width > report.PrintOptions.PageContentWidth)
                {
                    textObjectGraph.Width = report.PrintOptions.PageContentWidth;
                }
            }
            // The report reads its SecurityTable from the dataset table of the same name, so the
            // dataset must contain that table.
            report.Database.Tables["SecurityTable"].SetDataSource(dataSet.Tables["SecurityTable"]);
            this.Report = report;
		}

		/// <summary>
		/// Required for Windows.Forms Class Composition Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.HelpIndexKeyword = "Security Performance Display";
			this.Name = "SecurityPerformanceControl";
		}
	}
}
