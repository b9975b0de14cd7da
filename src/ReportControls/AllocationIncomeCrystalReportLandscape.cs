using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls
{
	/// <summary>
	/// Landscape report of the allocation of a year's income and expenses to the members.
	/// </summary>
	public class AllocationIncomeCrystalReportLandscape : ReportClass
	{
		/// <summary>
		/// Declares the layout: the sections, report objects and tables that
		/// AllocationIncomeControl looks up.
		/// </summary>
		public AllocationIncomeCrystalReportLandscape()
		{
			PrintOptions.PaperOrientation = PaperOrientation.Landscape;
			AddObject(new TextObject("ClubText", "", 0, 14400));
			AddObject(new TextObject("TitleText", "Allocation of Income and Expenses", 0, 14400));
			// Columns left to right; from 2004 AllocationIncomeControl hides MidTerm and shares its
			// width among the others, moving them to close the gap.
			string[] columns = { "TaxFree", "ShortTerm", "MidTerm", "LongTerm", "MiscIncome" };
			string[] captions = { "Tax-free income", "Short-term capital gain", "Mid-term capital gain", "Long-term capital gain", "Miscellaneous income" };
			for (int i = 0; i < columns.Length; i++)
			{
				int left = 3600 + i * 1800;
				AddObject(new TextObject(columns[i] + "Text", captions[i], left, 1800));
				AddObject(new FieldObject("v" + columns[i], left, 1800));
				AddObject(new FieldObject("t" + columns[i], left, 1800));
				AddObject(new TextObject("l" + columns[i], "", left, 1800));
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
				return "AllocationIncomeCrystalReportLandscape.rpt";
			}
			set
			{
				// do nothing
			}
		}
	}
}
