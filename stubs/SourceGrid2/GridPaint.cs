// Stand-in for the third-party SourceGrid2.GridPaint (grid control), not available here.
using System.Drawing;

namespace SourceGrid2
{
	/// <summary>Draws a cell's image and text inside its border.</summary>
	public static class GridPaint
	{
		/// <summary>The space kept between the border and the content, in pixels.</summary>
		internal const int Padding = 2;

		/// <summary>
		/// Draws the image (stretched, or placed by imageAlign) and the text with the format; with
		/// alignTextToImage the text keeps clear of an image at the left or right.
		/// </summary>
		public static void DrawImageAndText(Graphics g, Rectangle rectangle, Image image, ContentAlignment imageAlign,
			bool imageStretch, string text, StringFormat format, bool alignTextToImage, RectangleBorder border,
			Color foreColor, Font font)
		{
			Rectangle r = border == null ? rectangle : border.Inside(rectangle);
			r.Inflate(-Padding, 0);
			if (image != null)
			{
				if (imageStretch)
				{
					g.DrawImage(image, r);
				}
				else
				{
					int x = r.X;
					if (imageAlign == ContentAlignment.MiddleCenter)
					{
						x = r.X + (r.Width - image.Width) / 2;
					}
					else if (imageAlign == ContentAlignment.MiddleRight)
					{
						x = r.Right - image.Width;
					}
					g.DrawImage(image, x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
					if (alignTextToImage && imageAlign == ContentAlignment.MiddleLeft)
					{
						r = new Rectangle(r.X + image.Width + Padding, r.Y, r.Width - image.Width - Padding, r.Height);
					}
					else if (alignTextToImage && imageAlign == ContentAlignment.MiddleRight)
					{
						r.Width -= image.Width + Padding;
					}
				}
			}
			if (text != null && text.Length > 0)
			{
				using (SolidBrush brush = new SolidBrush(foreColor))
					g.DrawString(text, font, brush, r, format);
			}
		}
	}
}
