// Stand-in for the third-party SourceGrid2 row collection (grid control), not available here.
using System.Collections;

namespace SourceGrid2
{
	/// <summary>
	/// The rows of a grid, header row included; GridVirtual.Redim sets how many there are.
	/// </summary>
	public class RowInfoCollection
	{
		private readonly ArrayList rows = new ArrayList();
		private readonly GridVirtual grid;

		internal RowInfoCollection(GridVirtual grid)
		{
			this.grid = grid;
		}

		public event IndexRangeEventHandler RowsAdded;
		public event IndexRangeEventHandler RowsRemoved;
		public event RowInfoEventHandler RowHeightChanged;

		public RowInfo this[int index]
		{
			get { return (RowInfo)rows[index]; }
		}

		public int Count
		{
			get { return rows.Count; }
		}

		/// <summary>Adds or removes rows at the end to make count rows.</summary>
		internal void SetCount(int count, int height)
		{
			int old = rows.Count;
			if (count < old)
			{
				rows.RemoveRange(count, old - count);
			}
			for (int i = old; i < count; i++)
			{
				rows.Add(new RowInfo(i, height));
			}
		}

		/// <summary>Raises RowsAdded or RowsRemoved for a change from the old count.</summary>
		internal void RaiseChanged(int old)
		{
			if (rows.Count > old && RowsAdded != null)
			{
				RowsAdded(grid, new IndexRangeEventArgs(old, rows.Count - old));
			}
			else if (rows.Count < old && RowsRemoved != null)
			{
				RowsRemoved(grid, new IndexRangeEventArgs(rows.Count, old - rows.Count));
			}
		}
	}
}
