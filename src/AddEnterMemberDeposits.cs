/*
 * Lets the user enter payments and fees for club members as one deposit transaction, either a new
 * list or an existing one picked by transaction id. OnReloading fetches the list from the club and
 * fills the form. The grid reads and writes the list's entries through its get and set cell
 * events, and the running totals are summed again after each change. Changing the default payment
 * or fee box overwrites that amount on every entry. Done checks that something was entered and
 * asks for confirmation, then SaveData copies the form fields into the list and saves it with the
 * chosen account.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SourceGrid2.BehaviorModels;
using SourceGrid2.Cells;
using SourceGrid2;

using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
   internal class AddEnterMemberDeposits : ClubContentControl
   {
      #region Class attributes

      /// <summary>
      /// The list being edited. Each grid row index points straight into its DepositList, and the
      /// list is fetched again from the club on every reload.
      /// </summary>
      private MemberDepositList currentList;
      /// <summary>
      /// Lets Init run its body only once per instance.
      /// </summary>
      private bool isInit;
      /// <summary>
      /// Both totals are summed from every entry by displayTotals, and Done reads them to tell
      /// whether anything was entered.
      /// </summary>
      private decimal totalPayments;
      private decimal totalFees;
      /// <summary>
      /// Zero means a new list. Any other value makes OnReloading load that existing transaction,
      /// and it is passed on when saving.
      /// </summary>
      private int transactionId;
      /// <summary>
      /// Ensures the totals-refresh behavior is attached to the payment cells only once.
      /// </summary>
      private bool paymentBehaviorModelAdded = false;

      private System.Windows.Forms.GroupBox EnterDeposistsDefaultsGroup;
      private System.Windows.Forms.TextBox FeeText;
      private System.Windows.Forms.TextBox PaymentText;
      private System.Windows.Forms.ComboBox AccountCombo;
      private System.Windows.Forms.Label DepositToLabel;
      private System.Windows.Forms.DateTimePicker DateEdit;
      private System.Windows.Forms.Label DateLabel;
      private System.Windows.Forms.Label DefaultFeeLabel;
      private System.Windows.Forms.Label DefaultPaymentLabel;
      private System.Windows.Forms.TextBox GeneralRemarksText;
      private System.Windows.Forms.Label GeneralRemarksLabel;
      private CustomGridVirtual memberGrid;
      private System.Windows.Forms.Label totalsLabel;
      private System.Windows.Forms.TextBox paymentTotal;
      private System.Windows.Forms.TextBox feeTotal;
      private System.Windows.Forms.Button buttonOK;
      /// <summary>
      /// All account ids from the club. activeAccounts holds the Active subset in the same order,
      /// and each combo index maps into one of the two lists.
      /// </summary>
      private ArrayList accounts = new ArrayList();
      private ArrayList activeAccounts = new ArrayList();
      private System.Windows.Forms.Label label1;
      private EditGrid editGrid1;
      private Column colMembers;
      private Column colPayment;
      private Column colFee;
      private Column colRemarks;
      private System.Windows.Forms.CheckBox ShowInactiveCheck;
      private System.Windows.Forms.CheckBox ShowInactiveAccounts;
      /// <summary>
      /// Keeps the edit warning to a single showing per control instance.
      /// </summary>
      private bool popup_already_shown = false;
      #endregion Class attributes

      #region Constructors and Initializer

      //To keep VS Designer happy
      public AddEnterMemberDeposits()
         : base(null)
      {
         InitializeComponent();
      }//end of Contructor

      public AddEnterMemberDeposits(DesktopClub club)
         : base(club)
      {
         // This call is required by the Windows Form designer.
         InitializeComponent();
         // With this constructor transactionId stays 0, and currentList stays null until
         // OnReloading assigns it.
         Init(true);

      }//end of Contructor

      public AddEnterMemberDeposits(DesktopClub club, int transactionId)
         : base(club)
      {
         // This call is required by the Windows Form designer.
         InitializeComponent();

         // The list is built here so the column and default visibility can be set from its
         // transaction type.
         if (transactionId == 0)
         {
            this.currentList = this.Club.GetNewMemberDepositList(
               this.ShowInactiveCheck.Checked);
         }
         else
         {
            this.currentList = this.Club.GetExistingMemberDepositList(
               transactionId);
         }

         // A fee list hides the payment column and default, and a payment list hides the fee
         // column and default, so only the remaining amount can be entered.
         if (this.currentList.TransactionType == TAccount.MEMBER_FEE)
         {
            this.colPayment.NotVisible = true;
            this.PaymentText.Visible = false;
            this.DefaultPaymentLabel.Visible = false;

         }

         if (this.currentList.TransactionType == TAccount.DEPOSIT_CASH)
         {
            this.colFee.NotVisible = true;
            FeeText.Visible = false;
            DefaultFeeLabel.Visible = false;
         }

         Init(true);
         // Stored last. OnReloading reads it to fetch a new or an existing list again.
         this.transactionId = transactionId;
      }//end of Contructor

      #endregion Constructors and Intializer

      #region Class methods

      public void Init(bool showOk)
      {
         // A later call keeps the totals and button state as they are.
         if (isInit)
            return;

         isInit = true;
         totalPayments = 0.0M;
         totalFees = 0.0M;

         // Passing false both hides and disables OK, so Done is not reached through the button.
         if (!showOk)
         {
            buttonOK.Enabled = false;
            buttonOK.Visible = false;
         }
      }//end of Init

      public void SaveData()
      {
         // Runs first so the date, remarks, defaults and account on the list match the controls
         // before the save.
         getDataFromControls();
         // The dialog is passed to the save so progress can be reported, and it is disposed once
         // the save returns.
         using (ReportProgressDialog dialog = new ReportProgressDialog())
         {
            dialog.Show();
            this.Club.EnterMemberDeposits(currentList, transactionId,
               dialog);
         }
      }//end of SaveData

      public MemberDepositList getDataFromControls()
      {
         currentList.TransactionDate = this.DateEdit.Value;

         currentList.Remarks = this.GeneralRemarksText.Text;

         // An empty box is stored as zero. Non-empty text is assumed to have passed the Validating
         // handler's CheckAmount.
         if (this.PaymentText.Text != "")
            currentList.DefaultPayment = decimal.Parse(this.PaymentText.Text);
         else
            currentList.DefaultPayment = 0.0m;
        
         if (this.FeeText.Text != "")
            currentList.DefaultFee = decimal.Parse(this.FeeText.Text);
         else
            currentList.DefaultFee = 0.0m;

         // If the combo holds as many items as activeAccounts, the index maps into that list,
         // otherwise into all accounts. Example: accounts [3,5,8] with 5 inactive gives
         // activeAccounts [3,8], so the combo shows 2 items and index 1 maps to id 8.
         currentList.DepositorListIndex = (this.AccountCombo.Items.Count ==
            activeAccounts.Count) ? (int) activeAccounts[this.AccountCombo.SelectedIndex] :
            (int) accounts[this.AccountCombo.SelectedIndex];

         return currentList;
      }

      public bool ValidateData()
      {
         //validate data
         ValidateClass validator = new ValidateClass();
         if(!validator.CheckCombo(this.AccountCombo.SelectedIndex,"Deposit To"))
         {
            return false;
         }
         return true;
      }//end of validateData 

      public bool Done()
      {
         // Both totals at zero means no amount was entered in any row.
         if (totalPayments == 0.0M && totalFees == 0.0M)
         {
            System.Windows.Forms.MessageBox.Show("You must enter at least one payment or fee");
            return false;
         }

         string temp = AccountCombo.SelectedItem.ToString();
         // A leading asterisk is dropped so the confirmation shows the bare account name.
         if(temp.StartsWith("*"))
            temp = temp.Substring(1);

         String message = "You have recorded member deposits of ";
         // The {0:c} format writes each total as currency for the current culture.
         message += String.Format("{0:c}",totalPayments)+" in Payments and "; 
         message += String.Format("{0:c}",totalFees)+
            " in fees to your "+temp+" account.\n" + 
            " If this is correct, click OK. Otherwise, "+
            "click Cancel to correct the amounts.";
         DialogResult result = MessageBox.Show(this.Parent,message,
            "Confirm Member Deposits",MessageBoxButtons.OKCancel);

         // On OK the selected combo index is stored as the default account before saving. On
         // Cancel nothing is saved and false is returned, so buttonOK_Click leaves the control
         // open.
         if(result ==DialogResult.OK)
         {
            this.Club.SetDefaultAccount(this.AccountCombo.SelectedIndex);
            SaveData();
            return true;
         }

         return false;
      }

      protected override void OnReloading(EventArgs e)
      {
         base.OnReloading (e);

         // The list is fetched from the club on every reload, so any unsaved grid edits are
         // replaced. For a new list, the inactive checkbox decides the value passed to the club.
         if (this.transactionId == 0)
         {
            this.currentList = this.Club.GetNewMemberDepositList(
               this.ShowInactiveCheck.Checked);
         }
         else
         {
            this.currentList = this.Club.GetExistingMemberDepositList(
               this.transactionId);

            // The inactive checkbox only affects new lists, so it is hidden when editing an
            // existing one.
            ShowInactiveCheck.Visible = false;

            if (!popup_already_shown)
            {
               MessageBox.Show("Please note that if you edit a withdrawn member's deposits you might need to redo that member's withdrawal");
               popup_already_shown = true;
            }
         }

         // The controls are refilled from the freshly fetched list.
         this.DateEdit.Value = currentList.TransactionDate;
         this.GeneralRemarksText.Text = currentList.Remarks;
         this.PaymentText.Text = currentList.DefaultPayment.ToString();
         this.FeeText.Text = currentList.DefaultFee.ToString();
         // ReloadAccounts selects item 0 when the combo is not empty. The club's default account
         // then replaces that choice, but only if its index is in range.
         this.ReloadAccounts();

         int t = Club.GetDefaultAccount(AccountCombo.SelectedIndex);
         if (t < AccountCombo.Items.Count)
            AccountCombo.SelectedIndex = t;

         // Represent data
         this.editGrid1.RowCount = currentList.DepositList.Count;
         this.displayTotals();
      }

      #endregion
      #region Component Designer generated code
      private void InitializeComponent()
      {
         this.EnterDeposistsDefaultsGroup = new System.Windows.Forms.GroupBox();
         this.DefaultFeeLabel = new System.Windows.Forms.Label();
         this.FeeText = new System.Windows.Forms.TextBox();
         this.PaymentText = new System.Windows.Forms.TextBox();
         this.DefaultPaymentLabel = new System.Windows.Forms.Label();
         this.AccountCombo = new System.Windows.Forms.ComboBox();
         this.DepositToLabel = new System.Windows.Forms.Label();
         this.GeneralRemarksText = new System.Windows.Forms.TextBox();
         this.GeneralRemarksLabel = new System.Windows.Forms.Label();
         this.DateEdit = new System.Windows.Forms.DateTimePicker();
         this.DateLabel = new System.Windows.Forms.Label();
         this.memberGrid = new JalmeTro.ClubAccounting.JALVEFEN.CustomGridVirtual();
         this.totalsLabel = new System.Windows.Forms.Label();
         this.paymentTotal = new System.Windows.Forms.TextBox();
         this.feeTotal = new System.Windows.Forms.TextBox();
         this.buttonOK = new System.Windows.Forms.Button();
         this.label1 = new System.Windows.Forms.Label();
         this.ShowInactiveCheck = new System.Windows.Forms.CheckBox();
         this.editGrid1 = new JalmeTro.ClubAccounting.JALVEFEN.EditGrid();
         this.colMembers = new JalmeTro.ClubAccounting.JALVEFEN.Column();
         this.colPayment = new JalmeTro.ClubAccounting.JALVEFEN.Column();
         this.colFee = new JalmeTro.ClubAccounting.JALVEFEN.Column();
         this.colRemarks = new JalmeTro.ClubAccounting.JALVEFEN.Column();
         this.ShowInactiveAccounts = new System.Windows.Forms.CheckBox();
         this.EnterDeposistsDefaultsGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // EnterDeposistsDefaultsGroup
         // 
         this.EnterDeposistsDefaultsGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.EnterDeposistsDefaultsGroup.Controls.Add(this.DefaultFeeLabel);
         this.EnterDeposistsDefaultsGroup.Controls.Add(this.FeeText);
         this.EnterDeposistsDefaultsGroup.Controls.Add(this.PaymentText);
         this.EnterDeposistsDefaultsGroup.Controls.Add(this.DefaultPaymentLabel);
         this.EnterDeposistsDefaultsGroup.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.EnterDeposistsDefaultsGroup.Location = new System.Drawing.Point(32, 96);
         this.EnterDeposistsDefaultsGroup.Name = "EnterDeposistsDefaultsGroup";
         this.EnterDeposistsDefaultsGroup.Size = new System.Drawing.Size(480, 48);
         this.EnterDeposistsDefaultsGroup.TabIndex = 16;
         this.EnterDeposistsDefaultsGroup.TabStop = false;
         this.EnterDeposistsDefaultsGroup.Text = "Default Amounts";
         // 
         // DefaultFeeLabel
         // 
         this.DefaultFeeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.DefaultFeeLabel.Location = new System.Drawing.Point(226, 16);
         this.DefaultFeeLabel.Name = "DefaultFeeLabel";
         this.DefaultFeeLabel.Size = new System.Drawing.Size(70, 23);
         this.DefaultFeeLabel.TabIndex = 3;
         this.DefaultFeeLabel.Text = "Fee:";
         this.DefaultFeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // FeeText
         // 
         this.FeeText.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.FeeText.Location = new System.Drawing.Point(304, 16);
         this.FeeText.Name = "FeeText";
         this.FeeText.Size = new System.Drawing.Size(100, 23);
         this.FeeText.TabIndex = 1;
         this.FeeText.Validated += new System.EventHandler(this.FeeText_Validated);
         this.FeeText.Validating += new System.ComponentModel.CancelEventHandler(this.FeeText_Validating);
         // 
         // PaymentText
         // 
         this.PaymentText.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.PaymentText.Location = new System.Drawing.Point(120, 16);
         this.PaymentText.Name = "PaymentText";
         this.PaymentText.Size = new System.Drawing.Size(100, 23);
         this.PaymentText.TabIndex = 0;
         this.PaymentText.Validated += new System.EventHandler(this.PaymentText_Validated);
         this.PaymentText.Validating += new System.ComponentModel.CancelEventHandler(this.PaymentText_Validating);
         // 
         // DefaultPaymentLabel
         // 
         this.DefaultPaymentLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.DefaultPaymentLabel.Location = new System.Drawing.Point(6, 18);
         this.DefaultPaymentLabel.Name = "DefaultPaymentLabel";
         this.DefaultPaymentLabel.Size = new System.Drawing.Size(106, 21);
         this.DefaultPaymentLabel.TabIndex = 0;
         this.DefaultPaymentLabel.Text = "Payment:";
         this.DefaultPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // AccountCombo
         // 
         this.AccountCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.AccountCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.AccountCombo.Location = new System.Drawing.Point(461, 32);
         this.AccountCombo.Name = "AccountCombo";
         this.AccountCombo.Size = new System.Drawing.Size(112, 26);
         this.AccountCombo.TabIndex = 1;
         // 
         // DepositToLabel
         // 
         this.DepositToLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.DepositToLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.DepositToLabel.Location = new System.Drawing.Point(344, 24);
         this.DepositToLabel.Name = "DepositToLabel";
         this.DepositToLabel.Size = new System.Drawing.Size(111, 29);
         this.DepositToLabel.TabIndex = 14;
         this.DepositToLabel.Text = "Deposit To:";
         this.DepositToLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
         // 
         // GeneralRemarksText
         // 
         this.GeneralRemarksText.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.GeneralRemarksText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.GeneralRemarksText.Location = new System.Drawing.Point(136, 64);
         this.GeneralRemarksText.MaxLength = 127;
         this.GeneralRemarksText.Name = "GeneralRemarksText";
         this.GeneralRemarksText.Size = new System.Drawing.Size(368, 23);
         this.GeneralRemarksText.TabIndex = 2;
         // 
         // GeneralRemarksLabel
         // 
         this.GeneralRemarksLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.GeneralRemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.GeneralRemarksLabel.Location = new System.Drawing.Point(-43, 64);
         this.GeneralRemarksLabel.Name = "GeneralRemarksLabel";
         this.GeneralRemarksLabel.Size = new System.Drawing.Size(168, 23);
         this.GeneralRemarksLabel.TabIndex = 12;
         this.GeneralRemarksLabel.Text = "Remarks";
         this.GeneralRemarksLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // DateEdit
         // 
         this.DateEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.DateEdit.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.DateEdit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
         this.DateEdit.Location = new System.Drawing.Point(152, 32);
         this.DateEdit.Name = "DateEdit";
         this.DateEdit.Size = new System.Drawing.Size(192, 23);
         this.DateEdit.TabIndex = 0;
         // 
         // DateLabel
         // 
         this.DateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
         this.DateLabel.Location = new System.Drawing.Point(-43, 30);
         this.DateLabel.Name = "DateLabel";
         this.DateLabel.Size = new System.Drawing.Size(187, 27);
         this.DateLabel.TabIndex = 9;
         this.DateLabel.Text = "Transaction Date:";
         this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // memberGrid
         // 
         this.memberGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
         this.memberGrid.AutoSizeMinHeight = 10;
         this.memberGrid.AutoSizeMinWidth = 10;
         this.memberGrid.AutoStretchColumnsToFitWidth = true;
         this.memberGrid.AutoStretchRowsToFitHeight = false;
         this.memberGrid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
         this.memberGrid.GridToolTipActive = true;
         this.memberGrid.Location = new System.Drawing.Point(16, 160);
         this.memberGrid.Name = "memberGrid";
         this.memberGrid.Size = new System.Drawing.Size(544, 184);
         this.memberGrid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
         this.memberGrid.TabIndex = 17;
         // 
         // totalsLabel
         // 
         this.totalsLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
         this.totalsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
         this.totalsLabel.Location = new System.Drawing.Point(176, 352);
         this.totalsLabel.Name = "totalsLabel";
         this.totalsLabel.Size = new System.Drawing.Size(56, 23);
         this.totalsLabel.TabIndex = 22;
         this.totalsLabel.Text = "Totals";
         this.totalsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // paymentTotal
         // 
         this.paymentTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
         this.paymentTotal.Location = new System.Drawing.Point(248, 352);
         this.paymentTotal.Name = "paymentTotal";
         this.paymentTotal.ReadOnly = true;
         this.paymentTotal.Size = new System.Drawing.Size(72, 23);
         this.paymentTotal.TabIndex = 23;
         // 
         // feeTotal
         // 
         this.feeTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
         this.feeTotal.Location = new System.Drawing.Point(344, 352);
         this.feeTotal.Name = "feeTotal";
         this.feeTotal.ReadOnly = true;
         this.feeTotal.Size = new System.Drawing.Size(64, 23);
         this.feeTotal.TabIndex = 24;
         // 
         // buttonOK
         // 
         this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
         this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
         this.buttonOK.Location = new System.Drawing.Point(461, 350);
         this.buttonOK.Name = "buttonOK";
         this.buttonOK.Size = new System.Drawing.Size(69, 25);
         this.buttonOK.TabIndex = 25;
         this.buttonOK.Text = "OK";
         this.buttonOK.UseVisualStyleBackColor = false;
         this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
         // 
         // label1
         // 
         this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
         this.label1.Location = new System.Drawing.Point(216, 0);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(200, 24);
         this.label1.TabIndex = 26;
         this.label1.Text = "Enter Member Deposits";
         // 
         // ShowInactiveCheck
         // 
         this.ShowInactiveCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
         this.ShowInactiveCheck.Location = new System.Drawing.Point(24, 352);
         this.ShowInactiveCheck.Name = "ShowInactiveCheck";
         this.ShowInactiveCheck.Size = new System.Drawing.Size(136, 16);
         this.ShowInactiveCheck.TabIndex = 34;
         this.ShowInactiveCheck.Text = "Show inactive";
         this.ShowInactiveCheck.CheckedChanged += new System.EventHandler(this.ShowInactiveCheck_CheckedChanged);
         // 
         // editGrid1
         // 
         this.editGrid1.Columns.AddRange(new JalmeTro.ClubAccounting.JALVEFEN.Column[] {
            this.colMembers,
            this.colPayment,
            this.colFee,
            this.colRemarks});
         this.editGrid1.FormHost = null;
         this.editGrid1.Grid = this.memberGrid;
         this.editGrid1.Host = this;
         this.editGrid1.ScrollToBotton = false;
         this.editGrid1.GettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.editGrid1_GettingCellValue);
         this.editGrid1.SettingCellValue += new JalmeTro.ClubAccounting.JALVEFEN.CellEventHandler(this.editGrid1_SettingCellValue);
         // 
         // colMembers
         // 
         this.colMembers.AllowAllCharacters = false;
         this.colMembers.Editable = false;
         this.colMembers.IsLink = false;
         this.colMembers.IsOverflow = true;
         this.colMembers.NotSelectable = true;
         this.colMembers.NotVisible = false;
         this.colMembers.RightJustify = false;
         this.colMembers.Text = "Members";
         // 
         // colPayment
         // 
         this.colPayment.AllowAllCharacters = false;
         this.colPayment.Editable = true;
         this.colPayment.IsLink = false;
         this.colPayment.IsOverflow = true;
         this.colPayment.NotSelectable = false;
         this.colPayment.NotVisible = false;
         this.colPayment.RightJustify = true;
         this.colPayment.Text = "Payment";
         // 
         // colFee
         // 
         this.colFee.AllowAllCharacters = false;
         this.colFee.Editable = true;
         this.colFee.IsLink = false;
         this.colFee.IsOverflow = true;
         this.colFee.NotSelectable = false;
         this.colFee.NotVisible = false;
         this.colFee.RightJustify = true;
         this.colFee.Text = "Fee";
         // 
         // colRemarks
         // 
         this.colRemarks.AllowAllCharacters = true;
         this.colRemarks.Editable = true;
         this.colRemarks.IsLink = false;
         this.colRemarks.IsOverflow = true;
         this.colRemarks.NotSelectable = false;
         this.colRemarks.NotVisible = false;
         this.colRemarks.RightJustify = true;
         this.colRemarks.Text = "Remarks";
         // 
         // ShowInactiveAccounts
         // 
         this.ShowInactiveAccounts.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.ShowInactiveAccounts.Location = new System.Drawing.Point(520, 64);
         this.ShowInactiveAccounts.Name = "ShowInactiveAccounts";
         this.ShowInactiveAccounts.Size = new System.Drawing.Size(136, 24);
         this.ShowInactiveAccounts.TabIndex = 35;
         this.ShowInactiveAccounts.Text = "Show inactive";
         this.ShowInactiveAccounts.Visible = false;
         this.ShowInactiveAccounts.CheckedChanged += new System.EventHandler(this.ShowInactive_CheckedChanged);
         // 
         // AddEnterMemberDeposits
         // 
         this.Controls.Add(this.ShowInactiveAccounts);
         this.Controls.Add(this.ShowInactiveCheck);
         this.Controls.Add(this.buttonOK);
         this.Controls.Add(this.feeTotal);
         this.Controls.Add(this.paymentTotal);
         this.Controls.Add(this.totalsLabel);
         this.Controls.Add(this.memberGrid);
         this.Controls.Add(this.EnterDeposistsDefaultsGroup);
         this.Controls.Add(this.AccountCombo);
         this.Controls.Add(this.DepositToLabel);
         this.Controls.Add(this.GeneralRemarksText);
         this.Controls.Add(this.GeneralRemarksLabel);
         this.Controls.Add(this.DateEdit);
         this.Controls.Add(this.DateLabel);
         this.Controls.Add(this.label1);
         this.HelpIndexKeyword = "Deposits";
         this.Name = "AddEnterMemberDeposits";
         this.Section = ViewSection.Members;
         this.Size = new System.Drawing.Size(576, 384);
         this.EnterDeposistsDefaultsGroup.ResumeLayout(false);
         this.EnterDeposistsDefaultsGroup.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion Component Designer generated code

      /// <summary>
      /// Raised by the behavior that editGrid1_GettingCellValue attaches to the payment cells.
      /// </summary>
      private void CellPayment_ValueChanged(object sender, SourceGrid2.PositionEventArgs e)
      {
         this.displayTotals();
      }

      /// <summary>
      /// Sums every entry's payment and fee. Example: payments of 10, 20 and 0 give a payment total
      /// of 30, shown as currency.
      /// </summary>
      private void displayTotals()
      {
         totalPayments = 0.0M;
         totalFees = 0.0M;

         foreach (MemberDepositList.MemberDeposit obj in currentList.DepositList)
         {
            totalPayments += obj.Payment;
            totalFees += obj.Fee;
         }

         paymentTotal.Text = String.Format("{0:c}", totalPayments);
         feeTotal.Text = String.Format("{0:c}", totalFees);
      }

      private void PaymentText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // An empty box passes validation and is treated as zero when the data is read.
         if (this.PaymentText.Text == "")
            return;

         string text = this.PaymentText.Text;
         ValidateClass validator = new ValidateClass();
         // On failure, cancelling the event keeps focus in the box and selects its text so it can
         // be retyped.
         if (!validator.CheckAmount(text, this.DefaultPaymentLabel.Text,15))
         {
            e.Cancel = true;
            this.PaymentText.Select(0, this.PaymentText.Text.Length);
         }
      }

      private void PaymentText_Validated(object sender, System.EventArgs e)
      {
         // Clearing the box leaves DefaultPayment and all entries unchanged.
         if (this.PaymentText.Text == "")
            return;

         decimal oldValue = decimal.Parse(this.PaymentText.Text);

         // Only a value different from the stored default takes effect, and it then overwrites
         // every entry's Payment, including amounts edited by hand. Example: changing it from 0 to
         // 25 with 4 rows sets each row to 25 and the total to 100.
         if (oldValue != this.currentList.DefaultPayment)
         {
            foreach (MemberDepositList.MemberDeposit obj in currentList.DepositList)
            {
               obj.Payment = oldValue;
            }
            this.currentList.DefaultPayment = oldValue;

            // Show new values
            this.displayTotals();
            // Resetting RowCount makes the grid fetch the new row values.
            this.editGrid1.RowCount = currentList.DepositList.Count;
         }
      }



      /// <summary>
      /// Works like PaymentText_Validated, but on each entry's Fee and on DefaultFee.
      /// </summary>
      private void FeeText_Validated(object sender, System.EventArgs e)
      {
         if (this.FeeText.Text == "")
            return;

         decimal oldValue = decimal.Parse(this.FeeText.Text);


         if (oldValue != this.currentList.DefaultFee)
         {
            foreach (MemberDepositList.MemberDeposit obj in currentList.DepositList)
            {
               obj.Fee = oldValue;
            }
            this.currentList.DefaultFee = oldValue;

            // Show new values
            this.displayTotals();
            this.editGrid1.RowCount = currentList.DepositList.Count;
         }
      }

      /// <summary>
      /// Applies the same amount check as PaymentText_Validating, but to the fee box.
      /// </summary>
      private void FeeText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         if (this.FeeText.Text == "")
            return;

         string text = this.FeeText.Text;
         ValidateClass validator = new ValidateClass();
         if (!validator.CheckAmount(text, this.DefaultFeeLabel.Text,15))
         {
            e.Cancel = true;
            this.FeeText.Select(0, this.FeeText.Text.Length);
         }
      }


      private void buttonOK_Click(object sender, System.EventArgs e)
      {
         // Closes only after Done has confirmed and saved.
         if (Done())
         {
            this.Close();
         }
      }

      /// <summary>
      /// The checkbox is read only when a new list is fetched from the club, which the constructor
      /// and OnReloading do.
      /// </summary>
      private void ShowInactiveCheck_CheckedChanged(object sender, System.EventArgs e)
      {
         Reload();
      }

      private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
      {
         MemberDepositList.MemberDeposit obj = (MemberDepositList.MemberDeposit) currentList.DepositList[e.Row];

         // On the first read of a payment cell, a ValueChanged behavior is added to both the even
         // and odd payment cell templates so edits refresh the totals. The flag stops it from
         // being added again on later reads.
         if (colPayment == e.Column && !paymentBehaviorModelAdded)
         {
            CustomEvents ce = new CustomEvents();
            ce.ValueChanged += new PositionEventHandler(this.CellPayment_ValueChanged);
            foreach (Column obj2 in editGrid1.Columns)
            {
               if (obj2 == colPayment)
               {
                  obj2.EvenCell.Behaviors.Add(ce);
                  obj2.OddCell.Behaviors.Add(ce);
               }
            }
            paymentBehaviorModelAdded = true;
         }

         if (colPayment == e.Column)
         {
            e.Value = obj.Payment;
         }
         if (colMembers == e.Column)
         {
            // The member is looked up on every read of the name cell, and inactive members are
            // shown with a leading asterisk.
            DesktopMember member = Club.GetMemberData(obj.MemberId);

            if (!member.IsActive)
            {
               e.Value = "*" + obj.MemberName;
            }
            else
            {
               e.Value = obj.MemberName;
            }
         }
         if (colFee == e.Column)
         {
            e.Value = obj.Fee;
         }
         if (colRemarks == e.Column)
         {
            e.Value = obj.Remark;
         }
      }

      private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
      {
         // Payment and fee values are cast to decimal, so the grid must pass a decimal for these
         // columns.
         if (e.Column == colPayment)
         {
            ((MemberDepositList.MemberDeposit) currentList.DepositList[e.Row]).Payment = (decimal) e.Value;
         }

         if (e.Column == colFee)
         {
            ((MemberDepositList.MemberDeposit) currentList.DepositList[e.Row]).Fee = (decimal) e.Value;
         }

         if (e.Column == colRemarks)
         {
            ((MemberDepositList.MemberDeposit) currentList.DepositList[e.Row]).Remark = CUtils.notNull(e.Value);
         }

         // The totals are recomputed after every edited cell.
         this.displayTotals();
      }

      private void ShowInactive_CheckedChanged(object sender, System.EventArgs e)
      {
         // Refills only the account combo, not the deposit list, and resets the selection to the
         // first item.
         ReloadAccounts();
      }

      private void ReloadAccounts()
      {
         AccountCombo.Items.Clear();
         accounts = Club.GetAccountIdList();

         // Rebuilt from scratch so it matches the fresh accounts list, keeping the Active ids in
         // their original order.
         activeAccounts = new ArrayList();
         foreach (int acctId in accounts)
         {
            CAccount acct = Club.GetAccountData(acctId);
            if (acct.Active)
            {
               activeAccounts.Add(acctId);
            }
         }

         // The combo order matches the chosen list, so item i is list entry i, which
         // getDataFromControls relies on.
         foreach (int acctId in (ShowInactiveAccounts.Checked ? accounts : activeAccounts))
         {
            CAccount acct = Club.GetAccountData(acctId);
            AccountCombo.Items.Add(acct.cca_brief_name);
         }

         // When no account is listed, nothing is selected and SelectedIndex stays -1.
         if (AccountCombo.Items.Count > 0)
         {
            AccountCombo.SelectedIndex = 0;
         }
      }
   }
}
