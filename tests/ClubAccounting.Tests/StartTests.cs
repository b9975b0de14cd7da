/*
 * Drives the program through a window built like the main one. Shell loads the menu definition,
 * routes its popup and click events to a CommandManager and hosts a Navigation. Choose and Checked
 * open a menu as a user would before reading or clicking an entry. Modal dialogs are answered
 * through ModalWatcher callbacks. Each test uses a fresh TestClubs key and reads results back
 * through a second ClubManager to see what was stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using SourceGrid2;
using Xunit;

namespace ClubAccounting.Tests
{
	/// <summary>
	/// The program's start: the first club, the main control (Navigation) with the program's menu
	/// and its commands, the screens it hosts.
	/// </summary>
	public class StartTests : IDisposable
	{
		private readonly TestClubs clubs = new TestClubs();

		public void Dispose()
		{
			clubs.Dispose();
		}

		/// <summary>
		/// A window set up as ClubAccountingForm sets itself up: the program's MainMenu.xml and a
		/// CommandManager around a Navigation, which is the window's latent responder.
		/// </summary>
		private sealed class Shell : Form, IResponder
		{
			/// <summary>
			/// Holds the command and bar managers, so disposing the shell disposes them too.
			/// </summary>
			private readonly Container parts = new Container();
			public readonly Navigation Nav;
			private readonly DockSite top = new DockSite();

			public Shell(ClubManager manager)
			{
				CommandManager commands = new CommandManager(parts) { Form = this };
				top.Dock = DockStyle.Top;
				top.TabStop = false;
				DotNetBarManager bar = new DotNetBarManager(parts);
				bar.TopDockSite = top;
				bar.DefinitionName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainMenu.xml");
				bar.ParentForm = this;
				// Opening a popup updates each entry's state, a click dispatches the entry, and
				// closing the popup restores the entries.
				bar.PopupShowing += new EventHandler(commands.UpdateMenuCommands);
				bar.ItemClick += new EventHandler(commands.HandleMenuItem);
				bar.PopupClose += new EventHandler(commands.RestoreMenuCommands);
				Controls.Add(top);
				Nav = new Navigation(manager) { Dock = DockStyle.Fill };
				Controls.Add(Nav);
				// Docking runs in reverse z-order, so putting the Navigation at index 0 makes it
				// fill the space the top dock site leaves.
				Controls.SetChildIndex(Nav, 0);
				Size = new Size(900, 650);
				Show();
				// The home page comes once the window is up, as from the program's message loop.
				Application.DoEvents();
			}

			/// <summary>
			/// The window answers no commands itself; its only responder link is the latent one,
			/// the Navigation.
			/// </summary>
			object IResponder.Delegate { get { return null; } }
			object IResponder.NextResponder { get { return null; } }
			object IResponder.LatentResponder { get { return Nav; } }

			/// <summary>
			/// Opens the menu as the user does (its entries' state is updated) and clicks the
			/// entry; false if the entry was disabled.
			/// </summary>
			public bool Choose(string menu, string entry)
			{
				// The menu bar built from the definition is taken to be the dock site's first
				// child.
				ToolStripMenuItem popup = Find(((MenuStrip)top.Controls[0]).Items, menu);
				popup.ShowDropDown();
				ToolStripMenuItem item = Find(popup.DropDownItems, entry);
				// Enabled is read before the click, since the command it runs may change the
				// entry.
				bool enabled = item.Enabled;
				item.PerformClick();
				popup.HideDropDown();
				return enabled;
			}

			/// <summary>Whether the entry shows checked when its menu opens.</summary>
			public bool Checked(string menu, string entry)
			{
				ToolStripMenuItem popup = Find(((MenuStrip)top.Controls[0]).Items, menu);
				popup.ShowDropDown();
				bool check = Find(popup.DropDownItems, entry).Checked;
				popup.HideDropDown();
				return check;
			}

			private static ToolStripMenuItem Find(ToolStripItemCollection items, string text)
			{
				foreach (ToolStripItem i in items)
					if (i.Text.Replace("&", "") == text)
						return (ToolStripMenuItem)i;
				throw new ArgumentException(text);
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
					parts.Dispose();
				base.Dispose(disposing);
			}
		}

		/// <summary>The text of the grid's data rows (tab between the cells).</summary>
		private static string[] Rows(Control screen)
		{
			// Row 0 is the header, so the array has one entry fewer than the grid has rows, and
			// only the first two columns are read.
			GridVirtual grid = (GridVirtual)screen.Controls.Find("gridVirtual1", true)[0];
			string[] rows = new string[grid.Rows.Count - 1];
			for (int r = 1; r < grid.Rows.Count; r++)
			{
				Position a = new Position(r, 0), b = new Position(r, 1);
				rows[r - 1] = grid.GetCell(a).GetDisplayText(a) + "\t" + grid.GetCell(b).GetDisplayText(b);
			}
			return rows;
		}

		private static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true)[0];
		}

		[Fact]
		public void FirstRunCreatesTheClubNamedInNewClub()
		{
			ClubManager m = clubs.Manager();
			// A new key holds no clubs. When the dialog opens, the watcher fills in the name field
			// and presses OK.
			Assert.Equal(0, m.Clubs.Count);
			using (new ModalWatcher(f =>
			{
				Find(f, "clubName").Text = "Maple Street Investors";
				((Button)Find(f, "okButton")).PerformClick();
				return true;
			}))
			using (NewClub dialog = new NewClub(m))
			{
				dialog.ShowDialog();
			}
			Assert.Equal(1, m.Clubs.Count);
			Assert.Equal("Maple Street Investors", m.CurrentClub.Name);
			// A second manager on the same key reads the club back, so the club was stored and not
			// only held in memory.
			Assert.Equal("Maple Street Investors", clubs.Manager().CurrentClub.Name);
		}

		[Fact]
		public void ViewItemsShowTheScreenOfTheirSection()
		{
			using (Shell shell = new Shell(clubs.With("Maple Street Investors")))
			{
				Assert.IsType<MainScreen>(shell.Nav.Content);
				Assert.True(shell.Checked("View", "Club"));
				Assert.True(shell.Choose("View", "Securities"));
				Assert.IsType<ViewEditSecurities>(shell.Nav.Content);
				// The new screen is both the child and the host of the Navigation.
				Assert.Same(shell.Nav, shell.Nav.Content.Parent);
				Assert.Same(shell.Nav, shell.Nav.Content.Host);
				Assert.True(shell.Checked("View", "Securities"));
				Assert.False(shell.Checked("View", "Club"));

				ContentControl securities = shell.Nav.Content;
				shell.Choose("View", "Club");
				Assert.IsType<MainScreen>(shell.Nav.Content);
				// Switching away disposes the screen that was left.
				Assert.True(securities.IsDisposed);
			}
		}

		[Fact]
		public void NewInSecuritiesAddsASecurityThatTheListShows()
		{
			ClubManager m = clubs.With("Maple Street Investors");
			using (Shell shell = new Shell(m))
			{
				shell.Choose("View", "Securities");
				using (ModalWatcher w = new ModalWatcher(f =>
				{
					// Only the security form is filled in; the handler returns false for any other
					// window.
					if (!(f is FormAddEditSecurity))
						return false;
					Find(f, "SecurityText").Text = "Acme Widgets";
					Find(f, "TickerText").Text = "ACME";
					// Clicked once the watcher has returned, so that it sees the message OK shows.
					f.BeginInvoke((MethodInvoker)((Button)Find(f, "okButton")).PerformClick);
					return true;
				}))
				{
					shell.Choose("File", "New...");
					Assert.Contains("Acme Widgets has been added to the club.", w.Seen);
				}
				Assert.Equal(new[] { "ACME\tAcme Widgets" }, Rows(shell.Nav.Content));
				// The club itself now holds exactly one security.
				Assert.Single(m.CurrentClub.GetSecurityIdList());
			}
		}

		[Fact]
		public void ClearDataFromTheMenuRemovesTheClubsRecordsOnlyWhenConfirmed()
		{
			ClubManager m = clubs.With("Maple Street Investors");
			DesktopClub club = m.CurrentClub;
			DesktopSecurity s = club.Factory.MakeSecurity(club);
			s.cse_name = "Acme Widgets";
			s.cse_symbol = "ACME";
			club.AddSecurityData(s);
			using (Shell shell = new Shell(m))
			{
				shell.Choose("View", "Securities");
				// Runs the command twice, first declining and then confirming. After No the list
				// keeps its one row; after Yes it is empty.
				foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
				{
					using (ModalWatcher w = new ModalWatcher(f => { f.DialogResult = answer; return true; }))
					{
						shell.Choose("File", "Clear Data...");
						Assert.Single(w.Seen);
						// The question quotes the club name in typographic quotes.
						Assert.Contains("“Maple Street Investors”", w.Seen[0]);
					}
					Assert.Equal(answer == DialogResult.Yes ? 0 : 1, Rows(shell.Nav.Content).Length);
				}
				// A fresh manager shows the records gone, while the club keeps its name.
				Assert.Empty(clubs.Manager().CurrentClub.GetSecurityIdList());
				Assert.Equal("Maple Street Investors", clubs.Manager().CurrentClub.Name);
			}
		}

		[Fact]
		public void ASecondClubIsRefusedWhileTheFirstIsNotActivated()
		{
			ClubManager m = clubs.With("Maple Street Investors");
			using (Shell shell = new Shell(m))
			using (ModalWatcher w = new ModalWatcher())
			{
				shell.Choose("File", "Switch Club...");
				((Button)Find(shell.Nav.Content, "button1")).PerformClick();
				Assert.Single(w.Seen);
				Assert.Contains("Please register or delete “Maple Street Investors” before adding another club.", w.Seen[0]);
				Assert.Equal(1, clubs.Manager().Clubs.Count);
			}
		}

		[Fact]
		public void SettingsSavesTheOptionsAndTheyAreReadBack()
		{
			ClubManager m = clubs.With("Maple Street Investors");
			// A new club starts with the backup warning on; the dialog below turns it off and sets
			// an export path.
			Assert.True(m.CurrentClub.AppOptions.ShowBackupWarningOnExit);
			using (Shell shell = new Shell(m))
			using (new ModalWatcher(f =>
			{
				((CheckBox)Find(f, "backupWarningCheck")).Checked = false;
				Find(f, "exportPathText").Text = "/tmp/club backups";
				((Button)Find(f, "okButton")).PerformClick();
				return true;
			}))
			{
				shell.Choose("File", "Settings...");
			}
			AppOptions options = clubs.Manager().CurrentClub.AppOptions;
			Assert.False(options.ShowBackupWarningOnExit);
			// An option the dialog did not touch keeps its value.
			Assert.True(options.AutoUpdate);
			Assert.Equal("/tmp/club backups", options.ExportPath);
		}
	}
}
