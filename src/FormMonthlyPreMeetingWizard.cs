using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using ActiproSoftware.Wizard;
using ActiproSoftware.Drawing;


using JalmeTro.Util;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.AppServices;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Monthly Pre-Meeting Wizard: Guides a user through the monthly pre-meeting checklist
	/// from getting the pertinent information and entering it into the software.
	/// </summary>
	internal class FormMonthlyPreMeetingWizard : System.Windows.Forms.Form
	{
	#region Private Constants
		/// <summary>
		/// These position constants must equal each page's index in the Pages.AddRange list in
		/// InitializeComponent, because handlers assign them to PreMeetingWizard.SelectedIndex.
		/// Reordering pages there means renumbering here. PrintPage (15) and EndPage (16) have no
		/// constant and are reached only by the wizard's own Next.
		/// </summary>
		const int WelcomePage                   = 0;		
		const int AddNewMembersQueryPagePos = 1;
		const int AddNewMembersPagePos = 2;
		const int EnterDepositsQueryPagePos = 3;
		const int EnterDepositsPagePos = 4;
		const int EnterDepositsPageConfirmPos = 5;
		const int EnterWithdrawalQueryPagePos = 6;
		const int EnterWithdrawalPagePos = 7;
		const int EnterWithdrawalPageConfirmPos = 8;
		const int NewTransactionQueryPagePos = 9;
		const int NewTransactionPagePos = 10;
		const int NewTransactionDataPagePos = 11;
		const int ReconcileIntroPagePos = 12;
		const int ReconcilePagePos = 13;
		const int ValuationPagePos = 14;

		// other vars
		bool IsNewMemberSubFormLoaded;

		bool IsSkippedAddMembersPage;		// these are here so we'll know if the QueryPage was skipped once the user attempts to Back from the add member page
		bool IsSkippedEnterDepositsPage;
		bool IsSkippedEnterWithdrawalPage;
		bool IsSkippedNewTransactionPage;

		private ActiproSoftware.Wizard.WindowsClassicWizardRenderer renderer = new ActiproSoftware.Wizard.WindowsClassicWizardRenderer();
		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WizardState wizardState;

		// WIZARD VARS
		// These are the progress bar constants - needs to corrspond with the progress task list.
		int WizardStartProgressIndex;
		int AddNewMembersProgressIndex;
		int EnterMemberTransactionsProgressIndex;
		int EnterMemberWithdrawalProgressIndex;
		int EnterCashTransactionsProgressIndex;
		int ReconcileBooksProgressIndex;
		int EnterDownloadSecurityValuationsProgressIndex;
		int PrintReportsProgressIndex;
		int EndProgressIndex;

		// USER CONTROLS

		// 'Welcome' page
		private ActiproSoftware.Wizard.WizardWelcomePage wizardWelcomePage1;

		// 'AddMember' Pages
		private ActiproSoftware.Wizard.WizardPage AddMemberQueryPage;
		private ActiproSoftware.Wizard.WizardPage AddMemberPage;
		
		// 'EnterDeposits' Pages
		private ActiproSoftware.Wizard.WizardPage EnterDepositsQueryPage;
        private ActiproSoftware.Wizard.WizardPage EnterDepositsPage;
        private ActiproSoftware.Wizard.WizardPage EnterDepositsConfirmPage;
		
		// 'EnterWithdrawal' Pages
		private ActiproSoftware.Wizard.WizardPage EnterWithdrawalQueryPage;
        private ActiproSoftware.Wizard.WizardPage EnterWithdrawalPage;
        private ActiproSoftware.Wizard.WizardPage EnterWithdrawalConfirmPage;
					    
		// 'Transaction' Pages
		private ActiproSoftware.Wizard.WizardPage NewTransactionQueryPage;
        private ActiproSoftware.Wizard.WizardPage NewTransactionPage;
		private ActiproSoftware.Wizard.WizardPage NewTransactionDataPage;

		// 'Reconcile' pages
		private ActiproSoftware.Wizard.WizardPage ReconcileAccountsIntroPage;
		private ActiproSoftware.Wizard.WizardPage reconcileAccountsPage;

		// 'Download security valuations' page
		private ActiproSoftware.Wizard.WizardPage EnterDownloadSecurityPage;
					
		// print page
		private ActiproSoftware.Wizard.WizardPage PrintPage;

		// 'End' page
		private ActiproSoftware.Wizard.WizardPage EndPage;
			
		private ActiproSoftware.Wizard.Wizard PreMeetingWizard;
		private JalmeTro.ClubAccounting.JALVEFEN.AddEditMemberData addEditMemberData2;
		private JalmeTro.ClubAccounting.JALVEFEN.AddEnterMemberDeposits addEnterMemberDeposits1;
		private JalmeTro.ClubAccounting.JALVEFEN.MemberDepositsConfirm memberDepositsConfirm1;
		private JalmeTro.ClubAccounting.JALVEFEN.WithdrawMember withdrawMember1;
		private JalmeTro.ClubAccounting.JALVEFEN.WithdrawMemberDetails withdrawMemberDetails1;
		private JalmeTro.ClubAccounting.JALVEFEN.TransactionDetails transactionDetails;
		private JalmeTro.ClubAccounting.JALVEFEN.EnterDownloadSecurityValuations enterDownloadSecurityValuations1;
		private System.Windows.Forms.RadioButton AddMemberQueryRadioNo;
		private System.Windows.Forms.RadioButton AddMemberQueryRadioYes;
		private System.Windows.Forms.RadioButton ReconcileQueryRadioNo;
		private System.Windows.Forms.RadioButton ReconcileQueryRadioYes;

		// some commonly used user controls
		private System.Windows.Forms.Label AddMemberQueryPrompt;
		private System.Windows.Forms.CheckBox AddMemberContinueCheck;
		private System.Windows.Forms.Label EnterDepositsQueryPrompt;
		private System.Windows.Forms.RadioButton EnterDepositsQueryRadioYes;
		private System.Windows.Forms.RadioButton EnterDepositsQueryRadioNo;
		private System.Windows.Forms.Label EnterWithdrawalQueryPrompt;
		private System.Windows.Forms.RadioButton EnterWithdrawalQueryRadioYes;
		private System.Windows.Forms.RadioButton EnterWithdrawalQueryRadioNo;
		private System.Windows.Forms.RadioButton NewTransactionQueryRadioYes;
		private System.Windows.Forms.RadioButton NewTransactionQueryRadioNo;
		private System.Windows.Forms.Label NewTransactionQueryLabel;
		private System.Windows.Forms.Label ToContinueLabel;
		private System.Windows.Forms.Label WizardDescriptionLabel;
		private System.Windows.Forms.Label WizardWelcomeLabel;
		private System.Windows.Forms.Label ReconcileNextLabel;
		private System.Windows.Forms.Label ReconcileQueryLabel;
		private System.Windows.Forms.Label PrintLabel;
		private System.Windows.Forms.PictureBox EndPagePicture;
		private System.Windows.Forms.Label WizardEndLabel;
		
		private ProductMaintenance _maintenance;		
		DesktopClub club;
		private System.Windows.Forms.CheckBox LastTransactionCheck;
		private JalmeTro.ClubAccounting.JALVEFEN.NewTransaction newTransaction;
		private JalmeTro.ClubAccounting.JALVEFEN.ReconcileAccounts reconcileAccounts1;
		// end of wizard controls

		TransactionDelegate TDelegate;
		#endregion
	#region Public Methods
		
		public FormMonthlyPreMeetingWizard(DesktopClub club, ProductMaintenance maintenance)
		{
			this.club = club;
			_maintenance = maintenance;
			// One TransactionDelegate serves the whole run. Both the transaction page and the
			// detail page get this same instance.
			TDelegate = new TransactionDelegate(club);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// initialize user controls
			this.addEnterMemberDeposits1.Club = this.club;
			this.addEnterMemberDeposits1.Init(false);

			IsNewMemberSubFormLoaded = false;

			IsSkippedAddMembersPage = false;
			IsSkippedEnterDepositsPage = false;
			IsSkippedEnterWithdrawalPage = false;
			IsSkippedNewTransactionPage = false;	

			// The state is tied to this wizard type and club. Tasks must be added before any
			// progress index is used.
			wizardState = new WizardState(WizardStateInfo.WizardType.MonthlyPreMeetingWizard, club);
			this.wizardState.AddTask("Start Wizard", "", false);
			this.wizardState.AddTask("Add New", "Members");
			this.wizardState.AddTask("Member", "Deposits");
			this.wizardState.AddTask("Member", "Withdrawals");
			this.wizardState.AddTask("Enter New", "Transactions");
			this.wizardState.AddTask("Reconcile", "Books");
			this.wizardState.AddTask("Security", "Valuations");
			this.wizardState.AddTask("Print", "Reports");
			this.wizardState.AddTask("", "End Wizard", false);

			// These indices must follow the order of the AddTask calls above, from 0 to 8. Every
			// TaskActive, TaskComplete, TaskSkipped and TaskInactive call addresses a task by this
			// position.
			WizardStartProgressIndex = 0;
			AddNewMembersProgressIndex = 1;
			EnterMemberTransactionsProgressIndex = 2;
			EnterMemberWithdrawalProgressIndex = 3;
			EnterCashTransactionsProgressIndex = 4;
			ReconcileBooksProgressIndex = 5;
			EnterDownloadSecurityValuationsProgressIndex = 6;
			PrintReportsProgressIndex = 7;
			EndProgressIndex = 8;

			// This reads PreMeetingWizard.Width, so it only works after InitializeComponent has
			// created the wizard.
			this.wizardState.progress.SetDimensions(64, this.PreMeetingWizard.Width);

			Assembly assm = this.GetType().Assembly;

			// This must come last among the setup steps, because it uses wizardState and controls
			// created by InitializeComponent.
			prepareForWelcomePage();
			
			WindowState = FormWindowState.Normal;
		}

	#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()			// note: the 'greying out' of the radiobuttons
		{											// is due to the fact they are not intialized until after this constructor
			this.ControlBox = false;
			this.wizardWelcomePage1 = new ActiproSoftware.Wizard.WizardWelcomePage();
			this.ToContinueLabel = new System.Windows.Forms.Label();
			this.WizardDescriptionLabel = new System.Windows.Forms.Label();
			this.WizardWelcomeLabel = new System.Windows.Forms.Label();
			this.AddMemberQueryPage = new ActiproSoftware.Wizard.WizardPage();
			this.AddMemberQueryRadioNo = new System.Windows.Forms.RadioButton();
			this.AddMemberQueryRadioYes = new System.Windows.Forms.RadioButton();
			this.ReconcileQueryRadioNo = new System.Windows.Forms.RadioButton();
			this.ReconcileQueryRadioYes = new System.Windows.Forms.RadioButton();
			this.AddMemberQueryPrompt = new System.Windows.Forms.Label();
			this.AddMemberPage = new ActiproSoftware.Wizard.WizardPage();
			this.addEditMemberData2 = new JalmeTro.ClubAccounting.JALVEFEN.AddEditMemberData();
			this.AddMemberContinueCheck = new System.Windows.Forms.CheckBox();
			this.EnterDepositsQueryPage = new ActiproSoftware.Wizard.WizardPage();
			this.EnterDepositsQueryPrompt = new System.Windows.Forms.Label();
			this.EnterDepositsQueryRadioYes = new System.Windows.Forms.RadioButton();
			this.EnterDepositsQueryRadioNo = new System.Windows.Forms.RadioButton();
			this.EnterDepositsPage = new ActiproSoftware.Wizard.WizardPage();
			this.addEnterMemberDeposits1 = new JalmeTro.ClubAccounting.JALVEFEN.AddEnterMemberDeposits();
			this.EnterDepositsConfirmPage = new ActiproSoftware.Wizard.WizardPage();
			this.memberDepositsConfirm1 = new JalmeTro.ClubAccounting.JALVEFEN.MemberDepositsConfirm();
			this.EnterWithdrawalQueryPage = new ActiproSoftware.Wizard.WizardPage();
			this.EnterWithdrawalQueryPrompt = new System.Windows.Forms.Label();
			this.EnterWithdrawalQueryRadioYes = new System.Windows.Forms.RadioButton();
			this.EnterWithdrawalQueryRadioNo = new System.Windows.Forms.RadioButton();
			this.EnterWithdrawalPage = new ActiproSoftware.Wizard.WizardPage();
			this.withdrawMember1 = new JalmeTro.ClubAccounting.JALVEFEN.WithdrawMember();
			this.EnterWithdrawalConfirmPage = new ActiproSoftware.Wizard.WizardPage();
			this.withdrawMemberDetails1 = new JalmeTro.ClubAccounting.JALVEFEN.WithdrawMemberDetails();
			this.NewTransactionQueryPage = new ActiproSoftware.Wizard.WizardPage();
			this.NewTransactionQueryRadioYes = new System.Windows.Forms.RadioButton();
			this.NewTransactionQueryRadioNo = new System.Windows.Forms.RadioButton();
			this.NewTransactionQueryLabel = new System.Windows.Forms.Label();
			this.NewTransactionPage = new ActiproSoftware.Wizard.WizardPage();
			this.newTransaction = new JalmeTro.ClubAccounting.JALVEFEN.NewTransaction();
			this.NewTransactionDataPage = new ActiproSoftware.Wizard.WizardPage();
			this.label1 = new System.Windows.Forms.Label();
			this.LastTransactionCheck = new System.Windows.Forms.CheckBox();
			this.transactionDetails = new JalmeTro.ClubAccounting.JALVEFEN.TransactionDetails();
			this.ReconcileAccountsIntroPage = new ActiproSoftware.Wizard.WizardPage();
			this.ReconcileNextLabel = new System.Windows.Forms.Label();
			this.ReconcileQueryLabel = new System.Windows.Forms.Label();
			this.reconcileAccountsPage = new ActiproSoftware.Wizard.WizardPage();
			this.reconcileAccounts1 = new JalmeTro.ClubAccounting.JALVEFEN.ReconcileAccounts();
			this.EnterDownloadSecurityPage = new ActiproSoftware.Wizard.WizardPage();
			this.enterDownloadSecurityValuations1 = new JalmeTro.ClubAccounting.JALVEFEN.EnterDownloadSecurityValuations();
			this.PrintPage = new ActiproSoftware.Wizard.WizardPage();
			this.PrintLabel = new System.Windows.Forms.Label();
			this.EndPage = new ActiproSoftware.Wizard.WizardPage();
			this.EndPagePicture = new System.Windows.Forms.PictureBox();
			this.WizardEndLabel = new System.Windows.Forms.Label();
			this.PreMeetingWizard = new ActiproSoftware.Wizard.Wizard();
			this.wizardWelcomePage1.SuspendLayout();
			this.AddMemberQueryPage.SuspendLayout();
			this.AddMemberPage.SuspendLayout();
			this.EnterDepositsQueryPage.SuspendLayout();
			this.EnterDepositsPage.SuspendLayout();
			this.EnterDepositsConfirmPage.SuspendLayout();
			this.EnterWithdrawalQueryPage.SuspendLayout();
			this.EnterWithdrawalPage.SuspendLayout();
			this.EnterWithdrawalConfirmPage.SuspendLayout();
			this.NewTransactionQueryPage.SuspendLayout();
			this.NewTransactionPage.SuspendLayout();
			this.NewTransactionDataPage.SuspendLayout();
			this.ReconcileAccountsIntroPage.SuspendLayout();
			this.reconcileAccountsPage.SuspendLayout();
			this.EnterDownloadSecurityPage.SuspendLayout();
			this.PrintPage.SuspendLayout();
			this.EndPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PreMeetingWizard)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardWelcomePage1
			// 
			this.wizardWelcomePage1.BackColor = System.Drawing.SystemColors.Window;
			this.wizardWelcomePage1.Controls.Add(this.ToContinueLabel);
			this.wizardWelcomePage1.Controls.Add(this.WizardDescriptionLabel);
			this.wizardWelcomePage1.Controls.Add(this.WizardWelcomeLabel);
			this.wizardWelcomePage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardWelcomePage1.HelpButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.True;
			this.wizardWelcomePage1.HelpButtonVisible = false;
			this.wizardWelcomePage1.IsInteriorPage = false;
			this.wizardWelcomePage1.Location = new System.Drawing.Point(0, 0);
			this.wizardWelcomePage1.Name = "wizardWelcomePage1";
			this.wizardWelcomePage1.PageCaption = "";
			this.wizardWelcomePage1.PageDescription = "";
			this.wizardWelcomePage1.Size = new System.Drawing.Size(593, 432);
			this.wizardWelcomePage1.TabIndex = 13;
			this.wizardWelcomePage1.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.wizardWelcomePage1_NextButtonClick);
			this.wizardWelcomePage1.HelpButtonVisible = false;
			// 
			// ToContinueLabel
			// 
			this.ToContinueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.ToContinueLabel.AutoSize = true;
			this.ToContinueLabel.Location = new System.Drawing.Point(178, 832);
			this.ToContinueLabel.Name = "ToContinueLabel";
			this.ToContinueLabel.Size = new System.Drawing.Size(121, 16);
			this.ToContinueLabel.TabIndex = 2;
			this.ToContinueLabel.Text = "To continue, click Next.";
			// 
			// WizardDescriptionLabel
			// 
			this.WizardDescriptionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.WizardDescriptionLabel.Location = new System.Drawing.Point(178, 56);
			this.WizardDescriptionLabel.Name = "WizardDescriptionLabel";
			this.WizardDescriptionLabel.Size = new System.Drawing.Size(382, 32);
			this.WizardDescriptionLabel.TabIndex = 1;
			this.WizardDescriptionLabel.Text = "This wizard will help you perform common tasks prior to the monthly meeting.";
			// 
			// WizardWelcomeLabel
			// 
			this.WizardWelcomeLabel.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold);
			this.WizardWelcomeLabel.Location = new System.Drawing.Point(168, 16);
			this.WizardWelcomeLabel.Name = "WizardWelcomeLabel";
			this.WizardWelcomeLabel.Size = new System.Drawing.Size(408, 27);
			this.WizardWelcomeLabel.TabIndex = 0;
			this.WizardWelcomeLabel.Text = "Welcome to the Monthly Meeting Preparation Wizard";
			// 
			// AddMemberQueryPage
			// 
			this.AddMemberQueryPage.Controls.Add(this.AddMemberQueryRadioNo);
			this.AddMemberQueryPage.Controls.Add(this.AddMemberQueryRadioYes);
			this.AddMemberQueryPage.Controls.Add(this.AddMemberQueryPrompt);
			this.AddMemberQueryPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AddMemberQueryPage.Location = new System.Drawing.Point(16, 76);
			this.AddMemberQueryPage.Name = "AddMemberQueryPage";
			this.AddMemberQueryPage.PageCaption = "";
			this.AddMemberQueryPage.PageDescription = "";
			this.AddMemberQueryPage.Size = new System.Drawing.Size(561, 340);
			this.AddMemberQueryPage.TabIndex = 14;
			this.AddMemberQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberQueryPage_BackButtonClick);
			this.AddMemberQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberQueryPage_NextButtonClick);
			this.AddMemberQueryPage.HelpButtonVisible = false;
			// 
			// AddMemberQueryRadioNo
			// 
			this.AddMemberQueryRadioNo.Checked = true;
			this.AddMemberQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AddMemberQueryRadioNo.Location = new System.Drawing.Point(40, 88);
			this.AddMemberQueryRadioNo.Name = "AddMemberQueryRadioNo";
			this.AddMemberQueryRadioNo.Size = new System.Drawing.Size(176, 32);
			this.AddMemberQueryRadioNo.TabIndex = 2;
			this.AddMemberQueryRadioNo.Text = "No";
			// 
			// AddMemberQueryRadioYes
			// 
			this.AddMemberQueryRadioYes.Checked = false;
			this.AddMemberQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AddMemberQueryRadioYes.Location = new System.Drawing.Point(40, 56);
			this.AddMemberQueryRadioYes.Name = "AddMemberQueryRadioYes";
			this.AddMemberQueryRadioYes.Size = new System.Drawing.Size(176, 32);
			this.AddMemberQueryRadioYes.TabIndex = 1;
			this.AddMemberQueryRadioYes.TabStop = true;
			this.AddMemberQueryRadioYes.Text = "Yes";
			// 
			// ReconcileQueryRadioNo
			// 
			this.ReconcileQueryRadioNo.Checked = true;
			this.ReconcileQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ReconcileQueryRadioNo.Location = new System.Drawing.Point(40, 154);
			this.ReconcileQueryRadioNo.Name = "ReconcileQueryRadioNo";
			this.ReconcileQueryRadioNo.Size = new System.Drawing.Size(176, 32);
			this.ReconcileQueryRadioNo.TabIndex = 2;
			this.ReconcileQueryRadioNo.Text = "No";
			// 
			// ReconcileQueryRadioYes
			// 
			this.ReconcileQueryRadioYes.Checked = false;
			this.ReconcileQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ReconcileQueryRadioYes.Location = new System.Drawing.Point(40, 120);
			this.ReconcileQueryRadioYes.Name = "ReconcileQueryRadioYes";
			this.ReconcileQueryRadioYes.Size = new System.Drawing.Size(176, 32);
			this.ReconcileQueryRadioYes.TabIndex = 2;
			this.ReconcileQueryRadioYes.Text = "Yes";
			// 
			// AddMemberQueryPrompt
			// 
			this.AddMemberQueryPrompt.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AddMemberQueryPrompt.Location = new System.Drawing.Point(16, 16);
			this.AddMemberQueryPrompt.Name = "AddMemberQueryPrompt";
			this.AddMemberQueryPrompt.Size = new System.Drawing.Size(456, 24);
			this.AddMemberQueryPrompt.TabIndex = 0;
			this.AddMemberQueryPrompt.Text = "Have any new members joined your club since your last meeting?";
			// 
			// AddMemberPage
			// 
			this.AddMemberPage.Controls.Add(this.addEditMemberData2);
			this.AddMemberPage.Controls.Add(this.AddMemberContinueCheck);
			this.AddMemberPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AddMemberPage.Location = new System.Drawing.Point(16, 76);
			this.AddMemberPage.Name = "AddMemberPage";
			this.AddMemberPage.PageCaption = "";
			this.AddMemberPage.PageDescription = "";
			this.AddMemberPage.Size = new System.Drawing.Size(561, 340);
			this.AddMemberPage.TabIndex = 15;
			this.AddMemberPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberPage_BackButtonClick);
			this.AddMemberPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberPage_NextButtonClick);
			this.AddMemberPage.HelpButtonVisible = false;
			// 
			// addEditMemberData2
			// 
			this.addEditMemberData2.Location = new System.Drawing.Point(0, 0);
			this.addEditMemberData2.Name = "addEditMemberData2";
			this.addEditMemberData2.Size = new System.Drawing.Size(576, 320);
			this.addEditMemberData2.TabIndex = 4;
			// 
			// AddMemberContinueCheck
			// 
			this.AddMemberContinueCheck.Checked = true;
			this.AddMemberContinueCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AddMemberContinueCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AddMemberContinueCheck.Location = new System.Drawing.Point(8, 320);
			this.AddMemberContinueCheck.Name = "AddMemberContinueCheck";
			this.AddMemberContinueCheck.Size = new System.Drawing.Size(432, 24);
			this.AddMemberContinueCheck.TabIndex = 3;
			this.AddMemberContinueCheck.Text = "Check here if this is the last member to be added";
			// 
			// EnterDepositsQueryPage
			// 
			this.EnterDepositsQueryPage.Controls.Add(this.EnterDepositsQueryPrompt);
			this.EnterDepositsQueryPage.Controls.Add(this.EnterDepositsQueryRadioYes);
			this.EnterDepositsQueryPage.Controls.Add(this.EnterDepositsQueryRadioNo);
			this.EnterDepositsQueryPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterDepositsQueryPage.Location = new System.Drawing.Point(16, 76);
			this.EnterDepositsQueryPage.Name = "EnterDepositsQueryPage";
			this.EnterDepositsQueryPage.PageCaption = "";
			this.EnterDepositsQueryPage.PageDescription = "";
			this.EnterDepositsQueryPage.Size = new System.Drawing.Size(561, 340);
			this.EnterDepositsQueryPage.TabIndex = 16;
			this.EnterDepositsQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsQueryPage_BackButtonClick);
			this.EnterDepositsQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsQueryPage_NextButtonClick);
			this.EnterDepositsQueryPage.HelpButtonVisible = false;
			// 
			// EnterDepositsQueryPrompt
			// 
			this.EnterDepositsQueryPrompt.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EnterDepositsQueryPrompt.Location = new System.Drawing.Point(16, 16);
			this.EnterDepositsQueryPrompt.Name = "EnterDepositsQueryPrompt";
			this.EnterDepositsQueryPrompt.Size = new System.Drawing.Size(528, 24);
			this.EnterDepositsQueryPrompt.TabIndex = 17;
			this.EnterDepositsQueryPrompt.Text = "Do you have any new fees or payments from members to record in your club books?" +
				"";
			// 
			// EnterDepositsQueryRadioYes
			// 
			this.EnterDepositsQueryRadioYes.Checked = true;
			this.EnterDepositsQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EnterDepositsQueryRadioYes.Location = new System.Drawing.Point(40, 64);
			this.EnterDepositsQueryRadioYes.Name = "EnterDepositsQueryRadioYes";
			this.EnterDepositsQueryRadioYes.TabIndex = 18;
			this.EnterDepositsQueryRadioYes.TabStop = true;
			this.EnterDepositsQueryRadioYes.Text = "Yes";
			// 
			// EnterDepositsQueryRadioNo
			// 
			this.EnterDepositsQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EnterDepositsQueryRadioNo.Location = new System.Drawing.Point(40, 96);
			this.EnterDepositsQueryRadioNo.Name = "EnterDepositsQueryRadioNo";
			this.EnterDepositsQueryRadioNo.TabIndex = 19;
			this.EnterDepositsQueryRadioNo.Text = "No";
			// 
			// EnterDepositsPage
			// 
			this.EnterDepositsPage.Controls.Add(this.addEnterMemberDeposits1);
			this.EnterDepositsPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterDepositsPage.Location = new System.Drawing.Point(16, 76);
			this.EnterDepositsPage.Name = "EnterDepositsPage";
			this.EnterDepositsPage.PageCaption = "";
			this.EnterDepositsPage.PageDescription = "";
			this.EnterDepositsPage.Size = new System.Drawing.Size(561, 340);
			this.EnterDepositsPage.TabIndex = 17;
			this.EnterDepositsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsPage_BackButtonClick);
			this.EnterDepositsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsPage_NextButtonClick);
			this.EnterDepositsPage.HelpButtonVisible = false;
			// 
			// addEnterMemberDeposits1
			// 
			this.addEnterMemberDeposits1.Club = null;
			this.addEnterMemberDeposits1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.addEnterMemberDeposits1.HelpIndexKeyword = "Deposits";
			this.addEnterMemberDeposits1.Host = null;
			this.addEnterMemberDeposits1.Location = new System.Drawing.Point(0, 0);
			this.addEnterMemberDeposits1.Name = "addEnterMemberDeposits1";
			this.addEnterMemberDeposits1.Retained = false;
			this.addEnterMemberDeposits1.Section = ViewSection.Members;
			this.addEnterMemberDeposits1.Size = new System.Drawing.Size(560, 344);
			this.addEnterMemberDeposits1.TabIndex = 0;
			// 
			// EnterDepositsConfirmPage
			// 
			this.EnterDepositsConfirmPage.Controls.Add(this.memberDepositsConfirm1);
			this.EnterDepositsConfirmPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterDepositsConfirmPage.Location = new System.Drawing.Point(16, 76);
			this.EnterDepositsConfirmPage.Name = "EnterDepositsConfirmPage";
			this.EnterDepositsConfirmPage.PageCaption = "";
			this.EnterDepositsConfirmPage.PageDescription = "";
			this.EnterDepositsConfirmPage.Size = new System.Drawing.Size(561, 340);
			this.EnterDepositsConfirmPage.TabIndex = 18;
			this.EnterDepositsConfirmPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsConfirmPage_BackButtonClick);
			this.EnterDepositsConfirmPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsConfirmPage_NextButtonClick);
			this.EnterDepositsConfirmPage.HelpButtonVisible = false;
			// 
			// memberDepositsConfirm1
			// 
			this.memberDepositsConfirm1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.memberDepositsConfirm1.Location = new System.Drawing.Point(16, 16);
			this.memberDepositsConfirm1.Name = "memberDepositsConfirm1";
			this.memberDepositsConfirm1.Size = new System.Drawing.Size(552, 336);
			this.memberDepositsConfirm1.TabIndex = 0;
			// 
			// EnterWithdrawalQueryPage
			// 
			this.EnterWithdrawalQueryPage.Controls.Add(this.EnterWithdrawalQueryPrompt);
			this.EnterWithdrawalQueryPage.Controls.Add(this.EnterWithdrawalQueryRadioYes);
			this.EnterWithdrawalQueryPage.Controls.Add(this.EnterWithdrawalQueryRadioNo);
			this.EnterWithdrawalQueryPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterWithdrawalQueryPage.Location = new System.Drawing.Point(16, 76);
			this.EnterWithdrawalQueryPage.Name = "EnterWithdrawalQueryPage";
			this.EnterWithdrawalQueryPage.PageCaption = "";
			this.EnterWithdrawalQueryPage.PageDescription = "";
			this.EnterWithdrawalQueryPage.Size = new System.Drawing.Size(561, 340);
			this.EnterWithdrawalQueryPage.TabIndex = 16;
			this.EnterWithdrawalQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterWithdrawalQueryPage_BackButtonClick);
			this.EnterWithdrawalQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterWithdrawalQueryPage_NextButtonClick);
			this.EnterWithdrawalQueryPage.HelpButtonVisible = false;
			// 
			// EnterWithdrawalQueryPrompt
			// 
			this.EnterWithdrawalQueryPrompt.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EnterWithdrawalQueryPrompt.Location = new System.Drawing.Point(16, 16);
			this.EnterWithdrawalQueryPrompt.Name = "EnterWithdrawalQueryPrompt";
			this.EnterWithdrawalQueryPrompt.Size = new System.Drawing.Size(528, 24);
			this.EnterWithdrawalQueryPrompt.TabIndex = 17;
			this.EnterWithdrawalQueryPrompt.Text = "Do you have any member withdrawals to record in your club books?";
			// 
			// EnterWithdrawalQueryRadioYes
			// 
			this.EnterWithdrawalQueryRadioYes.Checked = false;
			this.EnterWithdrawalQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EnterWithdrawalQueryRadioYes.Location = new System.Drawing.Point(40, 64);
			this.EnterWithdrawalQueryRadioYes.Name = "EnterWithdrawalQueryRadioYes";
			this.EnterWithdrawalQueryRadioYes.TabIndex = 18;
			this.EnterWithdrawalQueryRadioYes.TabStop = true;
			this.EnterWithdrawalQueryRadioYes.Text = "Yes";
			// 
			// EnterWithdrawalQueryRadioNo
			// 
			this.EnterWithdrawalQueryRadioNo.Checked = true;
			this.EnterWithdrawalQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.EnterWithdrawalQueryRadioNo.Location = new System.Drawing.Point(40, 96);
			this.EnterWithdrawalQueryRadioNo.Name = "EnterWithdrawalQueryRadioNo";
			this.EnterWithdrawalQueryRadioNo.TabIndex = 19;
			this.EnterWithdrawalQueryRadioNo.Text = "No";
			// 
			// EnterWithdrawalPage
			// 
			this.EnterWithdrawalPage.Controls.Add(this.withdrawMember1);
			this.EnterWithdrawalPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterWithdrawalPage.Location = new System.Drawing.Point(16, 76);
			this.EnterWithdrawalPage.Name = "EnterWithdrawalPage";
			this.EnterWithdrawalPage.PageCaption = "";
			this.EnterWithdrawalPage.PageDescription = "";
			this.EnterWithdrawalPage.Size = new System.Drawing.Size(561, 340);
			this.EnterWithdrawalPage.TabIndex = 17;
			this.EnterWithdrawalPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterWithdrawalPage_BackButtonClick);
			this.EnterWithdrawalPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterWithdrawalPage_NextButtonClick);
			this.EnterWithdrawalPage.HelpButtonVisible = false;
			// 
			// withdrawMember1
			// 
			this.withdrawMember1.Club = null;
			this.withdrawMember1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.withdrawMember1.HelpIndexKeyword = "Withdrawal";
			this.withdrawMember1.Host = null;
			this.withdrawMember1.Location = new System.Drawing.Point(0, 0);
			this.withdrawMember1.Name = "withdrawMember1";
			this.withdrawMember1.Retained = false;
			this.withdrawMember1.Section = ViewSection.Members;
			this.withdrawMember1.Size = new System.Drawing.Size(560, 344);
			this.withdrawMember1.TabIndex = 0;
			// 
			// EnterWithdrawalConfirmPage
			// 
			this.EnterWithdrawalConfirmPage.Controls.Add(this.withdrawMemberDetails1);
			this.EnterWithdrawalConfirmPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterWithdrawalConfirmPage.Location = new System.Drawing.Point(16, 76);
			this.EnterWithdrawalConfirmPage.Name = "EnterWithdrawalConfirmPage";
			this.EnterWithdrawalConfirmPage.PageCaption = "";
			this.EnterWithdrawalConfirmPage.PageDescription = "";
			this.EnterWithdrawalConfirmPage.Size = new System.Drawing.Size(561, 340);
			this.EnterWithdrawalConfirmPage.TabIndex = 18;
			this.EnterWithdrawalConfirmPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterWithdrawalConfirmPage_BackButtonClick);
			this.EnterWithdrawalConfirmPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterWithdrawalConfirmPage_NextButtonClick);
			this.EnterWithdrawalConfirmPage.HelpButtonVisible = false;
			// 
			// withdrawMemberDetails1
			// 
			this.withdrawMemberDetails1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.withdrawMemberDetails1.Location = new System.Drawing.Point(16, 16);
			this.withdrawMemberDetails1.Name = "withdrawMemberDetails1";
			this.withdrawMemberDetails1.Size = new System.Drawing.Size(552, 336);
			this.withdrawMemberDetails1.TabIndex = 0;
			// 
			// NewTransactionQueryPage
			// 
			this.NewTransactionQueryPage.Controls.Add(this.NewTransactionQueryRadioYes);
			this.NewTransactionQueryPage.Controls.Add(this.NewTransactionQueryRadioNo);
			this.NewTransactionQueryPage.Controls.Add(this.NewTransactionQueryLabel);
			this.NewTransactionQueryPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NewTransactionQueryPage.Location = new System.Drawing.Point(16, 76);
			this.NewTransactionQueryPage.Name = "NewTransactionQueryPage";
			this.NewTransactionQueryPage.PageCaption = "";
			this.NewTransactionQueryPage.PageDescription = "";
			this.NewTransactionQueryPage.Size = new System.Drawing.Size(561, 340);
			this.NewTransactionQueryPage.TabIndex = 20;
			this.NewTransactionQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionQueryPage_BackButtonClick);
			this.NewTransactionQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionQueryPage_NextButtonClick);
			this.NewTransactionQueryPage.HelpButtonVisible = false;
			// 
			// NewTransactionQueryRadioYes
			// 
			this.NewTransactionQueryRadioYes.Checked = true;
			this.NewTransactionQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.NewTransactionQueryRadioYes.Location = new System.Drawing.Point(40, 72);
			this.NewTransactionQueryRadioYes.Name = "NewTransactionQueryRadioYes";
			this.NewTransactionQueryRadioYes.TabIndex = 22;
			this.NewTransactionQueryRadioYes.TabStop = true;
			this.NewTransactionQueryRadioYes.Text = "Yes";
			// 
			// NewTransactionQueryRadioNo
			// 
			this.NewTransactionQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.NewTransactionQueryRadioNo.Location = new System.Drawing.Point(40, 96);
			this.NewTransactionQueryRadioNo.Name = "NewTransactionQueryRadioNo";
			this.NewTransactionQueryRadioNo.TabIndex = 23;
			this.NewTransactionQueryRadioNo.Text = "No";
			// 
			// NewTransactionQueryLabel
			// 
			this.NewTransactionQueryLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.NewTransactionQueryLabel.Location = new System.Drawing.Point(16, 16);
			this.NewTransactionQueryLabel.Name = "NewTransactionQueryLabel";
			this.NewTransactionQueryLabel.Size = new System.Drawing.Size(512, 48);
			this.NewTransactionQueryLabel.TabIndex = 21;
			this.NewTransactionQueryLabel.Text = "Do you have any cash or security transactions to record in your club books? These" +
				" could be items such as interest, dividends, expenses, purchases or sales of sto" +
				"ck.";
			// 
			// NewTransactionPage
			// 
			this.NewTransactionPage.Controls.Add(this.newTransaction);
			this.NewTransactionPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NewTransactionPage.Location = new System.Drawing.Point(16, 76);
			this.NewTransactionPage.Name = "NewTransactionPage";
			this.NewTransactionPage.PageCaption = "";
			this.NewTransactionPage.PageDescription = "";
			this.NewTransactionPage.PageTitleBarText = "";
			this.NewTransactionPage.Size = new System.Drawing.Size(561, 340);
			this.NewTransactionPage.TabIndex = 21;
			this.NewTransactionPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionPage_BackButtonClick);
			this.NewTransactionPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionPage_NextButtonClick);
			this.NewTransactionPage.HelpButtonVisible = false;
			// 
			// newTransaction
			// 
			this.newTransaction.ButtonsVisible = false;
			this.newTransaction.Club = null;
			this.newTransaction.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.newTransaction.Host = null;
			this.newTransaction.Location = new System.Drawing.Point(0, 0);
			this.newTransaction.Name = "newTransaction";
			this.newTransaction.Retained = false;
			this.newTransaction.Section = ViewSection.Club;
			this.newTransaction.Size = new System.Drawing.Size(560, 216);
			this.newTransaction.TabIndex = 0;
			this.newTransaction.TDelegate = null;
			// 
			// NewTransactionDataPage
			// 
			this.NewTransactionDataPage.Controls.Add(this.label1);
			this.NewTransactionDataPage.Controls.Add(this.LastTransactionCheck);
			this.NewTransactionDataPage.Controls.Add(this.transactionDetails);
			this.NewTransactionDataPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NewTransactionDataPage.Location = new System.Drawing.Point(16, 76);
			this.NewTransactionDataPage.Name = "NewTransactionDataPage";
			this.NewTransactionDataPage.PageCaption = "";
			this.NewTransactionDataPage.PageDescription = "";
			this.NewTransactionDataPage.PageTitleBarText = "";
			this.NewTransactionDataPage.Size = new System.Drawing.Size(561, 340);
			this.NewTransactionDataPage.TabIndex = 22;
			this.NewTransactionDataPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionDataPage_BackButtonClick);
			this.NewTransactionDataPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionDataPage_NextButtonClick);
			this.NewTransactionDataPage.HelpButtonVisible = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(13, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 21);
			this.label1.TabIndex = 2;
			this.label1.Text = "Enter transaction details:";
			this.label1.Visible = false;
			// 
			// LastTransactionCheck
			// 
			this.LastTransactionCheck.Location = new System.Drawing.Point(0, 328);
			this.LastTransactionCheck.Name = "LastTransactionCheck";
			this.LastTransactionCheck.Size = new System.Drawing.Size(296, 16);
			this.LastTransactionCheck.TabIndex = 1;
			this.LastTransactionCheck.Text = "Check here if this is the last transaction to be entered.";
			// 
			// transactionDetails
			// 
			this.transactionDetails.Location = new System.Drawing.Point(7, 8);
			this.transactionDetails.Name = "transactionDetails";
			this.transactionDetails.Size = new System.Drawing.Size(551, 216);
			this.transactionDetails.TabIndex = 0;
			this.transactionDetails.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular);
			// 
			// ReconcileAccountsIntroPage
			// 
			this.ReconcileAccountsIntroPage.Controls.Add(this.ReconcileNextLabel);
			this.ReconcileAccountsIntroPage.Controls.Add(this.ReconcileQueryLabel);
			this.ReconcileAccountsIntroPage.Controls.Add(this.ReconcileQueryRadioYes);
			this.ReconcileAccountsIntroPage.Controls.Add(this.ReconcileQueryRadioNo);
			this.ReconcileAccountsIntroPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ReconcileAccountsIntroPage.Location = new System.Drawing.Point(16, 76);
			this.ReconcileAccountsIntroPage.Name = "ReconcileAccountsIntroPage";
			this.ReconcileAccountsIntroPage.PageCaption = "";
			this.ReconcileAccountsIntroPage.PageDescription = "";
			this.ReconcileAccountsIntroPage.PageTitleBarText = "";
			this.ReconcileAccountsIntroPage.Size = new System.Drawing.Size(561, 470);
			this.ReconcileAccountsIntroPage.TabIndex = 24;
			this.ReconcileAccountsIntroPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.ReconcileAccountsIntroPage_BackButtonClick);
			this.ReconcileAccountsIntroPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.ReconcileAccountsIntroPage_NextButtonClick);
			this.ReconcileAccountsIntroPage.HelpButtonVisible = false;
			// 
			// ReconcileNextLabel
			// 
			this.ReconcileNextLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ReconcileNextLabel.Location = new System.Drawing.Point(32, 88);
			this.ReconcileNextLabel.Name = "ReconcileNextLabel";
			this.ReconcileNextLabel.Size = new System.Drawing.Size(360, 28);
			this.ReconcileNextLabel.TabIndex = 26;
			this.ReconcileNextLabel.Text = "Would you like to reconcile your accounts?";
			// 
			// ReconcileQueryLabel
			// 
			this.ReconcileQueryLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.ReconcileQueryLabel.Location = new System.Drawing.Point(32, 32);
			this.ReconcileQueryLabel.Name = "ReconcileQueryLabel";
			this.ReconcileQueryLabel.Size = new System.Drawing.Size(360, 48);
			this.ReconcileQueryLabel.TabIndex = 25;
			this.ReconcileQueryLabel.Text = "Prior to running monthly reports, you should reconcile your records with the fin" +
				"ancial statements provided by your financial institution.";
			// 
			// reconcileAccountsPage
			// 
			this.reconcileAccountsPage.Controls.Add(this.reconcileAccounts1);
			this.reconcileAccountsPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reconcileAccountsPage.Location = new System.Drawing.Point(16, 76);
			this.reconcileAccountsPage.Name = "reconcileAccountsPage";
			this.reconcileAccountsPage.PageCaption = "";
			this.reconcileAccountsPage.PageDescription = "";
			this.reconcileAccountsPage.Size = new System.Drawing.Size(561, 340);
			this.reconcileAccountsPage.TabIndex = 25;
			this.reconcileAccountsPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.ReconcileAccountsPage_BackButtonClick);
			this.reconcileAccountsPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.ReconcileAccountsPage_NextButtonClick);
			this.reconcileAccountsPage.HelpButtonVisible = false;
			// 
			// reconcileAccounts1
			// 
			this.reconcileAccounts1.Club = null;
			this.reconcileAccounts1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.reconcileAccounts1.HelpIndexKeyword = null;
			this.reconcileAccounts1.Host = null;
			this.reconcileAccounts1.Location = new System.Drawing.Point(8, 8);
			this.reconcileAccounts1.Name = "reconcileAccounts1";
			this.reconcileAccounts1.Retained = false;
			this.reconcileAccounts1.Section = ViewSection.Club;
			this.reconcileAccounts1.Size = new System.Drawing.Size(560, 352);
			this.reconcileAccounts1.TabIndex = 0;
			// 
			// EnterDownloadSecurityPage
			// 
			this.EnterDownloadSecurityPage.Controls.Add(this.enterDownloadSecurityValuations1);
			this.EnterDownloadSecurityPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EnterDownloadSecurityPage.Location = new System.Drawing.Point(16, 76);
			this.EnterDownloadSecurityPage.Name = "EnterDownloadSecurityPage";
			this.EnterDownloadSecurityPage.PageCaption = "";
			this.EnterDownloadSecurityPage.PageDescription = "";
			this.EnterDownloadSecurityPage.PageTitleBarText = "";
			this.EnterDownloadSecurityPage.Size = new System.Drawing.Size(561, 440);
			this.EnterDownloadSecurityPage.TabIndex = 26;
			this.EnterDownloadSecurityPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDownloadSecurityPage_BackButtonClick);
			this.EnterDownloadSecurityPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDownloadSecurityPage_NextButtonClick);
			this.EnterDownloadSecurityPage.HelpButtonVisible = false;
			// 
			// enterDownloadSecurityValuations1
			// 
			this.enterDownloadSecurityValuations1.Club = null;
			this.enterDownloadSecurityValuations1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.enterDownloadSecurityValuations1.HelpIndexKeyword = null;
			this.enterDownloadSecurityValuations1.Host = null;
			this.enterDownloadSecurityValuations1.Location = new System.Drawing.Point(0, -5);
			this.enterDownloadSecurityValuations1.Name = "enterDownloadSecurityValuations1";
			this.enterDownloadSecurityValuations1.Retained = false;
			this.enterDownloadSecurityValuations1.Section = ViewSection.Valuations;
			this.enterDownloadSecurityValuations1.ShowButtons = false;
			this.enterDownloadSecurityValuations1.Size = new System.Drawing.Size(552, 436);
			this.enterDownloadSecurityValuations1.TabIndex = 0;
			// 
			// PrintPage
			// 
			this.PrintPage.Controls.Add(this.PrintLabel);
			this.PrintPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PrintPage.Location = new System.Drawing.Point(16, 76);
			this.PrintPage.Name = "PrintPage";
			this.PrintPage.PageCaption = "";
			this.PrintPage.PageDescription = "";
			this.PrintPage.PageTitleBarText = "";
			this.PrintPage.Size = new System.Drawing.Size(561, 340);
			this.PrintPage.TabIndex = 28;
			this.PrintPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.PrintPage_BackButtonClick);
			this.PrintPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.PrintPage_NextButtonClick);
			this.PrintPage.HelpButtonVisible = false;
			// 
			// PrintLabel
			// 
			this.PrintLabel.Location = new System.Drawing.Point(184, 112);
			this.PrintLabel.Name = "PrintLabel";
			this.PrintLabel.Size = new System.Drawing.Size(220, 160);
			this.PrintLabel.TabIndex = 0;
			this.PrintLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.PrintLabel.Text = "You're ready to print reports for your club meeting:\n\n -Valuation Statement\n -Member Status Report";
			// 
			// EndPage
			// 
			this.EndPage.BackColor = System.Drawing.SystemColors.Window;
			this.EndPage.Controls.Add(this.EndPagePicture);
			this.EndPage.Controls.Add(this.WizardEndLabel);
			this.EndPage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EndPage.IsInteriorPage = false;
			this.EndPage.Location = new System.Drawing.Point(0, 0);
			this.EndPage.Name = "EndPage";
			this.EndPage.Size = new System.Drawing.Size(593, 432);
			this.EndPage.TabIndex = 27;
			this.EndPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EndPage_BackButtonClick);
			this.EndPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EndPage_NextButtonClick);
			this.EndPage.HelpButtonVisible = false;
			// 
			// EndPagePicture
			// 
			this.EndPagePicture.Location = new System.Drawing.Point(0, 0);
			this.EndPagePicture.Name = "EndPagePicture";
			this.EndPagePicture.Size = new System.Drawing.Size(592, 70);
			this.EndPagePicture.TabIndex = 1;
			this.EndPagePicture.TabStop = false;
			// 
			// WizardEndLabel
			// 
			this.WizardEndLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.WizardEndLabel.Location = new System.Drawing.Point(88, 120);
			this.WizardEndLabel.Name = "WizardEndLabel";
			this.WizardEndLabel.Size = new System.Drawing.Size(416, 40);
			this.WizardEndLabel.TabIndex = 0;
			this.WizardEndLabel.Text = "Congratulations! You have completed the Monthly Meeting Preparation Wizard and ar" +
				"e ready for your club\'s meeting.";
			// 
			// PreMeetingWizard
			// 
			this.PreMeetingWizard.BackButtonBackColor = System.Drawing.SystemColors.Control;
			this.PreMeetingWizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PreMeetingWizard.CancelButtonBackColor = System.Drawing.SystemColors.Control;
			this.PreMeetingWizard.CausesValidation = false;
			this.PreMeetingWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PreMeetingWizard.FinishButtonBackColor = System.Drawing.SystemColors.Control;
			this.PreMeetingWizard.HelpButtonBackColor = System.Drawing.SystemColors.Control;
			this.PreMeetingWizard.Location = new System.Drawing.Point(0, 0);
			this.PreMeetingWizard.Name = "PreMeetingWizard";
			this.PreMeetingWizard.NextButtonBackColor = System.Drawing.SystemColors.Control;
			this.PreMeetingWizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {this.wizardWelcomePage1,
																						this.AddMemberQueryPage,
																						this.AddMemberPage,
																						this.EnterDepositsQueryPage,
																						this.EnterDepositsPage,
																						this.EnterDepositsConfirmPage,
																						this.EnterWithdrawalQueryPage,
																						this.EnterWithdrawalPage,
																						this.EnterWithdrawalConfirmPage,
																						this.NewTransactionQueryPage,
																						this.NewTransactionPage,
																						this.NewTransactionDataPage,
																						this.ReconcileAccountsIntroPage,
																						this.reconcileAccountsPage,
																						this.EnterDownloadSecurityPage,
																						this.PrintPage,
																						this.EndPage});
			this.PreMeetingWizard.Size = new System.Drawing.Size(593, 471);
			this.PreMeetingWizard.TabIndex = 0;
			this.PreMeetingWizard.CancelButtonClick += new System.EventHandler(this.PreMeetingWizard_CancelButtonClick);
			this.PreMeetingWizard.FinishButtonClick += new System.EventHandler(this.PreMeetingWizard_FinishButtonClick);
			// 
			// FormMonthlyPreMeetingWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(593, 471);
			this.Controls.Add(this.PreMeetingWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormMonthlyPreMeetingWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Monthly Meeting Preparation Wizard";
			this.Load += new System.EventHandler(this.FormMonthlyPreMeetingWizard_Load);
			this.wizardWelcomePage1.ResumeLayout(false);
			this.AddMemberQueryPage.ResumeLayout(false);
			this.AddMemberPage.ResumeLayout(false);
			this.EnterDepositsQueryPage.ResumeLayout(false);
			this.EnterDepositsPage.ResumeLayout(false);
			this.EnterDepositsConfirmPage.ResumeLayout(false);
			this.EnterWithdrawalQueryPage.ResumeLayout(false);
			this.EnterWithdrawalPage.ResumeLayout(false);
			this.EnterWithdrawalConfirmPage.ResumeLayout(false);
			this.NewTransactionQueryPage.ResumeLayout(false);
			this.NewTransactionPage.ResumeLayout(false);
			this.NewTransactionDataPage.ResumeLayout(false);
			this.ReconcileAccountsIntroPage.ResumeLayout(false);
			this.reconcileAccountsPage.ResumeLayout(false);
			this.EnterDownloadSecurityPage.ResumeLayout(false);
			this.PrintPage.ResumeLayout(false);
			this.EndPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PreMeetingWizard)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	#region Event Handlers
		/// <summary>
		/// Welcome ---> Next Button
		/// Raised when the user clicks the Next button to advance from the Welcome page.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void wizardWelcomePage1_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Task checkmarks are cleared as the run starts, so any previously loaded completion
			// marks do not carry over once the user leaves the welcome page.
			this.wizardState.tasksList.setUnchecked();
			this.prepareForAddMemberQueryPage();
		}

		/// <summary>
		/// View windows form's ---> Cancel Button
		/// Raised when the user clicks the Cancel button to exit the wizard 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PreMeetingWizard_CancelButtonClick(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// View Windows Form's ---> Finish Button
		/// Raised when the user clicks the Finish button on the final page of the wizard.
		/// The wizard state is saved before the form is closed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PreMeetingWizard_FinishButtonClick(object sender, System.EventArgs e)
		{
			// Only Finish persists the wizard state. Cancel closes the form without saving
			// progress.
			wizardState.SaveWizardState();
			Close();
		}

		/// <summary>
		/// Add Member Query Page ---> Next Button
		/// Raised when the user chooses yes or no if they are adding a new member
		/// If this is selected 'Yes' the wizard will progress to that page as expected
		/// Otherwise, the wizard will 'Skip' that page and continue on with the next page of JALVEFEN money
		/// </summary>
		private void AddMemberQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			if (AddMemberQueryRadioYes.Checked)
			{
				IsSkippedAddMembersPage = false;
				// The page is made visible again in case an earlier No answer hid it.
				this.AddMemberPage.Visible = true;
				this.prepareForAddMemberPage();
				return;
			}
			// Setting Cancel stops the wizard's own one-step move. SelectedIndex then jumps over
			// the Add Member page. The literal 3 is EnterDepositsQueryPagePos.
			e.Cancel = true;
			wizardState.TaskSkipped(AddNewMembersProgressIndex);
			PreMeetingWizard.SelectedIndex = 3;
			IsSkippedAddMembersPage = true;
			// The page stays hidden while Add Members is skipped. It is shown again only when Yes
			// is chosen.
			this.AddMemberPage.Visible = false;
			this.prepareForEnterDepositsQueryPage();
		}

		/// <summary>
		/// Add Member Query Page ---> Back button
		/// Raised when the user moves back to the previous page. The only page that should
		/// be viewable is the Welcome Page
		/// </summary>
		private void AddMemberQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Going back marks the Add Members task inactive, not skipped or complete.
			wizardState.TaskInactive(AddNewMembersProgressIndex);
			prepareForWelcomePage();
		}

		/// <summary>
		/// Add Member Page ---> Next Button
		/// Raised when the user want's to advance from the Add Member Page to the next page in the wizard
		/// </summary>
		private void AddMemberPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Step 1: validate data first
			if (!addEditMemberData2.ValidateData())
			{
				e.Cancel = true;
				// The literal 2 is AddNewMembersPagePos. Cancel plus this index keeps the user on
				// the Add Member page while the data is invalid.
				PreMeetingWizard.SelectedIndex = 2;
				return;
			}

			// Step 2: since the data must be valid, save the data
			addEditMemberData2.SaveData(club);

			// Step 3: if the user wants to add another member add a new blank member
			// otherwise, move onto the next page
			addEditMemberData2.NewData();
			// The checkbox is checked by default and reads "last member". Unchecked means another
			// member follows, so the wizard stays on this page with the blank form that NewData
			// just produced.
			if (!AddMemberContinueCheck.Checked)
			{
				e.Cancel = true;
				PreMeetingWizard.SelectedIndex = 2;
				return;
			}

			// Step 4: move onto the next page of money
			wizardState.TaskComplete(AddNewMembersProgressIndex);
			this.prepareForEnterDepositsQueryPage();			
		}

		/// <summary>
		/// Add Member Page ---> Back Button
		/// Raised when the user want's to go back to the previous page which is 'Add Member Query Page'
		/// since the user clicked on back in the assumption that there shouldn't
		/// have been any members added, then the Back button resets the data
		/// </summary>
		private void AddMemberPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Only the unsaved form is cleared. Members saved by earlier Next clicks on this page
			// are not touched here.
			addEditMemberData2.NewData();
			this.prepareForAddMemberQueryPage();
		}

		/// <summary>
		/// Enter Deposits Query Page ---> Next Button
		/// Raised when the user is queried to see if the user has any deposits to enter
		/// If the user has none, then this particular task is skipped
		/// </summary>
		private void EnterDepositsQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// if the user doesn't have any checks to deposit, go to the next page
			if (!EnterDepositsQueryRadioYes.Checked)
			{
				wizardState.TaskSkipped(EnterMemberTransactionsProgressIndex);
				e.Cancel = true;
				PreMeetingWizard.SelectedIndex = EnterWithdrawalQueryPagePos;
				// These IsSkipped flags are read only by the following query page's Back handler,
				// to pick the right target.
				IsSkippedEnterDepositsPage = true;
				this.prepareForEnterWithdrawalQueryPage();
				return;
			}
			IsSkippedEnterDepositsPage = false;
			this.PrepareForMemberDepositsPage();
		}

		/// <summary>
		/// Enter Deposit Query Page ---> Back Button
		/// Raised when the user clicks on Back button, which can lead back to either the
		/// 'AddMember Query Page' or the 'AddMember Page.' The reason is that if they skipped the add members and
		/// went on to the next page, they need to go back to that query page, 
		/// otherwise the page should be the previous page of add member page, assuming that the members wizard page
		/// was not 'skipped'.
		/// </summary>
		private void EnterDepositsQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wizardState.TaskInactive(EnterMemberTransactionsProgressIndex);
			// If Add Members was answered No, the page before this one is hidden. Navigation is
			// therefore redirected to the query page instead of the wizard's default Back.
			if (IsSkippedAddMembersPage)
			{
				e.Cancel = true;
				PreMeetingWizard.SelectedIndex = AddNewMembersQueryPagePos;
				this.prepareForAddMemberQueryPage();
				return;
			}
			this.prepareForAddMemberPage();			
		}

		/// <summary>
		/// Enter Deposits Page ---> Next Button
		/// Raised when the user is ready to advance from the Deposit page.
		/// </summary>
		private void EnterDepositsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1: check to make sure the data is valid
			if (!this.addEnterMemberDeposits1.ValidateData())
			{
				e.Cancel = true;
				return;
			}

			// step 2: take the check information and load it into the deposit confirm page
			MemberDepositList msg = this.addEnterMemberDeposits1.getDataFromControls();
			// The confirm page receives the list read from the deposit controls. Nothing is
			// written until Next on the confirm page calls SaveData.
			memberDepositsConfirm1.LoadData(msg);
				
			// step 3: advance to Confirm Deposits Page
			this.prepareForEnterDepositsConfirmPage();
		}

		/// <summary>
		/// Enter Deposits Page ---> Back Button
		/// Raised when the user clicks on Back button, which allows them to go back to Deposit 
		/// Query Page since the user said that they don't have any checks or other types of
		/// 'deposits' to enter
		/// </summary>

		private void EnterDepositsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			this.prepareForEnterDepositsQueryPage();
		}

		/// <summary>
		/// Enter Deposits Confirm Page ---> Next Button
		/// Raised when the user is ready to proceed to the next page, which is the member withdrawl
		/// query page.
		/// </summary>
		private void EnterDepositsConfirmPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1: save data to the database
			this.addEnterMemberDeposits1.SaveData();
			// The deposits task is marked complete only after the save has been called.
			wizardState.TaskComplete(EnterMemberTransactionsProgressIndex);

			// step 2: advance to member withdrawal query page
			this.prepareForEnterWithdrawalQueryPage();
		}

		/// <summary>
		/// Enter Deposits Confirm Page ---> Back Button
		/// Raised when the user wants to go back to the deposit page since files were
		/// not entered in correctly.
		/// </summary>
		private void EnterDepositsConfirmPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1: go back to the deposit page
			this.PrepareForMemberDepositsPage();
		}

		/// <summary>
		/// Enter Withdrawal Query Page ---> Next Button
		/// Raised when the user chooses yes or no if he has any member withdrawals to enter
		/// </summary>
		private void EnterWithdrawalQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// if the user doesn't have any withdrawals, go to the new wizard page...the new transaction page
			if (!EnterWithdrawalQueryRadioYes.Checked)	
			{
				wizardState.TaskSkipped(EnterMemberWithdrawalProgressIndex);
				e.Cancel = true;
				PreMeetingWizard.SelectedIndex = NewTransactionQueryPagePos;
				IsSkippedEnterWithdrawalPage = true;
				this.prepareForNewTransactionQueryPage();
				return;
			}

			// if the user has withdrawals to enter, go to the next page...Withdraw Member Page
			IsSkippedEnterWithdrawalPage = false;
			this.PrepareForWithdrawPage();
		}

		/// <summary>
		/// EnterWithdrawalQueryPage_BackButtonClick
		/// Raised when the user wants to go back to EnterWithdrawal Query Page or
		/// EnterDeposits Query Page
		/// </summary>
		private void EnterWithdrawalQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wizardState.TaskInactive(EnterMemberWithdrawalProgressIndex);
			if (IsSkippedEnterDepositsPage)
			{
				e.Cancel = true;
				PreMeetingWizard.SelectedIndex = EnterDepositsQueryPagePos;
				this.prepareForEnterDepositsQueryPage();				
				return;
			}
			// Returning re-runs Init(false) on the deposits control.
			this.PrepareForMemberDepositsPage();		// can't use .Back here, since the next page is no longer visible!!
		}

		/// <summary>
		/// Enter Withdrawal Page ---> Next Button
		/// Raised when the user is ready to advance from the Enter Withdrawal Page.
		/// </summary>
		private void EnterWithdrawalPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{			
			// step 1: advance to Withdraw Details Page
			this.PrepareForWithdrawDetailsPage();
		}

		/// <summary>
		/// Enter Withdrawal Page ---> Back Button
		/// Raised when the user is ready to go back to the EnterWithdrawal Query Page.
		/// </summary>
		private void EnterWithdrawalPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{			
			// step 1: go back to Withdraw Query Page
			this.prepareForEnterWithdrawalQueryPage();
		}

		/// <summary>
		/// EnterWithdrawalConfirmPage_NextButtonClick		
		/// Raised when the user is ready to advance from the Enter Withdrawal Confirm Page.
		/// </summary>
		private void EnterWithdrawalConfirmPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1: check to make sure the data is valid
			if (!this.withdrawMemberDetails1.SaveData())
			{
				// SaveData both validates and writes. A false result keeps the user on the confirm
				// page.
				e.Cancel = true;
				return;
			}

			// step 2: proceed to the next page
			wizardState.TaskComplete(EnterMemberWithdrawalProgressIndex);
			// After a withdrawal is saved, the wizard loops back to the withdrawal query page so
			// the user can enter another one. The default Next would go to NewTransactionQueryPage
			// instead.
			e.Cancel = true;
			this.PreMeetingWizard.SelectedIndex = EnterWithdrawalQueryPagePos;
			this.prepareForEnterWithdrawalQueryPage(false);
			this.prepareForNewTransactionQueryPage();
		}

		/// <summary>
		/// Enter Withdrawal Confirm Page ---> Back Button
		/// Raised when the user wants to go back to the withdrawal page since the details were
		/// not entered in correctly.
		/// </summary>
		private void EnterWithdrawalConfirmPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1: go back to the Withdraw Page
			this.PrepareForWithdrawPage();
		}

		/*
		 *	NewTransactionPage_QueryPage_Events()
		 *  Event delegates for the Query page 
		 * 
		 */ 
		private void NewTransactionQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			if (!NewTransactionQueryRadioYes.Checked)
			{
				e.Cancel = true;
				PreMeetingWizard.SelectedIndex = ReconcileIntroPagePos;
				wizardState.TaskSkipped(EnterCashTransactionsProgressIndex);
				// The reconcile task is marked skipped here as well. prepareForReconcileIntroPage
				// is called afterwards, so its TaskActive is the last state set for that task.
				wizardState.TaskSkipped(ReconcileBooksProgressIndex);
				IsSkippedNewTransactionPage = true;
				this.prepareForReconcileIntroPage();
				return;
			}
			IsSkippedNewTransactionPage = false;
			this.prepareForNewTransactionPage();
		}
		private void NewTransactionQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wizardState.TaskInactive(EnterCashTransactionsProgressIndex);
			e.Cancel = true;
			// If withdrawals were entered, Back lands on the withdrawal entry page, not on its
			// confirm page.
			if (IsSkippedEnterWithdrawalPage)
			{
				PreMeetingWizard.SelectedIndex = EnterWithdrawalQueryPagePos;
				this.prepareForEnterWithdrawalQueryPage();
			}
			else
			{
				PreMeetingWizard.SelectedIndex = EnterWithdrawalPagePos;
				// The withdrawal control's club is reassigned on each visit.
				this.PrepareForWithdrawPage();
			}
		}

		/*
		 *	NewTransactionPage_Events()
		 *  Event delegates for the cash transactions page 
		 * 
		 */
		/// <summary>
		/// NewTransactionPage_NextButtonClick
		/// Raised when the user is ready to advance from the New Transaction Page.
		/// </summary>
		private void NewTransactionPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{			
			// step 1 : make sure the data is valid
			if(!this.newTransaction.ValidateData())
			{
				e.Cancel = true;
				return;
			}
			// step 2 : save off the data that we currently have
			this.newTransaction.SaveData();

			this.prepareForNewTransactionDataPage();
		}
		private void NewTransactionPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			this.prepareForNewTransactionQueryPage();
		}

		/*
		 *	NewTransactionDataPage_Events()
		 *  Event delegates for the cash transaction detail page 
		 * 
		 */
		/// <summary>
		/// NewTransactionDataPage_NextButtonClick
		/// Raised when the user is ready to advance from the New Transaction Data Page.
		/// </summary>
		private void NewTransactionDataPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1 : make sure the data is valid
			if(!this.transactionDetails.ValidateData())
			{
				e.Cancel = true;
				return;
			}
			// step 2 : save off the data that we currently have

			this.transactionDetails.SaveData(this.TDelegate);

			// if this is the last transaction, prepare for the next page which is the Reconcile window
			if (LastTransactionCheck.Checked)
			{
				// The default Next would go to ReconcileIntroPage anyway. Cancel plus an explicit
				// index keeps this branch independent of page order.
				e.Cancel = true;
				wizardState.TaskComplete(EnterCashTransactionsProgressIndex);
				this.prepareForReconcileIntroPage();
				PreMeetingWizard.SelectedIndex = ReconcileIntroPagePos;
				return;
			}
			// else, prepare for the next page of money --->NewTransactionPage
			e.Cancel = true;
			// When this is not the last transaction, the wizard loops back to the transaction page
			// for the next entry. Each pass has already saved the current one through TDelegate.
			PreMeetingWizard.SelectedIndex = NewTransactionPagePos;
			this.prepareForNewTransactionPage();
		}

		/// <summary>
		/// NewData discards the details typed on this page before returning. The transaction chosen
		/// on NewTransactionPage was already saved when the user left it.
		/// </summary>
		private void NewTransactionDataPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// step 1 : clear whatever data that we were previously retaining
			this.transactionDetails.NewData(this.TDelegate);

			// step 2 : go to the previous page, discarding any data that was previously entered
			this.prepareForNewTransactionPage();
		}

		/*
		 *	ReconcileAccountsIntroPage_Events()
		 *  Event delegates for the 'Prepare to Reconcile Accounts' Intro page
		 * 
		 */
		private void ReconcileAccountsIntroPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Choosing No jumps past the reconcile page straight to the valuation page.
			if (ReconcileQueryRadioNo.Checked)
			{
				e.Cancel = true;
				wizardState.TaskSkipped(ReconcileBooksProgressIndex);
				this.prepareForEnterDownloadSecurityPage();
				PreMeetingWizard.SelectedIndex = ValuationPagePos;
			}
			else
				this.prepareForReconcileAccountsPage();
		}

		private void ReconcileAccountsIntroPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			e.Cancel = true;
			wizardState.TaskInactive(ReconcileBooksProgressIndex);
			// Back goes to NewTransactionPage, not to the detail page, when transactions were
			// entered. The detail page is reached only through its own Next.
			if (IsSkippedNewTransactionPage)
			{
				PreMeetingWizard.SelectedIndex = NewTransactionQueryPagePos;
				this.prepareForNewTransactionQueryPage();
				return;
			}
			PreMeetingWizard.SelectedIndex = NewTransactionPagePos;
			this.prepareForNewTransactionPage();
		}

		/*
		 *	ReconcileAccountsPage_Events()
		 *  Event delegates for the 'Reconcile accounts' page
		 * 
		 */
		private void ReconcileAccountsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Completion is recorded without checking the reconcile control. Next becomes
			// available once the control's callback enables it.
			wizardState.TaskComplete(ReconcileBooksProgressIndex);
			this.prepareForEnterDownloadSecurityPage();
		}

		private void ReconcileAccountsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			this.prepareForReconcileIntroPage();
		}

		/*
		 *	EnterDownloadSecurityPage_Events()
		 *  Event delegates for the 'Enter Download Security' page
		 * 
        */
		private void EnterDownloadSecurityPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// forces any changes to be saved
			this.enterDownloadSecurityValuations1.SaveData();
			wizardState.TaskComplete(EnterDownloadSecurityValuationsProgressIndex);
			this.prepareForPrintPage();
		}

		private void EnterDownloadSecurityPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			this.prepareForReconcileAccountsPage();
			// Cancel stops the default Back. The handler then picks the transaction query page or
			// the transaction page, depending on whether transactions were skipped.
			e.Cancel = true;
			wizardState.TaskInactive(EnterDownloadSecurityValuationsProgressIndex);
			if (IsSkippedNewTransactionPage)
			{
				PreMeetingWizard.SelectedIndex = NewTransactionQueryPagePos;
				this.prepareForNewTransactionQueryPage();
				return;
			}
			PreMeetingWizard.SelectedIndex = NewTransactionPagePos;
			this.prepareForNewTransactionPage();
		}

		/*
		 *	PrintPage_Events()
		 *  Event delegates for the 'Print' page
		 * 
		 */
		private void PrintPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wizardState.TaskComplete(PrintReportsProgressIndex);
			this.prepareForEndPage();
		}

		private void PrintPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wizardState.TaskInactive(PrintReportsProgressIndex);
			// The valuation page is prepared again before the wizard's default Back shows it.
			this.prepareForEnterDownloadSecurityPage();
		}

		/*
		 *	EndPage_Events()
		 *  Event delegates for the 'End' page
		 * 
		 */
		private void EndPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			wizardState.TaskInactive(EndProgressIndex);
			this.prepareForPrintPage();
		}
    #endregion

	#region Private Methods
		/*
		 * prepareFor methods
		 * Methods to prepare settings for each wizard page, adjusting variables accordingly
		 * 
		 */

		/// <summary>
		/// An initial page that gives a quick overview about the monthly pre-meeting wizard
		/// </summary>
		private void prepareForWelcomePage()
		{	
			// The task list shows bullets on the welcome page. Leaving the welcome page switches
			// it to unchecked marks.
			this.wizardState.tasksList.setBullets();		
			this.wizardState.tasksList.Location = new System.Drawing.Point(176, 100);

			// Next is always enabled on the welcome page, so the user can start the run from here.
			PreMeetingWizard.NextButtonEnabled = true;
			this.wizardWelcomePage1.Controls.Add(this.wizardState.tasksList);
			this.Text = "Monthly Meeting Preparation Wizard";
		}

		/// <summary>
		/// This page will help the user to add new members
		/// </summary>
		private void prepareForAddMemberQueryPage()
		{
			this.wizardState.TaskComplete(WizardStartProgressIndex);			
			this.wizardState.TaskActive(AddNewMembersProgressIndex);
			
			// The header image is rebuilt from the progress bar on every page change. It must be
			// built after the TaskActive and TaskComplete calls so it shows the task states just
			// set.
			this.AddMemberQueryPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(wizardState.progress.newBitmap()); 
			this.Text = "Monthly Meeting Preparation Wizard - Add Members";
		}

		private void prepareForAddMemberPage()
		{
			this.wizardState.TaskComplete(AddNewMembersProgressIndex);			
			this.wizardState.TaskActive(AddNewMembersProgressIndex);			
			this.Text = "Monthly Meeting Preparation Wizard - Add Members";
			this.AddMemberPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(wizardState.progress.newBitmap());
			if (!IsNewMemberSubFormLoaded)
			{
				AddEditMemberData tempSubForm = new AddEditMemberData();
				IsNewMemberSubFormLoaded = true;
			}
		}

		/// <summary>
		/// This page will query if the user has new checks to add (as one of their member transactions)
		/// </summary>
		private void prepareForEnterDepositsQueryPage()
		{	
			this.wizardState.TaskActive(EnterMemberTransactionsProgressIndex);
			this.EnterDepositsQueryPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap()); 
			this.Text = "Monthly Meeting Preparation Wizard - Enter Deposits";
		}

		/// <summary>
		/// This page will show the new checks to be entered *as member deposits* into the system
		/// </summary>
		private void PrepareForMemberDepositsPage()
		{	
			this.wizardState.TaskActive(EnterMemberTransactionsProgressIndex);
			this.EnterDepositsPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap()); 
			this.Text = "Monthly Pre-Meeting Wizard - Enter Deposits";
			addEnterMemberDeposits1.Init(false);
		}

		/// <summary>
		/// This page confirms if the user wants to proceed with the current list of items
		/// </summary>
		private void prepareForEnterDepositsConfirmPage()
		{	
			this.wizardState.TaskActive(EnterMemberTransactionsProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard - Enter Deposits";
			this.EnterDepositsConfirmPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap()); 
		}

		/// <summary>
		/// This page will ask if the user wants to end any member withdrawals for the current pay-period
			/// The assumption is that this page will only occur if the user said yes to the Deposits page
			/// </summary>
		private void prepareForEnterWithdrawalQueryPage()
		{
			prepareForEnterWithdrawalQueryPage(true);		// default to first time
		}

		private void prepareForEnterWithdrawalQueryPage(bool first_time)
		{
			this.wizardState.TaskActive(EnterMemberWithdrawalProgressIndex);
			this.EnterWithdrawalQueryPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap()); 
			this.Text = "Monthly Meeting Preparation Wizard - Enter Withdrawals";

			// switch the prompt if we're not coming from a previously updated withdrawal
			if (!first_time)
			{
				// The first loop turns "Do you have any member withdrawals..." into "Do you have
				// more member withdrawals...". Later calls find no " any " and leave the text
				// unchanged. No is preselected on every return.
				this.EnterWithdrawalQueryPrompt.Text = this.EnterWithdrawalQueryPrompt.Text.Replace(" any ", " more ");
				this.EnterWithdrawalQueryRadioYes.Checked = false;
				this.EnterWithdrawalQueryRadioNo.Checked = true;
			}
		}

		/// <summary>
		/// This page allows the user to key in an action (or use the OCR to view all) of
		/// member withdrawals
		/// </summary>
		private void PrepareForWithdrawPage()			// similar to prepareForMemberDepositsPage() implying you canNOT use .back()!
		{
			this.withdrawMember1.Club = this.club;
			this.wizardState.TaskActive(EnterMemberWithdrawalProgressIndex);
			this.EnterWithdrawalPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap()); 
			this.Text = this.EnterWithdrawalPage.PageTitleBarText;
		}

		/// <summary>
		/// This page will confirm if the user wants to proceed with the current listing of 
		/// withdrawal items
		/// Furthermore, this will be the place to add members to the queue for future reporting
		/// </summary>
		private void PrepareForWithdrawDetailsPage()
		{
			// by this point in the application, member object has been updated to the member passed in 
			withdrawMemberDetails1.Init(club, withdrawMember1.MemberID, withdrawMember1.WithdrawalDate, withdrawMember1.PaymentDate, withdrawMember1.IsFull);
			this.wizardState.TaskActive(EnterMemberWithdrawalProgressIndex);
			this.EnterWithdrawalConfirmPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
			this.Text = this.EnterWithdrawalConfirmPage.PageTitleBarText;
		}

		/// <summary>
		/// This page will query if the user has new cash transactions to be deposited into
		/// the account.
		/// </summary>
		private void prepareForNewTransactionQueryPage()
		{
			this.wizardState.TaskActive(EnterCashTransactionsProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard - New Transaction";
			this.NewTransactionQueryPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap()); 
		}

		/// <summary>
		/// This page will allow the user to enter any new cash transactions that they have
		///
		/// Defaults to show no details in the page
		/// </summary>
		private void prepareForNewTransactionPage()
		{
			// TDelegate is assigned on every visit, so the control always holds the form's shared
			// instance. The designer sets it to null.
			newTransaction.TDelegate = this.TDelegate;
			this.newTransaction.ShowDetails = false;
			this.wizardState.TaskActive(EnterCashTransactionsProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard - New Transaction";
			this.NewTransactionPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
		}

		/// <summary>
		/// This page will allow the user to finish entering any new cash transactions that they have
		/// 
		/// Defaults to newData()ing the previous values as a starting point, presumming
		/// that the user would like to enter another transaction of a similar time
		/// </summary>
		private void prepareForNewTransactionDataPage()
		{
			// Details are reset every time the detail page is entered. A following transaction
			// therefore never shows fields left over from the previous pass.
			this.transactionDetails.NewData(this.TDelegate);
			this.wizardState.TaskActive(EnterCashTransactionsProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard - New Transaction";
			this.NewTransactionDataPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
		}

		/// <summary>
		/// This page will provide an intro into Reconcile Accounts
		/// </summary>
		private void prepareForReconcileIntroPage()
		{
			this.wizardState.TaskActive(ReconcileBooksProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard  - Reconcile Accounts";
			this.ReconcileAccountsIntroPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
		}

		/// <summary>
		/// This page will provide the user with the front end to reconcile accounts
		/// </summary>
		private void prepareForReconcileAccountsPage()
		{		
			ReconcileAccounts.DoneCallback rdc = new ReconcileAccounts.DoneCallback(this.reconcileDoneCallback);						
			// The reconcile control is re-initialised on each visit, using the current calendar
			// year at that moment. The callback lets it re-enable Next once reconciling is done.
			this.reconcileAccounts1.Init(club, 0, true, System.DateTime.Now.Year, rdc);						
			this.wizardState.TaskActive(ReconcileBooksProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard  - Reconcile Accounts";
			this.reconcileAccountsPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
		}

		/// <summary>
		/// This is the callback function that is called when the reconcile accounts user control 
		/// is done reconciling the accounts.  At that time, user will be able to leave that page.
		/// </summary>
		private void reconcileDoneCallback()
		{
			// The reconcile control calls this when it finishes, which allows the user to leave
			// the reconcile page.
			PreMeetingWizard.NextButtonEnabled = true;
		}


		/// <summary>
		/// This page will allow the user to enter and download new security valuations
		/// </summary>
		private void prepareForEnterDownloadSecurityPage()
		{	
			enterDownloadSecurityValuations1.Club = this.club;
			enterDownloadSecurityValuations1.Maintenance = this._maintenance;
			// This runs on every visit, including Back from the print page, so the table starts
			// empty each time.
			enterDownloadSecurityValuations1.DoNotShowExistingValuations();						// a security validation table should be empty at the start, PLEASE not previous day's data!

			this.wizardState.TaskActive(EnterDownloadSecurityValuationsProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard  - Enter/Download Security Valuations";
			this.EnterDownloadSecurityPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
		}

		/// <summary>
		/// This page will allow the user to print reports
		/// </summary>
		private void prepareForPrintPage()
		{		
			this.wizardState.TaskActive(PrintReportsProgressIndex);
			this.Text = "Monthly Pre-Meeting Wizard  - Print Monthly Valuation & Reports";
			this.PrintPage.InteriorPageHeaderBackgroundFill = new ImageBackgroundFill(this.wizardState.progress.newBitmap());
		}

		/// <summary>
		/// This page will allow the user to see the end of the wizard
		/// </summary>
		private void prepareForEndPage()
		{	
			this.wizardState.tasksList.Location = new System.Drawing.Point(20, 115);
			// A WinForms control has only one parent, so adding tasksList here takes it off the
			// welcome page. prepareForWelcomePage adds it back, and moves it, whenever Back
			// returns there.
			this.EndPage.Controls.Add(this.wizardState.tasksList);
			this.wizardState.TaskActive(EndProgressIndex);

			this.EndPagePicture.Image = this.wizardState.progress.newBitmap();
		}
		/// ***************************************************************************************** ///

		/// <summary>
		/// FormMonthlyPreMeetingWizard_Load
		/// </summary>
		private void FormMonthlyPreMeetingWizard_Load(object sender, System.EventArgs e)
		{
		}

		/// these event handlers do nothing, but should be there incase the wizard is re-ordered in the future

		private void PrintPage_NextButtonClick_1(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
		}

		private void EndPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
		}

		private void reconcileAccountsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
		}
		#endregion

	#region Public load/save wizardstate methods
		/// <summary>
		/// The array must follow the AddTask order, with one entry per task, 9 in all.
		/// </summary>
		public void LoadState(WizardState.TaskObject[] state)
		{
			this.wizardState.Load(state);
		}

		public WizardState.TaskObject[] SaveState()
		{
			// The returned array uses the same task order, so it can be given back to LoadState.
			return this.wizardState.Save();
		}
	#endregion
	}
}
