/*
 * Keeps a grid's height equal to the height of its scroll area. It re-sizes the grid whenever rows
 * are added or removed, a row height changes, or the grid lays itself out.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using SourceGrid2;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	public class GridNaturalSizer : System.ComponentModel.Component
	{
		public GridNaturalSizer() {}
		public GridNaturalSizer(System.ComponentModel.IContainer container) {container.Add(this);}
		
		private GridVirtual _grid;
		private IndexRangeEventHandler _redimensionHandler;
		private RowInfoEventHandler _rowHeightHandler;

		public GridVirtual Grid
		{
			get {return _grid;}
			set
			{
				if (value != _grid)
				{
					// The handlers are created once and reused, so the same delegate instances can
					// be unsubscribed when the grid changes.
					if (_redimensionHandler == null) _redimensionHandler = new IndexRangeEventHandler(HandleRedimensioned);
					if (_rowHeightHandler == null) _rowHeightHandler = new RowInfoEventHandler(HandleGridRowHeightChanged);
				
					GridVirtual oldGrid = _grid;
					_grid = value;
					
					if (oldGrid != null)
					{
						oldGrid.Rows.RowsAdded -= _redimensionHandler;
						oldGrid.Rows.RowsRemoved -= _redimensionHandler;
						oldGrid.Rows.RowHeightChanged -= _rowHeightHandler;
						// A new delegate for the same method and target compares equal, so this
						// removal still detaches the handler added earlier.
						oldGrid.Layout -=new LayoutEventHandler(HandleGridLayout);
					}
					
					if (value != null)
					{
						value.Rows.RowsAdded += _redimensionHandler;
						value.Rows.RowsRemoved += _redimensionHandler;
						value.Rows.RowHeightChanged += _rowHeightHandler;
						value.Layout += new LayoutEventHandler(HandleGridLayout);
						
						// A newly attached grid is sized straight away; setting Grid to null only
						// detaches the handlers.
						SizeGrid(Grid, EventArgs.Empty);
					}
				}
			}
		}
		
		private void SizeGrid(object sender, EventArgs e)
		{

			GridVirtual grid = Grid;
			
			// If resizing raises Layout again, the repeat call finds the heights equal and does
			// nothing, which ends the loop.
			if (grid.Height != grid.CustomScrollArea.Height)
				grid.Height = grid.CustomScrollArea.Height;
		}
		
		private void HandleRedimensioned(object sender, IndexRangeEventArgs e)
		{
			SizeGrid(sender, e);	
		}

		private void HandleGridRowHeightChanged(object sender, RowInfoEventArgs e)
		{
			SizeGrid(sender, e);
		}
		
		private void HandleGridLayout(object sender, LayoutEventArgs e)
		{
			 SizeGrid(sender, e);
		}
	}
}
