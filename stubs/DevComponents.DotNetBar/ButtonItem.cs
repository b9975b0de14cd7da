// Stand-in for the third-party menu library (namespace DevComponents.DotNetBar, not available
// here): ButtonItem, a menu command.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// A menu command; its text, state and image show on its menu entry.
	/// </summary>
	public class ButtonItem : BaseItem
	{
		private string optionGroup = "";
		private Image disabledImage;

		/// <summary>
		/// Creates an item with the given name and menu text.
		/// </summary>
		public ButtonItem(string name, string text) : base(name)
		{
			MenuEntry.Text = text;
		}

		/// <summary>
		/// The group of items that share one command (its name), each told apart by its Tag;
		/// "" when the item is not in a group.
		/// </summary>
		public string OptionGroup
		{
			get { return optionGroup; }
			set { optionGroup = value == null ? "" : value; }
		}

		/// <summary>
		/// The menu text (an ampersand marks the access key).
		/// </summary>
		public string Text
		{
			get { return MenuEntry.Text; }
			set { MenuEntry.Text = value; }
		}

		/// <summary>
		/// Whether the entry can be clicked.
		/// </summary>
		public bool Enabled
		{
			get { return MenuEntry.Enabled; }
			set { MenuEntry.Enabled = value; }
		}

		/// <summary>
		/// Whether the entry is in the menu.
		/// </summary>
		public bool Visible
		{
			get { return MenuEntry.Available; }
			set { MenuEntry.Available = value; }
		}

		/// <summary>
		/// Whether the entry shows a check mark.
		/// </summary>
		public bool Checked
		{
			get { return MenuEntry.Checked; }
			set { MenuEntry.Checked = value; }
		}

		/// <summary>
		/// The image beside the text.
		/// </summary>
		public Image Image
		{
			get { return MenuEntry.Image; }
			set { MenuEntry.Image = value; }
		}

		/// <summary>
		/// The image for the disabled entry (the menu greys the Image itself, so this one is kept
		/// only).
		/// </summary>
		public Image DisabledImage
		{
			get { return disabledImage; }
			set { disabledImage = value; }
		}
	}
}
