/*
 * Paints SourceGrid2 cells so that selected cells use the system highlight colours, while row 0
 * keeps its normal colours even when it is selected. The background and the image-and-text steps
 * apply the same row-and-selection test, so text colour always matches its fill. Clone relies on
 * the copy constructor to produce a copy with the requested read-only flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for customVisualModel.
	/// </summary>
	internal class customVisualModel : SourceGrid2.VisualModels.Common
	{

        /// <summary>
        /// Both of these constructors pass false to the base, whatever argument is given.
        /// </summary>
        public customVisualModel() : base(false) { }
        public customVisualModel(bool x) : base(false) { }

		/// <summary>
		/// Copies settings from p_Source and applies the read-only flag given by Clone.
		/// </summary>
		public customVisualModel(customVisualModel p_Source, bool p_bReadOnly)
			: base(p_Source, p_bReadOnly)
		{
		}

        protected override void DrawCell_Background(SourceGrid2.Cells.ICellVirtual p_Cell, SourceGrid2.Position p_CellPosition, System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle p_ClientRectangle)
        {
            // The brush lives in a using block, so it is disposed after each cell fill.
            using (SolidBrush backColBrush = new SolidBrush(p_CellPosition.Row != 0 && p_Cell.Grid.Selection.Contains(p_CellPosition) ? SystemColors.Highlight : this.BackColor))
                e.Graphics.FillRectangle(backColBrush, p_ClientRectangle);
        }

        protected override void DrawCell_ImageAndText(SourceGrid2.Cells.ICellVirtual p_Cell, SourceGrid2.Position p_CellPosition, System.Windows.Forms.PaintEventArgs e, System.Drawing.Rectangle p_ClientRectangle)
        {
            //Text
            SourceGrid2.RectangleBorder border = this.Border;

            Color foreColor;
            // HighlightText is paired with the Highlight fill from DrawCell_Background so selected
            // text stays readable.
            if (p_CellPosition.Row != 0 && p_Cell.Grid.Selection.Contains(p_CellPosition))
                foreColor = SystemColors.HighlightText;
            else
                foreColor = this.ForeColor;

            Font cellFont = GetCellFont();

            // Image, alignment, StringFormat and border come from this model's own properties, and
            // the text comes from the cell at this position.
            SourceGrid2.GridPaint.DrawImageAndText(e.Graphics, p_ClientRectangle,
                Image, ImageAlignment, ImageStretch, p_Cell.GetDisplayText(p_CellPosition),
                StringFormat, AlignTextToImage, border, foreColor, cellFont);
        }


        public override object Clone(bool p_bReadOnly)
        {
            return new customVisualModel(this, p_bReadOnly);
        }


    }
}
