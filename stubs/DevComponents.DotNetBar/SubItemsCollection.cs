// Stand-in for the third-party menu library (namespace DevComponents.DotNetBar, not available
// here): SubItemsCollection, the items of a sub-menu.
using System;
using System.Collections;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// The items of a sub-menu, in menu order; each one added shows as an entry of the sub-menu.
	/// </summary>
	public class SubItemsCollection : IEnumerable
	{
		private readonly BaseItem owner;
		private readonly ArrayList items = new ArrayList();

		internal SubItemsCollection(BaseItem owner)
		{
			this.owner = owner;
		}

		/// <summary>
		/// The number of items.
		/// </summary>
		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>
		/// Appends an item to the sub-menu; its clicks and sub-menus are reported like those of
		/// the items read from the definition.
		/// </summary>
		public void Add(BaseItem item)
		{
			item.ParentItem = owner;
			items.Add(item);
			owner.MenuEntry.DropDownItems.Add(item.MenuEntry);
		}

		/// <summary>
		/// Enumerates the items in menu order.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}
}
