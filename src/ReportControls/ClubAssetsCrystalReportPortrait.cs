using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of club assets with a bar chart.
	/// </summary>
	public class ClubAssetsCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// ClubAssetsControl looks up.
		/// </summary>
		public ClubAssetsCrystalReportPortrait()
		{
			AddSection("ChartSection", 10800);
			AddSection("Section5", 360);
			AddSection("Section6", 360);
			AddObject(new ChartObject("Graph1", 10800, 10080));
			AddTable("AssetTable");
			AddTable("Info");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ClubAssetsCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
