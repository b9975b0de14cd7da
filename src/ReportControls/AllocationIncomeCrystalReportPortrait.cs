using CrystalDecisions.CrystalReports.Engine;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Portrait report of the allocation of a year's income and expenses to the members.
	/// </summary>
	public class AllocationIncomeCrystalReportPortrait : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// AllocationIncomeControl looks up.
		/// </summary>
		public AllocationIncomeCrystalReportPortrait()
		{
			AddObject(new TextObject("ClubText", "", 0, 10800));
			AddObject(new TextObject("TitleText", "Allocation of Income and Expenses", 0, 10800));
			// Columns left to right; from 2004 AllocationIncomeControl hides MidTerm and shares its
			// width among the others, moving them to close the gap.
			string[] columns = { "TaxFree", "ShortTerm", "MidTerm", "LongTerm", "MiscIncome" };
			string[] captions = { "Tax-free income", "Short-term capital gain", "Mid-term capital gain", "Long-term capital gain", "Miscellaneous income" };
			for (int i = 0; i < columns.Length; i++)
			{
				int left = 2880 + i * 1440;
				AddObject(new TextObject(columns[i] + "Text", captions[i], left, 1440));
				AddObject(new FieldObject("v" + columns[i], left, 1440));
				AddObject(new FieldObject("t" + columns[i], left, 1440));
				AddObject(new TextObject("l" + columns[i], "", left, 1440));
			}
			AddTable("OneTable");
			AddTable("PerUnitTable");
			AddTable("TotAllocatedTable");
		}

		/// <summary>
		/// Names the layout. The setter does nothing, so the name stays fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "AllocationIncomeCrystalReportPortrait.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
