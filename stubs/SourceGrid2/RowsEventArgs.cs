// Stand-in for the third-party SourceGrid2 row events (grid control), not available here:
// IndexRangeEventArgs and RowInfoEventArgs with their delegates.
using System;

namespace SourceGrid2
{
	public delegate void IndexRangeEventHandler(object sender, IndexRangeEventArgs e);

	public delegate void RowInfoEventHandler(object sender, RowInfoEventArgs e);

	/// <summary>Rows added or removed: the first index and how many.</summary>
	public class IndexRangeEventArgs : EventArgs
	{
		private readonly int startIndex, count;

		public IndexRangeEventArgs(int startIndex, int count)
		{
			this.startIndex = startIndex;
			this.count = count;
		}

		public int StartIndex
		{
			get { return startIndex; }
		}

		public int Count
		{
			get { return count; }
		}
	}

	/// <summary>A row whose height changed.</summary>
	public class RowInfoEventArgs : EventArgs
	{
		private readonly RowInfo row;

		public RowInfoEventArgs(RowInfo row)
		{
			this.row = row;
		}

		public RowInfo Row
		{
			get { return row; }
		}
	}
}
