using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of petty cash contributions.
	/// </summary>
	public class PettyCashContributionsCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// PettyCashContributionsControl looks up.
		/// </summary>
		public PettyCashContributionsCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Petty Cash Contributions Report", 0, 10800));
			AddTable("JournalTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "PettyCashContributionsCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
