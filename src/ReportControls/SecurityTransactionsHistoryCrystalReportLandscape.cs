using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of the transactions of each security.
	/// </summary>
	public class SecurityTransactionsHistoryCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// SecurityTransactionsHistoryControl looks up.
		/// </summary>
		public SecurityTransactionsHistoryCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Security Transactions History Report", 0, 14400));
			AddTable("SecurityTransactionsTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "SecurityTransactionsHistoryCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
