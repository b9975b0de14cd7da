// Stand-in for the third-party menu library (namespace DevComponents.DotNetBar, not available
// here): DotNetBarManager, which builds the form's menu bar from a definition file.
//
// The definition is a plain XML file of our own, read from the program's folder:
//
//   <menu>
//     <item name="File" text="&amp;File">
//       <item name="JalmeTro.ClubAccounting.JALVEFEN.Navigation.NewThing" text="&amp;New..." />
//       <item name="ViewMembers" text="&amp;Members" optionGroup="..." tag="Members" />
//     </item>
//   </menu>
//
// Each <item> is a ButtonItem: name (required) is its Name, text its menu text, optionGroup its
// OptionGroup and tag its Tag (a string); the <item>s inside it are its sub-items. The <item>s
// directly under the root element are the entries of the menu bar.
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DevComponents.DotNetBar
{
	/// <summary>
	/// Builds a menu strip in the top dock site of ParentForm from the definition named by
	/// DefinitionName when the form loads, then raises DefinitionLoaded; reports the clicks and
	/// the sub-menus opening and closing of its items.
	/// </summary>
	public class DotNetBarManager : Component
	{
		private bool alwaysShowFullMenus;
		private bool themeAware;
		private eDotNetBarStyle style;
		private DockSite topDockSite;
		private DockSite bottomDockSite;
		private DockSite leftDockSite;
		private DockSite rightDockSite;
		private string definitionName;
		private Form parentForm;
		private readonly ArrayList items = new ArrayList();

		/// <summary>
		/// Raised once the definition has been read and the menu built.
		/// </summary>
		public event EventHandler DefinitionLoaded;

		/// <summary>
		/// Raised with the item (sender) whose sub-menu is about to open.
		/// </summary>
		public event EventHandler PopupShowing;

		/// <summary>
		/// Raised with the item (sender) whose sub-menu has closed.
		/// </summary>
		public event EventHandler PopupClose;

		/// <summary>
		/// Raised with the item (sender) that was clicked.
		/// </summary>
		public event EventHandler ItemClick;

		/// <summary>
		/// Creates a manager owned by the given container.
		/// </summary>
		public DotNetBarManager(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Whether sub-menus always show all their items (they do; kept only).
		/// </summary>
		public bool AlwaysShowFullMenus
		{
			get { return alwaysShowFullMenus; }
			set { alwaysShowFullMenus = value; }
		}

		/// <summary>
		/// Whether the bar follows the system theme (the menu strip does; kept only).
		/// </summary>
		public bool ThemeAware
		{
			get { return themeAware; }
			set { themeAware = value; }
		}

		/// <summary>
		/// The look of the bar (kept only).
		/// </summary>
		public eDotNetBarStyle Style
		{
			get { return style; }
			set { style = value; }
		}

		/// <summary>
		/// The dock site at the top of the form; the menu strip is put in it.
		/// </summary>
		public DockSite TopDockSite
		{
			get { return topDockSite; }
			set { topDockSite = value; }
		}

		/// <summary>
		/// The dock site at the bottom of the form (left empty).
		/// </summary>
		public DockSite BottomDockSite
		{
			get { return bottomDockSite; }
			set { bottomDockSite = value; }
		}

		/// <summary>
		/// The dock site at the left of the form (left empty).
		/// </summary>
		public DockSite LeftDockSite
		{
			get { return leftDockSite; }
			set { leftDockSite = value; }
		}

		/// <summary>
		/// The dock site at the right of the form (left empty).
		/// </summary>
		public DockSite RightDockSite
		{
			get { return rightDockSite; }
			set { rightDockSite = value; }
		}

		/// <summary>
		/// The file name of the menu definition, relative to the program's folder.
		/// </summary>
		public string DefinitionName
		{
			get { return definitionName; }
			set { definitionName = value; }
		}

		/// <summary>
		/// The form that gets the menu; it is built when this form loads, so that handlers the
		/// form attaches during its own setup see DefinitionLoaded.
		/// </summary>
		public Form ParentForm
		{
			get { return parentForm; }
			set
			{
				if (parentForm != null)
					parentForm.Load -= new EventHandler(ParentFormLoad);
				parentForm = value;
				if (parentForm != null)
					parentForm.Load += new EventHandler(ParentFormLoad);
			}
		}

		/// <summary>
		/// Finds the item with the given name at any depth of the menu; null when there is none.
		/// </summary>
		public BaseItem GetItem(string name)
		{
			return FindItem(items, name);
		}

		private static BaseItem FindItem(IEnumerable list, string name)
		{
			foreach (BaseItem item in list)
			{
				if (item.Name == name)
					return item;
				BaseItem found = FindItem(item.SubItems, name);
				if (found != null)
					return found;
			}
			return null;
		}

		private void ParentFormLoad(object sender, EventArgs e)
		{
			parentForm.Load -= new EventHandler(ParentFormLoad);
			XmlDocument definition = new XmlDocument();
			definition.Load(Path.Combine(Application.StartupPath, definitionName));

			MenuStrip strip = new MenuStrip();
			strip.Dock = DockStyle.Top;
			foreach (XmlNode node in definition.DocumentElement.SelectNodes("item"))
			{
				ButtonItem item = ReadItem((XmlElement)node);
				item.OwnerManager = this;
				items.Add(item);
				strip.Items.Add(item.MenuEntry);
			}
			topDockSite.Controls.Add(strip);
			topDockSite.Height = strip.Height;
			parentForm.MainMenuStrip = strip;

			if (DefinitionLoaded != null)
				DefinitionLoaded(this, EventArgs.Empty);
		}

		private static ButtonItem ReadItem(XmlElement element)
		{
			ButtonItem item = new ButtonItem(element.GetAttribute("name"), element.GetAttribute("text"));
			item.OptionGroup = element.GetAttribute("optionGroup");
			if (element.HasAttribute("tag"))
				item.Tag = element.GetAttribute("tag");
			foreach (XmlNode node in element.SelectNodes("item"))
				item.SubItems.Add(ReadItem((XmlElement)node));
			return item;
		}

		internal void RaiseItemClick(BaseItem item)
		{
			if (ItemClick != null)
				ItemClick(item, EventArgs.Empty);
		}

		internal void RaisePopupShowing(BaseItem item)
		{
			if (PopupShowing != null)
				PopupShowing(item, EventArgs.Empty);
		}

		internal void RaisePopupClose(BaseItem item)
		{
			if (PopupClose != null)
				PopupClose(item, EventArgs.Empty);
		}
	}
}
