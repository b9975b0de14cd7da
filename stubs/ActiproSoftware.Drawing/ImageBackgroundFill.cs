// Stand-in for the third-party wizard library's drawing part (namespace ActiproSoftware.Drawing,
// not available here): ImageBackgroundFill.
using System;
using System.Drawing;

namespace ActiproSoftware.Drawing
{
	/// <summary>
	/// A background made of one image, drawn at its own size from the top-left corner.
	/// </summary>
	public class ImageBackgroundFill
	{
		private readonly Image image;

		/// <summary>
		/// Creates a fill showing the given image.
		/// </summary>
		public ImageBackgroundFill(Image image)
		{
			this.image = image;
		}

		/// <summary>
		/// Draws the image into the given area, clipped to it.
		/// </summary>
		internal void Draw(Graphics graphics, Rectangle bounds)
		{
			Region clip = graphics.Clip;
			graphics.IntersectClip(bounds);
			graphics.DrawImageUnscaled(image, bounds.Location);
			graphics.Clip = clip;
		}
	}
}
