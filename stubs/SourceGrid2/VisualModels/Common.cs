// Stand-in for the third-party SourceGrid2.VisualModels.Common (grid control), not available here.
using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.Cells;

namespace SourceGrid2.VisualModels
{
	/// <summary>
	/// The usual look of a cell: it draws the background, then the image and the text, then the
	/// border. TextAlignment places both the text (through StringFormat) and the image.
	/// </summary>
	public class Common : IVisualModel
	{
		private Font font;
		private Color backColor = SystemColors.Window;
		private Color foreColor = SystemColors.WindowText;
		private RectangleBorder border = new RectangleBorder(new Border(Color.LightGray, 0), new Border(Color.LightGray, 1),
			new Border(Color.LightGray, 0), new Border(Color.LightGray, 1));
		private Image image;
		private System.Drawing.ContentAlignment imageAlignment;
		private bool imageStretch;
		private StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
		private bool alignTextToImage = true;
		private SourceLibrary.Drawing.ContentAlignment textAlignment;

		/// <param name="readOnly">Not used: every model here can be changed.</param>
		public Common(bool readOnly)
		{
			stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
		}

		/// <summary>A deep copy of source (its StringFormat and border are copied too).</summary>
		/// <param name="readOnly">Not used: every model here can be changed.</param>
		public Common(Common source, bool readOnly)
		{
			font = source.font;
			backColor = source.backColor;
			foreColor = source.foreColor;
			border = source.border == null ? null : source.border.Clone();
			image = source.image;
			imageAlignment = source.imageAlignment;
			imageStretch = source.imageStretch;
			stringFormat = (StringFormat)source.stringFormat.Clone();
			alignTextToImage = source.alignTextToImage;
			textAlignment = source.textAlignment;
		}

		public virtual object Clone(bool readOnly)
		{
			return new Common(this, readOnly);
		}

		public Font Font
		{
			get { return font; }
			set { font = value; }
		}

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; }
		}

		public RectangleBorder Border
		{
			get { return border; }
			set { border = value; }
		}

		public Image Image
		{
			get { return image; }
			set { image = value; }
		}

		public System.Drawing.ContentAlignment ImageAlignment
		{
			get { return imageAlignment; }
		}

		public bool ImageStretch
		{
			get { return imageStretch; }
		}

		public StringFormat StringFormat
		{
			get { return stringFormat; }
		}

		public bool AlignTextToImage
		{
			get { return alignTextToImage; }
		}

		/// <summary>Sets the StringFormat's alignment and the image alignment.</summary>
		public SourceLibrary.Drawing.ContentAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				textAlignment = value;
				imageAlignment = (System.Drawing.ContentAlignment)(int)value;
				stringFormat.LineAlignment = StringAlignment.Center;
				stringFormat.Alignment = value == SourceLibrary.Drawing.ContentAlignment.MiddleRight ? StringAlignment.Far
					: value == SourceLibrary.Drawing.ContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Near;
			}
		}

		/// <summary>The font to draw with: Font, or the default font when none is set.</summary>
		public Font GetCellFont()
		{
			return font != null ? font : Control.DefaultFont;
		}

		/// <summary>Draws the cell at the position into the rectangle.</summary>
		internal void DrawCell(ICellVirtual cell, Position position, PaintEventArgs e, Rectangle rectangle)
		{
			DrawCell_Background(cell, position, e, rectangle);
			DrawCell_ImageAndText(cell, position, e, rectangle);
			if (border != null)
			{
				border.Draw(e.Graphics, rectangle);
			}
		}

		protected virtual void DrawCell_Background(ICellVirtual cell, Position position, PaintEventArgs e, Rectangle rectangle)
		{
			using (SolidBrush brush = new SolidBrush(backColor))
				e.Graphics.FillRectangle(brush, rectangle);
		}

		protected virtual void DrawCell_ImageAndText(ICellVirtual cell, Position position, PaintEventArgs e, Rectangle rectangle)
		{
			GridPaint.DrawImageAndText(e.Graphics, rectangle, image, imageAlignment, imageStretch, cell.GetDisplayText(position),
				stringFormat, alignTextToImage, border, foreColor, GetCellFont());
		}

		/// <summary>The width the text and the image need with the border and padding.</summary>
		internal int MeasureWidth(Graphics g, string text)
		{
			int width = text.Length == 0 ? 0 : (int)Math.Ceiling(g.MeasureString(text, GetCellFont()).Width);
			if (image != null)
			{
				width = alignTextToImage ? width + image.Width + GridPaint.Padding : Math.Max(width, image.Width);
			}
			return width + 2 * GridPaint.Padding + (border == null ? 0 : border.HorizontalWidth);
		}
	}
}
