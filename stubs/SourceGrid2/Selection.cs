// Stand-in for the third-party SourceGrid2.Selection (grid control), not available here.
using System.Collections;
using System.Drawing;
using SourceGrid2.Cells;

namespace SourceGrid2
{
	/// <summary>
	/// The selected cells of a grid, keyed by Position, and the focused cell. In Row mode a
	/// selected position stands for its whole row. The header rows are never selected.
	/// </summary>
	public class Selection
	{
		private readonly GridVirtual grid;
		private readonly Hashtable selected = new Hashtable();
		private Position focusPosition = Position.Empty;
		private GridSelectionMode selectionMode = GridSelectionMode.Cell;
		private bool enableMultiSelection = true;
		private Color focusBackColor, backColor;
		private RectangleBorder border;

		public Selection(GridVirtual grid)
		{
			this.grid = grid;
		}

		public GridVirtual Grid
		{
			get { return grid; }
		}

		/// <summary>True (the default) lets Ctrl and Shift add to the selection.</summary>
		public bool EnableMultiSelection
		{
			get { return enableMultiSelection; }
			set { enableMultiSelection = value; }
		}

		public Position FocusPosition
		{
			get { return focusPosition; }
		}

		public GridSelectionMode SelectionMode
		{
			get { return selectionMode; }
			set { selectionMode = value; }
		}

		/// <summary>Kept for the caller; the cells' visual models draw the selection.</summary>
		public Color FocusBackColor
		{
			get { return focusBackColor; }
			set { focusBackColor = value; }
		}

		/// <summary>Kept for the caller; the cells' visual models draw the selection.</summary>
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		/// <summary>Kept for the caller; the cells' visual models draw the selection.</summary>
		public RectangleBorder Border
		{
			get { return border; }
			set { border = value; }
		}

		private Position Key(Position position)
		{
			return selectionMode == GridSelectionMode.Row ? new Position(position.Row, 0) : position;
		}

		/// <summary>How many cells (in Row mode, rows) are selected.</summary>
		public int Count
		{
			get { return selected.Count; }
		}

		public bool Contains(Position position)
		{
			return selected.ContainsKey(Key(position));
		}

		/// <summary>The rows with a selected cell, in ascending order.</summary>
		public RowInfo[] SelectedRows
		{
			get
			{
				ArrayList indexes = new ArrayList();
				foreach (Position p in selected.Keys)
				{
					if (!indexes.Contains(p.Row))
					{
						indexes.Add(p.Row);
					}
				}
				indexes.Sort();
				RowInfo[] rows = new RowInfo[indexes.Count];
				for (int i = 0; i < rows.Length; i++)
				{
					rows[i] = grid.Rows[(int)indexes[i]];
				}
				return rows;
			}
		}

		/// <summary>Selects the cell (its row in Row mode); header rows and cells outside the grid are left out.</summary>
		public void Add(Position position)
		{
			if (position.Row >= grid.FixedRows && position.Row < grid.RowsCount && position.Column >= 0 && position.Column < grid.ColumnsCount)
			{
				selected[Key(position)] = true;
				grid.Invalidate();
			}
		}

		public void AddRange(Range range)
		{
			for (int row = range.Start.Row; row <= range.End.Row; row++)
			{
				for (int column = range.Start.Column; column <= range.End.Column; column++)
				{
					Add(new Position(row, column));
				}
			}
		}

		public void Remove(Position position)
		{
			selected.Remove(Key(position));
			grid.Invalidate();
		}

		public void Clear()
		{
			selected.Clear();
			grid.Invalidate();
		}

		/// <summary>Clears every selected cell but the one given.</summary>
		public void Clear(Position keep)
		{
			bool kept = Contains(keep);
			Clear();
			if (kept)
			{
				Add(keep);
			}
		}

		/// <summary>
		/// Moves the focus to the cell and selects it alone; false when a cell refuses or cancels.
		/// </summary>
		public virtual bool Focus(Position position)
		{
			if (position == focusPosition)
			{
				return true;
			}
			ICellVirtual newCell = grid.GetCell(position);
			if (newCell != null && !newCell.CanReceiveFocus)
			{
				return false;
			}
			CellLostFocusEventArgs lost = new CellLostFocusEventArgs(focusPosition, grid.GetCell(focusPosition), position);
			OnCellLostFocus(lost);
			if (lost.Cancel)
			{
				return false;
			}
			Clear();
			if (newCell == null)
			{
				return true;
			}
			CellGotFocusEventArgs got = new CellGotFocusEventArgs(position, newCell, lost.Position);
			OnCellGotFocus(got);
			return !got.Cancel;
		}

		/// <summary>Makes the new cell the focused one and selects it, unless cancelled.</summary>
		protected virtual void OnCellGotFocus(CellGotFocusEventArgs e)
		{
			if (!e.Cancel)
			{
				focusPosition = e.Position;
				Add(e.Position);
			}
		}

		/// <summary>Leaves no cell focused, unless cancelled.</summary>
		protected virtual void OnCellLostFocus(CellLostFocusEventArgs e)
		{
			if (!e.Cancel)
			{
				focusPosition = Position.Empty;
			}
		}

		/// <summary>Forgets the selected and focused cells at or below the row count.</summary>
		internal void Trim(int rowCount)
		{
			foreach (Position p in new ArrayList(selected.Keys))
			{
				if (p.Row >= rowCount)
				{
					selected.Remove(p);
				}
			}
			if (focusPosition.Row >= rowCount)
			{
				focusPosition = Position.Empty;
			}
		}
	}
}
