// Stand-in for the third-party SourceGrid2.SortStatus (grid control), not available here.
namespace SourceGrid2
{
	/// <summary>How a column header is sorted.</summary>
	public class SortStatus
	{
		private readonly GridSortMode mode;
		private readonly bool enableSort;

		public SortStatus(GridSortMode mode, bool enableSort)
		{
			this.mode = mode;
			this.enableSort = enableSort;
		}

		public GridSortMode Mode
		{
			get { return mode; }
		}

		public bool EnableSort
		{
			get { return enableSort; }
		}
	}
}
