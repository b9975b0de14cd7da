/*
 * Creates the cached bar and pie landscape asset reports without any club data. For each report it
 * checks the lookup of sections by name, the chart object, the section heights, the page width and
 * the binding of the asset table.
 */
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using JalmeTro.ClubAccounting.JALVEFEN.ReportControls;
using Xunit;

namespace ClubAccounting.Tests
{
	public class ReportClassTests
	{
		[Fact]
		public void ClubAssetsLandscapeReportsHaveTheChartLayoutTheirControlSizesAndBinds()
		{
			var bar = (ClubAssetsCrystalReportLandscape)new CachedClubAssetsCrystalReportLandscape().CreateReport();
			var pie = (ClubAssetsPieCrystalReportLandscape)new CachedClubAssetsPieCrystalReportLandscape().CreateReport();
			// The generated section properties read by position what ClubAssetsControl reads by name.
			Assert.Same(bar.ReportDefinition.Sections["ChartSection"], bar.ChartSection);
			Assert.Same(bar.ReportDefinition.Sections["Section5"], bar.Section5);
			Assert.Same(pie.ReportDefinition.Sections["Section6"], pie.Section6);
			foreach (ReportClass report in new ReportClass[] { bar, pie })
			{
				var sections = report.ReportDefinition.Sections;
				Assert.IsType<ChartObject>(report.ReportDefinition.ReportObjects["Graph1"]);
				// The chart section must be taller than the other two sections together, so the
				// difference stays above zero.
				Assert.True(sections["ChartSection"].Height - sections["Section5"].Height - sections["Section6"].Height > 0);
				Assert.Equal(14400, report.PrintOptions.PageContentWidth);
				var assets = new DataTable("AssetTable");
				// Binding by table name keeps the very DataTable passed in, which the Same check
				// below requires.
				report.Database.Tables["AssetTable"].SetDataSource(assets);
				Assert.Same(assets, report.Database.Tables["AssetTable"].DataSource);
			}
		}
	}
}
