/*
 * A grid visual model for SourceGrid2 cells that fills each cell's rectangle with the plain
 * BackColor and then draws its image and display text with the library's GridPaint helper. Clone
 * builds a new object of this same type, so copies keep this drawing.
 */
using SourceGrid2;
using SourceGrid2.Cells;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN {
  internal class MainPageVisualModel : customVisualModel {
    public MainPageVisualModel () : base (false) {
    }

    public MainPageVisualModel (customVisualModel p_Source, bool p_bReadOnly) : base (p_Source, p_bReadOnly) {
    }

    protected override void DrawCell_Background (
      SourceGrid2.Cells.ICellVirtual p_Cell,
      Position p_CellPosition,
      PaintEventArgs e, Rectangle p_ClientRectangle) {
      // The brush is disposed at the end of the using block once the fill is done.
      using (SolidBrush b = new SolidBrush (BackColor)) {
        e.Graphics.FillRectangle (b, p_ClientRectangle);
      }
    }

    protected override void DrawCell_ImageAndText (
      SourceGrid2.Cells.ICellVirtual p_Cell,
      Position p_CellPosition,
      PaintEventArgs e, Rectangle p_ClientRectangle) {
      RectangleBorder border = Border;
      Color foreColor = ForeColor;
      Font font = GetCellFont ();
      // The displayed text comes from the cell for this position, so virtual cells supply their
      // own text.
      SourceGrid2.GridPaint.DrawImageAndText (
        e.Graphics,
        p_ClientRectangle,
        Image,
        ImageAlignment,
        ImageStretch,
        p_Cell.GetDisplayText (p_CellPosition),
        StringFormat,
        AlignTextToImage,
        border,
        foreColor,
        font
      );
    }

    public override object Clone (bool p_bReadOnly) {
      return new MainPageVisualModel (this, p_bReadOnly);
    }
  }
}
