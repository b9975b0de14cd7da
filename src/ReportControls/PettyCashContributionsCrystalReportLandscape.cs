using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of petty cash contributions.
	/// </summary>
	public class PettyCashContributionsCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// PettyCashContributionsControl looks up.
		/// </summary>
		public PettyCashContributionsCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Petty Cash Contributions Report", 0, 14400));
			AddTable("JournalTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "PettyCashContributionsCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
