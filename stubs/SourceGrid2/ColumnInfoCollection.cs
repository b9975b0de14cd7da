// Stand-in for the third-party SourceGrid2 column collection (grid control), not available here.
using System.Collections;

namespace SourceGrid2
{
	/// <summary>
	/// The columns of a grid. GridVirtual.Redim keeps the existing ColumnInfo objects (and their
	/// Tag) and only adds or removes columns at the end.
	/// </summary>
	public class ColumnInfoCollection : IEnumerable
	{
		private readonly ArrayList columns = new ArrayList();
		private readonly GridVirtual grid;

		internal ColumnInfoCollection(GridVirtual grid)
		{
			this.grid = grid;
		}

		public ColumnInfo this[int index]
		{
			get { return (ColumnInfo)columns[index]; }
		}

		public int Count
		{
			get { return columns.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return columns.GetEnumerator();
		}

		internal void SetCount(int count)
		{
			if (count < columns.Count)
			{
				columns.RemoveRange(count, columns.Count - count);
			}
			for (int i = columns.Count; i < count; i++)
			{
				columns.Add(new ColumnInfo(grid, i));
			}
		}
	}
}
