// Stand-in for the third-party menu library (namespace DevComponents.DotNetBar, not available
// here): BaseItem, one entry of the menu bar built by DotNetBarManager.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// A menu item: an entry of the menu strip that may hold sub-items. Opening and closing its
	/// sub-menu and clicking it are reported through the DotNetBarManager it belongs to.
	/// </summary>
	public class BaseItem : Component
	{
		private string name;
		private object tag;
		private bool suspendLayout;
		private readonly SubItemsCollection subItems;

		/// <summary>The menu entry that shows the item.</summary>
		internal readonly ToolStripMenuItem MenuEntry = new ToolStripMenuItem();

		/// <summary>The item whose sub-items hold this one; null for an item of the bar itself.</summary>
		internal BaseItem ParentItem;

		/// <summary>The manager of an item of the bar itself (items below find it through their parent).</summary>
		internal DotNetBarManager OwnerManager;

		/// <summary>
		/// Creates an item with the given name.
		/// </summary>
		public BaseItem(string name)
		{
			this.name = name;
			subItems = new SubItemsCollection(this);
			MenuEntry.Click += new EventHandler(MenuEntryClick);
			MenuEntry.DropDownOpening += new EventHandler(MenuEntryDropDownOpening);
			MenuEntry.DropDownClosed += new EventHandler(MenuEntryDropDownClosed);
		}

		/// <summary>
		/// The item's name: the command it stands for ("Namespace.Type.Method") or a plain name.
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Any value the program keeps with the item.
		/// </summary>
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// The items of the item's sub-menu.
		/// </summary>
		public SubItemsCollection SubItems
		{
			get { return subItems; }
		}

		/// <summary>
		/// While true, changes to the sub-items are not laid out; setting it back to false lays
		/// out the sub-menu once.
		/// </summary>
		public bool SuspendLayout
		{
			get { return suspendLayout; }
			set
			{
				if (value == suspendLayout)
					return;
				suspendLayout = value;
				if (value)
					MenuEntry.DropDown.SuspendLayout();
				else
					MenuEntry.DropDown.ResumeLayout();
			}
		}

		/// <summary>
		/// The manager that reports this item's events.
		/// </summary>
		internal DotNetBarManager Manager
		{
			get { return ParentItem != null ? ParentItem.Manager : OwnerManager; }
		}

		private void MenuEntryClick(object sender, EventArgs e)
		{
			// An item with a sub-menu only opens it.
			if (subItems.Count == 0 && Manager != null)
				Manager.RaiseItemClick(this);
		}

		private void MenuEntryDropDownOpening(object sender, EventArgs e)
		{
			if (Manager != null)
				Manager.RaisePopupShowing(this);
		}

		private void MenuEntryDropDownClosed(object sender, EventArgs e)
		{
			if (Manager != null)
				Manager.RaisePopupClose(this);
		}
	}
}
