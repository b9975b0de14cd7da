using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.Drawing;
using ActiproSoftware.Wizard;
using DevComponents.DotNetBar;
using JalmeTro.ClubAccounting.JALVEFEN;
using Xunit;

namespace ClubAccounting.Tests
{
	public class MenuAndWizardTests
	{
		/// <summary>
		/// Sets up a menu on the form the way ClubAccountingForm's designer code does, from a
		/// definition file of the test's own; the menu is built when the form shows.
		/// </summary>
		private static DotNetBarManager Menu(Form form, IContainer container, string definition)
		{
			string dir = Path.Combine(Path.GetTempPath(), "ClubAccounting.Tests.Menu");
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "Menu.xml");
			File.WriteAllText(file, definition);
			DockSite top = new DockSite();
			top.Dock = DockStyle.Top;
			DotNetBarManager bar = new DotNetBarManager(container);
			bar.TopDockSite = top;
			bar.DefinitionName = file;
			bar.ParentForm = form;
			form.Controls.Add(top);
			return bar;
		}

		private static ToolStripMenuItem Entry(DotNetBarManager bar, params int[] path)
		{
			ToolStripItemCollection items = ((MenuStrip)bar.TopDockSite.Controls[0]).Items;
			ToolStripMenuItem entry = null;
			foreach (int i in path)
			{
				entry = (ToolStripMenuItem)items[i];
				items = entry.DropDownItems;
			}
			return entry;
		}

		[Fact]
		public void MenuIsBuiltFromItsDefinitionAfterTheFormsSetupAndReportsItsItems()
		{
			using (Container container = new Container())
			using (Form form = new Form())
			{
				DotNetBarManager bar = Menu(form, container, "<menu><item name='Edit' text='&amp;Edit'>" +
					"<item name='Copy' text='Copy'/><item name='More' text='More'>" +
					"<item name='Deep' text='Deep' optionGroup='Group' tag='T'/></item></item>" +
					"<item name='Plugins' text='Plugins'/></menu>");
				List<string> log = new List<string>();
				// Subscribed after DefinitionName and ParentForm, as ClubAccountingForm does; the
				// handler adds an item at run time, as SetPluginsMenu does.
				bar.DefinitionLoaded += delegate
				{
					log.Add("loaded");
					((ButtonItem)bar.GetItem("Plugins")).SubItems.Add(new ButtonItem("Plugin", "Plug"));
				};
				bar.ItemClick += (s, e) => log.Add("click " + ((BaseItem)s).Name);
				bar.PopupShowing += (s, e) => log.Add("show " + ((BaseItem)s).Name);
				bar.PopupClose += (s, e) => log.Add("close " + ((BaseItem)s).Name);
				form.Show();

				ButtonItem deep = (ButtonItem)bar.GetItem("Deep");
				Assert.Equal("Group", deep.OptionGroup);
				Assert.Equal("T", deep.Tag);
				ButtonItem copy = (ButtonItem)bar.GetItem("Copy");
				Assert.Equal("", copy.OptionGroup);
				Assert.Same(form.MainMenuStrip, bar.TopDockSite.Controls[0]);

				Entry(bar, 0).ShowDropDown();
				Entry(bar, 0, 0).PerformClick();
				Entry(bar, 0).HideDropDown();
				Assert.Equal("Plug", Entry(bar, 1, 0).Text);
				Entry(bar, 1, 0).PerformClick();
				Assert.Equal(new[] { "loaded", "show Edit", "close Edit", "click Copy", "click Plugin" }, log);

				copy.Text = "Copy All";
				copy.Enabled = false;
				copy.Checked = true;
				deep.Visible = false;
				ToolStripMenuItem entry = Entry(bar, 0, 0);
				Assert.Equal(new object[] { "Copy All", false, true, false },
					new object[] { entry.Text, entry.Enabled, entry.Checked, Entry(bar, 0, 1, 0).Available });
			}
		}

		/// <summary>A form answering the context-help command, as ClubAccountingForm does.</summary>
		private class HelpForm : Form, IContextHelp
		{
			public bool Declines;
			public readonly List<string> Log = new List<string>();

			public void ContextHelp(object sender, CommandEventArgs e)
			{
				Log.Add("help " + e.Parameter);
			}

			public void ContextHelpStatus(object sender, CommandEventArgs e)
			{
				Log.Add("status");
				e.Declined = Declines;
			}
		}

		[Fact]
		public void MenuCommandsAreDispatchedToTheirHandlersAndDisabledWhenTheStatusDeclines()
		{
			using (Container container = new Container())
			using (HelpForm form = new HelpForm())
			{
				DotNetBarManager bar = Menu(form, container, "<menu><item name='Help' text='Help'>" +
					"<item name='JalmeTro.ClubAccounting.JALVEFEN.IContextHelp.ContextHelp' text='Context'/>" +
					"<item name='JalmeTro.ClubAccounting.JALVEFEN.IPrint.Print' text='Print'/>" +
					"<item name='Tip' text='Tip' optionGroup='JalmeTro.ClubAccounting.JALVEFEN.IContextHelp.ContextHelp' tag='T'/>" +
					"</item></menu>");
				CommandManager commands = new CommandManager(container);
				commands.Form = form;
				bar.PopupShowing += new EventHandler(commands.UpdateMenuCommands);
				bar.ItemClick += new EventHandler(commands.HandleMenuItem);
				bar.PopupClose += new EventHandler(commands.RestoreMenuCommands);
				form.Show();
				ToolStripMenuItem help = Entry(bar, 0);

				form.Declines = true;
				help.ShowDropDown();
				Assert.Equal(new[] { false, false, false }, new[] { Entry(bar, 0, 0).Enabled, Entry(bar, 0, 1).Enabled, Entry(bar, 0, 2).Enabled });
				help.HideDropDown();
				Assert.True(Entry(bar, 0, 0).Enabled);

				form.Declines = false;
				help.ShowDropDown();
				Assert.Equal(new[] { true, false, true }, new[] { Entry(bar, 0, 0).Enabled, Entry(bar, 0, 1).Enabled, Entry(bar, 0, 2).Enabled });
				form.Log.Clear();
				Entry(bar, 0, 0).PerformClick();
				Entry(bar, 0, 2).PerformClick();
				Assert.Equal(new[] { "status", "help ", "status", "help T" }, form.Log);
			}
		}

		private static Button Button(Control control, string text)
		{
			foreach (Control child in control.Controls)
			{
				Button found = child as Button;
				if (found != null && found.Text == text)
					return found;
				found = Button(child, text);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void WizardShowsOnlyTheSelectedPageAndMovesWhenThePagesOwnHandlerDidNotCancel()
		{
			using (Form form = new Form())
			{
				Wizard wizard = new Wizard();
				WizardWelcomePage welcome = new WizardWelcomePage();
				WizardPage middle = new WizardPage();
				WizardPage last = new WizardPage();
				UserControl content = new UserControl();
				int loads = 0;
				content.Load += delegate { loads++; };
				middle.Controls.Add(content);
				((ISupportInitialize)wizard).BeginInit();
				wizard.Dock = DockStyle.Fill;
				wizard.Pages.AddRange(new WizardPage[] { welcome, middle, last });
				List<string> log = new List<string>();
				bool skip = false, stay = true;
				welcome.NextButtonClick += (s, e) =>
				{
					log.Add("next " + wizard.SelectedIndex + " " + middle.Visible);
					e.Cancel = skip;
					if (skip)
						wizard.SelectedIndex = 2;
				};
				middle.NextButtonClick += (s, e) => { log.Add("next " + wizard.SelectedIndex); e.Cancel = stay; };
				middle.BackButtonClick += (s, e) => log.Add("back " + wizard.SelectedIndex);
				last.BackButtonClick += (s, e) => log.Add("back " + wizard.SelectedIndex);
				wizard.FinishButtonClick += delegate { log.Add("finish"); };
				wizard.CancelButtonClick += delegate { log.Add("cancel"); };
				form.Controls.Add(wizard);
				((ISupportInitialize)wizard).EndInit();
				form.Text = "Title";
				middle.PageTitleBarText = "Page title";
				form.Show();
				Button back = Button(wizard, "< &Back"), next = Button(wizard, "&Next >");
				Button finish = Button(wizard, "&Finish");
				Assert.Equal(new[] { true, false, false, false }, new[] { welcome.Visible, middle.Visible, last.Visible, back.Enabled });
				Assert.Equal(0, loads);

				next.PerformClick();
				Assert.Equal(new[] { false, true, false }, new[] { welcome.Visible, middle.Visible, last.Visible });
				Assert.Equal(1, loads);
				Bitmap red = new Bitmap(600, 64);
				using (Graphics g = Graphics.FromImage(red))
					g.Clear(Color.Red);
				middle.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(red);
				wizard.Refresh();
				Application.DoEvents();
				using (Bitmap shot = new Bitmap(1, 1))
				using (Graphics g = Graphics.FromImage(shot))
				{
					g.CopyFromScreen(wizard.PointToScreen(new Point(8, 8)), Point.Empty, shot.Size);
					Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(0, 0).ToArgb());
				}
				next.PerformClick();
				Assert.True(middle.Visible);
				stay = false;
				next.PerformClick();
				Assert.Equal(new[] { false, true, false, true }, new[] { middle.Visible, last.Visible, next.Enabled, finish.Enabled });
				finish.PerformClick();
				back.PerformClick();
				back.PerformClick();
				skip = true;
				next.PerformClick();
				Assert.True(last.Visible);
				Button(wizard, "Cancel").PerformClick();
				Assert.Equal(new[] { "next 0 False", "next 1", "next 1", "finish", "back 2", "back 1", "next 0 False", "cancel" }, log);
				Assert.Equal("Title", form.Text);
			}
		}
	}
}
