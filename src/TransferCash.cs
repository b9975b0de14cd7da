/*
 * Two WinForms controls for club transactions. TransferCash edits a cash transfer between two club
 * accounts. Its constructor builds accList, the account ids other than petty cash, and fills both
 * combos with their names in that same order, so a combo index maps back to an account id through
 * accList. ValidateData checks the amount text, and LoadData turns stored ids back into combo
 * indexes. SaveData turns the selections into ids, warns about a shortfall, asks for confirmation,
 * and passes the transfer to DesktopClub.SaveTransferCash. SellSecurityConfirm is a read-only grid
 * of caption and value labels, filled once from a TransactionData in its constructor.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using JalmeTro.ClubAccounting.Standard;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting;

using DevComponents.DotNetBar;


namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// This class is a subclass of TransactionEditor, and allows the user to create
	/// a transaction for a transfer of cash between two of the club's accounts
	/// </summary>
	internal class TransferCash : TransactionEditor
	{
		/// <summary>
		/// Kept for SaveData, which uses it for the balance lookup, the account names in the
		/// confirmation text and the save itself.
		/// </summary>
		DesktopClub currentClub;
		/// <summary>
		/// Account ids in combo order: entry i is item i in both Account1Combo and Account2Combo,
		/// which LoadData and SaveData rely on when converting between ids and indexes.
		/// </summary>
		ArrayList accList;

		private System.Windows.Forms.Label CommentsLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label account1Label;
		private System.Windows.Forms.Label account2Label;
		private System.Windows.Forms.Label TransferLabel;
		private System.Windows.Forms.ComboBox Account1Combo;
		private System.Windows.Forms.ComboBox Account2Combo;
		private System.Windows.Forms.TextBox Comments;
		private System.Windows.Forms.TextBox AmountText;
			
		/// <summary>
		/// InitializeComponent must run before anything else here, because the combos and
		/// AmountText fields are only created there.
		/// </summary>
		public TransferCash (DesktopClub club) : base()
		{
			InitializeComponent();

			currentClub = club;
			
			// a list storing the index of each fund to be put into the comboboxes
			accList = club.GetAccountIdList();

			// remove the bank account which corresponds to the petty cash fund
			// since a transfer between this and the petty cash should not be allowed
			for (int ii = accList.Count-1; ii >= 0; ii--)
			{
				// The loop runs from the end so RemoveAt(ii) only shifts entries already checked;
				// with ids [5,7,9] and 7 as petty cash, removing at ii=1 leaves 5 still at index 0
				// for the next pass.
				ClubAccountFacade bank_account = club.GetAccountData ((int)accList[ii]);
				if (bank_account.cca_is_petty_cash)
				{
					accList.RemoveAt (ii);
				}
			}

		// Both combos receive the same names in accList order, which keeps the item indexes of
		// both aligned with accList.
		for (int i = 0; i < accList.Count; i++)
		{
			int acct = (int)accList[i];
			string name = club.GetAccountName (acct);
			Account1Combo.Items.Add (name);
			Account2Combo.Items.Add (name);

		}

			// With no accounts left, both combos stay with SelectedIndex -1.
			if (Account1Combo.Items.Count != 0)
				Account1Combo.SelectedIndex = 0;

			if (Account2Combo.Items.Count != 0)
				Account2Combo.SelectedIndex = 0;
		
			// This decimal is 0 with scale 1 (0.0), and the "0.00" format shows it as "0.00".
			decimal zero = new decimal (0,0,0,false, 1);
			this.AmountText.Text = zero.ToString ("0.00");
		}


	/// <summary>
	/// The layout reads as one sentence: "Transfer from:" above Account1Combo, then "account to",
	/// then Account2Combo and "account". AmountText.MaxLength of 15 matches the length passed to
	/// CheckAmount.
	/// </summary>
	private void InitializeComponent()
	{
			this.CommentsLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.account1Label = new System.Windows.Forms.Label();
			this.account2Label = new System.Windows.Forms.Label();
			this.TransferLabel = new System.Windows.Forms.Label();
			this.Account1Combo = new System.Windows.Forms.ComboBox();
			this.Account2Combo = new System.Windows.Forms.ComboBox();
			this.Comments = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// CommentsLabel
			// 
			this.CommentsLabel.Location = new System.Drawing.Point(8, 140);
			this.CommentsLabel.Name = "CommentsLabel";
			this.CommentsLabel.Size = new System.Drawing.Size(160, 16);
			this.CommentsLabel.TabIndex = 0;
			this.CommentsLabel.Text = "Comments:";
			this.CommentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Location = new System.Drawing.Point(-8, 8);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(176, 16);
			this.AmountLabel.TabIndex = 8;
			this.AmountLabel.Text = "Amount of Transfer:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// account1Label
			// 
			this.account1Label.Location = new System.Drawing.Point(350, 72);
			this.account1Label.Name = "account1Label";
			this.account1Label.Size = new System.Drawing.Size(219, 21);
			this.account1Label.TabIndex = 2;
			this.account1Label.Text = "account to";
			// 
			// account2Label
			// 
			this.account2Label.Location = new System.Drawing.Point(350, 104);
			this.account2Label.Name = "account2Label";
			this.account2Label.Size = new System.Drawing.Size(244, 21);
			this.account2Label.TabIndex = 3;
			this.account2Label.Text = "account";
			// 
			// TransferLabel
			// 
			this.TransferLabel.Location = new System.Drawing.Point(208, 31);
			this.TransferLabel.Name = "TransferLabel";
			this.TransferLabel.Size = new System.Drawing.Size(121, 33);
			this.TransferLabel.TabIndex = 4;
			this.TransferLabel.Text = "Transfer from:";
			this.TransferLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// Account1Combo
			// 
			this.Account1Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Account1Combo.Location = new System.Drawing.Point(176, 72);
			this.Account1Combo.Name = "Account1Combo";
			this.Account1Combo.Size = new System.Drawing.Size(168, 21);
			this.Account1Combo.TabIndex = 5;
			// 
			// Account2Combo
			// 
			this.Account2Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Account2Combo.Location = new System.Drawing.Point(176, 104);
			this.Account2Combo.Name = "Account2Combo";
			this.Account2Combo.Size = new System.Drawing.Size(168, 21);
			this.Account2Combo.TabIndex = 6;
			// 
			// Comments
			// 
			this.Comments.Location = new System.Drawing.Point(176, 140);
			this.Comments.Name = "Comments";
			this.Comments.Size = new System.Drawing.Size(200, 20);
			this.Comments.TabIndex = 7;
			// 
			// AmountText
			// 
			this.AmountText.Location = new System.Drawing.Point(176, 8);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(72, 20);
			this.AmountText.TabIndex = 1;
			// 
			// TransferCash
			// 
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.Comments);
			this.Controls.Add(this.Account2Combo);
			this.Controls.Add(this.Account1Combo);
			this.Controls.Add(this.TransferLabel);
			this.Controls.Add(this.account2Label);
			this.Controls.Add(this.account1Label);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.CommentsLabel);
			this.HelpIndexKeyword = "Transfer Cash";
			this.Name = "TransferCash";
			this.Size = new System.Drawing.Size(440, 184);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Checks that the amount field was filled in properly
		/// </summary>
		/// <returns>False if the amount was incomplete or inacurate, true otherwise</returns>
		public override bool ValidateData ()
		{
			ValidateClass Valid = new ValidateClass ();
			// The 15 here is the same limit as AmountText.MaxLength.
			return Valid.CheckAmount (this.AmountText.Text, "Amount of Transfer", 15);
		}


        /// <summary>
        /// Inherited from the TransactionWin Form (TransactionEditor),
        /// clears the amount field, primes it for a new transaction
        /// </summary>
        public override void NewData(TransactionDelegate TDelegate)
		{
			// Only the amount is cleared; the combo selections and the comments keep their current
			// values.
			this.AmountText.Text = "";
		}

        /// <summary>
        /// Inherited from the TransactionWin Form (TransactionEditor),
        /// takes the data given and fills in
        /// the fields on the form to edit the transaction
        /// </summary>
        public override void LoadData(TransactionDelegate TDelegate)
		{
			TransactionData tdata = TDelegate.GetData();

			this.Comments.Text = tdata.Remarks;

			this.AmountText.Text = tdata.Amount.ToString();

			// Account1Combo is the "from" side and takes AccountIndex2; Account2Combo is the "to"
			// side and takes AccountIndex. The stored account ids are found in accList, whose
			// order the combos follow.
			if (Account1Combo.Items.Count != 0)
				this.Account1Combo.SelectedIndex = accList.IndexOf(tdata.AccountIndex2);

			// If an id is not in accList, IndexOf returns -1 and that combo is left with no
			// selection.
			if (Account2Combo.Items.Count != 0)
				this.Account2Combo.SelectedIndex = accList.IndexOf(tdata.AccountIndex);

			return;
		}

        /// <summary>
        /// Called to save edits, returns true unless there was a problem or
        /// the user decided not to save
        /// </summary>
        public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData tdata = TDelegate.GetData();

			// Comparing indexes amounts to comparing account ids, because both combos follow
			// accList order.
			if (Account1Combo.SelectedIndex == Account2Combo.SelectedIndex)
			{
				MessageBox.Show (this, "You cannot transfer cash to and from the same account! Please\n check your selections and try again.", "Error");
				return false;
			}

			// check if the client is trying to transfer more money than they have in the account
			int this_account_id = (int) accList [this.Account1Combo.SelectedIndex];
			// Account1Combo supplies the source account and Account2Combo the destination.
			int acc_index = (int) accList [this.Account2Combo.SelectedIndex];
			// double.Parse throws FormatException on text it cannot parse, so AmountText must hold
			// a number by this point.
			double amount = double.Parse (AmountText.Text);
			// This is the source account's balance as of the transaction date, looked up by its
			// cca_id.
			double balance = AccountingBusinessLogic.GetAccountBalance (currentClub, currentClub.GetAccountData (this_account_id).cca_id, tdata.Date, 0);
			
			// The prompt only appears when the balance is short. For example, with a balance of 50
			// and an amount of 80, the prompt is shown, and any answer other than Yes cancels the
			// save.
			if ((balance < amount) && (MessageBox.Show (this, "You're transferring more money than you have in an account.  Continue?", "Warning", MessageBoxButtons.YesNo) != DialogResult.Yes))
				return false;

			string confirm_msg = "You have entered a cash transfer of $";
			confirm_msg += this.AmountText.Text;
			confirm_msg += " from your ";
			confirm_msg += currentClub.GetAccountName (this_account_id);
			confirm_msg += " to your ";
			confirm_msg += currentClub.GetAccountName (acc_index);
			confirm_msg += " on ";
			confirm_msg += tdata.Date.ToShortDateString ();
			confirm_msg += ". Are you sure?";

			DialogResult res = MessageBox.Show (this, confirm_msg , "Confirm Transfer", MessageBoxButtons.YesNo);
			// With YesNo buttons, only an explicit No cancels here.
			if (res == DialogResult.No)
				return false;

			// The using block disposes the progress dialog once SaveTransferCash returns or
			// throws.
			using (ReportProgressDialog dlg = new ReportProgressDialog())
			{
				dlg.Show();

				// Passing tdata.ID ties the saved transfer to the transaction being edited.
				currentClub.SaveTransferCash (tdata.Date, this_account_id, acc_index, amount, tdata.ID, this.Comments.Text, dlg);
			}

			return true;
		}

	}

	/// <summary>
	/// This class is a subclass of UserControl, it defines a set of labels to display
	/// the transaction data for confirming a Sale of Securities
	/// </summary>
	internal class SellSecurityConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Proceeds2Label;
		private System.Windows.Forms.Label Commission2Label;
		private System.Windows.Forms.Label Sale2Label;
		private System.Windows.Forms.Label Shares2Label;
		private System.Windows.Forms.Label Security2Label;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label ProceedsLabel;
		private System.Windows.Forms.Label CommissionLabel;
		private System.Windows.Forms.Label SaleLabel;
		private System.Windows.Forms.Label SharesLabel;
		private System.Windows.Forms.Label SecuirtyLabel;
		private System.Windows.Forms.Label TransactionLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label Service2Label;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// transaction data object is automatically filled in once a sale is confirmed
		/// </summary>
		/// <param name="data"> the data to fill into the labels </param>
		/// <param name="TDelegate"> for getting the security name and account name </param>

		public SellSecurityConfirm (TransactionData data, TransactionDelegate TDelegate)
		{
			InitializeComponent();

			// Money values go through Format.Currency. NetTotal is shown as the sale price and
			// Total as the proceeds.
			this.Commission2Label.Text = Format.Currency (data.Commission);
			this.Service2Label.Text = Format.Currency (data.ServiceCharge);
			this.Sale2Label.Text = Format.Currency (data.NetTotal);
			this.Shares2Label.Text = data.NumShares.ToString ();
			this.Service2Label.Text = Format.Currency (data.ServiceCharge);
			this.Remarks2Label.Text = data.Remarks;
			this.Proceeds2Label.Text = Format.Currency (data.Total);
			// The security and account names come from the delegate, using the indexes stored in
			// the data.
			this.Security2Label.Text = TDelegate.GetSecurityName (data.SecurityIndex);
			this.AccountLabel.Text = TDelegate.GetAccountName (data.AccountIndex);
			this.DateLabel.Text = data.Date.ToString ("d");
		}

		/// <summary>
		/// Bold captions sit in the left column and their values at x=160, in rows 24 pixels apart.
		/// </summary>
		private void InitializeComponent()
		{
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Proceeds2Label = new System.Windows.Forms.Label();
			this.Commission2Label = new System.Windows.Forms.Label();
			this.Sale2Label = new System.Windows.Forms.Label();
			this.Shares2Label = new System.Windows.Forms.Label();
			this.Security2Label = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.ProceedsLabel = new System.Windows.Forms.Label();
			this.CommissionLabel = new System.Windows.Forms.Label();
			this.SaleLabel = new System.Windows.Forms.Label();
			this.SharesLabel = new System.Windows.Forms.Label();
			this.SecuirtyLabel = new System.Windows.Forms.Label();
			this.TransactionLabel = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Service2Label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(160, 200);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 34;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Proceeds2Label
			// 
			this.Proceeds2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Proceeds2Label.Location = new System.Drawing.Point(160, 176);
			this.Proceeds2Label.Name = "Proceeds2Label";
			this.Proceeds2Label.Size = new System.Drawing.Size(144, 16);
			this.Proceeds2Label.TabIndex = 32;
			this.Proceeds2Label.Text = "proceeds";
			this.Proceeds2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Commission2Label
			// 
			this.Commission2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Commission2Label.Location = new System.Drawing.Point(160, 128);
			this.Commission2Label.Name = "Commission2Label";
			this.Commission2Label.Size = new System.Drawing.Size(144, 16);
			this.Commission2Label.TabIndex = 31;
			this.Commission2Label.Text = "commis";
			this.Commission2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Commission2Label.UseMnemonic = false;
			// 
			// Sale2Label
			// 
			this.Sale2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Sale2Label.Location = new System.Drawing.Point(160, 104);
			this.Sale2Label.Name = "Sale2Label";
			this.Sale2Label.Size = new System.Drawing.Size(144, 16);
			this.Sale2Label.TabIndex = 30;
			this.Sale2Label.Text = "price";
			this.Sale2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Shares2Label
			// 
			this.Shares2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Shares2Label.Location = new System.Drawing.Point(160, 80);
			this.Shares2Label.Name = "Shares2Label";
			this.Shares2Label.Size = new System.Drawing.Size(144, 16);
			this.Shares2Label.TabIndex = 29;
			this.Shares2Label.Text = "num";
			this.Shares2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Security2Label
			// 
			this.Security2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Security2Label.Location = new System.Drawing.Point(160, 56);
			this.Security2Label.Name = "Security2Label";
			this.Security2Label.Size = new System.Drawing.Size(144, 16);
			this.Security2Label.TabIndex = 28;
			this.Security2Label.Text = "sec";
			this.Security2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(160, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(144, 16);
			this.DateLabel.TabIndex = 27;
			this.DateLabel.Text = "Date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RemarksLabel.Location = new System.Drawing.Point(0, 200);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(152, 16);
			this.RemarksLabel.TabIndex = 26;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProceedsLabel
			// 
			this.ProceedsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ProceedsLabel.Location = new System.Drawing.Point(0, 176);
			this.ProceedsLabel.Name = "ProceedsLabel";
			this.ProceedsLabel.Size = new System.Drawing.Size(152, 16);
			this.ProceedsLabel.TabIndex = 24;
			this.ProceedsLabel.Text = "Proceeds:";
			this.ProceedsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CommissionLabel
			// 
			this.CommissionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommissionLabel.Location = new System.Drawing.Point(0, 128);
			this.CommissionLabel.Name = "CommissionLabel";
			this.CommissionLabel.Size = new System.Drawing.Size(152, 16);
			this.CommissionLabel.TabIndex = 23;
			this.CommissionLabel.Text = "Commission:";
			this.CommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CommissionLabel.UseMnemonic = false;
			// 
			// SaleLabel
			// 
			this.SaleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SaleLabel.Location = new System.Drawing.Point(0, 104);
			this.SaleLabel.Name = "SaleLabel";
			this.SaleLabel.Size = new System.Drawing.Size(152, 16);
			this.SaleLabel.TabIndex = 22;
			this.SaleLabel.Text = "Sale price (total):";
			this.SaleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SharesLabel
			// 
			this.SharesLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SharesLabel.Location = new System.Drawing.Point(0, 80);
			this.SharesLabel.Name = "SharesLabel";
			this.SharesLabel.Size = new System.Drawing.Size(152, 16);
			this.SharesLabel.TabIndex = 21;
			this.SharesLabel.Text = "Shares Sold:";
			this.SharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SecuirtyLabel
			// 
			this.SecuirtyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SecuirtyLabel.Location = new System.Drawing.Point(0, 56);
			this.SecuirtyLabel.Name = "SecuirtyLabel";
			this.SecuirtyLabel.Size = new System.Drawing.Size(152, 16);
			this.SecuirtyLabel.TabIndex = 20;
			this.SecuirtyLabel.Text = "Security:";
			this.SecuirtyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TransactionLabel
			// 
			this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TransactionLabel.Location = new System.Drawing.Point(0, 8);
			this.TransactionLabel.Name = "TransactionLabel";
			this.TransactionLabel.Size = new System.Drawing.Size(152, 16);
			this.TransactionLabel.TabIndex = 19;
			this.TransactionLabel.Text = "Transaction Date:";
			this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(160, 32);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(144, 16);
			this.AccountLabel.TabIndex = 143;
			this.AccountLabel.Text = "acct";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 16);
			this.label2.TabIndex = 142;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Service2Label
			// 
			this.Service2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Service2Label.Location = new System.Drawing.Point(160, 152);
			this.Service2Label.Name = "Service2Label";
			this.Service2Label.Size = new System.Drawing.Size(144, 16);
			this.Service2Label.TabIndex = 145;
			this.Service2Label.Text = "service";
			this.Service2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Service2Label.UseMnemonic = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(0, 152);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(152, 16);
			this.label3.TabIndex = 144;
			this.label3.Text = "Service Charge:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.UseMnemonic = false;
			// 
			// SellSecurityConfirm
			// 
			this.Controls.Add(this.Service2Label);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Proceeds2Label);
			this.Controls.Add(this.Commission2Label);
			this.Controls.Add(this.Sale2Label);
			this.Controls.Add(this.Shares2Label);
			this.Controls.Add(this.Security2Label);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.ProceedsLabel);
			this.Controls.Add(this.CommissionLabel);
			this.Controls.Add(this.SaleLabel);
			this.Controls.Add(this.SharesLabel);
			this.Controls.Add(this.SecuirtyLabel);
			this.Controls.Add(this.TransactionLabel);
			this.Name = "SellSecurityConfirm";
			this.Size = new System.Drawing.Size(320, 232);
			this.ResumeLayout(false);

		}

	}//end of SellSecurityConfirm class
}
