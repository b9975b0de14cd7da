/*
 * Runs the year-end close as a page-by-page wizard. A start page collects four yes/no choices, and
 * the Next and Back handlers use them to route through deposit entry, member withdrawal,
 * transaction entry and reconciliation. After those come the fixed steps: 1099 totals, security
 * valuations, tax preparation, additional dividend information and report printing. A shared
 * WizardState tracks each step by task index as active, complete, skipped or inactive, and draws
 * the progress header shown on every page. Each PrepareFor method runs just before its page
 * appears to mark its task active, redraw the header, set the form caption and bind the page's
 * control to the club and tax year. Handlers that skip pages cancel the wizard's own move and set
 * SelectedIndex directly; the rest let it step to the neighbouring page in the order the pages are
 * registered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using JalmeTro.Util;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.Desktop.Controls;

namespace JalmeTro.ClubAccounting.JALVEFEN {
	internal class FormYearEndWizard : System.Windows.Forms.Form {
		/// <summary>
		/// Progress record shared by every handler. The task index fields below address its steps,
		/// and only the Finish button persists it, through SaveWizardState.
		/// </summary>
		private WizardState wState;
		/// <summary>
		/// Each field holds the index returned by AddTask. These indices are passed to the wizard
		/// state to mark a step active, complete, skipped or inactive. A saved state is loaded
		/// back in the order the tasks are added, so they start at those indices.
		/// </summary>
		private int SIWelcome = 0; // The SI variables relate to task (step) indices in the program
		private int SIMemberDeposits = 1;
		private int SIWithdraw = 2;
		private int SITrans = 3;
		private int SIReconcile = 4;
		private int SIEntDownload = 5;
		/// <summary>
		/// Prepare Tax is added before Print in the constructor, so its default index 6 comes
		/// before Print's 7 even though the fields are declared the other way round.
		/// </summary>
		private int SIPrintPage = 7;
		private int SIPrepareTax = 6;
		private int SIEnd = 8;
        private DesktopClub club;
		/// <summary>
		/// The four Do flags are copied from the start page check boxes only when its Next runs.
		/// Every branching Next and Back handler reads them, so changing a box has no effect on
		/// routing until that Next runs again.
		/// </summary>
		private bool DoMemDeposits = false; // This is set in the start page
		private bool DoMemWithraw = false;
		private bool DoTransactions = false;
		private bool DoReconcile = false;
        private AppServices.ProductMaintenance _maintenance;
        /// <summary>
        /// One delegate, built from the club in the constructor, is handed to both the
        /// new-transaction control and the transaction-details control, so entries made across
        /// those two pages go through the same object.
        /// </summary>
        private TransactionDelegate TDelegate;
		private Label label3;
		private Label label2;
		private Label label4;
		private ActiproSoftware.Wizard.WizardPage StartPage;
		private Label label1;
		private Label label5;
		private Label label6;
		private Label label7;
		private CheckBox MemberDepositsCheck;
		private CheckBox MemberWithCheck;
		private CheckBox CashSecCheck;
		private CheckBox ReconcileCheck;
		private ActiproSoftware.Wizard.WizardPage MemberDepositsPage;
		private ActiproSoftware.Wizard.WizardPage ConfirmMemDepPage;
		private ActiproSoftware.Wizard.WizardPage WithdrawPage;
		private ActiproSoftware.Wizard.WizardPage WithdrawDetailsPage;
		private ActiproSoftware.Wizard.WizardPage TransactionsQueryPage;
		private ActiproSoftware.Wizard.WizardPage TransactionDetailsPage;
		private ActiproSoftware.Wizard.WizardPage CheckTotalsPage;
		private ActiproSoftware.Wizard.WizardPage EnterDownloadPage;
		private ActiproSoftware.Wizard.WizardPage EnterAdditionalPage;
		private ActiproSoftware.Wizard.WizardPage PrintPage;
		private ActiproSoftware.Wizard.WizardPage PrepareTaxPage;
		private ActiproSoftware.Wizard.WizardPage EndPage;
		private AddEnterMemberDeposits addEnterMemberDeposits1;
		private ActiproSoftware.Wizard.Wizard YearEndWizard;
		private EnterDownloadSecurityValuations enterDownloadSecurityValuations1;
		private System.Windows.Forms.PictureBox EndPicture;
		private System.Windows.Forms.Label EndLabel;
        /// <summary>
        /// Tax year being closed, one less than the current calendar year. A run in year N closes
        /// year N-1, and the valuation picker is set to 31 December of N-1.
        /// </summary>
        private int Year;
		private Label label14;
		private Label label16;
		private ActiproSoftware.Wizard.WizardWelcomePage WelcomePage;
		private Label WelcomeLabel;
		private MemberDepositsConfirm memberDepositsConfirm1;
		private CheckTotalsWith1099 checkTotalsWith10991;
		private PrintYearEndReports printYearEndReports1;
		private PrepareTaxReturns prepareTaxReturns1;
		private TransactionDetails transactionDetails1;
		private ReconcileAccounts reconcileAccounts1;
		private EnterAdditional1099DivInfo enterAdditional1099DivInfo1;
		private NewTransaction newTransaction1;
		private WithdrawMember withdrawMember1;
		private WithdrawMemberDetails withdrawMemberDetails1;
		private CheckBox LastTransactionCheck;
        private Label label8;
		private ActiproSoftware.Wizard.WizardPage reconcileAccountsPage;
		private System.ComponentModel.Container components = null;
		private ActiproSoftware.Wizard.WindowsClassicWizardRenderer renderer = new ActiproSoftware.Wizard.WindowsClassicWizardRenderer();

		/// <summary>
		/// InitializeComponent has to come first, because SetDimensions reads the wizard control's
		/// width and PrepareForWelcomePage draws into a page header. Without a saved state, tasks
		/// are registered in step order, and each returned index overwrites the default field.
		/// </summary>
		public FormYearEndWizard(JalmeTro.ClubAccounting.Desktop.DesktopClub club, JalmeTro.AppServices.ProductMaintenance maintenance) {
			this.club = club;
            this._maintenance = maintenance;
            TDelegate = new TransactionDelegate(club);
			InitializeComponent();
            Year = DateTime.Now.Year - 1;
			wState = new WizardState(WizardStateInfo.WizardType.YearEnd, club);
			// A saved state is restored instead of rebuilding the task list, so the index fields
			// keep their declared defaults.
			if (wState.IsWizardStateSaved()) {
				wState.LoadFromClub();
			} else {
				SIWelcome = wState.AddTask("Start Wizard", "", false);
				SIMemberDeposits = wState.AddTask("Member", "Deposits");
				SIWithdraw = wState.AddTask("Withdraw", "Members");
				SITrans = wState.AddTask("Enter Final", "Transactions");
				SIReconcile = wState.AddTask("Reconcile", "Accounts"); 
				SIEntDownload = wState.AddTask("Year-End", "Valuation");
				SIPrepareTax = wState.AddTask("Prepare", "Tax Returns");
				SIPrintPage = wState.AddTask("Print", "Reports"); 
				SIEnd = wState.AddTask("", "End Wizard",false);
			}
			// Sizes the progress bitmap to the wizard's width before any page header is drawn from
			// it.
			wState.progress.SetDimensions(64,this.YearEndWizard.Size.Width);
			PrepareForWelcomePage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.YearEndWizard = new ActiproSoftware.Wizard.Wizard();
            this.WelcomePage = new ActiproSoftware.Wizard.WizardWelcomePage();
            this.label16 = new System.Windows.Forms.Label();
            this.WelcomeLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.StartPage = new ActiproSoftware.Wizard.WizardPage();
            this.CashSecCheck = new System.Windows.Forms.CheckBox();
            this.MemberWithCheck = new System.Windows.Forms.CheckBox();
            this.ReconcileCheck = new System.Windows.Forms.CheckBox();
            this.MemberDepositsCheck = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.MemberDepositsPage = new ActiproSoftware.Wizard.WizardPage();
            this.addEnterMemberDeposits1 = new AddEnterMemberDeposits();
            this.ConfirmMemDepPage = new ActiproSoftware.Wizard.WizardPage();
            this.memberDepositsConfirm1 = new MemberDepositsConfirm();
            this.WithdrawPage = new ActiproSoftware.Wizard.WizardPage();
            this.withdrawMember1 = new WithdrawMember();
            this.WithdrawDetailsPage = new ActiproSoftware.Wizard.WizardPage();
            this.withdrawMemberDetails1 = new WithdrawMemberDetails();
            this.TransactionsQueryPage = new ActiproSoftware.Wizard.WizardPage();
            this.newTransaction1 = new NewTransaction();
            this.TransactionDetailsPage = new ActiproSoftware.Wizard.WizardPage();
            this.LastTransactionCheck = new System.Windows.Forms.CheckBox();
            this.transactionDetails1 = new TransactionDetails();
            this.reconcileAccountsPage = new ActiproSoftware.Wizard.WizardPage();
            this.reconcileAccounts1 = new ReconcileAccounts();
            this.CheckTotalsPage = new ActiproSoftware.Wizard.WizardPage();
            this.checkTotalsWith10991 = new CheckTotalsWith1099();
            this.EnterDownloadPage = new ActiproSoftware.Wizard.WizardPage();
            this.enterDownloadSecurityValuations1 = new EnterDownloadSecurityValuations();
            this.PrepareTaxPage = new ActiproSoftware.Wizard.WizardPage();
            this.prepareTaxReturns1 = new PrepareTaxReturns();
            this.EnterAdditionalPage = new ActiproSoftware.Wizard.WizardPage();
            this.enterAdditional1099DivInfo1 = new EnterAdditional1099DivInfo();
            this.PrintPage = new ActiproSoftware.Wizard.WizardPage();
            this.printYearEndReports1 = new PrintYearEndReports();
            this.EndPage = new ActiproSoftware.Wizard.WizardPage();
            this.EndLabel = new System.Windows.Forms.Label();
            this.EndPicture = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.YearEndWizard)).BeginInit();
            this.WelcomePage.SuspendLayout();
            this.StartPage.SuspendLayout();
            this.MemberDepositsPage.SuspendLayout();
            this.ConfirmMemDepPage.SuspendLayout();
            this.WithdrawPage.SuspendLayout();
            this.WithdrawDetailsPage.SuspendLayout();
            this.TransactionsQueryPage.SuspendLayout();
            this.TransactionDetailsPage.SuspendLayout();
            this.reconcileAccountsPage.SuspendLayout();
            this.CheckTotalsPage.SuspendLayout();
            this.EnterDownloadPage.SuspendLayout();
            this.PrepareTaxPage.SuspendLayout();
            this.EnterAdditionalPage.SuspendLayout();
            this.PrintPage.SuspendLayout();
            this.EndPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // YearEndWizard
            // 
            this.YearEndWizard.BackButtonBackColor = System.Drawing.SystemColors.Control;
            this.YearEndWizard.BackButtonWidth = 76;
            this.YearEndWizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
            this.YearEndWizard.CancelButtonBackColor = System.Drawing.SystemColors.Control;
            this.YearEndWizard.CancelButtonWidth = 76;
            this.YearEndWizard.CausesValidation = false;
            this.YearEndWizard.FinishButtonBackColor = System.Drawing.SystemColors.Control;
            this.YearEndWizard.Location = new System.Drawing.Point(0, 0);
            this.YearEndWizard.Name = "YearEndWizard";
            this.YearEndWizard.NextButtonBackColor = System.Drawing.SystemColors.Control;
            this.YearEndWizard.NextButtonTabIndex = 13;
            this.YearEndWizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            this.WelcomePage,
            this.StartPage,
            this.MemberDepositsPage,
            this.ConfirmMemDepPage,
            this.WithdrawPage,
            this.WithdrawDetailsPage,
            this.TransactionsQueryPage,
            this.TransactionDetailsPage,
            this.reconcileAccountsPage,
            this.CheckTotalsPage,
            this.EnterDownloadPage,
            this.PrepareTaxPage,
            this.EnterAdditionalPage,
            this.PrintPage,
            this.EndPage});
            this.YearEndWizard.Size = new System.Drawing.Size(592, 488);
            this.YearEndWizard.TabIndex = 0;
            this.YearEndWizard.CancelButtonClick += new System.EventHandler(this.YearEndWizard_CancelButtonClick);
            this.YearEndWizard.FinishButtonClick += new System.EventHandler(this.YearEndWizard_FinishButtonClick);
            // 
            // WelcomePage
            // 
            this.WelcomePage.BackColor = System.Drawing.SystemColors.Window;
            this.WelcomePage.Controls.Add(this.label16);
            this.WelcomePage.Controls.Add(this.WelcomeLabel);
            this.WelcomePage.Controls.Add(this.label14);
            this.WelcomePage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WelcomePage.IsInteriorPage = false;
            this.WelcomePage.Location = new System.Drawing.Point(0, 0);
            this.WelcomePage.Name = "WelcomePage";
            this.WelcomePage.PageCaption = "";
            this.WelcomePage.PageDescription = "";
            this.WelcomePage.PageTitleBarText = "Year-End Wizard";
            this.WelcomePage.Size = new System.Drawing.Size(592, 449);
            this.WelcomePage.TabIndex = 28;
            this.WelcomePage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.WelcomePage_BackButtonClick);
            this.WelcomePage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.WelcomePage_NextButtonClick);
            this.WelcomePage.HelpButtonVisible = false;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(464, 425);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(121, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "To continue, click Next.";
            // 
            // WelcomeLabel
            // 
            this.WelcomeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.WelcomeLabel.Location = new System.Drawing.Point(176, 40);
            this.WelcomeLabel.Name = "WelcomeLabel";
            this.WelcomeLabel.Size = new System.Drawing.Size(384, 40);
            this.WelcomeLabel.TabIndex = 1;
            this.WelcomeLabel.Text = "This wizard performs the annual tasks necessary to close the books and prepare tax" +
    " reports for members and the club.";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold);
            this.label14.Location = new System.Drawing.Point(176, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(336, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "Welcome to the Year-End Wizard";
            // 
            // StartPage
            // 
            this.StartPage.Controls.Add(this.CashSecCheck);
            this.StartPage.Controls.Add(this.MemberWithCheck);
            this.StartPage.Controls.Add(this.MemberDepositsCheck);
            this.StartPage.Controls.Add(this.ReconcileCheck);
            this.StartPage.Controls.Add(this.label7);
            this.StartPage.Controls.Add(this.label6);
            this.StartPage.Controls.Add(this.label5);
            this.StartPage.Controls.Add(this.label1);
            this.StartPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StartPage.Location = new System.Drawing.Point(16, 76);
            this.StartPage.Name = "StartPage";
            this.StartPage.PageCaption = "";
            this.StartPage.PageDescription = "";
            this.StartPage.PageTitleBarText = "Year-End Wizard - Start";
            this.StartPage.Size = new System.Drawing.Size(560, 357);
            this.StartPage.TabIndex = 2;
            this.StartPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.StartPage_BackButtonClick);
            this.StartPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.StartPage_NextButtonClick);
            this.StartPage.HelpButtonVisible = false;
            // 
            // CashSecCheck
            // 
            this.CashSecCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.CashSecCheck.Location = new System.Drawing.Point(64, 272);
            this.CashSecCheck.Name = "CashSecCheck";
            this.CashSecCheck.Size = new System.Drawing.Size(400, 16);
            this.CashSecCheck.TabIndex = 6;
            this.CashSecCheck.Text = "I have cash or security transactions to enter.";
            // 
            // MemberWithCheck
            // 
            this.MemberWithCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.MemberWithCheck.Location = new System.Drawing.Point(64, 248);
            this.MemberWithCheck.Name = "MemberWithCheck";
            this.MemberWithCheck.Size = new System.Drawing.Size(400, 16);
            this.MemberWithCheck.TabIndex = 5;
            this.MemberWithCheck.Text = "I have member withdrawals to enter.";
            // 
            // ReconcileCheck
            // 
            this.ReconcileCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.ReconcileCheck.Location = new System.Drawing.Point(64, 296);
            this.ReconcileCheck.Name = "ReconcileCheck";
            this.ReconcileCheck.Size = new System.Drawing.Size(400, 16);
            this.ReconcileCheck.Text = "I want to reconcile my books.";
            // 
            // MemberDepositsCheck
            // 
            this.MemberDepositsCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.MemberDepositsCheck.Location = new System.Drawing.Point(64, 224);
            this.MemberDepositsCheck.Name = "MemberDepositsCheck";
            this.MemberDepositsCheck.Size = new System.Drawing.Size(400, 16);
            this.MemberDepositsCheck.TabIndex = 4;
            this.MemberDepositsCheck.Text = "I have member deposits to enter.";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label7.Location = new System.Drawing.Point(16, 200);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(440, 16);
            this.label7.TabIndex = 3;
            this.label7.Text = "Select one or more of the following options, then click \"Next.\"";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label6.Location = new System.Drawing.Point(16, 112);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(520, 72);
            this.label6.TabIndex = 2;
            this.label6.Text = "All transactions made during the year must be entered before you close the books " +
    "for the tax year.  This includes all member deposits (including payments, fees a" +
    "nd withdrawals), cash transactions and security transactions for the year.  If y" +
    "ou have transactions to enter, you may enter them now.";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label5.Location = new System.Drawing.Point(16, 32);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(528, 80);
            this.label5.TabIndex = 1;
            this.label5.Text = @"In order to complete the Year-End Wizard, you must have final year-end tax statements, such as Form 1099s, from your financial institutions.  These are usually mailed at the end of January.  if you haven't received these documents, you should wait until you have that information before running the Year-End Wizard.";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Year-End Wizard";
            // 
            // MemberDepositsPage
            // 
            this.MemberDepositsPage.Controls.Add(this.addEnterMemberDeposits1);
            this.MemberDepositsPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MemberDepositsPage.Location = new System.Drawing.Point(16, 76);
            this.MemberDepositsPage.Name = "MemberDepositsPage";
            this.MemberDepositsPage.PageCaption = "";
            this.MemberDepositsPage.PageDescription = "";
            this.MemberDepositsPage.PageTitleBarText = "Year-End Wizard - Enter Member Deposits";
            this.MemberDepositsPage.Size = new System.Drawing.Size(560, 357);
            this.MemberDepositsPage.TabIndex = 15;
            this.MemberDepositsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsPage_BackButtonClick);
            this.MemberDepositsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsPage_NextButtonClick);
            this.MemberDepositsPage.HelpButtonVisible = false;
            // 
            // addEnterMemberDeposits1
            // 
            this.addEnterMemberDeposits1.Club = null;
            this.addEnterMemberDeposits1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.addEnterMemberDeposits1.Host = null;
            this.addEnterMemberDeposits1.Location = new System.Drawing.Point(0, 0);
            this.addEnterMemberDeposits1.Name = "addEnterMemberDeposits1";
            this.addEnterMemberDeposits1.Retained = false;
            this.addEnterMemberDeposits1.Section = ViewSection.Members;
            this.addEnterMemberDeposits1.Size = new System.Drawing.Size(552, 352);
            this.addEnterMemberDeposits1.TabIndex = 0;
            // 
            // ConfirmMemDepPage
            // 
            this.ConfirmMemDepPage.Controls.Add(this.memberDepositsConfirm1);
            this.ConfirmMemDepPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfirmMemDepPage.Location = new System.Drawing.Point(16, 76);
            this.ConfirmMemDepPage.Name = "ConfirmMemDepPage";
            this.ConfirmMemDepPage.PageCaption = "";
            this.ConfirmMemDepPage.PageDescription = "";
            this.ConfirmMemDepPage.PageTitleBarText = "Year-End Wizard - Confirm Member Deposits";
            this.ConfirmMemDepPage.Size = new System.Drawing.Size(560, 357);
            this.ConfirmMemDepPage.TabIndex = 27;
            this.ConfirmMemDepPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsConfirmPage_BackButtonClick);
            this.ConfirmMemDepPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsConfirmPage_NextButtonClick);
            // 
            // memberDepositsConfirm1
            // 
            this.memberDepositsConfirm1.Location = new System.Drawing.Point(8, 8);
            this.memberDepositsConfirm1.Name = "memberDepositsConfirm1";
            this.memberDepositsConfirm1.Size = new System.Drawing.Size(544, 344);
            this.memberDepositsConfirm1.TabIndex = 0;
            // 
            // WithdrawPage
            // 
            this.WithdrawPage.Controls.Add(this.withdrawMember1);
            this.WithdrawPage.Location = new System.Drawing.Point(17, 76);
            this.WithdrawPage.Name = "WithdrawPage";
            this.WithdrawPage.PageCaption = "";
            this.WithdrawPage.PageDescription = "";
            this.WithdrawPage.PageTitleBarText = "Year-End Wizard - Withdraw a Member";
            this.WithdrawPage.Size = new System.Drawing.Size(558, 357);
            this.WithdrawPage.TabIndex = 16;
            this.WithdrawPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.WithdrawPage_BackButtonClick);
            this.WithdrawPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.WithdrawPage_NextButtonClick);
            this.WithdrawPage.HelpButtonVisible = false;
            // 
            // withdrawMember1
            // 
            this.withdrawMember1.Club = null;
            this.withdrawMember1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.withdrawMember1.Host = null;
            this.withdrawMember1.Location = new System.Drawing.Point(0, 0);
            this.withdrawMember1.Name = "withdrawMember1";
            this.withdrawMember1.Retained = false;
            this.withdrawMember1.Section = ViewSection.Members;
            this.withdrawMember1.ShowButtons = false;
            this.withdrawMember1.Size = new System.Drawing.Size(384, 216);
            this.withdrawMember1.TabIndex = 0;
            // 
            // WithdrawDetailsPage
            // 
            this.WithdrawDetailsPage.Controls.Add(this.withdrawMemberDetails1);
            this.WithdrawDetailsPage.Location = new System.Drawing.Point(17, 76);
            this.WithdrawDetailsPage.Name = "WithdrawDetailsPage";
            this.WithdrawDetailsPage.PageCaption = "";
            this.WithdrawDetailsPage.PageDescription = "";
            this.WithdrawDetailsPage.PageTitleBarText = "Year-End Wizard - Withdraw a Member";
            this.WithdrawDetailsPage.Size = new System.Drawing.Size(558, 357);
            this.WithdrawDetailsPage.TabIndex = 29;
            this.WithdrawDetailsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.WithdrawDetailsPage_BackButtonClick);
            this.WithdrawDetailsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.WithdrawDetailsPage_NextButtonClick);
            this.WithdrawDetailsPage.HelpButtonVisible = false;
            // 
            // withdrawMemberDetails1
            // 
            this.withdrawMemberDetails1.Club = null;
            this.withdrawMemberDetails1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.withdrawMemberDetails1.Host = null;
            this.withdrawMemberDetails1.Location = new System.Drawing.Point(0, 0);
            this.withdrawMemberDetails1.Name = "withdrawMemberDetails1";
            this.withdrawMemberDetails1.Retained = false;
            this.withdrawMemberDetails1.Section = ViewSection.Members;
            this.withdrawMemberDetails1.ShowButtons = false;
            this.withdrawMemberDetails1.Size = new System.Drawing.Size(384, 476);
            this.withdrawMemberDetails1.TabIndex = 0;
            // 
            // TransactionsQueryPage
            // 
            this.TransactionsQueryPage.Controls.Add(this.newTransaction1);
            this.TransactionsQueryPage.Location = new System.Drawing.Point(17, 76);
            this.TransactionsQueryPage.Name = "TransactionsQueryPage";
            this.TransactionsQueryPage.PageCaption = "";
            this.TransactionsQueryPage.PageDescription = "";
            this.TransactionsQueryPage.PageTitleBarText = "Year-End Wizard - Enter New Transactions";
            this.TransactionsQueryPage.Size = new System.Drawing.Size(558, 357);
            this.TransactionsQueryPage.TabIndex = 17;
            this.TransactionsQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.TransactionsQueryPage_BackButtonClick);
            this.TransactionsQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.TransactionsQueryPage_NextButtonClick);
            this.TransactionsQueryPage.HelpButtonVisible = false;
            // 
            // newTransaction1
            // 
            this.newTransaction1.ButtonsVisible = false;
            this.newTransaction1.Club = null;
            this.newTransaction1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.newTransaction1.Host = null;
            this.newTransaction1.Location = new System.Drawing.Point(0, 0);
            this.newTransaction1.Name = "newTransaction1";
            this.newTransaction1.Retained = false;
            this.newTransaction1.Section = ViewSection.Transactions;
            this.newTransaction1.Size = new System.Drawing.Size(384, 216);
            this.newTransaction1.TabIndex = 0;
            this.newTransaction1.TDelegate = null;
            // 
            // TransactionDetailsPage
            // 
            this.TransactionDetailsPage.Controls.Add(this.LastTransactionCheck);
            this.TransactionDetailsPage.Controls.Add(this.transactionDetails1);
            this.TransactionDetailsPage.Location = new System.Drawing.Point(17, 76);
            this.TransactionDetailsPage.Name = "TransactionDetailsPage";
            this.TransactionDetailsPage.PageCaption = "";
            this.TransactionDetailsPage.PageDescription = "";
            this.TransactionDetailsPage.PageTitleBarText = "Year-End Wizard - Transaction Details";
            this.TransactionDetailsPage.Size = new System.Drawing.Size(558, 357);
            this.TransactionDetailsPage.TabIndex = 18;
            this.TransactionDetailsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.TransactionDetailsPage_BackButtonClick);
            this.TransactionDetailsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.TransactionDetailsPage_NextButtonClick);
            this.TransactionDetailsPage.HelpButtonVisible = false;
            // 
            // LastTransactionCheck
            // 
            this.LastTransactionCheck.Location = new System.Drawing.Point(0, 344);
            this.LastTransactionCheck.Name = "LastTransactionCheck";
            this.LastTransactionCheck.Size = new System.Drawing.Size(296, 16);
            this.LastTransactionCheck.TabIndex = 3;
            this.LastTransactionCheck.Text = "Check here if this is the last transaction to be entered.";
            // 
            // transactionDetails1
            // 
            this.transactionDetails1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.transactionDetails1.Location = new System.Drawing.Point(-1, 18);
			this.transactionDetails1.Name = "transactionDetails1";
			this.transactionDetails1.Size = new System.Drawing.Size(560, 216);
			this.transactionDetails1.TabIndex = 2;
			// 
			// reconcileAccountsPage
			// 
			this.reconcileAccountsPage.Controls.Add(this.reconcileAccounts1);
            this.reconcileAccountsPage.Location = new System.Drawing.Point(17, 76);
			this.reconcileAccountsPage.Name = "reconcileAccountsPage";
			this.reconcileAccountsPage.PageCaption = "";
			this.reconcileAccountsPage.PageDescription = "";
			this.reconcileAccountsPage.PageTitleBarText = "Year-End Wizard - Reconcile Accounts";
			this.reconcileAccountsPage.Size = new System.Drawing.Size(558, 397);
			this.reconcileAccountsPage.TabIndex = 20;
            this.reconcileAccountsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.ReconcilePage_BackButtonClick);
            this.reconcileAccountsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.ReconcilePage_NextButtonClick);
            this.reconcileAccountsPage.HelpButtonVisible = false;
			// 
			// reconcileAccounts1
			// 
			this.reconcileAccounts1.Club = null;
			this.reconcileAccounts1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.reconcileAccounts1.Host = null;
			this.reconcileAccounts1.Location = new System.Drawing.Point(8, 8);
			this.reconcileAccounts1.Name = "reconcileAccounts1";
			this.reconcileAccounts1.Retained = false;
			this.reconcileAccounts1.Section = ViewSection.Club;
			this.reconcileAccounts1.Size = new System.Drawing.Size(520, 350);
			this.reconcileAccounts1.TabIndex = 0;
			// 
			// CheckTotalsPage
			// 
			this.CheckTotalsPage.Controls.Add(this.checkTotalsWith10991);
			this.CheckTotalsPage.Location = new System.Drawing.Point(17, 76);
			this.CheckTotalsPage.Name = "CheckTotalsPage";
			this.CheckTotalsPage.PageCaption = "";
			this.CheckTotalsPage.PageDescription = "";
			this.CheckTotalsPage.PageTitleBarText = "Year-End Wizard - Check Totals With 1099s";
			this.CheckTotalsPage.Size = new System.Drawing.Size(558, 357);
			this.CheckTotalsPage.TabIndex = 21;
            this.CheckTotalsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.CheckTotalsPage_BackButtonClick);
            this.CheckTotalsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.CheckTotalsPage_NextButtonClick);
            this.CheckTotalsPage.HelpButtonVisible = false;
			// 
			// checkTotalsWith10991
			// 
			this.checkTotalsWith10991.Location = new System.Drawing.Point(0, 0);
			this.checkTotalsWith10991.Name = "checkTotalsWith10991";
			this.checkTotalsWith10991.Size = new System.Drawing.Size(550, 350);
			this.checkTotalsWith10991.TabIndex = 0;
			// 
			// EnterDownloadPage
			// 
			this.EnterDownloadPage.Controls.Add(this.enterDownloadSecurityValuations1);
			this.EnterDownloadPage.Location = new System.Drawing.Point(17, 76);
			this.EnterDownloadPage.Name = "EnterDownloadPage";
			this.EnterDownloadPage.PageCaption = "";
			this.EnterDownloadPage.PageDescription = "";
			this.EnterDownloadPage.PageTitleBarText = "Year-End Wizard - Enter/Download Year-End Security Valuations";
			this.EnterDownloadPage.Size = new System.Drawing.Size(558, 357);
			this.EnterDownloadPage.TabIndex = 22;
            this.EnterDownloadPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDownloadPage_BackButtonClick);
            this.EnterDownloadPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDownloadPage_NextButtonClick);
            this.EnterDownloadPage.HelpButtonVisible = false;
			// 
			// enterDownloadSecurityValuations1
			// 
			this.enterDownloadSecurityValuations1.Club = null;
			this.enterDownloadSecurityValuations1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.enterDownloadSecurityValuations1.Host = null;
			this.enterDownloadSecurityValuations1.Location = new System.Drawing.Point(0, 0);
			this.enterDownloadSecurityValuations1.Name = "enterDownloadSecurityValuations1";
			this.enterDownloadSecurityValuations1.Retained = false;
			this.enterDownloadSecurityValuations1.Section = ViewSection.Valuations;
			this.enterDownloadSecurityValuations1.ShowButtons = false;
			this.enterDownloadSecurityValuations1.Size = new System.Drawing.Size(536, 344);
			this.enterDownloadSecurityValuations1.TabIndex = 0;
			// 
			// PrepareTaxPage
			// 
			this.PrepareTaxPage.Controls.Add(this.prepareTaxReturns1);
			this.PrepareTaxPage.Location = new System.Drawing.Point(17, 76);
			this.PrepareTaxPage.Name = "PrepareTaxPage";
			this.PrepareTaxPage.PageCaption = "";
			this.PrepareTaxPage.PageDescription = "";
			this.PrepareTaxPage.PageTitleBarText = "Identify Securities";
			this.PrepareTaxPage.Size = new System.Drawing.Size(558, 357);
            this.PrepareTaxPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.PrepareTaxPage_BackButtonClick);
            this.PrepareTaxPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.PrepareTaxPage_NextButtonClick);
            this.PrepareTaxPage.HelpButtonVisible = false;
			// 
			// prepareTaxReturns1
			// 
			this.prepareTaxReturns1.Club = null;
			this.prepareTaxReturns1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.prepareTaxReturns1.Host = null;
			this.prepareTaxReturns1.Location = new System.Drawing.Point(0, 0);
			this.prepareTaxReturns1.Name = "prepareTaxReturns1";
			this.prepareTaxReturns1.Section = ViewSection.Securities;
			this.prepareTaxReturns1.Size = new System.Drawing.Size(536, 344);
			// 
			// EnterAdditionalPage
			// 
			this.EnterAdditionalPage.Controls.Add(this.enterAdditional1099DivInfo1);
			this.EnterAdditionalPage.Location = new System.Drawing.Point(17, 76);
			this.EnterAdditionalPage.Name = "EnterAdditionalPage";
			this.EnterAdditionalPage.PageCaption = "";
			this.EnterAdditionalPage.PageDescription = "";
			this.EnterAdditionalPage.PageTitleBarText = "Year-End Wizard - Enter Additional 1099-DIV Information";
			this.EnterAdditionalPage.Size = new System.Drawing.Size(558, 357);
			this.EnterAdditionalPage.TabIndex = 23;
            this.EnterAdditionalPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterAdditionalPage_BackButtonClick);
            this.EnterAdditionalPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterAdditionalPage_NextButtonClick);
            this.EnterAdditionalPage.HelpButtonVisible = false;
			// 
			// enterAdditional1099DivInfo1
			// 
			this.enterAdditional1099DivInfo1.Location = new System.Drawing.Point(0, 0);
			this.enterAdditional1099DivInfo1.Name = "enterAdditional1099DivInfo1";
			this.enterAdditional1099DivInfo1.Size = new System.Drawing.Size(496, 328);
			this.enterAdditional1099DivInfo1.TabIndex = 0;
			// 
			// PrintPage
			// 
			this.PrintPage.Controls.Add(this.printYearEndReports1);
			this.PrintPage.Location = new System.Drawing.Point(17, 76);
			this.PrintPage.Name = "PrintPage";
			this.PrintPage.PageCaption = "";
			this.PrintPage.PageDescription = "";
			this.PrintPage.PageTitleBarText = "Year-End Wizard - Print Year-End Reports";
			this.PrintPage.Size = new System.Drawing.Size(558, 357);
			this.PrintPage.TabIndex = 24;
            this.PrintPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.PrintPage_BackButtonClick);
            this.PrintPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.PrintPage_NextButtonClick);
            this.PrintPage.HelpButtonVisible = false;
			// 
			// printYearEndReports1
			// 
			this.printYearEndReports1.Location = new System.Drawing.Point(0, 0);
			this.printYearEndReports1.Name = "printYearEndReports1";
			this.printYearEndReports1.Size = new System.Drawing.Size(424, 224);
			this.printYearEndReports1.TabIndex = 0;
			// 
			// EndPage
			// 
			this.EndPage.BackColor = System.Drawing.SystemColors.Window;
			this.EndPage.Controls.Add(this.EndLabel);
			this.EndPage.Controls.Add(this.EndPicture);
			this.EndPage.IsInteriorPage = false;
			this.EndPage.Location = new System.Drawing.Point(0, 0);
			this.EndPage.Name = "EndPage";
			this.EndPage.PageTitleBarText = "Year-End Wizard - Complete";
			this.EndPage.Size = new System.Drawing.Size(592, 448);
			this.EndPage.TabIndex = 26;
			this.EndPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EndPage_BackButtonClick);
            this.EndPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EndPage_NextButtonClick);
            this.EndPage.HelpButtonVisible = false;
			// 
			// EndLabel
			// 
			this.EndLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EndLabel.Location = new System.Drawing.Point(24, 72);
			this.EndLabel.Name = "EndLabel";
            this.EndLabel.Size = new System.Drawing.Size(576, 75);
			this.EndLabel.TabIndex = 1;
			this.EndLabel.Text = "Congratulations!  You have completed the Year-End Wizard.  Be sure to complete you" +
    "r tax reports. The Club Accounting Tax Printer software makes the task of creati" +
    "ng your club's IRS 1065 and Schedule K-1 forms easy and painless. If you have th" +
    "e software installed, you are now ready to prepare your club's tax returns. For" +
    " more information visit http://www.yearendhelp.example/taxes.";
			// 
			// EndPicture
			// 
			this.EndPicture.Location = new System.Drawing.Point(0, 0);
			this.EndPicture.Name = "EndPicture";
			this.EndPicture.Size = new System.Drawing.Size(592, 68);
			this.EndPicture.TabIndex = 0;
			this.EndPicture.TabStop = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(58, 46);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(556, 176);
			this.label8.TabIndex = 0;
			this.label8.Text = "Please click next when you are finished with the Withdraw Member Wizard.";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(464, 424);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "To continue, click Next.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(176, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(316, 27);
			this.label2.TabIndex = 4;
			this.label2.Text = "This wizard will perform annual tasks necessary to close the books and prepare ta" +
    "x reports for members and the club.";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(176, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(168, 55);
			this.label4.TabIndex = 3;
			this.label4.Text = "Welcome to the Year-End Wizard";
			// 
			// FormYearEndWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(591, 485);
            this.Controls.Add(this.YearEndWizard);
            this.Name = "FormYearEndWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormYearEndWizard";
            ((System.ComponentModel.ISupportInitialize)(this.YearEndWizard)).EndInit();
            this.WelcomePage.ResumeLayout(false);
            this.StartPage.ResumeLayout(false);
            this.MemberDepositsPage.ResumeLayout(false);
            this.ConfirmMemDepPage.ResumeLayout(false);
            this.WithdrawPage.ResumeLayout(false);
            this.WithdrawDetailsPage.ResumeLayout(false);
            this.TransactionsQueryPage.ResumeLayout(false);
            this.TransactionDetailsPage.ResumeLayout(false);
            this.reconcileAccountsPage.ResumeLayout(false);
            this.CheckTotalsPage.ResumeLayout(false);
            this.EnterDownloadPage.ResumeLayout(false);
            this.PrepareTaxPage.ResumeLayout(false);
            this.EnterAdditionalPage.ResumeLayout(false);
            this.PrintPage.ResumeLayout(false);
            this.EndPage.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region ActiproSoftware Event Handlers

		#region Support Methods

		private void FormYearEndWizard_Load(object sender, System.EventArgs e) {
          
		}
		#endregion

		#region WelcomePage

        /// <summary>
        /// Resets the task list through setUnchecked. No Cancel is set, so the wizard then advances
        /// to the start page, which is next in page order.
        /// </summary>
        private void WelcomePage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wState.tasksList.setUnchecked();
			PrepareForStartPage();
		}

        private void WelcomePage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
        }


		#endregion
		#region ActiproSoftware Event Handlers Page 2

        /// <summary>
        /// Routes to the first chosen step and marks every step passed over as skipped. Only the
        /// deposits branch leaves Cancel unset, because the deposits page already follows the start
        /// page; the others cancel the default move and jump. Example: with only the reconcile box
        /// ticked, deposits, withdrawals and transactions are skipped and the reconcile page opens.
        /// With no box ticked, all four are skipped and the 1099 totals page opens.
        /// </summary>
        private void StartPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
			DoMemDeposits = (bool)MemberDepositsCheck.Checked;
			DoMemWithraw = (bool)MemberWithCheck.Checked;
			DoTransactions = (bool)CashSecCheck.Checked;
			DoReconcile = (bool)ReconcileCheck.Checked;
			
			// The welcome task covers both the welcome and start pages, so it completes here
			// rather than on the welcome page.
			wState.TaskComplete(SIWelcome);
			if (DoMemDeposits) {
				PrepareForMemberDepositsPage();
			} else {
				wState.TaskSkipped(SIMemberDeposits);
				// Cancel stops the wizard's own step to the deposits page, so the SelectedIndex
				// assignments below decide the destination.
				e.Cancel = true;
				if (DoMemWithraw) {
					PrepareForWithdrawPage();
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(WithdrawPage);
				} else {
					wState.TaskSkipped(SIWithdraw);
					if (DoTransactions) {
						PrepareForTransactionsQueryPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(TransactionsQueryPage);
					} else {
						wState.TaskSkipped(SITrans);
						if (DoReconcile) {
							prepareForReconcileAccountsPage();
							YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(reconcileAccountsPage);
						} else {
							wState.TaskSkipped(SIReconcile);
							PrepareForCheckTotalsPage();
							YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(CheckTotalsPage);
						}
					}
				}
			}
		}

        /// <summary>
        /// Re-activates the welcome task, redraws that page's header and places the shared task
        /// list on the welcome page again.
        /// </summary>
        private void StartPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
			PrepareForWelcomePage();
		}
		#endregion
		#region ActiproSoftware Event Handlers Page 3

        /// <summary>
        /// Deposits are only read from the entry control here and shown for confirmation; nothing
        /// is saved until the confirmation page's Next. The wizard then advances to the
        /// confirmation page, the next in order.
        /// </summary>
        private void EnterDepositsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
			MemberDepositList memberdeposits = addEnterMemberDeposits1.getDataFromControls();
			memberDepositsConfirm1.LoadData(memberdeposits);

			PrepareForConfirmMemDepPage();
		}

        /// <summary>
        /// Sets the deposits task inactive, undoing the active mark from
        /// PrepareForMemberDepositsPage, before returning to the start page.
        /// </summary>
        private void EnterDepositsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
			wState.TaskInactive(SIMemberDeposits);
			PrepareForStartPage();
		}
		
		#endregion
		#region ActiproSoftware Event Handlers Page 4

		/// <summary>
		/// Saves the deposits held by the entry control and completes the step, then routes the
		/// same way the start page does. The withdraw page follows directly in page order, so only
		/// the later branches cancel and jump. Example: with transactions unticked and reconcile
		/// ticked, withdrawals and transactions are skipped and the reconcile page opens.
		/// </summary>
		private void EnterDepositsConfirmPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			addEnterMemberDeposits1.SaveData();

			wState.TaskComplete(SIMemberDeposits);

			if (DoMemWithraw) {
				PrepareForWithdrawPage();
			} else {
				wState.TaskSkipped(SIWithdraw);
                e.Cancel = true;
				if (DoTransactions) {
					PrepareForTransactionsQueryPage();
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(TransactionsQueryPage);
				} else {
					wState.TaskSkipped(SITrans);
					if (DoReconcile) {
						prepareForReconcileAccountsPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(reconcileAccountsPage);
					} else {
						wState.TaskSkipped(SIReconcile);
						PrepareForCheckTotalsPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(CheckTotalsPage);
					}
				}
			}
		}

        /// <summary>
        /// Returns to the entry page, and PrepareForMemberDepositsPage calls Init on its control
        /// again.
        /// </summary>
        private void EnterDepositsConfirmPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
			PrepareForMemberDepositsPage();
		}
		#endregion
		#region ActiproSoftware Event Handlers Page 5

		/// <summary>
		/// The details page reads the member, dates and full-withdrawal flag chosen on this page,
		/// so it is prepared only after that selection is made.
		/// </summary>
		private void WithdrawPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			PrepareForWithdrawDetailsPage();
		}

		/// <summary>
		/// When deposits were chosen, going back to confirmation is the wizard's own step.
		/// Otherwise the deposit pages are passed over by cancelling and jumping to the start page.
		/// </summary>
		private void WithdrawPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wState.TaskInactive(SIWithdraw);

			if (DoMemDeposits) {
				PrepareForConfirmMemDepPage();
			} else {
				wState.TaskInactive(SIWithdraw);
				e.Cancel = true;
				PrepareForStartPage();
				YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(StartPage);
			}
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 6

		/// <summary>
		/// A false result from SaveData keeps the user on the details page and leaves the withdraw
		/// task open. On success the transaction query page is next in order, so only the reconcile
		/// and totals branches cancel and jump.
		/// </summary>
		private void WithdrawDetailsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			bool result = withdrawMemberDetails1.SaveData();

			if (!result) {
				e.Cancel = true;
			} else {
				wState.TaskComplete(SIWithdraw);

				if (DoTransactions) {
					PrepareForTransactionsQueryPage();
				} else {
					wState.TaskSkipped(SITrans);
					e.Cancel = true;
					if (DoReconcile) {
						prepareForReconcileAccountsPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(reconcileAccountsPage);
					} else {
						wState.TaskSkipped(SIReconcile);
						PrepareForCheckTotalsPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(CheckTotalsPage);
					}
				}
			}
		}

		/// <summary>
		/// Re-prepares the selection page, which keeps the withdraw task active.
		/// </summary>
		private void WithdrawDetailsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			PrepareForWithdrawPage();	
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 7

		/// <summary>
		/// Invalid input cancels the move so the user can correct it. Valid input is saved through
		/// the control before the details page is prepared.
		/// </summary>
		private void TransactionsQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			bool valid = newTransaction1.ValidateData();

			if (!valid) {
				e.Cancel = true;
			} else {
				newTransaction1.SaveData();
				PrepareForTransactionDetailsPage();
			}
		}

		/// <summary>
		/// Walks back through the earlier choices in reverse order, marking each step passed over
		/// as inactive, toward the nearest chosen page or the start page. The deposits branch opens
		/// the entry page rather than the confirmation page.
		/// </summary>
		private void TransactionsQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wState.TaskInactive(SITrans);
			if (DoMemWithraw) {
				PrepareForWithdrawPage();
			} else {
				wState.TaskInactive(SIWithdraw);
                e.Cancel = true;
                if (DoMemDeposits) {
					PrepareForMemberDepositsPage();
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(MemberDepositsPage);
				} else {
					wState.TaskInactive(SIMemberDeposits);
					PrepareForStartPage();
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(StartPage);
				}
			}
		}

		#endregion
		#region ActiproSoftware Event Handlers Page 8

		/// <summary>
		/// Each Next on the details page saves one transaction through the shared delegate. Until
		/// the last-transaction box is ticked, it cancels and loops back to the query page for
		/// another entry. Once ticked, it goes on to the reconcile page, next in page order, or
		/// jumps to the 1099 totals page when reconciliation was not chosen.
		/// </summary>
		private void TransactionDetailsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {

			bool valid = transactionDetails1.ValidateData();
			if ( ! valid ) {
				e.Cancel = true;
			} else {
				transactionDetails1.SaveData(TDelegate);
				if (LastTransactionCheck.Checked == false) {
					e.Cancel = true;
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(TransactionsQueryPage);
					PrepareForTransactionsQueryPage();
				} else  {
					if (DoReconcile) {
						wState.TaskComplete(SITrans);
						prepareForReconcileAccountsPage();
					} else { 
						e.Cancel = true;
						PrepareForCheckTotalsPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(CheckTotalsPage);
					}
				}
			}
		}

        private void TransactionDetailsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
        {
            PrepareForTransactionsQueryPage();
		}

		#endregion

		#region ActiproSoftware Event Handlers Page 9

		/// <summary>
		/// Completes reconciliation and lets the wizard step to the 1099 totals page, the next page
		/// in order. Next becomes enabled through reconcileDoneCallback when the reconcile control
		/// reports it is done.
		/// </summary>
		private void ReconcilePage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wState.TaskComplete(SIReconcile);
			PrepareForCheckTotalsPage();
		}

		/// <summary>
		/// Always cancels the default step, because the page before this one in order is the
		/// transaction details page. It jumps instead to the query page, or further back by the
		/// same reverse walk as the other Back handlers.
		/// </summary>
		private void ReconcilePage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wState.TaskInactive(SIReconcile);
            e.Cancel = true;
			if (DoTransactions) {
				PrepareForTransactionsQueryPage();
				YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(TransactionsQueryPage);
			} else {
				wState.TaskInactive(SITrans);
				if (DoMemWithraw) {
					PrepareForWithdrawPage();
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(WithdrawPage);
				} else {
					wState.TaskInactive(SIWithdraw);
					if (DoMemDeposits) {
						PrepareForMemberDepositsPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(MemberDepositsPage);
					} else {
						wState.TaskInactive(SIMemberDeposits);
						PrepareForStartPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(StartPage);
					}
				}
			}
		}

		#endregion

		#region ActiproSoftware Event Handlers Page 10

		/// <summary>
		/// Also marks the reconcile task complete, since PrepareForCheckTotalsPage shows this page
		/// under that task. This applies whether or not the reconcile page itself was visited.
		/// </summary>
		private void CheckTotalsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskComplete(SIReconcile);
			PrepareForEnterDownloadPage();
		}

		/// <summary>
		/// Reverse walk from the totals page, marking each step passed over as inactive. Example:
		/// with only withdrawals ticked, reconcile and transactions become inactive and the
		/// withdraw page opens.
		/// </summary>
		private void CheckTotalsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
            e.Cancel = true;
			if (DoReconcile) {
				prepareForReconcileAccountsPage();
				YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(reconcileAccountsPage);
			} else {
				wState.TaskInactive(SIReconcile);
				if (DoTransactions) {
					PrepareForTransactionsQueryPage();
					YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(TransactionsQueryPage);
				} else {
					wState.TaskInactive(SITrans);
					if (DoMemWithraw) {
						PrepareForWithdrawPage();
						YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(WithdrawPage);
					} else {
						wState.TaskInactive(SIWithdraw);
						if (DoMemDeposits) {
							PrepareForMemberDepositsPage();
							YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(MemberDepositsPage);
						} else {
							wState.TaskInactive(SIMemberDeposits);
							PrepareForStartPage();
							YearEndWizard.SelectedIndex = YearEndWizard.Pages.IndexOf(StartPage);
						}
					}
				}
			}
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 11

		/// <summary>
		/// Saves the year-end valuations, then lets the wizard step to the prepare-tax page, next
		/// in page order.
		/// </summary>
		private void EnterDownloadPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			enterDownloadSecurityValuations1.SaveData();
			PrepareForPrepareTaxPage();
		}

		private void EnterDownloadPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskInactive(SIEntDownload);
			PrepareForCheckTotalsPage();
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 12

		/// <summary>
		/// The valuation task completes only here, after the additional 1099-DIV page, because
		/// PrepareForEnterAdditionalPage activates it again after the tax step. The entered input
		/// reaches the club through Distribute for the tax year before printing.
		/// </summary>
		private void EnterAdditionalPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskComplete(SIEntDownload);	
			club.Distribute(Year, enterAdditional1099DivInfo1.GetInput(), null);
			PrepareForPrintPage();
		}

		private void EnterAdditionalPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			PrepareForPrepareTaxPage();
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 13

		private void PrintPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskComplete(SIPrintPage);
			PrepareForEndPage();
		}

		/// <summary>
		/// Steps back to the additional-information page, which precedes printing in page order;
		/// that page reloads the club's data for the tax year.
		/// </summary>
		private void PrintPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskInactive(SIPrintPage);
			PrepareForEnterAdditionalPage();
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 14

		/// <summary>
		/// Completes the tax step and saves its control before stepping to the
		/// additional-information page.
		/// </summary>
		private void PrepareTaxPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskComplete(SIPrepareTax);
			prepareTaxReturns1.Save();
			PrepareForEnterAdditionalPage();
		}

		private void PrepareTaxPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskInactive(SIPrepareTax);
			PrepareForEnterDownloadPage();
		}
		#endregion

		#region ActiproSoftware Event Handlers Page 15

		private void EndPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
		}

		/// <summary>
		/// Sets the end task inactive and re-prepares the print page, which is the previous page in
		/// order.
		/// </summary>
		private void EndPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			wState.TaskInactive(SIEnd);
			PrepareForPrintPage();
		}
		#endregion

		#endregion


		#region Prepare Pages

		/// <summary>
		/// Every PrepareFor method marks its task active before calling newBitmap, so the header
		/// drawn from the progress bitmap reflects the new step. Adding the task list here moves
		/// it, since a control has only one parent.
		/// </summary>
		private void PrepareForWelcomePage() {
            wState.TaskActive(SIWelcome);
			this.WelcomePage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
            this.Text = WelcomePage.PageTitleBarText;
			wState.tasksList.setBullets();
			wState.tasksList.Location = new Point(176,70);
			WelcomePage.Controls.Add(wState.tasksList);
		}

		/// <summary>
		/// The start page shares the welcome task, so it activates SIWelcome rather than a task of
		/// its own.
		/// </summary>
		private void PrepareForStartPage() {
            wState.TaskActive(SIWelcome);
			this.StartPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
			this.Text = StartPage.PageTitleBarText;
		}

		/// <summary>
		/// The club is assigned before Init. Init runs each time the page is prepared, including
		/// when returning from the confirmation page or later pages.
		/// </summary>
		private void PrepareForMemberDepositsPage() {
			wState.TaskActive(SIMemberDeposits);
			this.MemberDepositsPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
			this.Text = MemberDepositsPage.PageTitleBarText;
			addEnterMemberDeposits1.Club = club;
			addEnterMemberDeposits1.Init(false);
		}

		private void PrepareForConfirmMemDepPage() {
			wState.TaskActive(SIMemberDeposits);
			ConfirmMemDepPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
			this.Text = ConfirmMemDepPage.PageTitleBarText;
		}

		/// <summary>
		/// Assigns the club to the selection control on every visit, before the page shows.
		/// </summary>
		private void PrepareForWithdrawPage() {
			withdrawMember1.Club = club;
			this.wState.TaskActive(SIWithdraw);
			this.WithdrawPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
			this.Text = WithdrawPage.PageTitleBarText;
		}

		/// <summary>
		/// Activates SIWithdraw again, so the header shows the same step across both withdraw
		/// pages.
		/// </summary>
		private void PrepareForWithdrawDetailsPage() {
			withdrawMemberDetails1.Init(club, withdrawMember1.MemberID, withdrawMember1.WithdrawalDate, withdrawMember1.PaymentDate, withdrawMember1.IsFull);
			this.wState.TaskActive(SIWithdraw);
			this.WithdrawDetailsPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
			this.Text = WithdrawDetailsPage.PageTitleBarText;
		}

		/// <summary>
		/// Gives the query control the shared delegate and turns ShowDetails off; transaction
		/// details are entered on the following page.
		/// </summary>
		private void PrepareForTransactionsQueryPage() {
			wState.TaskActive(SITrans);
			newTransaction1.TDelegate = TDelegate;
			newTransaction1.ShowDetails = false;
			TransactionsQueryPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = TransactionsQueryPage.PageTitleBarText;
		}

		/// <summary>
		/// Loads data from the shared delegate into the details control after the query page has
		/// saved into it.
		/// </summary>
		private void PrepareForTransactionDetailsPage() {
			transactionDetails1.NewData(TDelegate);
			wState.TaskActive(SITrans);
			transactionDetails1.NewData(TDelegate);
			TransactionDetailsPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = TransactionDetailsPage.PageTitleBarText;
		}

		/// <summary>
		/// Passes a callback that turns the wizard's Next button back on when the reconcile control
		/// calls it, together with the club and tax year.
		/// </summary>
		private void prepareForReconcileAccountsPage() {
			ReconcileAccounts.DoneCallback callback;
			callback = new ReconcileAccounts.DoneCallback(reconcileDoneCallback);
            reconcileAccounts1.Init(club, 0, true, Year, callback);
			wState.TaskActive(SIReconcile);
			reconcileAccountsPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = reconcileAccountsPage.PageTitleBarText;
		}

		private void reconcileDoneCallback() {
			YearEndWizard.NextButtonEnabled = true;
		}

		/// <summary>
		/// Reloads the 1099 comparison totals for the club and tax year on each visit. This page
		/// runs under the reconcile task.
		/// </summary>
		private void PrepareForCheckTotalsPage() {
            checkTotalsWith10991.LoadData(club, Year);
			wState.TaskActive(SIReconcile);
			CheckTotalsPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = CheckTotalsPage.PageTitleBarText;
		}

		/// <summary>
		/// Binds the valuation control to the club and maintenance service and hides existing
		/// valuations, all before the page shows.
		/// </summary>
		private void PrepareForEnterDownloadPage() {
			enterDownloadSecurityValuations1.Club = club;
            enterDownloadSecurityValuations1.Maintenance = this._maintenance;
            enterDownloadSecurityValuations1.DoNotShowExistingValuations();
			enterDownloadSecurityValuations1.SetPickerDate(new DateTime(Year,12,31));
			wState.TaskActive(SIEntDownload);
			EnterDownloadPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = EnterDownloadPage.PageTitleBarText;
		}

		/// <summary>
		/// Activates the valuation task again, so the header returns to that step after tax
		/// preparation. The 1099-DIV control reloads the club's data for the tax year on each
		/// visit.
		/// </summary>
		private void PrepareForEnterAdditionalPage() {
			wState.TaskActive(SIEntDownload);
			EnterAdditionalPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = EnterAdditionalPage.PageTitleBarText;
			enterAdditional1099DivInfo1.LoadData(club, Year);
		}

		private void PrepareForPrintPage() {
            wState.TaskActive(SIPrintPage);
			PrintPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = PrintPage.PageTitleBarText;
		}

		private void PrepareForPrepareTaxPage() {
			wState.TaskActive(SIPrepareTax);
			PrepareTaxPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = PrepareTaxPage.PageTitleBarText;
			prepareTaxReturns1.Club = club;
			prepareTaxReturns1.Init();
		}

		/// <summary>
		/// Moves the shared task list from the welcome page onto the end page. The progress bitmap
		/// is shown in the end picture as well as in the header.
		/// </summary>
		private void PrepareForEndPage() {
			wState.TaskActive(SIEnd);
			EndPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			this.Text = EndPage.PageTitleBarText;
			wState.tasksList.Location = new Point(20,110);
			EndPage.Controls.Add(wState.tasksList);
			this.EndPicture.Image = wState.progress.newBitmap();
		}

		/// <summary>
		/// Closes without calling SaveWizardState; only Finish calls it.
		/// </summary>
		private void YearEndWizard_CancelButtonClick(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Saves the task states, which the constructor reloads through LoadFromClub when a saved
		/// state is reported.
		/// </summary>
		private void YearEndWizard_FinishButtonClick(object sender, System.EventArgs e) {
			wState.SaveWizardState();
			this.Close();
		}
		#endregion
	}
}
