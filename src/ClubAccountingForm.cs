using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using JalmeTro.ClubAccounting.Desktop;
using Microsoft.Win32;
using JalmeTro.ClubAccounting;
using JalmeTro.AppServices;
using SourceGrid2;
using DevComponents.DotNetBar;
using System.Diagnostics;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// A windows form frame for use in the Club Accouning application.
	/// </summary>

	#region ~~~ Form: ClubAccountingForm

	internal class ClubAccountingForm : Form,
		IEditMenu,
		IContextHelp,
		IResponder,
		IPettyCash
	{
		[STAThread]
		static void Main()
		{
			using (ErrorService e = new ErrorService())
			{
                // Errors from Start are handled through this ErrorService, so ReportFile must be
                // set before Manage runs. The file sits under the user's roaming AppData, in
                // JalmeTro\Club Accounting\Errors.html.
                e.ReportFile = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "JalmeTro"), "Club Accounting"), "Errors.html");
				e.Manage(new MethodInvoker(Start));
			}
		}

		static void Start()
		{
			string[] n = Environment.GetCommandLineArgs();
			// Element 0 is the program path, so this checks for exactly one user argument,
			// compared case-insensitively. Any other single argument falls through to a normal
			// start.
			if (n.Length == 2)
			{
				switch(n[1].ToLower())
				{
					case "-optimize":
						// The -optimize and -pessimize switches only do native image work and
						// return without creating a form or touching any club data.
						NativeImage.Generate();
						return;
					case "-pessimize":
						NativeImage.Delete();
						return;
				}
			}
			// Show the Splash Screen ASAP and then create the form.
			// See bug 883.
			SplashScreen splash = new SplashScreen();    // create it first
			// The splash is created before the form so it is on screen while the constructor takes
			// the single-instance lock and loads clubs.
			using (ClubAccountingForm acctForm			 // create the main form though no screens are drawn yet
				= new ClubAccountingForm())
			{
				// PreLaunch, NewClub and the Activated handler all use this field to dispose the
				// splash.
				acctForm.splash = splash;
				// When PreLaunch returns false, Application.Run is never called and the using
				// block disposes the unshown form.
				if(acctForm.PreLaunch())
				{
					  // If no club was selected, don't start
					Application.Run(acctForm);              
				}
			}
		}

		/// <summary>
		/// Name of the registry key where settings will be stored.
		/// </summary>
		public const string RegistryKey = @"SOFTWARE\JalmeTro\Club Accounting\3";

		private static string _chmPath;
		private static string _ManualPDFPath;
		private Navigation nav;
		private System.Windows.Forms.Control _mainControl;
		private ClubManager clubManager;
		private IContainer components;
		private CommandManager commands;

		public ClubAccountingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// There can only be one instance of CA3 running at a time
			singleInstance.Lock();

			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			// We'll create it ourselves so that we can set a couple of
			// properties on it before we load it
			components.Add(clubManager = new ClubManager());
            // This must be set before anything reads Clubs, because the ClubManager is created
            // here rather than by the designer.
            clubManager.RegistryKey = RegistryKey;

			// Setup the command event handling infrastructure
			barManager.PopupShowing += new EventHandler(this.Commands.UpdateMenuCommands);
			barManager.ItemClick += new EventHandler(this.Commands.HandleMenuItem);
			barManager.PopupClose += new EventHandler(this.Commands.RestoreMenuCommands);
			// Initialize our window position and state
			persistentWindowState.RegistryPath = RegistryKey;
			// The designer leaves RegistryPath null, so it has to be set before Restore.
			persistentWindowState.Restore();
		}


		/// <summary>
		/// Attempt to ensure a selected club and reports problems at startup.
		/// </summary>
		/// <returns>If true, call Application.Run on the form.</returns>
		private bool PreLaunch()
		{
			try
			{
				// Force creation of the first club if none exist yet
				if(this.clubManager.Clubs.Count == 0)
				{
					using(NewClub dlg = new NewClub(clubManager))
					{
						dlg.StartPosition = FormStartPosition.CenterScreen;
						dlg.splash = this.splash;
						// The main form is not shown yet, so this dialog is the only window the
						// user can find in the taskbar.
						dlg.ShowInTaskbar = true;
						dlg.ShowDialog();
					}

					// Cancelling the dialog leaves the count at zero, and the program then exits.
					if(clubManager.Clubs.Count == 0)
					{
						// If still zero, then the user decided to give up
						return false;
					}
				

					// If we managed to load the club
					// Then check the activation; otherwise show the wizard
					ProductActivation activation = Navigation.CreateActivation();

					// The club name is based on the business partner name, so guestimate club name and merge them up
					activation.GroupName = ((Club)clubManager.CurrentClub).Name;
					// The switchover wizard only runs on the first-club path. An existing club
					// skips it.
					FormClubStartupSwitchoverWizard.Run(clubManager.CurrentClub, activation);
				}

				return true;
			}
			catch(ClubDatabaseException dbe)
			{
				// The checkin server might have updates (e.g. to new schemas that we'll connect to).
				// There was a problem connecting to server.  Check the server for updates (that might fix the problem).
				if(dbe.Reason == ClubDatabaseExceptionReason.SchemaVersionMismatch)
				{
                    JALVEFENUpdate jalvefenUpdate = new JALVEFENUpdate();
					jalvefenUpdate.Synchronize = true;
					jalvefenUpdate.CheckForUpdates();
					// Result is read right after each call and decides the next step.
					if(jalvefenUpdate.Result == UpdateResult.UpdatesAvailable)
					{
						// Yeah!  Updates were waiting for us.  Download them and 
						// try running the bootstrapper again...
                        jalvefenUpdate.DownloadFolder = Path.Combine(Application.StartupPath, "patches");
						jalvefenUpdate.Download();
						// Result is checked again after Download. If it still reads
						// UpdatesAvailable, the download worked.
						if(jalvefenUpdate.Result == UpdateResult.UpdatesAvailable)
						{
							// The download worked, so hand over to the bootstrapper to apply the patches
							Process bootstrapper = new Process();
							bootstrapper.StartInfo.FileName = Path.Combine(Application.StartupPath, "bin\\Bootstrapper.exe");
							// The executable path is quoted so that a path containing spaces
							// reaches the bootstrapper as one argument.
							bootstrapper.StartInfo.Arguments = "\"" + Application.ExecutablePath + "\"";
							bootstrapper.StartInfo.WorkingDirectory = jalvefenUpdate.DownloadFolder;
							bootstrapper.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
							bootstrapper.Start();
							KillSplash();
							// Returning false ends this process without Application.Run.
							return false;
						}
					}
		
					// Sometime we can't just restart a download because the first one 
					// failed in a really bad way (with retries, etc) or we were just too
					// impatient and hit "close" too early.  
					// Give the user feedback about what happened so they know what to do:
					string why;
					// This is reached when the check found nothing or the download changed Result.
					// Unlisted results show the updater's own Message.
					switch(jalvefenUpdate.Result)
					{
						case UpdateResult.InformationalMessage:
							why = "There are no updates available at this time.";
							break;
						case UpdateResult.NetworkError:
							why = "Could not connect to the update server. Please temporarily disable your Internet firewall.";
							break;
						case UpdateResult.NameError:
							why = "Could not resolve update server name. Please ensure that you are connected to the Internet.";
							break;
						default:
							why = "Error communicating with update server - " + jalvefenUpdate.Message + ".";
							break;
					}
					// The splash is removed before each MessageBox so the message is not left
					// behind it.
					KillSplash();
					MessageBox.Show(dbe.Message + " Attempt to download updates failed: " + why, "CA3 startup error");

				}
					// If you're not using the correct data path, report the error and close.
					// We have run across a case where dbe.Reason was set to 0.  
					// If we don't find a matching reason, then execute the default behavior which is to show the user the error.
				else if (dbe.Reason == ClubDatabaseExceptionReason.ConflictingClubDataPath)
				{
					// A conflicting data path goes to ErrorService.ReportException instead of a
					// plain message box. Any other reason, including 0, takes the else branch.
					ErrorService.ReportException(dbe, true);
					KillSplash();
				}
				else
				{
					KillSplash();
					MessageBox.Show(dbe.Message, "CA3 startup error");
				}

				// Every database failure stops startup.
				return false;
			}
		}

		#region --- Splash Screen Control

		/// <summary>
		/// the splash screen shown when this forms start up.
		/// </summary>
		private SplashScreen splash;   

		/// <summary>
		/// remove the splash screen after its done
		/// </summary>
		private void KillSplash()
		{
			// The null check makes repeated calls harmless. The Activated handler clears the same
			// field.
			if (splash != null)
			{
				splash.Dispose();
				splash = null;
			}
		}

		#endregion

		#region --- Sizing

		/// <summary>
		/// Determines the size of the form is no size has been saved from a previous session.
		/// </summary>
		protected override Size DefaultSize
		{
			// This is used only when PersistentWindowState has no saved size.
			get
			{
				// Users that haven't ever used CA3 before get a form
				// that fits a 1024x768 display.
				return new Size(1024, 768);
			}
		}

		private PersistentWindowState persistentWindowState;

		#endregion


		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
            // Navigation becomes the main control only when nothing was assigned before load.
            if (MainControl == null)
            {
                MainControl = Navigation;
            }

			// Check for updates if its time
			if (clubManager.CurrentClub != null && clubManager.CurrentClub.AppOptions.AutoUpdate && Navigation.AllowUpdateCheck)
				Navigation.CheckForUpdates(false);
		}

		// disposes of the main frame form
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// main navigation control for the application
		public Navigation Navigation
		{
			get
			{
				// A disposed Navigation is replaced. It is added to components so the form's
				// Dispose also disposes it.
				if (nav == null || nav.IsDisposed)
				{
					nav = new Navigation(clubManager);
					components.Add(nav);
				}
				return nav;
			}
		}

		public System.Windows.Forms.Control MainControl
		{
			get
			{
				return _mainControl;
			}
			set
			{
				System.Windows.Forms.Control old = MainControl;
				// Assigning the current control again does nothing, so null is rejected only when
				// it would replace a control.
				if (value != old)
				{
					if (value == null)
					{
						throw new ArgumentNullException();
					}
					SuspendLayout();
					if (old != null)
					{
						Controls.Remove(old);
					}
					value.Dock = DockStyle.Fill;
					_mainControl = value;
					Controls.Add(value);
					// Index 0 puts the control at the front of the z-order. It is then docked
					// last, so Fill takes the space left by the bar dock sites.
					Controls.SetChildIndex(value, 0);
					ResumeLayout();
				}
			}
		}

		/// <summary>
		/// Keeps track of which commnands are enabled and disabled
		/// </summary>
		public CommandManager Commands
		{
			get
			{
				return commands;
			}
		}

		// custom definition of the main menu and toolbar for the 
		// main application form.
		private void MainMenuLoaded(object sender, EventArgs e)
		{
            // These IDs must match item names in MainMenu.xml. An ID that is not found is skipped
            // by SetMenuIcon.
            SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.NewThing", "New.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.ImportData", "Import.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.ExportData", "Export.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.ClearData", "Clear.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IPrint.Print", "Print.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.ClubAccountingForm.Exit", "Exit.ico");

			// Edit

			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IEditMenu.Undo", "Undo.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IEditMenu.Cut", "Cut.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IEditMenu.Copy", "Copy.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IEditMenu.Paste", "Paste.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IEditMenu.Delete", "Delete.ico");

            // The View items use short IDs rather than fully qualified ones.
            SetMenuIcon("ViewClub", "home_2.png");
            SetMenuIcon("ViewTransactions", "TransactionsNav.png");
			SetMenuIcon("ViewValuations", "ValuationsNav.png");
			SetMenuIcon("ViewMembers", "MembersNav.png");
            SetMenuIcon("ViewSecurities", "SecuritiesNav.png");

			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.EnterValuation", "NewValuation.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.EnterDeposits", "Deposits.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.WithdrawMember", "Withdrawal.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.DissolveClub", "Wizard.ico");
            SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.CashAccounts", "Account.ico");

			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.PrepareForMeeting", "Wizard.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.WrapUpMeeting", "Wizard.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.YearEndTasks", "Wizard.ico");
            SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.Register", "Register.ico");
            SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.CheckForUpdates", "Update.ico");
            SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.StockQuote", "StockQuotes.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.Settings", "Settings.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.Navigation.SwitchClub", "Switch.ico");

			//Icons for help menu
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.IContextHelp.ContextHelp", "HelpTip.ico"); //	Context help
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.ClubAccountingForm.HelpContents", "HelpContents.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.ClubAccountingForm.HelpSearch", "HelpSearch.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.ClubAccountingForm.HelpIndex", "HelpIndex.ico");
			SetMenuIcon("JalmeTro.ClubAccounting.JALVEFEN.ClubAccountingForm.HelpManual", "Manual.ico");

			// Add plugins to the Plugins menu item
			SetPluginsMenu();
		}

        private void SetMenuIcon(string itemName, string iconName)
		{
            //get the icon from the assembly resource
			ButtonItem item = barManager.GetItem(itemName) as ButtonItem;
			if (item != null)
			{
				// The same image serves as the disabled image. Icons are read as embedded
				// resources under JalmeTro.ClubAccounting.JALVEFEN.Icons.
				item.DisabledImage = item.Image = Image.FromStream(this.GetType().Assembly.GetManifestResourceStream("JalmeTro.ClubAccounting.JALVEFEN.Icons." + iconName));
			}
		}

		private void Exit(object sender, CommandEventArgs e)
		{
			this.Close();
		}

		//implementation of common edit options and their status commands
		public void Undo(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				t.Undo();
			}
		}

		public void UndoStatus(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				e.Enabled = t.CanUndo;
			}
			else
			{
				e.Declined = true;
			}
		}

		public void Redo(object sender, CommandEventArgs e)
		{
		}

		public void RedoStatus(object sender, CommandEventArgs e)
		{
			// Redo is declined for every target.
			e.Declined = true;
		}

		public void Cut(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				((TextBoxBase)e.Target).Cut();
			}
		}

		public void CutStatus(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			// CopyStatus and DeleteStatus reuse this check. All three need an enabled text box
			// with a non-empty selection.
			if (t != null && t.Enabled)
			{
				e.Enabled = (((TextBoxBase)e.Target).SelectionLength != 0);
			}
			else
			{
				e.Declined = true;
			}
		}

		public void Copy(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				t.Copy();
			}
		}

		public void CopyStatus(object sender, CommandEventArgs e)
		{
			CutStatus(sender, e);
		}

		public void Paste(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				t.Paste();
			}
		}

		public void PasteStatus(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null && !t.ReadOnly)
			{
				// Only string data on the clipboard enables Paste.
				e.Enabled = Clipboard.GetDataObject()?.GetDataPresent(typeof(string)) == true;
			}
			else
			{
				e.Declined = true;
			}
		}

		public void Delete(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				// Replacing the selection with an empty string deletes it. With no selection,
				// nothing changes.
				t.SelectedText = "";
			}
		}

		public void DeleteStatus(object sender, CommandEventArgs e)
		{
			CutStatus(sender, e);
		}

		public void SelectAll(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			if (t != null)
			{
				t.SelectAll();
			}
		}

		public void SelectAllStatus(object sender, CommandEventArgs e)
		{
			TextBoxBase t = e.Target as TextBoxBase;
			// Unlike Copy, Select All needs a text box that is not read-only.
			if (t != null && !t.ReadOnly)
			{
				e.Enabled = true;
			}
			else
			{
				e.Declined = true;
			}
		}

		// the help file location
		private static string CompiledHelpPath
		{
			get
			{
				if (_chmPath == null)
				{
					// The path is built once from StartupPath and cached for later calls.
					_chmPath = Application.StartupPath + "\\Club Accounting Help.chm";
				}
				return _chmPath;
			}
		}

		// the manual file location
        private static string ManualPDFPath
		{
			get
			{
                if (_ManualPDFPath == null)
				{
                    _ManualPDFPath = Path.Combine(Application.StartupPath, "Club Accounting Manual.pdf");
				}
                return _ManualPDFPath; 
			}
		}

		#region IContextHelp Members
		public void ContextHelp(object sender, CommandEventArgs e)
		{
		}

		public void ContextHelpStatus(object sender, CommandEventArgs e)
		{
			// Context help always shows as disabled.
			e.Enabled = false;
			e.Text = "Context Help";
		}
		#endregion

		#region IContextHelp Members

		/// <summary>
		/// Opens the help file to the indexed section specified by keyword.
		/// </summary>
		public void ShowContextHelp(string keyword)
		{

			Help.ShowHelp((Control)this,
				CompiledHelpPath,
				HelpNavigator.KeywordIndex, keyword);
		}

		#endregion

		// implementation of help commands

		private void HelpContents(object sender, CommandEventArgs e)
		{
			Help.ShowHelp((Control)this, CompiledHelpPath, HelpNavigator.TableOfContents);
		}

		private void HelpIndex(object sender, CommandEventArgs e)
		{
			Help.ShowHelp((Control)this, CompiledHelpPath, HelpNavigator.Index);
		}
		private void HelpSearch(object sender,CommandEventArgs e)
		{
			// HelpNavigator.Find with an empty keyword opens the help search without a search
			// term.
			Help.ShowHelp((Control)this, CompiledHelpPath, HelpNavigator.Find, "");
		}

        private void HelpManual(object sender, CommandEventArgs e)
        {
            // Have Windows just open the PDF
            try
            {
                // Windows opens the PDF with whatever program is associated with it. Any failure
                // to start shows the message below instead.
                System.Diagnostics.Process.Start(ManualPDFPath);
            }
            catch
            {
                MessageBox.Show((IWin32Window)this,
                    "To view the manual, please make sure that you have installed a PDF viewer.\r\n\r\n" +
                    "JalmeTro recommends Adobe Reader, which you can download from:\r\n\r\n" +
                    @"    http://www.adobe.com/",
                    "Can't Open PDF File");
            }
        }

        private void HelpManualStatus(object sender, CommandEventArgs e)
        {
            // If the manual is not installed, it is not appropriate to activate the command
            e.Enabled = File.Exists(ManualPDFPath);
        }
	
		#region ~~~ Windows Form Designer generated code

		private DotNetBarManager barManager;
		private DockSite barLeftDockSite;
		private DockSite barRightDockSite;
		private DockSite barTopDockSite;
		private DockSite barBottomDockSite;
		private SingleInstance singleInstance;

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor.
		/// The Forms designer might need to load this method, and it will
		/// be impossible to do so if you change it manually.
		/// </summary>
		//----------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClubAccountingForm));
			this.persistentWindowState = new JalmeTro.AppServices.PersistentWindowState(this.components);
			this.barManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.singleInstance = new JalmeTro.AppServices.SingleInstance(this.components);
			this.commands = new JalmeTro.ClubAccounting.JALVEFEN.CommandManager(this.components);
			this.SuspendLayout();
			// 
			// persistentWindowState
			// 
			this.persistentWindowState.Parent = this;
			this.persistentWindowState.RegistryPath = null;
			// 
			// barManager
			// 
			this.barManager.AlwaysShowFullMenus = true;
			this.barManager.BottomDockSite = this.barBottomDockSite;
			this.barManager.DefinitionName = "MainMenu.xml";
			this.barManager.LeftDockSite = this.barLeftDockSite;
			this.barManager.ParentForm = this;
			this.barManager.RightDockSite = this.barRightDockSite;
			this.barManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barManager.ThemeAware = true;
			this.barManager.TopDockSite = this.barTopDockSite;
			this.barManager.DefinitionLoaded += new System.EventHandler(this.MainMenuLoaded);
			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 740);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(1027, 0);
			this.barBottomDockSite.TabIndex = 3;
			this.barBottomDockSite.TabStop = false;
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 28);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 712);
			this.barLeftDockSite.TabIndex = 0;
			this.barLeftDockSite.TabStop = false;
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.Location = new System.Drawing.Point(1027, 28);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 712);
			this.barRightDockSite.TabIndex = 1;
			this.barRightDockSite.TabStop = false;
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.BackgroundImageAlpha = ((byte)(255));
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(1027, 28);
			this.barTopDockSite.TabIndex = 2;
			this.barTopDockSite.TabStop = false;
			// 
			// singleInstance
			// 
			this.singleInstance.MutexName = "JalmeTro.ClubAccounting.3";
			// 
			// commands
			// 
			this.commands.Form = this;
			// 
			// ClubAccountingForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1027, 740);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(682, 400);
			this.Name = "ClubAccountingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Club Accounting";
			this.Activated += new System.EventHandler(this.ClubAccountingForm_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ClubAccountingForm_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		#region IResponder Members	

		public object Delegate
		{
			// The form has no delegate and no next responder. Commands it does not handle go to
			// MainControl through LatentResponder.
			get { return null; }
		}

		object IResponder.NextResponder
		{
			get { return null; }
		}

		public object LatentResponder
		{
			get { return MainControl; }
		}


		#endregion

		#region IPettyCash Members

		public void PettyCashJournal(object sender, CommandEventArgs e)
		{
		}

		public void PettyCashJournalStatus(object sender, CommandEventArgs e)
		{
			// The petty cash commands are always hidden in this form.
			e.Invisible = true;
		}

		public void PettyCashContributions(object sender, CommandEventArgs e)
		{
		}

		public void PettyCashContributionsStatus(object sender, CommandEventArgs e)
		{
			e.Invisible = true;
		}	
		
		#endregion

		/// <summary>
		/// Bring this window to the front when it gets focus
		/// </summary>
		private void ClubAccountingForm_Activated(object sender, EventArgs e)
		{
			//--- make sure screen real-estate is relinquished
			//--- first, then bring our main app to the forefront
			if (splash != null)
			{
				// Only the first activation after startup finds a splash. Later activations skip
				// the bring-to-front steps.
				splash.Dispose();
				splash = null;

				ActivateWindow.Activate(Handle);
				this.BringToFront();
			}
		}

		/// <summary>
		/// Adds the plugins in the local folder <see cref="System.Windows.Forms.Application.StartupPath"/>Plugins to the Plugins menu item.
		/// </summary>
		private void SetPluginsMenu()
		{
			ButtonItem pluginsItem = barManager.GetItem("Plugins") as ButtonItem;
			string pluginDir = Application.StartupPath + Path.DirectorySeparatorChar + "Plugins";
			if (Directory.Exists(pluginDir))
			{
				foreach (string dir in Directory.GetDirectories(pluginDir))
				{
					// The item ID names Plugin_Click, and Tag holds the folder for that handler.
					ButtonItem pluginItem = new ButtonItem("JalmeTro.ClubAccounting.JALVEFEN.ClubAccountingForm.Plugin_Click", Path.GetFileName(dir));
					pluginItem.Tag = dir;
					// A subfolder becomes a menu item only when it contains at least one .exe.
					if (Directory.GetFiles(dir, "*.exe").Length > 0)
						pluginsItem.SubItems.Add(pluginItem);
				}
			}																				  
			// if there where no plugins hide the plugins menu
			if (pluginsItem.SubItems.Count == 0)
				pluginsItem.Visible = false;
		}

		/// <summary>
		/// Called whenever a plugin was clicked
		/// </summary>
		private void Plugin_Click(object sender, EventArgs e)
		{
			ButtonItem btn = sender as ButtonItem;
			string[] exes = Directory.GetFiles(btn.Tag.ToString(), "*.exe");
			if (exes.Length > 0)
				Process.Start(exes[0]);
		}

		/// <summary>
		/// Recommend that the user export data before the program closes.
		/// </summary>
		private void ClubAccountingForm_Closing(object sender, CancelEventArgs e)
		{
			// this method is a member of the form being closed, but the main navigation page
			// is the one maintaining club preferences and registration information.
			if (Navigation.Maintenance.ContractStatus != ContractStatus.Paid)
				return;
							
			// Return if the user doesn't want us to warn them ever
			if(!this.Navigation.CurrentClub.AppOptions.ShowBackupWarningOnExit)
				return;

			// Give them a window to choose if they want to export data or not, and 
			// set whether they want the window displayed the next time they close Club Accounting.
			DialogResult iRet;
			bool bNeverShowAgain = false;
			using(BackupWarning dlg = new BackupWarning())
			{
				iRet = dlg.ShowDialog(this);
				bNeverShowAgain = dlg.NeverShowAgain;
			}

			// Update user preferences for showing the window the next time they close Club Accounting.
			if(bNeverShowAgain)
			{
				this.Navigation.CurrentClub.AppOptions.ShowBackupWarningOnExit = false;
				// Options are saved only when the user ticks "never show again".
				this.Navigation.CurrentClub.SaveAppOptions();
			}

			// Run the Export Data operation if the user chose yes
			if(iRet == DialogResult.OK)
			{
				// The export runs inside the Closing handler, before the form finishes closing.
				this.Navigation.ExportData();
			}
		}
	}

	#endregion

}
