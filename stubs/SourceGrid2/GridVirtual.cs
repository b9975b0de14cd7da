// Stand-in for the third-party SourceGrid2.GridVirtual (grid control), not available here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.BehaviorModels;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;

namespace SourceGrid2
{
	/// <summary>
	/// An owner-drawn grid that stores no values: for every position it paints, measures or hands to
	/// an event it raises GettingCell and uses the cell the handler gives at once. The first FixedRows
	/// rows (the header) stay at the top; the others scroll with a vertical scroll bar. Mouse and key
	/// events go to the behaviours of the cell concerned; a cell with a DataModel is edited in a text
	/// box.
	/// </summary>
	public class GridVirtual : Control
	{
		private const int RowHeight = 20;

		private readonly RowInfoCollection rows;
		private readonly ColumnInfoCollection columns;
		private Selection selection;
		private readonly VScrollBar vbar = new VScrollBar();
		private bool vbarShown;
		private int scrollY;
		private int fixedRows;
		private BorderStyle borderStyle = BorderStyle.FixedSingle;
		private EditBox editor;
		private ICellVirtual editCell;
		private Position editPosition = Position.Empty;
		private Position downPosition = Position.Empty;
		private Position clickPosition = Position.Empty;

		public GridVirtual()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			rows = new RowInfoCollection(this);
			columns = new ColumnInfoCollection(this);
			selection = new Selection(this);
			SpecialKeys = GridSpecialKeys.Default;
			vbar.Visible = false;
			vbar.ValueChanged += new EventHandler(vbar_ValueChanged);
			Controls.Add(vbar);
		}

		/// <summary>Raised for each position whose cell the grid needs; the handler sets e.Cell.</summary>
		public event PositionEventHandler GettingCell;

		/// <summary>The narrowest a column measures.</summary>
		public int AutoSizeMinWidth { get; set; }

		/// <summary>Kept for the designer; every row is RowHeight pixels high.</summary>
		public int AutoSizeMinHeight { get; set; }

		/// <summary>Kept for the designer; the caller sets the column widths.</summary>
		public bool AutoStretchColumnsToFitWidth { get; set; }

		/// <summary>Kept for the designer; rows keep their height.</summary>
		public bool AutoStretchRowsToFitHeight { get; set; }

		/// <summary>Kept for the designer; the grid shows no context menu of its own.</summary>
		public ContextMenuStyle ContextMenuStyle { get; set; }

		/// <summary>Kept for the designer; the grid shows no tool tips.</summary>
		public bool GridToolTipActive { get; set; }

		/// <summary>The keys the grid acts on itself (see GridSpecialKeys).</summary>
		public GridSpecialKeys SpecialKeys { get; set; }

		public RowInfoCollection Rows
		{
			get { return rows; }
		}

		public ColumnInfoCollection Columns
		{
			get { return columns; }
		}

		public int RowsCount
		{
			get { return rows.Count; }
		}

		public int ColumnsCount
		{
			get { return columns.Count; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Selection Selection
		{
			get { return selection; }
			protected set { selection = value; }
		}

		/// <summary>The rows at the top that never scroll (the header).</summary>
		public int FixedRows
		{
			get { return fixedRows; }
			set
			{
				fixedRows = value;
				UpdateScroll();
			}
		}

		public BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				UpdateScroll();
			}
		}

		/// <summary>The vertical scroll bar, or null while the rows fit and it is hidden.</summary>
		public VScrollBar VScrollBar
		{
			get { return vbarShown ? vbar : null; }
		}

		/// <summary>The size the grid needs to show every row and column without a scroll bar.</summary>
		public Size CustomScrollArea
		{
			get
			{
				int width = 0;
				foreach (ColumnInfo column in columns)
				{
					width += column.Width;
				}
				return new Size(width + 2 * BorderWidth, rows.Count * RowHeight + 2 * BorderWidth);
			}
		}

		/// <summary>The scroll offset, as a negative Y; values beyond the rows are clamped.</summary>
		public Point CustomScrollPosition
		{
			get { return new Point(0, -scrollY); }
			set
			{
				scrollY = -value.Y;
				UpdateScroll();
			}
		}

		/// <summary>
		/// Makes the grid rows by cols: existing columns (and their Tag) and rows are kept,
		/// selections of rows that no longer exist are dropped; RowsAdded or RowsRemoved follow.
		/// </summary>
		public void Redim(int rowsCount, int colsCount)
		{
			int old = rows.Count;
			if (editCell != null && editPosition.Row >= rowsCount)
			{
				EndEdit(false);
			}
			columns.SetCount(colsCount);
			rows.SetCount(rowsCount, RowHeight);
			selection.Trim(rowsCount);
			UpdateScroll();
			rows.RaiseChanged(old);
		}

		/// <summary>The cell at the position, from GettingCell; null outside the grid.</summary>
		public ICellVirtual GetCell(Position position)
		{
			if (position.IsEmpty() || position.Row >= rows.Count || position.Column >= columns.Count)
			{
				return null;
			}
			PositionEventArgs e = new PositionEventArgs(position, null);
			if (GettingCell != null)
			{
				GettingCell(this, e);
			}
			return e.Cell;
		}

		/// <summary>The first cell of the cell's span; cells here never span, so the position itself.</summary>
		public Position PositionToStartPosition(Position position)
		{
			return position;
		}

		/// <summary>Gives the grid the keyboard focus.</summary>
		public void SetFocusOnCells()
		{
			if (!Focused && CanFocus)
			{
				Focus();
			}
		}

		#region Geometry and scrolling

		private int BorderWidth
		{
			get { return borderStyle == BorderStyle.None ? 0 : borderStyle == BorderStyle.Fixed3D ? 2 : 1; }
		}

		private int FixedHeight
		{
			get { return Math.Min(fixedRows, rows.Count) * RowHeight; }
		}

		/// <summary>The area inside the border and left of the scroll bar.</summary>
		private Rectangle View
		{
			get
			{
				int bw = BorderWidth;
				return new Rectangle(bw, bw, Math.Max(0, ClientSize.Width - 2 * bw - (vbarShown ? vbar.Width : 0)), Math.Max(0, ClientSize.Height - 2 * bw));
			}
		}

		private int RowTop(int row)
		{
			return BorderWidth + row * RowHeight - (row < fixedRows ? 0 : scrollY);
		}

		private Rectangle CellRectangle(Position p)
		{
			int x = BorderWidth;
			for (int c = 0; c < p.Column; c++)
			{
				x += columns[c].Width;
			}
			return new Rectangle(x, RowTop(p.Row), columns[p.Column].Width, RowHeight);
		}

		private Position HitTest(Point point)
		{
			Rectangle view = View;
			if (!view.Contains(point))
			{
				return Position.Empty;
			}
			int y = point.Y - view.Y;
			int row = y < FixedHeight ? y / RowHeight : (y + scrollY) / RowHeight;
			int x = view.X;
			for (int c = 0; c < columns.Count && row < rows.Count; c++)
			{
				x += columns[c].Width;
				if (point.X < x)
				{
					return new Position(row, c);
				}
			}
			return Position.Empty;
		}

		/// <summary>Shows or hides the scroll bar for the rows and clamps the scroll offset.</summary>
		private void UpdateScroll()
		{
			int view = ClientSize.Height - 2 * BorderWidth;
			int content = rows.Count * RowHeight;
			int max = Math.Max(0, content - view);
			int y = Math.Max(0, Math.Min(scrollY, max));
			vbarShown = content > view;
			if (vbarShown)
			{
				vbar.SetBounds(ClientSize.Width - BorderWidth - vbar.Width, BorderWidth, vbar.Width, view);
				vbar.Minimum = 0;
				vbar.SmallChange = RowHeight;
				vbar.LargeChange = Math.Max(1, view - FixedHeight);
				vbar.Maximum = max + vbar.LargeChange - 1;
				scrollY = y;
				vbar.Value = y;
			}
			scrollY = y;
			vbar.Visible = vbarShown;
			Invalidate();
		}

		private void vbar_ValueChanged(object sender, EventArgs e)
		{
			if (scrollY != vbar.Value)
			{
				EndEdit(true);
				scrollY = vbar.Value;
				Invalidate();
			}
		}

		/// <summary>Scrolls so that the row is in view below the header.</summary>
		private void EnsureVisible(int row)
		{
			if (row >= fixedRows)
			{
				int top = row * RowHeight - FixedHeight;
				int bottom = (row + 1) * RowHeight - View.Height;
				scrollY = Math.Max(Math.Min(scrollY, top), bottom);
				UpdateScroll();
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			UpdateScroll();
			base.OnSizeChanged(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			CustomScrollPosition = new Point(0, -(scrollY - e.Delta / 40 * RowHeight));
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			using (SolidBrush brush = new SolidBrush(BackColor))
				g.FillRectangle(brush, ClientRectangle);
			Rectangle view = View;
			int fixedHeight = FixedHeight;
			g.SetClip(new Rectangle(view.X, view.Y + fixedHeight, view.Width, view.Height - fixedHeight));
			for (int row = Math.Max(fixedRows, scrollY / RowHeight); row < rows.Count && RowTop(row) < view.Bottom; row++)
			{
				PaintRow(e, row, view);
			}
			g.SetClip(view);
			for (int row = 0; row < fixedRows && row < rows.Count; row++)
			{
				PaintRow(e, row, view);
			}
			g.ResetClip();
			if (borderStyle == BorderStyle.FixedSingle)
			{
				ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}
			else if (borderStyle == BorderStyle.Fixed3D)
			{
				ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
			}
			base.OnPaint(e);
		}

		/// <summary>Fetches each cell of the row and draws it at once.</summary>
		private void PaintRow(PaintEventArgs e, int row, Rectangle view)
		{
			int x = view.X;
			for (int c = 0; c < columns.Count && x < view.Right; c++)
			{
				Position p = new Position(row, c);
				ICellVirtual cell = GetCell(p);
				Common model = cell == null ? null : cell.VisualModel as Common;
				if (model != null)
				{
					model.DrawCell(cell, p, e, new Rectangle(x, RowTop(row), columns[c].Width, RowHeight));
				}
				x += columns[c].Width;
			}
		}

		#endregion

		#region Mouse and keys

		/// <summary>
		/// Calls every behaviour of the cell; false when a handler disposed the grid, which then
		/// does nothing more.
		/// </summary>
		private bool Dispatch(ICellVirtual cell, Action<IBehaviorModel> call)
		{
			foreach (IBehaviorModel behavior in cell.Behaviors.ToArray())
			{
				call(behavior);
				if (IsDisposed)
				{
					return false;
				}
			}
			return true;
		}

		private bool Has(GridSpecialKeys key)
		{
			return (SpecialKeys & key) == key;
		}

		/// <summary>
		/// Moves the focus to a data row: a Shift-click (when allowed) also selects the rows between.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			EndEdit(true);
			if (IsDisposed)
			{
				return;
			}
			SetFocusOnCells();
			Position p = HitTest(e.Location);
			downPosition = clickPosition = p;
			if (p.IsEmpty())
			{
				return;
			}
			if (e.Button == MouseButtons.Left && p.Row >= fixedRows)
			{
				Position old = selection.FocusPosition;
				if (selection.Focus(p) && !old.IsEmpty() && selection.EnableMultiSelection && Has(GridSpecialKeys.Shift)
					&& (ModifierKeys & Keys.Shift) == Keys.Shift)
				{
					selection.AddRange(new Range(old, p));
				}
			}
			ICellVirtual cell = GetCell(p);
			if (cell != null)
			{
				Dispatch(cell, b => b.OnMouseDown(new PositionMouseEventArgs(p, cell, e)));
			}
		}

		/// <summary>
		/// A release on the cell pressed is a click: OnClick, then OnMouseUp; a left click on a
		/// focused editable cell starts the editor.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Position p = HitTest(e.Location);
			Position down = downPosition;
			downPosition = Position.Empty;
			ICellVirtual cell = p == down ? GetCell(p) : null;
			if (IsDisposed || cell == null)
			{
				return;
			}
			if (Dispatch(cell, b => b.OnClick(new PositionEventArgs(p, cell)))
				&& Dispatch(cell, b => b.OnMouseUp(new PositionMouseEventArgs(p, cell, e)))
				&& e.Button == MouseButtons.Left && cell.DataModel != null && selection.FocusPosition == p)
			{
				StartEdit(p, null);
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			Position p = clickPosition;
			ICellVirtual cell = IsDisposed ? null : GetCell(p);
			if (cell != null)
			{
				Dispatch(cell, b => b.OnDoubleClick(new PositionEventArgs(p, cell)));
			}
		}

		/// <summary>Shows the hand cursor over link cells.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Position p = HitTest(e.Location);
			Cursor = !p.IsEmpty() && GetCell(p) is Link ? Cursors.Hand : Cursors.Default;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
					return true;
				case Keys.Enter:
					return Has(GridSpecialKeys.Enter);
				case Keys.Tab:
					return Has(GridSpecialKeys.Tab) && (keyData & Keys.Control) == 0;
			}
			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// The focused cell's behaviours get the key first; then, unless the grid was disposed, the
		/// arrows, Tab and the page keys move the focus, and Enter or F2 edit an editable cell.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			Position p = selection.FocusPosition;
			ICellVirtual cell = IsDisposed ? null : GetCell(p);
			if (IsDisposed || (cell != null && !Dispatch(cell, b => b.OnKeyDown(new PositionKeyEventArgs(p, cell, e)))))
			{
				return;
			}
			int page = Math.Max(1, (View.Height - FixedHeight) / RowHeight);
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
					if (Has(GridSpecialKeys.Arrows))
						MoveFocus(e.KeyCode == Keys.Up ? -1 : 1, 0);
					break;
				case Keys.PageUp:
				case Keys.PageDown:
					if (Has(GridSpecialKeys.PageDownUp))
						MoveFocus(e.KeyCode == Keys.PageUp ? -page : page, 0);
					break;
				case Keys.Left:
				case Keys.Right:
					if (Has(GridSpecialKeys.Arrows))
						MoveFocus(0, e.KeyCode == Keys.Left ? -1 : 1);
					break;
				case Keys.Tab:
					if (Has(GridSpecialKeys.Tab))
						MoveFocus(0, e.Shift ? -1 : 1);
					break;
				case Keys.Enter:
				case Keys.F2:
					if (cell != null && cell.DataModel != null)
						StartEdit(p, null);
					break;
			}
		}

		/// <summary>The behaviours of the cell focused after the move get the key up.</summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			Position p = selection.FocusPosition;
			ICellVirtual cell = IsDisposed ? null : GetCell(p);
			if (cell != null)
			{
				Dispatch(cell, b => b.OnKeyUp(new PositionKeyEventArgs(p, cell, e)));
			}
		}

		/// <summary>A character typed on an editable cell starts the editor with it.</summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			Position p = selection.FocusPosition;
			ICellVirtual cell = IsDisposed ? null : GetCell(p);
			if (cell != null && Dispatch(cell, b => b.OnKeyPress(new PositionKeyPressEventArgs(p, cell, e)))
				&& cell.DataModel != null && !char.IsControl(e.KeyChar))
			{
				StartEdit(p, e.KeyChar.ToString());
				e.Handled = true;
			}
		}

		/// <summary>
		/// Moves the focus by rows and columns (from the first data row when nothing has it),
		/// passing over cells that refuse it when moving across.
		/// </summary>
		private void MoveFocus(int rowStep, int columnStep)
		{
			Position f = selection.FocusPosition;
			if (rows.Count <= fixedRows || columns.Count == 0)
			{
				return;
			}
			int row = f.IsEmpty() ? fixedRows : Math.Max(fixedRows, Math.Min(rows.Count - 1, f.Row + rowStep));
			int column = f.IsEmpty() ? 0 : f.Column + columnStep;
			while (column >= 0 && column < columns.Count && !selection.Focus(new Position(row, column)) && columnStep != 0)
			{
				column += columnStep;
			}
			EnsureVisible(row);
		}

		#endregion

		#region Editing

		/// <summary>Opens the text box over the cell, with the text given or the cell's value.</summary>
		private void StartEdit(Position p, string text)
		{
			ICellVirtual cell = GetCell(p);
			PositionCancelEventArgs starting = new PositionCancelEventArgs(p, cell);
			if (cell == null || cell.DataModel == null || !Dispatch(cell, b => b.OnEditStarting(starting)) || starting.Cancel)
			{
				return;
			}
			if (editor == null)
			{
				editor = new EditBox();
				editor.KeyDown += new KeyEventHandler(editor_KeyDown);
				editor.LostFocus += new EventHandler(editor_LostFocus);
				Controls.Add(editor);
			}
			EnsureVisible(p.Row);
			Common model = cell.VisualModel as Common;
			editor.Font = model != null ? model.GetCellFont() : Font;
			editor.TextAlign = model != null && model.TextAlignment == SourceLibrary.Drawing.ContentAlignment.MiddleRight ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			editor.Bounds = CellRectangle(p);
			editor.Text = text != null ? text : cell.GetDisplayText(p);
			editCell = cell;
			editPosition = p;
			editor.Visible = true;
			editor.Focus();
			editor.Select(text != null ? editor.Text.Length : 0, text != null ? 0 : editor.Text.Length);
		}

		/// <summary>
		/// Closes the editor; when committing, text that converts to the cell's type is written with
		/// SetValue (after the editor is closed) and the behaviours hear OnValueChanged, then OnEditEnded.
		/// </summary>
		private void EndEdit(bool commit)
		{
			if (editCell == null)
			{
				return;
			}
			ICellVirtual cell = editCell;
			Position p = editPosition;
			bool hadFocus = editor.Focused;
			editCell = null;
			editPosition = Position.Empty;
			editor.Visible = false;
			if (hadFocus)
			{
				SetFocusOnCells();
			}
			object value = null;
			PositionCancelEventArgs ended = new PositionCancelEventArgs(p, cell);
			ended.Cancel = !(commit && cell.DataModel.TryConvert(editor.Text, out value));
			if (!ended.Cancel)
			{
				cell.SetValue(p, value);
				if (IsDisposed || !Dispatch(cell, b => b.OnValueChanged(new PositionEventArgs(p, cell))))
				{
					return;
				}
			}
			if (Dispatch(cell, b => b.OnEditEnded(ended)))
			{
				Invalidate();
			}
		}

		private void editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				EndEdit(e.KeyCode != Keys.Escape);
			}
		}

		private void editor_LostFocus(object sender, EventArgs e)
		{
			EndEdit(true);
		}

		/// <summary>The editor's text box: it keeps Enter, Tab and Escape for itself.</summary>
		private class EditBox : TextBox
		{
			protected override bool IsInputKey(Keys keyData)
			{
				Keys key = keyData & Keys.KeyCode;
				return key == Keys.Enter || key == Keys.Tab || key == Keys.Escape || base.IsInputKey(keyData);
			}
		}

		#endregion
	}
}
