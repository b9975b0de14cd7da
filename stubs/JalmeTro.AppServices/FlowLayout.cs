// Stand-in for the maker's library JalmeTro.AppServices (not available here): FlowLayout.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Lays the visible children of its Parent one under another, in the order of the Parent's
	/// Controls collection, each keeping its horizontal place: Padding above the first, Margin
	/// between two. Hidden children take no room, so the others close up.
	/// </summary>
	public class FlowLayout : Component
	{
		private Control parent;
		private int margin;
		private int padding;

		public FlowLayout(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The space between two children, in pixels.</summary>
		public int Margin
		{
			get { return margin; }
			set { margin = value; Relayout(); }
		}

		/// <summary>The space above the first child, in pixels.</summary>
		public int Padding
		{
			get { return padding; }
			set { padding = value; Relayout(); }
		}

		/// <summary>The control whose children are laid out.</summary>
		public Control Parent
		{
			get { return parent; }
			set
			{
				if (parent != null)
				{
					parent.Layout -= new LayoutEventHandler(ParentLayout);
					parent.VisibleChanged -= new EventHandler(ParentVisibleChanged);
				}
				parent = value;
				if (parent != null)
				{
					parent.Layout += new LayoutEventHandler(ParentLayout);
					parent.VisibleChanged += new EventHandler(ParentVisibleChanged);
				}
				Relayout();
			}
		}

		private void Relayout()
		{
			if (parent != null)
				parent.PerformLayout();
		}

		// A child reads as hidden while its parent is hidden, so the children are placed again
		// when the parent comes into view.
		private void ParentVisibleChanged(object sender, EventArgs e)
		{
			Relayout();
		}

		private void ParentLayout(object sender, LayoutEventArgs e)
		{
			ScrollableControl scroll = parent as ScrollableControl;
			int y = padding + (scroll != null ? scroll.AutoScrollPosition.Y : 0);
			foreach (Control child in parent.Controls)
			{
				if (parent.Visible && !child.Visible)
					continue;
				if (child.Top != y)
					child.Top = y;
				y += child.Height + margin;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Parent = null;
			base.Dispose(disposing);
		}
	}
}
