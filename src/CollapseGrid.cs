/*
 * Extends GridManager so one data row can open a sub-table directly beneath it. Grid row 0 is the
 * header, and data row r sits at grid row r+1. In grid_GettingCell, the expanded row gets a
 * down-arrow cell in column 0, other data rows get a right-arrow cell there, and the rows after
 * the expanded row get sub-table cells, the first styled as a bold header. Outside the sub-table,
 * rows alternate between odd and even cells. IndexRowNumber reads the same ExpandedRow and
 * ExpandedLength to map a row back to its data row.
 */
using SourceGrid2;
using SourceGrid2.VisualModels;
using SourceGrid2.BehaviorModels;

namespace JalmeTro.ClubAccounting.JALVEFEN 
{
	public class CollapseGrid : GridManager
	{

		private int expandedRow;

		private int expandedLength;

		public int NoSubTable = -1;

		public CollapseGrid()
		{
			// The base constructor makes the odd, even and image appearances one shared object, so
			// odd is cloned before its colour changes; otherwise even rows would change colour
			// too.
			OddAppearance = (customVisualModel) EvenAppearance.Clone(false);

			OddAppearance.BackColor = System.Drawing.Color.FromArgb(255, 214, 223, 247);

			HeaderAppearance.Border = new RectangleBorder(new Border(System.Drawing.Color.Transparent, 0));
			HeaderAppearance.BackColor = System.Drawing.Color.White;
			HeaderAppearance.Border.SetWidth(0);
			HeaderCell.Behaviors.Add(new Unselectable());
			HeaderCell.VisualModel = HeaderAppearance;

			SubAppearance.BackColor = System.Drawing.Color.LightGray;
			SubAppearance.Border = new RectangleBorder( new Border(System.Drawing.Color.DarkGray, 1),
				new Border(System.Drawing.Color.DarkGray, 0),
				new Border(System.Drawing.Color.DarkGray, 0),
				new Border(System.Drawing.Color.DarkGray, 1));



			ImageAppearance = (customVisualModel) EvenAppearance.Clone(false);

		}

		public int ExpandedLength 
		{
			// Stores one more than the number given, the extra row being the sub-table's bold
			// header: setting 2 stores 3.
			set {expandedLength = value + 1;}
			get {return expandedLength;}
		}
		public int ExpandedRow 
		{
			set {expandedRow = value;}
			get {return expandedRow;}
		}

		protected override void StyleGrid() 
		{
			Grid.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
			
			Grid.Selection.FocusBackColor = System.Drawing.Color.Transparent;
			Grid.Selection.BackColor = System.Drawing.Color.Transparent;
			
			Grid.Selection.Border = new RectangleBorder(new Border(System.Drawing.Color.Transparent, 0));
			Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}
		

		protected override void grid_GettingCell(object sender, SourceGrid2.PositionEventArgs e) 
		{
			
			SourceGrid2.Cells.ICellVirtual cell;
   			if (e.Position.Row == 0) 
			{
				
				AlignCurrentHeaderRight = Columns[e.Position.Column].RightJustify;
				cell = HeaderCell;

			} 
			else 
			{
				Column col = (Column) Grid.Columns[e.Position.Column].Tag;
				
				// Sub-table rows run from grid row ExpandedRow+2 to ExpandedRow+1+ExpandedLength.
				// With ExpandedRow 3 and ExpandedLength set to 2 (stored 3), that is rows 5, 6 and
				// 7, with row 5 as the header; row 4 is the expanded row itself.
				if (e.Position.Row > ExpandedRow+1 && e.Position.Row < ExpandedRow+1+ExpandedLength+1) {

					cell = col.SubCell;

					if (e.Position.Row == ExpandedRow+2) {
						((customSubVisualModel) SubAppearance).HeaderRow = e.Position.Row;
						cell.VisualModel.Font = new System.Drawing.Font("Trebuchet MS", 10, System.Drawing.FontStyle.Bold);
						cell.VisualModel.BackColor = System.Drawing.Color.DarkGray;
					} 
					else 
					{
						cell.VisualModel.Font = new System.Drawing.Font("Trebuchet MS", 10);
						cell.VisualModel.BackColor = System.Drawing.Color.LightGray;

					}
				}
				else {
					if(e.Position.Column == 0) {
						if (e.Position.Row == ExpandedRow+1) {
							cell = col.DownArrowCell;
						}
						else 
						{
							cell = col.RightArrowCell;
						}
						// The arrow cell takes the background of its row's odd or even cell, so
						// column 0 keeps the row striping.
						if (e.Position.Row % 2 == 0) {
							cell.VisualModel.BackColor = col.EvenCell.VisualModel.BackColor;
						} 
						else {
							cell.VisualModel.BackColor = col.OddCell.VisualModel.BackColor;
						}
					}
					else if (e.Position.Row % 2 == 0) {
						cell = col.EvenCell;
					} 
					else 
					{
							cell = col.OddCell;
					}
				}
			}

			e.Cell = cell;
		}

		protected override void OnSettingCellValue(CellEventArgs e) 
		{
            base.OnSettingCellValue(e);
		}

		/// <summary>
		/// Maps a row numbered without the header back to a data row: rows inside the sub-table
		/// fold onto the expanded row, and later rows drop the sub-table's length. With ExpandedRow
		/// 3 and stored length 3, rows 4 to 6 give 3, row 7 gives 4 and row 2 stays 2.
		/// </summary>
		public int IndexRowNumber(int rowNumber) 
		{
			if (rowNumber > ExpandedRow) 
			{
				if (rowNumber <= ExpandedRow + ExpandedLength) 
				{
					return ExpandedRow;
				} 
				else 
				{
					return rowNumber - expandedLength;
				}
			} 
			else 
			{
				return rowNumber;
			}

		}
	}
}
