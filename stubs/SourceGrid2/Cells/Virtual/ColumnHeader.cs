// Stand-in for the third-party SourceGrid2.Cells.Virtual.ColumnHeader (grid control), not available here.
using System.Drawing;
using SourceGrid2.VisualModels;

namespace SourceGrid2.Cells.Virtual
{
	/// <summary>
	/// The header cell of a column; it starts with a visual model of its own in the control colour.
	/// </summary>
	public abstract class ColumnHeader : CellVirtual
	{
		protected ColumnHeader()
		{
			Common model = new Common(false);
			model.BackColor = SystemColors.Control;
			VisualModel = model;
		}

		public virtual void SetSortMode(Position position, GridSortMode mode)
		{
		}

		public virtual SortStatus GetSortStatus(Position position)
		{
			return new SortStatus(GridSortMode.NoSort, false);
		}
	}
}
