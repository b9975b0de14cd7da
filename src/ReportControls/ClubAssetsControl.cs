/*
 * Builds a club assets chart report: the constructor picks one of four Crystal report classes from
 * the orientation and chart-type flags, sizes the "Graph1" chart, binds two DataSet tables and
 * assigns the result to Report.
 */
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

using JalmeTro.Util;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	internal class ClubAssetsControl : ReportView
    {
		public ClubAssetsControl(DesktopClub club, DataSet dataSet, bool landscape, bool barChart, bool fullPage, int width, int height): base(club)
		{
            InitializeComponent();

            // Landscape or portrait picks the page layout; barChart true gives the bar report,
            // false the pie report.
            ReportClass cr;
            if (landscape)
            {
                if (barChart)
                {
                    cr = new ClubAssetsCrystalReportLandscape();
                }
                else
                {
                    cr = new ClubAssetsPieCrystalReportLandscape();
                }
            }
            else
            {
                if (barChart)
                {
                    cr = new ClubAssetsCrystalReportPortrait();
                }
                else
                {
                    cr = new ClubAssetsPieCrystalReportPortrait();
                }
            }
            ChartObject graph = cr.ReportDefinition.ReportObjects["Graph1"] as ChartObject;
            Section section = cr.ReportDefinition.Sections["ChartSection"];
            // Full page fills the chart section, less the heights of Section5 and Section6, across
            // the whole printable width.
            if (fullPage)
            {
                graph.Height = section.Height - cr.ReportDefinition.Sections["Section5"].Height - cr.ReportDefinition.Sections["Section6"].Height;
                graph.Width = cr.PrintOptions.PageContentWidth;
            }
            else
            {
                // Requested sizes are scaled by 20, then clamped: height 100 gives 2000, which
                // exceeds a ChartSection of 1500, so with Section5 at 200 and Section6 at 100 it
                // drops to 1200.
                graph.Height = height * 20;
                graph.Width = width * 20;
                if (graph.Height > section.Height)
                {
                    graph.Height = section.Height - cr.ReportDefinition.Sections["Section5"].Height - cr.ReportDefinition.Sections["Section6"].Height;
                }
                if (graph.Width > cr.PrintOptions.PageContentWidth)
                {
                    graph.Width = cr.PrintOptions.PageContentWidth;
                }
            }
            // Tables are matched by name, so the DataSet must hold both AssetTable and Info.
            cr.Database.Tables["AssetTable"].SetDataSource((System.Data.DataTable)dataSet.Tables["AssetTable"]);
            cr.Database.Tables["Info"].SetDataSource((System.Data.DataTable)dataSet.Tables["Info"]);
			Report = cr;
		}

		private void InitializeComponent()
		{
			// 
			// ClubAssetsControl
			// 
			this.HelpIndexKeyword = "Club Assets Display";
			this.Name = "ClubAssetsControl";

		}
	}
}
