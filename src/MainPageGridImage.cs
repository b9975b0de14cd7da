/*
 * Gives a GridManager two separate MainPageVisualModel appearances for odd and even rows,
 * transparent borders and a white header. Its grid_GettingCell follows the base rules except in
 * column 0 of each data row. There it draws the column's StockcentralCell, centred and given its
 * row's odd or even background.
 */
using SourceGrid2;
using SourceGrid2.VisualModels;

namespace JalmeTro.ClubAccounting.JALVEFEN {
	public class MainPageGridImage : GridManager {

		public MainPageGridImage() {
			// New models replace the single shared appearance from the base constructor, so odd
			// and even rows can differ.
			OddAppearance = new MainPageVisualModel();
			EvenAppearance = new MainPageVisualModel();

			OddAppearance.BackColor = System.Drawing.Color.FromArgb(255, 214, 223, 247);
			OddAppearance.Border = new RectangleBorder(new Border(System.Drawing.Color.Transparent, 0));
			EvenAppearance.Border = new RectangleBorder(new Border(System.Drawing.Color.Transparent, 0));
			
			HeaderAppearance.Border = new RectangleBorder(new Border(System.Drawing.Color.Transparent, 0));
			HeaderAppearance.BackColor = System.Drawing.Color.White;
			HeaderAppearance.Border.SetWidth(0);
			// HeaderCell returns the base's single header cell, so this sets the header look for
			// every column.
			HeaderCell.VisualModel = HeaderAppearance;
		}
		
		
		protected override void StyleGrid() {
			Grid.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			Grid.Selection.Border = new RectangleBorder(new Border(System.Drawing.Color.Transparent, 0));
			Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		protected override void OnGettingCellValue(CellEventArgs e) {
            base.OnGettingCellValue(e);
		}

		protected override void OnSettingCellValue(CellEventArgs e) {
            base.OnSettingCellValue(e);
		}

		protected override void grid_GettingCell(object sender, SourceGrid2.PositionEventArgs e) {
			SourceGrid2.Cells.ICellVirtual cell;
   			if (e.Position.Row == 0) {
				AlignCurrentHeaderRight = Columns[e.Position.Column].RightJustify;
				cell = HeaderCell;
			} 
			else {
				Column col = (Column) Grid.Columns[e.Position.Column].Tag;
                
				if(e.Position.Column == 0) {
					cell = col.StockcentralCell;
					// Alignment and background are set on every request, so the cell matches the
					// row about to be drawn; even rows such as row 2 take the even cell's colour.
					cell.VisualModel.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
					
					if (e.Position.Row % 2 == 0) {
						cell.VisualModel.BackColor = col.EvenCell.VisualModel.BackColor;
					} 
					else {
						cell.VisualModel.BackColor = col.OddCell.VisualModel.BackColor;
					}
				}
				else if (e.Position.Row % 2 == 0) 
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
	}
}
