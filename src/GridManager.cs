/*
 * Connects a SourceGrid2 virtual grid to a list of Column objects and raises cell-level events for
 * the host code. Setting Grid hooks GettingCell and styles the grid. The Load of FormHost or Host
 * then drops hidden columns and tags each grid column with its Column. Setting RowCount resizes
 * the grid to that many data rows plus the header and fits column widths. grid_GettingCell picks a
 * header, odd or even cell from the column tag, and CellBehaviors turns grid input into CellClick,
 * CellKeyDown and related events with header-free row numbers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;
using SourceGrid2.BehaviorModels;

namespace JalmeTro.ClubAccounting.JALVEFEN 
{
	public class GridManager : Component {

		/// SourceGrid.GridVirtual.  We don't need to bind a new Grid class,
		/// because we can take advantage of the power of the Tag
		/// property.
		private CustomGridVirtual grid;

		/// ColumnCollection of Columns.
		private ColumnCollection cols;
		
        
		private UserControl host;

		private System.Windows.Forms.Form formHost;
        
		/// <summary>
		/// The constructor makes odd, even and image one shared object; the subclasses shown
		/// replace or clone them before changing one separately.
		/// </summary>
		private Common oddAppearance, evenAppearance, headerAppearance, subAppearance, imageAppearance;

		/// <summary>
		/// Set per header column by grid_GettingCell and applied by the HeaderCell getter.
		/// </summary>
		private bool alignCurrentHeaderRight;

		/// <summary>
		/// scrollToBottom holds the ScrollToBotton setting; scrollStorage marks a scroll to the
		/// bottom still owed at the next RowCount set.
		/// </summary>
		private bool scrollToBottom, scrollStorage;
		
        
		private CellBehaviors cellBehaviors;
        
		/// <summary>
		/// Number of data rows, not counting the header row.
		/// </summary>
		private int rowCount;

		
        
		public GridManager() 
		{
			// Create collection that synchronizes changes between the grid.

			cols = new GridManagerColumnCollection(this);

			cellBehaviors = new CellBehaviors(this);
            
			 // All three names point to one object, so the font set on oddAppearance below applies
			 // to even and image rows too.
			 oddAppearance =  evenAppearance = imageAppearance = new customVisualModel();
			subAppearance = new customSubVisualModel();
			subAppearance.Font = new Font("Trebuchet MS", 10);
			headerAppearance = new customVisualModel();

			oddAppearance.Font = new Font("Trebuchet MS", 10);
			headerAppearance.Font = new Font("Trebuchet MS", 10, FontStyle.Bold);
			
		}

		protected bool AlignCurrentHeaderRight 
		{
			get 
			{
				return alignCurrentHeaderRight;
			}
			
			set 
			{
				alignCurrentHeaderRight = value;
			}
		}


		public bool ScrollToBotton 
		{

			get 
			{
				return scrollToBottom;
			}

			set 
			{

				scrollToBottom = value;
				// Turning it on also marks a scroll as pending, so the next RowCount set scrolls
				// to the end even if the count is unchanged.
				scrollStorage = value;
			}
		}

		public void SelectAll() 
		{
			// Starts at row 1 to leave the header row out of the selection.
			SourceGrid2.Range r = new SourceGrid2.Range(new SourceGrid2.Position(1, 0), new SourceGrid2.Position(grid.RowsCount - 1, grid.ColumnsCount - 1));
			grid.Selection.AddRange(r);
		}

		/// <summary>
		/// Scroll the grid to the upper left corner similar to Ctrl-Home in other apps.
		/// </summary>
		public void Home() 
		{
			Grid.CustomScrollPosition = new System.Drawing.Point(0, 0);
		}

		/// <summary>
		/// Scroll the grid to the lower left corner similar to Ctrl-End in other apps.
		/// </summary>
		public void End() 
		{
			// Treats every row as having row 0's height: with 20-pixel rows, 50 rows and a
			// 400-pixel grid the offset is -(1000 - 400) = -600.
			Grid.CustomScrollPosition = new System.Drawing.Point(0, 0 - (Grid.Rows[0].Height * Grid.RowsCount - Grid.Height));
		}

		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		public ICellVirtual HeaderCell 
		{
			get 
			{
				// One header cell serves every column, so its alignment is reapplied on each read
				// from the flag set for the column being drawn.
				if(alignCurrentHeaderRight) {
					headerCell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
				}
				else {
					headerCell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
				}
				return headerCell;
			}
			
			set 
			{
				headerCell = value;
			}
		}

		public IBehaviorModel SharedCellBehavior 
		{
			get 
			{
				return cellBehaviors;
			}
		}


		protected internal Common OddAppearance 
		{
			get 
			{
				return oddAppearance;
			}
			
			set 
			{
				oddAppearance = value;
			}
		}

	
		protected internal Common EvenAppearance 
		{
			get 
			{
				return evenAppearance;
			}
			
			set 
			{
				evenAppearance = value;
			}
		}

		protected internal Common SubAppearance 
		{
			get 
			{
				return subAppearance;
			}
			
			set 
			{
				subAppearance = value;
			}
		}

		protected Common HeaderAppearance 
		{
			get 
			{
				return headerAppearance;
			}
			
			set 
			{
				headerAppearance = value;
			}
		}

		protected internal Common ImageAppearance 
		{
			get 
			{
				return imageAppearance;
			}
			
			set 
			{
				imageAppearance = value;
			}
		}


		/// Row count in my dataset.
		[ Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int RowCount {
            get 
			{
				return rowCount;
			}

			set 
			{
				 // Compared before rowCount is overwritten: a changed count with ScrollToBotton on
				 // marks a scroll as pending.
				 if(this.RowCount != value && this.ScrollToBotton==true) 
				 {
					scrollStorage = true;
				}

				rowCount = value;

				// Because the Grid member will not be set before

				// RowCount, we need to check for null first.
				
				if (Grid != null) {
					int wide = this.Grid.Width;
					
                    System.Collections.IList columnsWidthOverflow = new System.Collections.ArrayList();
					// One extra row holds the header, which FixedRows keeps at row 0.
					Grid.Redim(value + 1, Columns.Count);
					
                    int totalWidth = 0;
					foreach(SourceGrid2.ColumnInfo info in this.Grid.Columns) {
						// Each column starts at its measured content width; only columns whose
						// Column has IsOverflow are stretched or shrunk afterwards.
						info.Width = info.Measure(false);
						totalWidth += info.Width;
						if(((Column) info.Tag).IsOverflow) {
							columnsWidthOverflow.Add(info.Index);
						}
					}
					
					if (totalWidth > wide) {
						// Shrinks the overflow columns by the excess, counting the scroll bar's
						// width when there is one. With 10 pixels over and three overflow columns,
						// each loses 10 / 3 = 3, and because 10 % 3 is not 0 each also loses one
						// more, 12 pixels in all.
						int amountTooWide;
						if (Grid.VScrollBar != null) {
							amountTooWide = totalWidth + Grid.VScrollBar.Width - wide;
						}
						else {
							amountTooWide = totalWidth - wide;
						}
						// With no overflow columns both loops run zero times, so the divisions
						// never see a zero count.
						for (int i=0; i < columnsWidthOverflow.Count; i++) {
							ColumnInfo info	= Grid.Columns[(int) columnsWidthOverflow[i]];
							info.Width = info.Width - (amountTooWide / columnsWidthOverflow.Count);

							if ((amountTooWide%columnsWidthOverflow.Count != 0)) {
								ColumnInfo partialInfo = Grid.Columns[(int) columnsWidthOverflow[i]];
								partialInfo.Width = partialInfo.Width - 1;
							}
						}
					}
					if (totalWidth < wide) {
						// Hands spare width to the overflow columns evenly and drops the
						// remainder: 83 pixels over two columns adds 41 to each. When the scroll
						// bar needs more than the spare space, the value is negative and the
						// columns shrink.
						int amountLeft;
						if (Grid.VScrollBar != null) {
							amountLeft = wide - (totalWidth + Grid.VScrollBar.Width);
						}
						else {
							amountLeft = wide - totalWidth;
						}
						for (int i=0; i < columnsWidthOverflow.Count; i++) {
							ColumnInfo info	= Grid.Columns[(int) columnsWidthOverflow[i]];
							info.Width = info.Width + (amountLeft / columnsWidthOverflow.Count);
						}
					}

					// Scrolls once per pending request, then clears it, using the same row-0
					// height estimate as End.
					if(this.ScrollToBotton==true && scrollStorage==true) {
						if(Grid.RowsCount>0) {
							Grid.CustomScrollPosition = new System.Drawing.Point(0, 0 - (Grid.Rows[0].Height * Grid.RowsCount - Grid.Height));
						}
						scrollStorage = false;
					}
				}
			}
		}
		
		protected virtual void StyleGrid() {}

		//Scroll the grid to the top
		public void ScrollToTop() {
			if(Grid.RowsCount>0) {
				Grid.CustomScrollPosition = new System.Drawing.Point(0, 0);
			}
		}

		public CustomGridVirtual Grid 
		{
			get 
			{
				return grid;
			}

			set 
			{
				// Unhooks the old grid first so it no longer routes cell requests here.
				if (grid != value) 
				{
					if (grid != null) 
					{
						grid.GettingCell -= new PositionEventHandler(grid_GettingCell);
					}
					
					grid = value;
					
					if (grid != null) 
					{
						// Row 0 is fixed as the header row, which grid_GettingCell and HeaderClass
						// rely on.
						grid.FixedRows = 1;
						// Runs after grid is assigned, so overrides of StyleGrid can use Grid.
						StyleGrid();

						
						// Binds the single header cell to this grid, whose column tags
						// HeaderClass.GetValue reads.
						headerCell.BindToGrid(grid);
						
                       grid.GettingCell += new PositionEventHandler(grid_GettingCell);

					}
				}
			}
		}

		public System.Windows.Forms.Form FormHost 
		{
			get 
			{
				return formHost;
			}

			set 
			{
				if (formHost != value) 
				{
					if (formHost != null) 
					{
						formHost.Load -= new EventHandler(form_Load);
					}
					
					formHost = value;
					
					if (formHost != null) 
					{
						formHost.Load += new EventHandler(form_Load);
					}
				}
			}
		}

		public UserControl Host 
		{
			get 
			{
				return host;
			}

			set 
			{
				if (host != value) 
				{
					if (host != null) 
					{
						host.Load -= new EventHandler(form_Load);
					}
					
					host = value;
					
					if (host != null) 
					{
						host.Load += new EventHandler(form_Load);
					}
				}
			}
		}

		[ Editor(typeof(CollectionEditor), typeof(UITypeEditor)), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnCollection Columns 
		{
			get 
			{
				return cols;
			}
		}

		public event CellEventHandler GettingCellValue;
		
		public event CellEventHandler SettingCellValue;
		protected virtual void OnGettingCellValue(CellEventArgs e) 
		{
			if (GettingCellValue != null) 
			{
				GettingCellValue(this, e);
			}
		}

		protected virtual void OnSettingCellValue(CellEventArgs e) 
		{
			if (SettingCellValue != null) 
			{
				SettingCellValue(this, e);
			}
		}

		public virtual object GetCellValue(Column column, int row) 
		{
			// Reuses the one shared CellEventArgs, so its contents last only until the next value
			// request or cell event overwrites them; the value comes back only through e.Value as
			// set by a GettingCellValue handler.
			CellEventArgs e = cellEventArgs;
			e.Clear();
			e.Column = column;
			e.Row = row;
			OnGettingCellValue(e);
			return e.Value;
		}

		public virtual void SetCellValue(Column column, int row, object value) 
		{
			CellEventArgs e = cellEventArgs;
			e.Clear();
			e.Column = column;
			e.Row = row;
			e.Value = value;
			OnSettingCellValue(e);
		}

		private void form_Load(object sender, System.EventArgs e) 
		{
			if (Grid != null) 
			{
				int iCount = Columns.Count;
				// i advances only when nothing is removed, because RemoveAt shifts the next column
				// into slot i; iCount shrinks to match.
				for (int i=0; i < iCount;) 
				{
					if (Columns[i].NotVisible) 
					{
						// Removal also clears the column's GridManager through
						// GridManagerColumnCollection.
						Columns.RemoveAt(i);
						iCount--;
					} 
					else 
					{
						i++;
					}
				}

				// The header background is set to match the grid's parent.
				headerAppearance.BackColor = Grid.Parent.BackColor;

				// Zero rows for now; setting RowCount sizes the rows later.
				Grid.Redim(0, Columns.Count);
				for (int i=0; i < Columns.Count; i++) 
				{
					SourceGrid2.ColumnInfo info = grid.Columns[i];
					Column column = Columns[i];
					// Every cell lookup casts this Tag to Column, so tags must be in place before
					// cells are fetched; they follow the order of Columns after hidden ones are
					// removed.
					info.Tag = column;
				}
			}
		}

		private ICellVirtual headerCell = new HeaderClass();

		protected class HeaderClass : SourceGrid2.Cells.Virtual.ColumnHeader 
		{
			public override object GetValue(SourceGrid2.Position p_Position) 
			{
				// Header text comes from the Column that form_Load stored in the grid column's
				// Tag.
				Column col = (Column) Grid.Columns[p_Position.Column].Tag;
				return col.Text;
			}

			public override void SetValue(SourceGrid2.Position p_Position, object p_Value) 
			{
				/// Nothing to do.
			}
            
			public override void SetSortMode(SourceGrid2.Position p_Position, SourceGrid2.GridSortMode p_Mode) 
			{
			}

			/// <summary>
			/// Reports no sort for every column, and SetSortMode ignores requests.
			/// </summary>
			public override SourceGrid2.SortStatus GetSortStatus(SourceGrid2.Position p_Position) 
			{
				return new SourceGrid2.SortStatus(GridSortMode.NoSort, false);
			}
		}

		/// <summary>
		/// Picks the cell object the virtual grid draws at a position: the header cell for row 0,
		/// otherwise the column's even or odd cell by row parity, so grid row 2 gets EvenCell and
		/// row 3 OddCell.
		/// </summary>
		protected virtual void grid_GettingCell(object sender, SourceGrid2.PositionEventArgs e) 
		{
			ICellVirtual cell;
			if (e.Position.Row == 0) 
			{
				
				//Logic to check if the column should be right justified
				alignCurrentHeaderRight =  Columns[e.Position.Column].RightJustify;
				cell = headerCell;
				
			} 
			else 
			{
				Column col = (Column) grid.Columns[e.Position.Column].Tag;
				if (e.Position.Row % 2 == 0) 
				{
					cell = col.EvenCell;
				} 
				else 
				{
					cell = col.OddCell;
				}
			}
			e.Cell = cell;
		}
		public event CellEventHandler CellDoubleClick;
		public event CellEventHandler CellKeyDown;
		public event CellEventHandler CellKeyPress;
		public event CellEventHandler CellClick;
		public event CellEventHandler CellKeyUp;
		public event CellEventHandler CellMouseUp;
		/// <summary>
		/// One instance reused by every cell event and value request.
		/// </summary>
		private CellEventArgs cellEventArgs = new CellEventArgs();
		private void OnCellEvent(CellEventHandler handler, SourceGrid2.PositionEventArgs positionEvent, EventArgs extra) 
		{
			if (handler != null) 
			{
				
				CellEventArgs cellEvent = cellEventArgs;
				cellEvent.Clear();
				// Subtracts the header row, so grid row 1 is reported as row 0.
				cellEvent.Row = positionEvent.Position.Row - 1;
				// The as cast leaves Column null when the tag is not a Column.
				cellEvent.Column = grid.Columns[positionEvent.Position.Column].Tag as Column;
				cellEvent.EventArgs = extra;
				handler(this, cellEvent);
			}
		}

		#region ColumnCollection

		/// <summary>
		/// Keeps each Column's GridManager pointing at its owner: set on insert, cleared on removal
		/// and swapped on replacement.
		/// </summary>
		private class GridManagerColumnCollection : ColumnCollection 
		{
			
			private GridManager grid;

			public GridManagerColumnCollection(GridManager x) 
			{
				grid = x;
			}

			public override void Insert(int index, Column value) 
			{
				base.Insert (index, value);
				value.GridManager = grid;
			}

			public override void RemoveAt(int index) 
			{
				// Fetched before removal because the index no longer refers to it afterwards.
				Column toRemove = this[index];
				base.RemoveAt (index);
				toRemove.GridManager = null;
			}

			protected override void UpdateAt(int index, Column value) 
			{
				// The outgoing column is detached before the new one takes its slot.
				this[index].GridManager = null;
				base.UpdateAt (index, value);
				value.GridManager = grid;
			}
		}
		
		#endregion ColumnCollection

		#region CellBehaviors
		
		/// <summary>
		/// Implements SourceGrid2's behaviour interface, returned by SharedCellBehavior. It
		/// forwards click, double-click, mouse-up and key events to the matching GridManager events
		/// through OnCellEvent; the other callbacks do nothing.
		/// </summary>
		private class CellBehaviors : IBehaviorModel 
		{

			private GridManager owner;

			public CellBehaviors(GridManager owner) 
			{
				this.owner = owner;
			}

			public void OnClick(SourceGrid2.PositionEventArgs e) 
			{
				owner.OnCellEvent(owner.CellClick, e, System.EventArgs.Empty);
			}

			public void OnMouseDown(SourceGrid2.PositionMouseEventArgs e) 
			{
				
			}

			public void OnEditEnded(SourceGrid2.PositionCancelEventArgs e) 
			{
				
			}

			public void OnFocusEntering(SourceGrid2.PositionCancelEventArgs e) 
			{
				
			}

			public void OnMouseUp(SourceGrid2.PositionMouseEventArgs e) 
			{
				owner.OnCellEvent(owner.CellMouseUp, e, System.EventArgs.Empty);
			}

			public void OnKeyDown(SourceGrid2.PositionKeyEventArgs e) 
			{
				// Key events pass the WinForms key arguments as the extra EventArgs.
				owner.OnCellEvent(owner.CellKeyDown, e, e.KeyEventArgs);
			}

			public void OnFocusLeaving(SourceGrid2.PositionCancelEventArgs e) 
			{
				
			}

			public void OnKeyUp(SourceGrid2.PositionKeyEventArgs e) 
			{
				owner.OnCellEvent(owner.CellKeyUp, e, e.KeyEventArgs);
			}

			public void OnMouseEnter(SourceGrid2.PositionEventArgs e) 
			{
				
			}

			public void OnMouseMove(SourceGrid2.PositionMouseEventArgs e) 
			{
				
			}

			public void OnFocusEntered(SourceGrid2.PositionEventArgs e) 
			{
				
			}

			public void OnFocusLeft(SourceGrid2.PositionEventArgs e) 
			{
				
			}

			public void OnContextMenuPopUp(SourceGrid2.PositionContextMenuEventArgs e) 
			{
				
			}

			public bool CanReceiveFocus 
			{
				get 
				{
					return true;
				}
			}

            public void OnEditStarting(SourceGrid2.PositionCancelEventArgs e)
            {
                
            }

            public void OnValueChanged(SourceGrid2.PositionEventArgs e)
            {
                
            }

            public void OnMouseLeave(SourceGrid2.PositionEventArgs e)
            {
                
            }

            public void OnDoubleClick(SourceGrid2.PositionEventArgs e)
            {
				owner.OnCellEvent(owner.CellDoubleClick, e, System.EventArgs.Empty);
            }

            public void OnKeyPress(SourceGrid2.PositionKeyPressEventArgs e)
            {
				owner.OnCellEvent(owner.CellKeyPress, e, e.KeyPressEventArgs);
            }
        }

		#endregion CellBehaviors

    }
}
