using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of club expenses.
	/// </summary>
	public class ClubExpensesCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// ClubExpensesControl looks up.
		/// </summary>
		public ClubExpensesCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddTable("DataTable");
			AddTable("SummaryTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ClubExpensesCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
