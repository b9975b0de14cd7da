/*
 * Runs the post-meeting wizard, a fixed sequence of pages: add new members, record member deposits
 * with a confirmation step, enter cash or security transactions, then a final page. Each page's
 * Next or Back handler does one of two things. It either lets the wizard move to the adjacent
 * page, or it sets e.Cancel and assigns SelectedIndex to jump elsewhere. In both cases it then
 * calls the matching prepareFor method. That method marks the page's task active in the shared
 * WizardState, sets the window title and redraws the header progress bitmap. Data is saved on each
 * member Next, on deposit confirmation and on each transaction data Next. Wizard state is saved
 * only by Finish.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Form hosting the wizard control; it must be built with a club, which is passed to the
	/// WizardState, the TransactionDelegate and the deposits control.
	/// </summary>
	internal class FormMonthlyPostMeetingWizard : System.Windows.Forms.Form
	{
        private DesktopClub club;

		#region Constants
        
        // constants used to represent the sections of the wizard
		private const Int32 WelcomePage                 = 0;
		/// <summary>
		/// Page positions follow the order of Pages.AddRange in InitializeComponent, so reordering
		/// pages means updating these values and the literal index used in
		/// NewTransactionDataPage_NextButtonClick.
		/// </summary>
		private const Int32 AddNewMembersQueryPagePos   = 1;
		private const Int32 AddNewMembersPagePos        = 2;
		private const Int32 EnterDepositsQueryPagePos   = 3;
        private const Int32 EnterDepositsPagePos        = 4;
        private const Int32 EnterDepositsPageConfirmPos = 5;
        private const Int32 NewTransactionQueryPagePos  = 6;
        private const Int32 NewTransactionPagePos       = 7;
        private const Int32 NewTransactionDataPagePos   = 8;
        private const Int32 NewTransactionConfirmPagePos= 9;
        private const Int32 ReconcileIntroPagePos       = 10;
        private const Int32 ReconcilePagePos            = 10;
		#endregion

		/// <summary>
		/// One delegate per form, created from the club and shared by newTransaction1 and
		/// transactionDetails1, so every transaction entered in one run goes through the same
		/// object.
		/// </summary>
		private TransactionDelegate TDelegate;
        private bool IsNewMemberSubFormLoaded;
		/// <summary>
		/// Records whether Yes or No was chosen on the add-member question, so Back from the
		/// deposits question returns to the page the user actually came from.
		/// </summary>
		private bool IsSkippedAddMembersPage;
		private ActiproSoftware.Wizard.WizardWelcomePage wizardWelcomePage1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelWizardFinal;
        private ActiproSoftware.Wizard.WindowsClassicWizardRenderer renderer = new ActiproSoftware.Wizard.WindowsClassicWizardRenderer();
		private ActiproSoftware.Wizard.WizardPage AddMemberQueryPage;
		private System.Windows.Forms.RadioButton AddMemberQueryRadioNo;
		private System.Windows.Forms.RadioButton AddMemberQueryRadioYes;
		private System.Windows.Forms.Label AddMemberQueryPrompt;
        private ActiproSoftware.Wizard.WizardPage AddMemberPage;
        private ActiproSoftware.Wizard.WizardPage EnterDepositsQueryPage;
        private System.Windows.Forms.Label EnterDepositsQueryPrompt;
        private System.Windows.Forms.RadioButton EnterDepositsQueryRadioYes;
        private System.Windows.Forms.RadioButton EnterDepositsQueryRadioNo;
        private System.Windows.Forms.CheckBox AddMemberContinueCheck;
        private ActiproSoftware.Wizard.WizardPage EnterDepositsPage;
        private ActiproSoftware.Wizard.WizardPage EnterDepositsConfirmPage;
        private ActiproSoftware.Wizard.WizardPage NewTransactionQueryPage;
        private System.Windows.Forms.RadioButton NewTransactionQueryRadioYes;
        private System.Windows.Forms.RadioButton NewTransactionQueryRadioNo;
        private System.Windows.Forms.Label NewTransactionQueryLabel;
        private ActiproSoftware.Wizard.WizardPage NewTransactionPage;
        private ActiproSoftware.Wizard.WizardPage NewTransactionDataPage;
		private AddEditMemberData addEditMemberData1;
		private TransactionDetails transactionDetails1;
        /// <summary>
        /// The SI fields hold the task indices returned by AddTask and are passed to every
        /// TaskActive, TaskComplete, TaskSkipped and TaskInactive call. A saved state is loaded
        /// back in the order the tasks are added, so they start at those indices.
        /// </summary>
        private WizardState wState;
        private int SIStart;
        private int SIAddMembers = 1;
        private int SIMemDeps = 2;
        private int SITrans = 3;
        private int SIEnd = 4;
        private ActiproSoftware.Wizard.WizardPage FinalPage;
		private ActiproSoftware.Wizard.Wizard PostMeetingWizard;
        private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox LastTransactionCheck;
		private NewTransaction newTransaction1;
		private AddEnterMemberDeposits addEnterMemberDeposits1;
		private MemberDepositsConfirm memberDepositsConfirm1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls first, then restores or creates the task list, and finally shows the
        /// welcome page; the later steps read the controls and wState, so this order must hold.
        /// </summary>
        public FormMonthlyPostMeetingWizard(DesktopClub club)
		{
            this.club = club;
            TDelegate = (new TransactionDelegate( club ));
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            IsNewMemberSubFormLoaded    = false;
            IsSkippedAddMembersPage     = false;

            System.Reflection.Assembly assembly;
            assembly = this.GetType().Assembly;

            wState = new WizardState( WizardStateInfo.WizardType.MonthlyPostMeetingWizard, club );
            // A saved state replaces the five AddTask calls, so the SI fields keep their initial
            // values 0 to 4.
            if ( wState.IsWizardStateSaved() )
            {
                wState.LoadFromClub();
            }
            else
            {
                SIStart = wState.AddTask( "Start Wizard", "", false );
                SIAddMembers = wState.AddTask( "Add New", "Members" );
                SIMemDeps = wState.AddTask( "Member", "Deposits" );
                SITrans = wState.AddTask( "Enter New", "Transactions" );
                SIEnd = wState.AddTask( "End Wizard", "", false );
            }

            // Must follow InitializeComponent because it reads the wizard's width (610), which the
            // designer code sets.
            wState.progress.SetDimensions( 64, PostMeetingWizard.Size.Width );
            // The designer code sets Club to null, so the real club is assigned here, before the
            // deposits page can call Init.
            this.addEnterMemberDeposits1.Club = this.club;
            prepareForWelcomePage();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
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
        private void InitializeComponent()
        {
            this.ControlBox = false;
            this.PostMeetingWizard = new ActiproSoftware.Wizard.Wizard();
            this.wizardWelcomePage1 = new ActiproSoftware.Wizard.WizardWelcomePage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.AddMemberQueryPage = new ActiproSoftware.Wizard.WizardPage();
            this.AddMemberQueryRadioNo = new System.Windows.Forms.RadioButton();
            this.AddMemberQueryRadioYes = new System.Windows.Forms.RadioButton();
            this.AddMemberQueryPrompt = new System.Windows.Forms.Label();
            this.AddMemberPage = new ActiproSoftware.Wizard.WizardPage();
            this.addEditMemberData1 = new JalmeTro.ClubAccounting.JALVEFEN.AddEditMemberData();
            this.AddMemberContinueCheck = new System.Windows.Forms.CheckBox();
            this.EnterDepositsQueryPage = new ActiproSoftware.Wizard.WizardPage();
            this.EnterDepositsQueryPrompt = new System.Windows.Forms.Label();
            this.EnterDepositsQueryRadioYes = new System.Windows.Forms.RadioButton();
            this.EnterDepositsQueryRadioNo = new System.Windows.Forms.RadioButton();
            this.EnterDepositsPage = new ActiproSoftware.Wizard.WizardPage();
            this.addEnterMemberDeposits1 = new JalmeTro.ClubAccounting.JALVEFEN.AddEnterMemberDeposits();
            this.EnterDepositsConfirmPage = new ActiproSoftware.Wizard.WizardPage();
            this.memberDepositsConfirm1 = new JalmeTro.ClubAccounting.JALVEFEN.MemberDepositsConfirm();
            this.NewTransactionQueryPage = new ActiproSoftware.Wizard.WizardPage();
            this.NewTransactionQueryRadioYes = new System.Windows.Forms.RadioButton();
            this.NewTransactionQueryRadioNo = new System.Windows.Forms.RadioButton();
            this.NewTransactionQueryLabel = new System.Windows.Forms.Label();
            this.NewTransactionPage = new ActiproSoftware.Wizard.WizardPage();
            this.newTransaction1 = new JalmeTro.ClubAccounting.JALVEFEN.NewTransaction();
            this.NewTransactionDataPage = new ActiproSoftware.Wizard.WizardPage();
            this.LastTransactionCheck = new System.Windows.Forms.CheckBox();
            this.transactionDetails1 = new JalmeTro.ClubAccounting.JALVEFEN.TransactionDetails();
            this.FinalPage = new ActiproSoftware.Wizard.WizardPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelWizardFinal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PostMeetingWizard)).BeginInit();
            this.wizardWelcomePage1.SuspendLayout();
            this.AddMemberQueryPage.SuspendLayout();
            this.AddMemberPage.SuspendLayout();
            this.EnterDepositsQueryPage.SuspendLayout();
            this.EnterDepositsPage.SuspendLayout();
            this.EnterDepositsConfirmPage.SuspendLayout();
            this.NewTransactionQueryPage.SuspendLayout();
            this.NewTransactionPage.SuspendLayout();
            this.NewTransactionDataPage.SuspendLayout();
            this.FinalPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PostMeetingWizard
            // 
            this.PostMeetingWizard.BackButtonBackColor = System.Drawing.SystemColors.Control;
            this.PostMeetingWizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
            this.PostMeetingWizard.CancelButtonBackColor = System.Drawing.SystemColors.Control;
            this.PostMeetingWizard.CausesValidation = false;
            this.PostMeetingWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PostMeetingWizard.FinishButtonBackColor = System.Drawing.SystemColors.Control;
            this.PostMeetingWizard.HelpButtonBackColor = System.Drawing.SystemColors.Control;
            this.PostMeetingWizard.Location = new System.Drawing.Point(0, 0);
            this.PostMeetingWizard.Name = "PostMeetingWizard";
            this.PostMeetingWizard.NextButtonBackColor = System.Drawing.SystemColors.Control;
            this.PostMeetingWizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            this.wizardWelcomePage1,
            this.AddMemberQueryPage,
            this.AddMemberPage,
            this.EnterDepositsQueryPage,
            this.EnterDepositsPage,
            this.EnterDepositsConfirmPage,
            this.NewTransactionQueryPage,
            this.NewTransactionPage,
            this.NewTransactionDataPage,
            this.FinalPage});
            this.PostMeetingWizard.Size = new System.Drawing.Size(610, 472);
            this.PostMeetingWizard.TabIndex = 0;
            this.PostMeetingWizard.CancelButtonClick += new System.EventHandler(this.PostMeetingWizard_CancelButtonClick);
            this.PostMeetingWizard.FinishButtonClick += new System.EventHandler(this.PostMeetingWizard_FinishButtonClick);
            // 
            // wizardWelcomePage1
            // 
            this.wizardWelcomePage1.BackColor = System.Drawing.SystemColors.Window;
            this.wizardWelcomePage1.Controls.Add(this.label3);
            this.wizardWelcomePage1.Controls.Add(this.label2);
            this.wizardWelcomePage1.Controls.Add(this.label1);
            this.wizardWelcomePage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardWelcomePage1.IsInteriorPage = false;
            this.wizardWelcomePage1.Location = new System.Drawing.Point(0, 0);
            this.wizardWelcomePage1.Name = "wizardWelcomePage1";
            this.wizardWelcomePage1.PageCaption = "";
            this.wizardWelcomePage1.PageDescription = "";
            this.wizardWelcomePage1.Size = new System.Drawing.Size(610, 433);
            this.wizardWelcomePage1.TabIndex = 13;
            this.wizardWelcomePage1.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.wizardWelcomePage1_NextButtonClick);
            this.wizardWelcomePage1.HelpButtonVisible = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(480, 409);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "To continue, click Next.";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label2.Location = new System.Drawing.Point(176, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(398, 40);
            this.label2.TabIndex = 1;
            this.label2.Text = "This wizard will help you perform common tasks after the monthly meeting.";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 11F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(168, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "Welcome to the Monthly Meeting Wrap Up Wizard";
            // 
            // AddMemberQueryPage
            // 
            this.AddMemberQueryPage.Controls.Add(this.AddMemberQueryRadioNo);
            this.AddMemberQueryPage.Controls.Add(this.AddMemberQueryRadioYes);
            this.AddMemberQueryPage.Controls.Add(this.AddMemberQueryPrompt);
            this.AddMemberQueryPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddMemberQueryPage.HelpButtonVisible = false;
            this.AddMemberQueryPage.Location = new System.Drawing.Point(16, 76);
            this.AddMemberQueryPage.Name = "AddMemberQueryPage";
            this.AddMemberQueryPage.PageCaption = "";
            this.AddMemberQueryPage.PageDescription = "";
            this.AddMemberQueryPage.Size = new System.Drawing.Size(578, 341);
            this.AddMemberQueryPage.TabIndex = 14;
            this.AddMemberQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberQueryPage_BackButtonClick);
            this.AddMemberQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberQueryPage_NextButtonClick);
            // 
            // AddMemberQueryRadioYes
            // 
            this.AddMemberQueryRadioYes.Checked = false;
            this.AddMemberQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AddMemberQueryRadioYes.Location = new System.Drawing.Point(40, 64);
            this.AddMemberQueryRadioYes.Name = "AddMemberQueryRadioYes";
            this.AddMemberQueryRadioYes.Size = new System.Drawing.Size(128, 24);
            this.AddMemberQueryRadioYes.TabIndex = 1;
            this.AddMemberQueryRadioYes.TabStop = true;
            this.AddMemberQueryRadioYes.Text = "Yes";
            // 
            // AddMemberQueryRadioNo
            // 
            this.AddMemberQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AddMemberQueryRadioNo.Location = new System.Drawing.Point(40, 96);
            this.AddMemberQueryRadioNo.Name = "AddMemberQueryRadioNo";
            this.AddMemberQueryRadioNo.Size = new System.Drawing.Size(128, 24);
            this.AddMemberQueryRadioNo.TabIndex = 2;
            this.AddMemberQueryRadioNo.Text = "No";
            this.AddMemberQueryRadioNo.Checked = true;
            // 
            // AddMemberQueryPrompt
            // 
            this.AddMemberQueryPrompt.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AddMemberQueryPrompt.Location = new System.Drawing.Point(16, 16);
            this.AddMemberQueryPrompt.Name = "AddMemberQueryPrompt";
            this.AddMemberQueryPrompt.Size = new System.Drawing.Size(464, 24);
            this.AddMemberQueryPrompt.TabIndex = 0;
            this.AddMemberQueryPrompt.Text = "Did any new members join your club at your meeting?";
            // 
            // AddMemberPage
            // 
            this.AddMemberPage.Controls.Add(this.addEditMemberData1);
            this.AddMemberPage.Controls.Add(this.AddMemberContinueCheck);
            this.AddMemberPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddMemberPage.Location = new System.Drawing.Point(16, 76);
            this.AddMemberPage.Name = "AddMemberPage";
            this.AddMemberPage.PageCaption = "";
            this.AddMemberPage.PageDescription = "";
            this.AddMemberPage.Size = new System.Drawing.Size(578, 341);
            this.AddMemberPage.TabIndex = 15;
            this.AddMemberPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberPage_BackButtonClick);
            this.AddMemberPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.AddMemberPage_NextButtonClick);
            this.AddMemberPage.HelpButtonVisible = false;
            // 
            // addEditMemberData1
            // 
            this.addEditMemberData1.Location = new System.Drawing.Point(0, 0);
            this.addEditMemberData1.Name = "addEditMemberData1";
            this.addEditMemberData1.Size = new System.Drawing.Size(576, 296);
            this.addEditMemberData1.TabIndex = 4;
            // 
            // AddMemberContinueCheck
            // 
            this.AddMemberContinueCheck.Checked = true;
            this.AddMemberContinueCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AddMemberContinueCheck.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AddMemberContinueCheck.Location = new System.Drawing.Point(8, 312);
            this.AddMemberContinueCheck.Name = "AddMemberContinueCheck";
            this.AddMemberContinueCheck.Size = new System.Drawing.Size(368, 24);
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
            this.EnterDepositsQueryPage.Size = new System.Drawing.Size(578, 341);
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
            this.EnterDepositsQueryPrompt.Size = new System.Drawing.Size(512, 24);
            this.EnterDepositsQueryPrompt.TabIndex = 17;
            this.EnterDepositsQueryPrompt.Text = "Do you have any member fees or payments to record in your club books?";
            // 
            // EnterDepositsQueryRadioYes
            // 
            this.EnterDepositsQueryRadioYes.Checked = true;
            this.EnterDepositsQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.EnterDepositsQueryRadioYes.Location = new System.Drawing.Point(40, 56);
            this.EnterDepositsQueryRadioYes.Name = "EnterDepositsQueryRadioYes";
            this.EnterDepositsQueryRadioYes.TabIndex = 18;
            this.EnterDepositsQueryRadioYes.TabStop = true;
            this.EnterDepositsQueryRadioYes.Text = "Yes";
            // 
            // EnterDepositsQueryRadioNo
            // 
            this.EnterDepositsQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.EnterDepositsQueryRadioNo.Location = new System.Drawing.Point(40, 88);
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
            this.EnterDepositsPage.Size = new System.Drawing.Size(578, 341);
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
            this.addEnterMemberDeposits1.Size = new System.Drawing.Size(578, 336);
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
            this.EnterDepositsConfirmPage.Size = new System.Drawing.Size(578, 341);
            this.EnterDepositsConfirmPage.TabIndex = 18;
            this.EnterDepositsConfirmPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsConfirmPage_BackButtonClick);
            this.EnterDepositsConfirmPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.EnterDepositsConfirmPage_NextButtonClick);
            this.EnterDepositsConfirmPage.HelpButtonVisible = false;
            // 
            // memberDepositsConfirm1
            // 
            this.memberDepositsConfirm1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.memberDepositsConfirm1.Location = new System.Drawing.Point(8, 16);
            this.memberDepositsConfirm1.Name = "memberDepositsConfirm1";
            this.memberDepositsConfirm1.Size = new System.Drawing.Size(360, 256);
            this.memberDepositsConfirm1.TabIndex = 0;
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
            this.NewTransactionQueryPage.Size = new System.Drawing.Size(578, 341);
            this.NewTransactionQueryPage.TabIndex = 20;
            this.NewTransactionQueryPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionQueryPage_BackButtonClick);
            this.NewTransactionQueryPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionQueryPage_NextButtonClick);
            this.NewTransactionQueryPage.HelpButtonVisible = false;
            // 
            // NewTransactionQueryRadioYes
            // 
            this.NewTransactionQueryRadioYes.Checked = true;
            this.NewTransactionQueryRadioYes.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.NewTransactionQueryRadioYes.Location = new System.Drawing.Point(40, 88);
            this.NewTransactionQueryRadioYes.Name = "NewTransactionQueryRadioYes";
            this.NewTransactionQueryRadioYes.TabIndex = 22;
            this.NewTransactionQueryRadioYes.TabStop = true;
            this.NewTransactionQueryRadioYes.Text = "Yes";
            // 
            // NewTransactionQueryRadioNo
            // 
            this.NewTransactionQueryRadioNo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.NewTransactionQueryRadioNo.Location = new System.Drawing.Point(40, 112);
            this.NewTransactionQueryRadioNo.Name = "NewTransactionQueryRadioNo";
            this.NewTransactionQueryRadioNo.TabIndex = 23;
            this.NewTransactionQueryRadioNo.Text = "No";
            // 
            // NewTransactionQueryLabel
            // 
            this.NewTransactionQueryLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.NewTransactionQueryLabel.Location = new System.Drawing.Point(16, 16);
            this.NewTransactionQueryLabel.Name = "NewTransactionQueryLabel";
            this.NewTransactionQueryLabel.Size = new System.Drawing.Size(456, 56);
            this.NewTransactionQueryLabel.TabIndex = 21;
            this.NewTransactionQueryLabel.Text = "Do you have any cash or security transactions to record in your club books? These" +
                " could be items such as interest, dividends, expenses, purchases or sales of sto" +
                "ck.";
            // 
            // NewTransactionPage
            // 
            this.NewTransactionPage.Controls.Add(this.newTransaction1);
            this.NewTransactionPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NewTransactionPage.Location = new System.Drawing.Point(16, 76);
            this.NewTransactionPage.Name = "NewTransactionPage";
            this.NewTransactionPage.PageCaption = "";
            this.NewTransactionPage.PageDescription = "";
            this.NewTransactionPage.PageTitleBarText = "";
            this.NewTransactionPage.Size = new System.Drawing.Size(578, 341);
            this.NewTransactionPage.TabIndex = 21;
            this.NewTransactionPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionPage_BackButtonClick);
            this.NewTransactionPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionPage_NextButtonClick);
            this.NewTransactionPage.HelpButtonVisible = false;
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
            this.newTransaction1.Section = ViewSection.Club;
            this.newTransaction1.Size = new System.Drawing.Size(578, 216);
            this.newTransaction1.TabIndex = 0;
            this.newTransaction1.TDelegate = null;
            // 
            // NewTransactionDataPage
            // 
            this.NewTransactionDataPage.Controls.Add(this.LastTransactionCheck);
            this.NewTransactionDataPage.Controls.Add(this.transactionDetails1);
            this.NewTransactionDataPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NewTransactionDataPage.Location = new System.Drawing.Point(16, 76);
            this.NewTransactionDataPage.Name = "NewTransactionDataPage";
            this.NewTransactionDataPage.PageCaption = "";
            this.NewTransactionDataPage.PageDescription = "";
            this.NewTransactionDataPage.PageTitleBarText = "";
            this.NewTransactionDataPage.Size = new System.Drawing.Size(578, 341);
            this.NewTransactionDataPage.TabIndex = 22;
            this.NewTransactionDataPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionDataPage_BackButtonClick);
            this.NewTransactionDataPage.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.NewTransactionDataPage_NextButtonClick);
            this.NewTransactionDataPage.HelpButtonVisible = false;
            // 
            // LastTransactionCheck
            // 
            this.LastTransactionCheck.Location = new System.Drawing.Point(0, 328);
            this.LastTransactionCheck.Name = "LastTransactionCheck";
            this.LastTransactionCheck.Size = new System.Drawing.Size(296, 16);
            this.LastTransactionCheck.TabIndex = 3;
            this.LastTransactionCheck.Text = "Check here if this is the last transaction to be entered.";
            // 
            // transactionDetails1
            // 
            this.transactionDetails1.Location = new System.Drawing.Point(0, 8);
            this.transactionDetails1.Name = "transactionDetails1";
            this.transactionDetails1.Size = new System.Drawing.Size(578, 216);
            this.transactionDetails1.TabIndex = 2;
            this.transactionDetails1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular);
            // 
            // FinalPage
            // 
            this.FinalPage.BackColor = System.Drawing.SystemColors.Window;
            this.FinalPage.Controls.Add(this.pictureBox1);
            this.FinalPage.Controls.Add(this.labelWizardFinal);
            this.FinalPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FinalPage.IsInteriorPage = false;
            this.FinalPage.Location = new System.Drawing.Point(0, 0);
            this.FinalPage.Name = "FinalPage";
            this.FinalPage.Size = new System.Drawing.Size(610, 433);
            this.FinalPage.TabIndex = 27;
            this.FinalPage.BackButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(this.FinalPage_BackButtonClick);
            this.FinalPage.HelpButtonVisible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(608, 64);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // labelWizardFinal
            // 
            this.labelWizardFinal.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.labelWizardFinal.Location = new System.Drawing.Point(8, 72);
            this.labelWizardFinal.Name = "labelWizardFinal";
            this.labelWizardFinal.Size = new System.Drawing.Size(520, 40);
            this.labelWizardFinal.TabIndex = 0;
            this.labelWizardFinal.Text = "Congratulations! You have completed the Monthly Meeting Wrap Up Wizard.";
            // 
            // FormMonthlyPostMeetingWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(610, 472);
            this.Controls.Add(this.PostMeetingWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormMonthlyPostMeetingWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Monthly Meeting Wrap Up Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.PostMeetingWizard)).EndInit();
            this.wizardWelcomePage1.ResumeLayout(false);
            this.AddMemberQueryPage.ResumeLayout(false);
            this.AddMemberPage.ResumeLayout(false);
            this.EnterDepositsQueryPage.ResumeLayout(false);
            this.EnterDepositsPage.ResumeLayout(false);
            this.EnterDepositsConfirmPage.ResumeLayout(false);
            this.NewTransactionQueryPage.ResumeLayout(false);
            this.NewTransactionPage.ResumeLayout(false);
            this.NewTransactionDataPage.ResumeLayout(false);
            this.FinalPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		// ------------------- General events

		private void AddMemberQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			if ( AddMemberQueryRadioYes.Checked ) 
			{
                IsSkippedAddMembersPage = false;
				prepareForAddMemberPage();
			}
			else 
			{
                // Cancel stops the wizard's default move to AddMemberPage; the explicit
                // SelectedIndex then jumps straight to the deposits question.
                e.Cancel = true;
                wState.TaskSkipped( SIAddMembers );
                PostMeetingWizard.SelectedIndex = PostMeetingWizard.Pages.IndexOf( EnterDepositsQueryPage );
				IsSkippedAddMembersPage = true;
				prepareForEnterDepositsQueryPage();
			}
		}

		private void AddMemberQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            wState.TaskInactive( SIAddMembers );
			prepareForWelcomePage();
		}

		private void AddMemberPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Invalid member data shows a message and keeps the user on the page, with nothing
			// saved.
			if ( !addEditMemberData1.ValidateData() ) 
			{
                System.Windows.Forms.MessageBox.Show("Validation failed");
                e.Cancel = true;
                return;
			}

            addEditMemberData1.SaveData( club );
            // Clears the form after saving, so a second member can be entered on the same page.
            addEditMemberData1.NewData();

			// The box is checked by default and means this was the last member; the default Next
			// then lands on the deposits question, which directly follows AddMemberPage.
			if ( AddMemberContinueCheck.Checked ) 
			{
				wState.TaskComplete( SIAddMembers );
				prepareForEnterDepositsQueryPage();
			}
			else 
			{
				// Unchecked means more members follow: the move is cancelled and the same page is
				// reselected with the cleared form.
				e.Cancel = true;
				PostMeetingWizard.SelectedIndex = AddNewMembersPagePos;
			}
		}

		
		private void AddMemberPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			prepareForAddMemberQueryPage();
		}


        private void EnterDepositsQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            // Anything other than Yes marks the deposits task skipped and jumps over both deposit
            // pages to the transaction question.
            if ( !EnterDepositsQueryRadioYes.Checked ) 
			{
                wState.TaskSkipped( SIMemDeps );
                e.Cancel = true;
                PostMeetingWizard.SelectedIndex = NewTransactionQueryPagePos;
				prepareForNewTransactionQueryPage();
			}
			else 
			{
				PrepareForMemberDepositsPage();
			}
		}


		private void EnterDepositsQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            wState.TaskInactive( SIMemDeps );
            // After a No on the add-member question, the default Back would land on AddMemberPage,
            // which the user never saw, so it jumps to the question instead.
            if ( IsSkippedAddMembersPage )
			{
				e.Cancel = true;
				PostMeetingWizard.SelectedIndex = PostMeetingWizard.Pages.IndexOf( AddMemberQueryPage );
				prepareForAddMemberQueryPage();
			}
			else 
			{
				prepareForAddMemberPage();
			}
		}


		private void EnterDepositsPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            MemberDepositList List;

			// The entered deposits are copied into the confirmation control before the wizard
			// moves on; nothing is saved at this point.
			List = addEnterMemberDeposits1.getDataFromControls();
			memberDepositsConfirm1.LoadData( List );
			
			prepareForEnterDepositsConfirmPage();
		}


		private void EnterDepositsPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			prepareForEnterDepositsQueryPage();
		}


		private void EnterDepositsConfirmPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Deposits are written only here, after confirmation, and then reloaded into the entry
			// control.
			addEnterMemberDeposits1.SaveData();
			addEnterMemberDeposits1.Reload();
            wState.TaskComplete( SIMemDeps );
			prepareForNewTransactionQueryPage();
		}


		private void EnterDepositsConfirmPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			PrepareForMemberDepositsPage();
		}


		private void NewTransactionQueryPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            // No jumps straight to the final page, skipping the entry and data pages, and marks
            // the transaction task skipped.
            if ( !NewTransactionQueryRadioYes.Checked ) 
			{
				e.Cancel = true;
				PostMeetingWizard.SelectedIndex = PostMeetingWizard.Pages.IndexOf( FinalPage );
                wState.TaskSkipped( SITrans );
                this.prepareForFinalPage();
			}
			else 
			{
				prepareForNewTransactionPage();
			}
		}


		private void NewTransactionQueryPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Back always jumps to the deposits question rather than the confirm page, whether
			// deposits were entered or skipped.
			e.Cancel = true;
            wState.TaskInactive( SITrans );
			PostMeetingWizard.SelectedIndex = PostMeetingWizard.Pages.IndexOf( EnterDepositsQueryPage );
			prepareForEnterDepositsQueryPage();
		}


		private void NewTransactionPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
			// Invalid input keeps the page open without a message and without saving.
			if ( !newTransaction1.ValidateData() ) 
			{
				e.Cancel = true;
				return;
			}

			// Saving here, before the data page is prepared, lets transactionDetails1.NewData
			// start from the shared TDelegate that newTransaction1 holds.
			newTransaction1.SaveData();
            prepareForNewTransactionDataPage();
		}


		private void NewTransactionPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            this.prepareForNewTransactionQueryPage();
		}


		private void NewTransactionDataPage_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
			if ( !transactionDetails1.ValidateData() ) {
				e.Cancel = true;
				return;
			}

			// Each transaction's details are saved as soon as its data page is accepted, so
			// transactions already entered stay saved if the user later cancels.
			transactionDetails1.SaveData( TDelegate );
			
            // Unless the last-transaction box is checked, the move is cancelled and index 7
            // (NewTransactionPage) is reselected to start another transaction.
            if ( !LastTransactionCheck.Checked ) {
                e.Cancel = true;
                PostMeetingWizard.SelectedIndex = 7;
                prepareForNewTransactionPage();
            }
            else
            {
                wState.TaskComplete( SITrans );
                prepareForFinalPage();
            }

		}


		private void NewTransactionDataPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e) {
            this.prepareForNewTransactionPage();
		}

		/// <summary>
		/// Back from the end jumps to the transaction question instead of the data page, so the
		/// user does not return to a half-entered transaction.
		/// </summary>
		private void FinalPage_BackButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{
            wState.TaskInactive( SIEnd );
            e.Cancel = true;
			PostMeetingWizard.SelectedIndex = PostMeetingWizard.Pages.IndexOf( NewTransactionQueryPage );
            prepareForNewTransactionQueryPage();
		}


		private void wizardWelcomePage1_NextButtonClick(object sender, ActiproSoftware.Wizard.WizardPageCancelEventArgs e)
		{	
            // Clears the task list's checks before marking the start task complete, so a restored
            // state starts this run with fresh marks.
            wState.tasksList.setUnchecked();
            wState.TaskComplete( SIStart );
			prepareForAddMemberQueryPage();
		}


		// ------- Wizard events

		private void PostMeetingWizard_CancelButtonClick(object sender, System.EventArgs e)
		{
			// Closes without calling SaveWizardState, so progress from this run is kept only when
			// Finish is used.
			Close();
		}


		private void PostMeetingWizard_FinishButtonClick(object sender, System.EventArgs e)
		{
            wState.SaveWizardState();
			Close();
		}

		// ---------------------- Prepare methods

		private void prepareForWelcomePage() {
            wState.TaskActive( SIStart );
            
            this.Text = "Monthly Meeting Wrap Up Wizard";
            wizardWelcomePage1.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());

            wState.tasksList.setBullets();
            // The same tasksList control is also added to FinalPage in prepareForFinalPage; since
            // a WinForms control has one parent, it moves between the two pages rather than
            // appearing on both.
            wState.tasksList.Location = new Point(176, 85);
            wizardWelcomePage1.Controls.Add( wState.tasksList );
        }


        private void prepareForAddMemberQueryPage() {
            wState.TaskActive( SIAddMembers );

            this.Text = "Monthly Meeting Wrap Up Wizard - Add Members";
            AddMemberQueryPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
        }

		private void prepareForAddMemberPage()
		{
            wState.TaskActive( SIAddMembers );

            this.Text = "Monthly Meeting Wrap Up Wizard - Add Members";
            if ( !IsNewMemberSubFormLoaded )
			{
				new AddEditMemberData();
				IsNewMemberSubFormLoaded = true;
			}

			AddMemberPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
		}


		private void prepareForEnterDepositsQueryPage()
		{
            wState.TaskActive( SIMemDeps );

            this.Text = "Monthly Meeting Wrap Up Wizard - Enter Deposits";
            EnterDepositsQueryPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
		}


		private void PrepareForMemberDepositsPage()
		{
            wState.TaskActive( SIMemDeps );

			this.Text = "Monthly Meeting Wrap Up Wizard - Enter Deposits";
            EnterDepositsPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
			
			// Runs each time the deposits page is shown, including on return from the confirm
			// page.
			addEnterMemberDeposits1.Init( false );
		}


		private void prepareForEnterDepositsConfirmPage()
		{
            wState.TaskActive( SIMemDeps );

            this.Text = "Monthly Meeting Wrap Up Wizard - Enter Deposits";
            EnterDepositsConfirmPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
		}


		private void prepareForNewTransactionQueryPage()
		{
            wState.TaskActive( this.SITrans );

            this.Text = "Monthly Meeting Wrap Up Wizard - New Transaction";
            NewTransactionQueryPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
		}


		private void prepareForNewTransactionPage()
		{
			// The designer code leaves TDelegate null, so it is assigned each time this page is
			// prepared, before the control is used.
			newTransaction1.TDelegate = TDelegate;
			newTransaction1.ShowDetails = false;
            wState.TaskActive( this.SITrans );

			this.Text = "Monthly Meeting Wrap Up Wizard - New Transaction";
            NewTransactionPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
		}


		private void prepareForNewTransactionDataPage() {
			// Resets the details control from the shared delegate each time the data page is
			// shown, so every transaction starts a fresh entry.
			transactionDetails1.NewData( this.TDelegate );

            wState.TaskActive( this.SITrans );

			this.Text = "Monthly Meeting Wrap Up Wizard - New Transaction";
            NewTransactionDataPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill( wState.progress.newBitmap() );
		}


		private void prepareForNewTransactionConfirmPage()
		{
            wState.TaskActive( this.SITrans );

            this.Text = "Monthly Meeting Wrap Up Wizard - New Transaction";
		}

        private void prepareForFinalPage()
        {
            wState.TaskActive( this.SIEnd );

            this.Text = "Monthly Meeting Wrap Up Wizard";
            FinalPage.InteriorPageHeaderBackgroundFill = new ActiproSoftware.Drawing.ImageBackgroundFill(wState.progress.newBitmap());
            // Reparents the task list from the welcome page at a different position; pictureBox1
            // also gets its own progress bitmap on this non-interior page.
            wState.tasksList.Location = new Point(20, 100);
            FinalPage.Controls.Add( wState.tasksList );
            pictureBox1.Image = wState.progress.newBitmap();
        }


	}
}
