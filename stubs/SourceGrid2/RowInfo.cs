// Stand-in for the third-party SourceGrid2.RowInfo (grid control), not available here.
namespace SourceGrid2
{
	/// <summary>
	/// One grid row: Index counts the header, so data row k is grid row k + 1.
	/// </summary>
	public class RowInfo
	{
		private readonly int index;
		private readonly int height;

		internal RowInfo(int index, int height)
		{
			this.index = index;
			this.height = height;
		}

		public int Index
		{
			get { return index; }
		}

		/// <summary>The row's height in pixels.</summary>
		public int Height
		{
			get { return height; }
		}
	}
}
