// Stand-in for the third-party SourceGrid2.ColumnInfo (grid control), not available here.
using System;
using System.Drawing;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;

namespace SourceGrid2
{
	/// <summary>
	/// One grid column: its width and a Tag for the caller's own object.
	/// </summary>
	public class ColumnInfo
	{
		private readonly GridVirtual grid;
		private readonly int index;
		private int width = 80;
		private object tag;

		internal ColumnInfo(GridVirtual grid, int index)
		{
			this.grid = grid;
			this.index = index;
		}

		public int Index
		{
			get { return index; }
		}

		public int Width
		{
			get { return width; }
			set
			{
				width = value;
				grid.Invalidate();
			}
		}

		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// The width the column needs: the widest of its cells (text, image and border) in every row,
		/// header included, and at least the grid's AutoSizeMinWidth.
		/// </summary>
		/// <param name="useRowHeight">Not used: every row is measured.</param>
		public int Measure(bool useRowHeight)
		{
			int result = grid.AutoSizeMinWidth;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				for (int row = 0; row < grid.RowsCount; row++)
				{
					Position p = new Position(row, index);
					ICellVirtual cell = grid.GetCell(p);
					Common model = cell == null ? null : cell.VisualModel as Common;
					if (model != null)
					{
						result = Math.Max(result, model.MeasureWidth(g, cell.GetDisplayText(p)));
					}
				}
			}
			return result;
		}
	}
}
