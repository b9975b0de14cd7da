/*
 * Runs the new club's first-run choice of how to start its records and, on the Switchover path,
 * the entry of its beginning balances. Every page move is made here: each Next or Back handler
 * cancels the wizard's own move, and Move walks the page list, skipping pages that Taken refuses
 * and readying the editor of the page it lands on. All balance pages share one
 * TransactionDelegate, which NewBalance resets and dates before the page's editor fills and saves
 * it. The security and member editors are replaced by new controls rather than reused, and their
 * fields are updated to each replacement.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Run once, after the first club is created: the treasurer chooses how to start the club's
	/// records (all history, or the Switchover Method from beginning balances). With the Switchover
	/// Method the next pages enter the beginning balances of the club's cash accounts, securities
	/// and members, each through its transaction editor and saved as that editor saves (confirm,
	/// then TransactionDelegate.SaveToClub); a page's "another" box keeps it for one more entry.
	/// </summary>
	public class FormClubStartupSwitchoverWizard : System.Windows.Forms.Form
	{
		private DesktopClub club;
		private ProductActivation activation;
		/// <summary>
		/// Holds the one transaction being entered. Each balance page's save starts it afresh
		/// through NewBalance, so nothing carries over from the last entry.
		/// </summary>
		private TransactionDelegate TDelegate;
		/// <summary>The account ids in the order of AccountCombo.</summary>
		private ArrayList accounts = new ArrayList();
		private ActiproSoftware.Wizard.Wizard StartupWizard;
		private ActiproSoftware.Wizard.WizardPage StartupMethodPage;
		private StartupMethod startupMethod1;
		private ActiproSoftware.Wizard.WizardPage BalancesStartPage;
		private Label BalancesTitleLabel;
		private Label BalanceDateLabel;
		private DateTimePicker BalanceDatePicker;
		private Label BalancesChooseLabel;
		private CheckBox AccountsCheck;
		private CheckBox SecuritiesCheck;
		private CheckBox MembersCheck;
		private ActiproSoftware.Wizard.WizardPage AccountBalancePage;
		private Label AccountTitleLabel;
		private Label AccountLabel;
		private ComboBox AccountCombo;
		private LinkLabel AddNewAccountLink;
		private BeginningBalanceAccount beginningBalanceAccount1;
		private CheckBox AnotherAccountCheck;
		private ActiproSoftware.Wizard.WizardPage SecurityBalancePage;
		private Label SecurityTitleLabel;
		/// <summary>
		/// Replaced by NewSecurityEditor whenever the page is readied. SaveBalance compares its
		/// editor with this field, so the field must name the control now on the page.
		/// </summary>
		private BeginningBalanceSecurity beginningBalanceSecurity1;
		private CheckBox AnotherSecurityCheck;
		private ActiproSoftware.Wizard.WizardPage MemberBalancePage;
		private Label MemberTitleLabel;
		private BeginningBalanceMember beginningBalanceMember1;
		private LinkLabel AddNewMemberLink;
		private CheckBox AnotherMemberCheck;
		private ActiproSoftware.Wizard.WizardPage EndPage;
		private Label EndLabel;

		/// <param name="activation">The activation of the club's copy, its GroupName already the club's name.</param>
		internal FormClubStartupSwitchoverWizard(DesktopClub club, ProductActivation activation)
		{
			this.club = club;
			this.activation = activation;
			TDelegate = new TransactionDelegate(club);
			// Must run after club is set, because the designer code passes this.club to the
			// security and member editors' constructors.
			InitializeComponent();
		}

		/// <summary>Shows the wizard for the new club until the user finishes or cancels it.</summary>
		public static void Run(DesktopClub club, ProductActivation activation)
		{
			// The using disposes the form once ShowDialog returns, whether the user finished or
			// cancelled.
			using (FormClubStartupSwitchoverWizard wizard = new FormClubStartupSwitchoverWizard(club, activation))
			{
				wizard.ShowDialog();
			}
		}

		#region Page moves

		/// <summary>
		/// The pages after StartupMethod in their order, with whether the user takes each: the
		/// start page and the balance pages only on the Switchover path, a balance page only when
		/// its box on the start page is checked.
		/// </summary>
		private bool Taken(ActiproSoftware.Wizard.WizardPage page)
		{
			// Both pages are always taken, so they bound the walk in Move: a step from any page
			// stops at the first or last page at worst.
			if (page == StartupMethodPage || page == EndPage)
				return true;
			if (!startupMethod1.IsSwitchover)
				return false;
			if (page == AccountBalancePage)
				return AccountsCheck.Checked;
			if (page == SecurityBalancePage)
				return SecuritiesCheck.Checked;
			if (page == MemberBalancePage)
				return MembersCheck.Checked;
			// Only BalancesStartPage reaches here, and the Switchover path always shows it.
			return true;
		}

		/// <summary>Shows the nearest page taken after (step 1) or before (step -1) the current one.</summary>
		private void Move(ActiproSoftware.Wizard.WizardPageCancelEventArgs e, int step)
		{
			// Cancelling the wizard's own move leaves the choice of page to this method alone.
			e.Cancel = true;
			int index = StartupWizard.SelectedIndex + step;
			// For example, without Switchover, Next on page 0 tries pages 1 through 4, all
			// refused, and stops at EndPage (5). With only Members checked, Next from the start
			// page (1) skips 2 and 3 and lands on 4.
			while (!Taken(StartupWizard.Pages[index]))
				index += step;
			ActiproSoftware.Wizard.WizardPage page = StartupWizard.Pages[index];
			// The page's editor is readied before the page shows, also when Back reaches it, so a
			// revisited page starts a fresh entry.
			if (page == AccountBalancePage)
				PrepareForAccountBalancePage();
			else if (page == SecurityBalancePage)
				NewSecurityEditor();
			else if (page == MemberBalancePage)
				NewMemberEditor();
			else if (page == EndPage)
				EndLabel.Text = startupMethod1.IsSwitchover
					? "Your club's beginning balances are entered. From now on, enter the club's transactions as they occur.\n\nClick Finish to start using Club Accounting."
					: "Enter your club's records from its start: its cash accounts, members, securities and all of its transactions.\n\nClick Finish to start using Club Accounting.";
			StartupWizard.SelectedIndex = index;
		}

		/// <summary>
		/// Starts a new beginning balance, dated the switchover date (the security editor dates
		/// its own), for the editor to fill in.
		/// </summary>
		private void NewBalance()
		{
			TDelegate.ClearData();
			// Date drops the picker's time of day. ClearData comes first because it replaces the
			// whole TransactionData, so any field set before it would be lost; the account handler
			// therefore sets AccountIndex afterwards.
			TDelegate.GetData().Date = BalanceDatePicker.Value.Date;
		}

		/// <summary>
		/// Saves the page's beginning balance through its editor; stays on the page when the
		/// editor refuses or the user has another to enter, else moves on.
		/// </summary>
		private void SaveBalance(ActiproSoftware.Wizard.WizardPageCancelEventArgs e, TransactionEditor editor, CheckBox another)
		{
			// Keeps the page unless the save goes through; Move sets this again when it moves on.
			e.Cancel = true;
			// SaveData runs only after ValidateData passes. A false from either leaves the user's
			// entries in the editor to correct.
			if (!editor.ValidateData() || !editor.SaveData(TDelegate))
				return;
			if (another.Checked)
			{
				// Each editor is reset its own way: the account page also reloads its list, the
				// security editor is replaced, and the member editor only gets new data.
				if (editor == beginningBalanceAccount1)
					PrepareForAccountBalancePage();
				else if (editor == beginningBalanceSecurity1)
					NewSecurityEditor();
				else
					editor.NewData(TDelegate);
			}
			else
			{
				Move(e, 1);
			}
		}

		/// <summary>
		/// Puts a new member editor on the member page, the club's first member selected (NewData
		/// on a used one whose inactive box is ticked selects none).
		/// </summary>
		private void NewMemberEditor()
		{
			beginningBalanceMember1 = (BeginningBalanceMember)NewEditor(beginningBalanceMember1, new BeginningBalanceMember(club));
		}

		/// <summary>
		/// Puts a new security editor on the security page: clearing a used one empties its
		/// shares box, whose check then complains of the empty box.
		/// </summary>
		private void NewSecurityEditor()
		{
			beginningBalanceSecurity1 = (BeginningBalanceSecurity)NewEditor(beginningBalanceSecurity1, new BeginningBalanceSecurity(club));
		}

		/// <summary>
		/// Puts a new editor in the place of a used one on its page and starts its new data.
		/// </summary>
		private TransactionEditor NewEditor(TransactionEditor used, TransactionEditor editor)
		{
			// Parent is read before the removal, which detaches used from its page.
			Control page = used.Parent;
			editor.Location = used.Location;
			editor.TabIndex = used.TabIndex;
			page.Controls.Remove(used);
			// The old editor is disposed here, so callers must store the returned editor in their
			// field.
			used.Dispose();
			page.Controls.Add(editor);
			editor.NewData(TDelegate);
			return editor;
		}

		private void PrepareForAccountBalancePage()
		{
			// Reloading keeps the selected position, so an account added meanwhile appears and the
			// user keeps their place.
			LoadAccounts(AccountCombo.SelectedIndex);
			beginningBalanceAccount1.NewData(TDelegate);
		}

		/// <summary>Fills the account list, selecting the position given (the first account when there is none such).</summary>
		private void LoadAccounts(int select)
		{
			// The ids and the combo's items are rebuilt together, so a combo position indexes the
			// matching id in accounts, as AccountBalancePage_NextButtonClick relies on.
			accounts = club.GetAccountIdList();
			AccountCombo.Items.Clear();
			foreach (int id in accounts)
				AccountCombo.Items.Add(club.GetAccountName(id));
			// With no accounts, nothing is selected. For example, the first call passes -1, which
			// is out of range, so the first account is selected.
			if (accounts.Count > 0)
				AccountCombo.SelectedIndex = select >= 0 && select < accounts.Count ? select : 0;
		}

		#endregion

		#region Page events

		private void StartupMethodPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			Move(e, 1);
		}

		private void BalancesStartPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			Move(e, 1);
		}

		private void AccountBalancePage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// A failed check cancels the move and keeps the page.
			if (!new ValidateClass().CheckCombo(AccountCombo.SelectedIndex, "Cash Account"))
			{
				e.Cancel = true;
				return;
			}
			NewBalance();
			TDelegate.GetData().AccountIndex = (int)accounts[AccountCombo.SelectedIndex];
			SaveBalance(e, beginningBalanceAccount1, AnotherAccountCheck);
		}

		private void SecurityBalancePage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			NewBalance();
			SaveBalance(e, beginningBalanceSecurity1, AnotherSecurityCheck);
		}

		private void MemberBalancePage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			NewBalance();
			SaveBalance(e, beginningBalanceMember1, AnotherMemberCheck);
		}

		private void Page_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			Move(e, -1);
		}

		/// <summary>Adds a member, whom the member editor then offers.</summary>
		private void AddNewMemberLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (AddEditMemberDataForm dialog = new AddEditMemberDataForm(club, -1))
			{
				dialog.ShowDialog(this);
			}
			// The editor is replaced so that it reads the club's members again, including the one
			// just added.
			NewMemberEditor();
		}

		/// <summary>Adds a cash account and selects it.</summary>
		private void AddNewAccountLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (FormAddEditFinancialInstitution dialog = new FormAddEditFinancialInstitution(club, -1))
			{
				dialog.ShowDialog(this);
			}
			// Selects the last position of the refreshed list. If the dialog added nothing, that
			// is the last existing account.
			LoadAccounts(club.GetAccountIdList().Count - 1);
		}

		private void StartupWizard_FinishButtonClick(object sender, EventArgs e)
		{
			// Close ends ShowDialog in Run, which then disposes the form.
			Close();
		}

		private void StartupWizard_CancelButtonClick(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The order of Pages.AddRange sets the indexes that Move walks and Taken judges.
		/// StartupMethodPage has no Back handler and EndPage no Next handler, which keeps Move's
		/// walk within the list.
		/// </summary>
		private void InitializeComponent()
		{
			this.StartupWizard = new ActiproSoftware.Wizard.Wizard();
			this.StartupMethodPage = new ActiproSoftware.Wizard.WizardPage();
			this.startupMethod1 = new StartupMethod();
			this.BalancesStartPage = new ActiproSoftware.Wizard.WizardPage();
			this.BalancesTitleLabel = new System.Windows.Forms.Label();
			this.BalanceDateLabel = new System.Windows.Forms.Label();
			this.BalanceDatePicker = new System.Windows.Forms.DateTimePicker();
			this.BalancesChooseLabel = new System.Windows.Forms.Label();
			this.AccountsCheck = new System.Windows.Forms.CheckBox();
			this.SecuritiesCheck = new System.Windows.Forms.CheckBox();
			this.MembersCheck = new System.Windows.Forms.CheckBox();
			this.AccountBalancePage = new ActiproSoftware.Wizard.WizardPage();
			this.AccountTitleLabel = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.AccountCombo = new System.Windows.Forms.ComboBox();
			this.AddNewAccountLink = new System.Windows.Forms.LinkLabel();
			this.beginningBalanceAccount1 = new BeginningBalanceAccount();
			this.AnotherAccountCheck = new System.Windows.Forms.CheckBox();
			this.SecurityBalancePage = new ActiproSoftware.Wizard.WizardPage();
			this.SecurityTitleLabel = new System.Windows.Forms.Label();
			this.beginningBalanceSecurity1 = new BeginningBalanceSecurity(this.club);
			this.AnotherSecurityCheck = new System.Windows.Forms.CheckBox();
			this.MemberBalancePage = new ActiproSoftware.Wizard.WizardPage();
			this.MemberTitleLabel = new System.Windows.Forms.Label();
			this.beginningBalanceMember1 = new BeginningBalanceMember(this.club);
			this.AddNewMemberLink = new System.Windows.Forms.LinkLabel();
			this.AnotherMemberCheck = new System.Windows.Forms.CheckBox();
			this.EndPage = new ActiproSoftware.Wizard.WizardPage();
			this.EndLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.StartupWizard)).BeginInit();
			this.StartupWizard.SuspendLayout();
			this.StartupMethodPage.SuspendLayout();
			this.BalancesStartPage.SuspendLayout();
			this.AccountBalancePage.SuspendLayout();
			this.SecurityBalancePage.SuspendLayout();
			this.MemberBalancePage.SuspendLayout();
			this.EndPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// StartupWizard
			// 
			this.StartupWizard.CausesValidation = false;
			this.StartupWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StartupWizard.Name = "StartupWizard";
			this.StartupWizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
				this.StartupMethodPage,
				this.BalancesStartPage,
				this.AccountBalancePage,
				this.SecurityBalancePage,
				this.MemberBalancePage,
				this.EndPage});
			this.StartupWizard.TabIndex = 0;
			this.StartupWizard.CancelButtonClick += new System.EventHandler(this.StartupWizard_CancelButtonClick);
			this.StartupWizard.FinishButtonClick += new System.EventHandler(this.StartupWizard_FinishButtonClick);
			// 
			// StartupMethodPage
			// 
			this.StartupMethodPage.Controls.Add(this.startupMethod1);
			this.StartupMethodPage.HelpButtonVisible = false;
			this.StartupMethodPage.Name = "StartupMethodPage";
			this.StartupMethodPage.PageCaption = "Startup Method";
			this.StartupMethodPage.PageDescription = "Choose how to enter your club's records.";
			this.StartupMethodPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.StartupMethodPage_NextButtonClick);
			// 
			// startupMethod1
			// 
			this.startupMethod1.Location = new System.Drawing.Point(0, 0);
			this.startupMethod1.Name = "startupMethod1";
			this.startupMethod1.TabIndex = 0;
			// 
			// BalancesStartPage
			// 
			this.BalancesStartPage.Controls.Add(this.BalancesTitleLabel);
			this.BalancesStartPage.Controls.Add(this.BalanceDateLabel);
			this.BalancesStartPage.Controls.Add(this.BalanceDatePicker);
			this.BalancesStartPage.Controls.Add(this.BalancesChooseLabel);
			this.BalancesStartPage.Controls.Add(this.AccountsCheck);
			this.BalancesStartPage.Controls.Add(this.SecuritiesCheck);
			this.BalancesStartPage.Controls.Add(this.MembersCheck);
			this.BalancesStartPage.HelpButtonVisible = false;
			this.BalancesStartPage.Name = "BalancesStartPage";
			this.BalancesStartPage.PageCaption = "Beginning Balances";
			this.BalancesStartPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.Page_BackButtonClick);
			this.BalancesStartPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.BalancesStartPage_NextButtonClick);
			// 
			// BalancesTitleLabel
			// 
			this.BalancesTitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.BalancesTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.BalancesTitleLabel.Name = "BalancesTitleLabel";
			this.BalancesTitleLabel.Size = new System.Drawing.Size(464, 20);
			this.BalancesTitleLabel.Text = "Beginning Balances";
			// 
			// BalanceDateLabel
			// 
			this.BalanceDateLabel.Location = new System.Drawing.Point(8, 32);
			this.BalanceDateLabel.Name = "BalanceDateLabel";
			this.BalanceDateLabel.Size = new System.Drawing.Size(456, 60);
			this.BalanceDateLabel.Text = "Enter the date of your switchover: the balances you enter next are those of that date (a security's beginning balance is dated when its shares were bought).";
			// 
			// BalanceDatePicker
			// 
			this.BalanceDatePicker.Location = new System.Drawing.Point(48, 100);
			this.BalanceDatePicker.Name = "BalanceDatePicker";
			this.BalanceDatePicker.Size = new System.Drawing.Size(240, 23);
			this.BalanceDatePicker.TabIndex = 1;
			// 
			// BalancesChooseLabel
			// 
			this.BalancesChooseLabel.Location = new System.Drawing.Point(8, 148);
			this.BalancesChooseLabel.Name = "BalancesChooseLabel";
			this.BalancesChooseLabel.Size = new System.Drawing.Size(456, 20);
			this.BalancesChooseLabel.Text = "Enter the beginning balances of:";
			// 
			// AccountsCheck
			// 
			this.AccountsCheck.Checked = true;
			this.AccountsCheck.Location = new System.Drawing.Point(48, 176);
			this.AccountsCheck.Name = "AccountsCheck";
			this.AccountsCheck.Size = new System.Drawing.Size(400, 24);
			this.AccountsCheck.TabIndex = 2;
			this.AccountsCheck.Text = "the club's cash accounts";
			// 
			// SecuritiesCheck
			// 
			this.SecuritiesCheck.Checked = true;
			this.SecuritiesCheck.Location = new System.Drawing.Point(48, 204);
			this.SecuritiesCheck.Name = "SecuritiesCheck";
			this.SecuritiesCheck.Size = new System.Drawing.Size(400, 24);
			this.SecuritiesCheck.TabIndex = 3;
			this.SecuritiesCheck.Text = "the securities the club holds";
			// 
			// MembersCheck
			// 
			this.MembersCheck.Checked = true;
			this.MembersCheck.Location = new System.Drawing.Point(48, 232);
			this.MembersCheck.Name = "MembersCheck";
			this.MembersCheck.Size = new System.Drawing.Size(400, 24);
			this.MembersCheck.TabIndex = 4;
			this.MembersCheck.Text = "the members' accounts (amount paid in and units)";
			// 
			// AccountBalancePage
			// 
			this.AccountBalancePage.Controls.Add(this.AccountTitleLabel);
			this.AccountBalancePage.Controls.Add(this.AccountLabel);
			this.AccountBalancePage.Controls.Add(this.AccountCombo);
			this.AccountBalancePage.Controls.Add(this.AddNewAccountLink);
			this.AccountBalancePage.Controls.Add(this.beginningBalanceAccount1);
			this.AccountBalancePage.Controls.Add(this.AnotherAccountCheck);
			this.AccountBalancePage.HelpButtonVisible = false;
			this.AccountBalancePage.Name = "AccountBalancePage";
			this.AccountBalancePage.PageCaption = "Cash Account Beginning Balance";
			this.AccountBalancePage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.Page_BackButtonClick);
			this.AccountBalancePage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AccountBalancePage_NextButtonClick);
			// 
			// AccountTitleLabel
			// 
			this.AccountTitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.AccountTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.AccountTitleLabel.Name = "AccountTitleLabel";
			this.AccountTitleLabel.Size = new System.Drawing.Size(464, 20);
			this.AccountTitleLabel.Text = "Cash Account Beginning Balance";
			// 
			// AccountLabel
			// 
			this.AccountLabel.Location = new System.Drawing.Point(24, 36);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(144, 24);
			this.AccountLabel.Text = "Cash Account:";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountCombo
			// 
			this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AccountCombo.Location = new System.Drawing.Point(176, 36);
			this.AccountCombo.Name = "AccountCombo";
			this.AccountCombo.Size = new System.Drawing.Size(152, 24);
			this.AccountCombo.TabIndex = 1;
			// 
			// AddNewAccountLink
			// 
			this.AddNewAccountLink.Location = new System.Drawing.Point(336, 38);
			this.AddNewAccountLink.Name = "AddNewAccountLink";
			this.AddNewAccountLink.Size = new System.Drawing.Size(136, 20);
			this.AddNewAccountLink.TabIndex = 2;
			this.AddNewAccountLink.TabStop = true;
			this.AddNewAccountLink.Text = "Add New Account";
			this.AddNewAccountLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddNewAccountLink_LinkClicked);
			// 
			// beginningBalanceAccount1
			// 
			this.beginningBalanceAccount1.Location = new System.Drawing.Point(0, 68);
			this.beginningBalanceAccount1.Name = "beginningBalanceAccount1";
			this.beginningBalanceAccount1.TabIndex = 3;
			// 
			// AnotherAccountCheck
			// 
			this.AnotherAccountCheck.Location = new System.Drawing.Point(48, 300);
			this.AnotherAccountCheck.Name = "AnotherAccountCheck";
			this.AnotherAccountCheck.Size = new System.Drawing.Size(416, 24);
			this.AnotherAccountCheck.TabIndex = 4;
			this.AnotherAccountCheck.Text = "Enter another account's beginning balance after this one";
			// 
			// SecurityBalancePage
			// 
			this.SecurityBalancePage.Controls.Add(this.SecurityTitleLabel);
			this.SecurityBalancePage.Controls.Add(this.beginningBalanceSecurity1);
			this.SecurityBalancePage.Controls.Add(this.AnotherSecurityCheck);
			this.SecurityBalancePage.HelpButtonVisible = false;
			this.SecurityBalancePage.Name = "SecurityBalancePage";
			this.SecurityBalancePage.PageCaption = "Security Beginning Balance";
			this.SecurityBalancePage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.Page_BackButtonClick);
			this.SecurityBalancePage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.SecurityBalancePage_NextButtonClick);
			// 
			// SecurityTitleLabel
			// 
			this.SecurityTitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.SecurityTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.SecurityTitleLabel.Name = "SecurityTitleLabel";
			this.SecurityTitleLabel.Size = new System.Drawing.Size(464, 20);
			this.SecurityTitleLabel.Text = "Security Beginning Balance";
			// 
			// beginningBalanceSecurity1
			// 
			this.beginningBalanceSecurity1.Location = new System.Drawing.Point(0, 36);
			this.beginningBalanceSecurity1.Name = "beginningBalanceSecurity1";
			this.beginningBalanceSecurity1.TabIndex = 1;
			// 
			// AnotherSecurityCheck
			// 
			this.AnotherSecurityCheck.Location = new System.Drawing.Point(48, 300);
			this.AnotherSecurityCheck.Name = "AnotherSecurityCheck";
			this.AnotherSecurityCheck.Size = new System.Drawing.Size(416, 24);
			this.AnotherSecurityCheck.TabIndex = 2;
			this.AnotherSecurityCheck.Text = "Enter another security's beginning balance after this one";
			// 
			// MemberBalancePage
			// 
			this.MemberBalancePage.Controls.Add(this.MemberTitleLabel);
			this.MemberBalancePage.Controls.Add(this.beginningBalanceMember1);
			this.MemberBalancePage.Controls.Add(this.AddNewMemberLink);
			this.MemberBalancePage.Controls.Add(this.AnotherMemberCheck);
			this.MemberBalancePage.HelpButtonVisible = false;
			this.MemberBalancePage.Name = "MemberBalancePage";
			this.MemberBalancePage.PageCaption = "Member Beginning Balance";
			this.MemberBalancePage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.Page_BackButtonClick);
			this.MemberBalancePage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.MemberBalancePage_NextButtonClick);
			// 
			// MemberTitleLabel
			// 
			this.MemberTitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.MemberTitleLabel.Location = new System.Drawing.Point(0, 0);
			this.MemberTitleLabel.Name = "MemberTitleLabel";
			this.MemberTitleLabel.Size = new System.Drawing.Size(464, 20);
			this.MemberTitleLabel.Text = "Member Beginning Balance";
			// 
			// beginningBalanceMember1
			// 
			this.beginningBalanceMember1.Location = new System.Drawing.Point(0, 36);
			this.beginningBalanceMember1.Name = "beginningBalanceMember1";
			this.beginningBalanceMember1.TabIndex = 1;
			// 
			// AddNewMemberLink
			// 
			this.AddNewMemberLink.Location = new System.Drawing.Point(336, 38);
			this.AddNewMemberLink.Name = "AddNewMemberLink";
			this.AddNewMemberLink.Size = new System.Drawing.Size(136, 20);
			this.AddNewMemberLink.TabIndex = 2;
			this.AddNewMemberLink.TabStop = true;
			this.AddNewMemberLink.Text = "Add New Member";
			this.AddNewMemberLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddNewMemberLink_LinkClicked);
			// 
			// AnotherMemberCheck
			// 
			this.AnotherMemberCheck.Location = new System.Drawing.Point(48, 300);
			this.AnotherMemberCheck.Name = "AnotherMemberCheck";
			this.AnotherMemberCheck.Size = new System.Drawing.Size(416, 24);
			this.AnotherMemberCheck.TabIndex = 3;
			this.AnotherMemberCheck.Text = "Enter another member's beginning balance after this one";
			// 
			// EndPage
			// 
			this.EndPage.BackColor = System.Drawing.SystemColors.Window;
			this.EndPage.Controls.Add(this.EndLabel);
			this.EndPage.HelpButtonVisible = false;
			this.EndPage.IsInteriorPage = false;
			this.EndPage.Name = "EndPage";
			this.EndPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.Page_BackButtonClick);
			// 
			// EndLabel
			// 
			this.EndLabel.Location = new System.Drawing.Point(32, 48);
			this.EndLabel.Name = "EndLabel";
			this.EndLabel.Size = new System.Drawing.Size(440, 300);
			// 
			// FormClubStartupSwitchoverWizard
			// 
			this.ClientSize = new System.Drawing.Size(504, 508);
			this.Controls.Add(this.StartupWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormClubStartupSwitchoverWizard";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Club Startup Wizard";
			((System.ComponentModel.ISupportInitialize)(this.StartupWizard)).EndInit();
			this.StartupMethodPage.ResumeLayout(false);
			this.BalancesStartPage.ResumeLayout(false);
			this.AccountBalancePage.ResumeLayout(false);
			this.SecurityBalancePage.ResumeLayout(false);
			this.MemberBalancePage.ResumeLayout(false);
			this.EndPage.ResumeLayout(false);
			this.StartupWizard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
