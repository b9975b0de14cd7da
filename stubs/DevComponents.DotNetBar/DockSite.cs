// Stand-in for the third-party menu library (namespace DevComponents.DotNetBar, not available
// here): DockSite, the strip of a form's edge that holds the menu bar.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// A control docked to one edge of the form; DotNetBarManager puts the menu bar in the top one.
	/// </summary>
	public class DockSite : Control
	{
		private byte backgroundImageAlpha = 255;

		/// <summary>
		/// The opacity of the background image (kept only: the site shows no image).
		/// </summary>
		public byte BackgroundImageAlpha
		{
			get { return backgroundImageAlpha; }
			set { backgroundImageAlpha = value; }
		}
	}
}
