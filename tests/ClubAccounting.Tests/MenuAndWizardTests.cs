/*
 * This test builds a menu from an XML definition on a HelpForm and connects a CommandManager to
 * the bar's popup and click events, as the main form does. Entry names name an interface method.
 * An optionGroup entry routes to that method, and its tag arrives as the command parameter. The
 * test checks that opening the menu asks each command's status and disables entries whose status
 * is declined, that closing the menu restores them, and that a click reaches the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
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
			// DefinitionName takes a file path, so the definition is written to a file in a
			// temporary folder.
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
			// After the form is shown, the built MenuStrip is the top dock site's first control;
			// each index in path then steps into the next menu level.
			ToolStripItemCollection items = ((MenuStrip)bar.TopDockSite.Controls[0]).Items;
			ToolStripMenuItem entry = null;
			foreach (int i in path)
			{
				entry = (ToolStripMenuItem)items[i];
				items = entry.DropDownItems;
			}
			return entry;
		}

		/// <summary>A form answering the context-help command, as ClubAccountingForm does.</summary>
		private class HelpForm : Form, IContextHelp
		{
			/// <summary>
			/// Set by the test to make ContextHelpStatus decline, which disables the context-help
			/// entries.
			/// </summary>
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
				// HelpForm implements only IContextHelp, and the Print entry is disabled in both
				// passes; here the declined status also disables Context and Tip.
				help.ShowDropDown();
				Assert.Equal(new[] { false, false, false }, new[] { Entry(bar, 0, 0).Enabled, Entry(bar, 0, 1).Enabled, Entry(bar, 0, 2).Enabled });
				help.HideDropDown();
				// Closing the menu restores the entries to enabled.
				Assert.True(Entry(bar, 0, 0).Enabled);

				form.Declines = false;
				help.ShowDropDown();
				Assert.Equal(new[] { true, false, true }, new[] { Entry(bar, 0, 0).Enabled, Entry(bar, 0, 1).Enabled, Entry(bar, 0, 2).Enabled });
				form.Log.Clear();
				Entry(bar, 0, 0).PerformClick();
				Entry(bar, 0, 2).PerformClick();
				// Each click first asks for the status and then calls the handler. Context passes
				// an empty parameter, and Tip passes its tag, T.
				Assert.Equal(new[] { "status", "help ", "status", "help T" }, form.Log);
			}
		}
	}
}
