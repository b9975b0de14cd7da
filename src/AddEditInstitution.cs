/*
 * Edits one club cash account. LoadData pulls an existing account by id into the controls, or
 * NewData clears the screen for a new one. ValidateData requires an account name, and SaveData
 * copies the controls into the loaded account or into a fresh CAccount. It adds the account to the
 * club the first time and updates it after that. The account field is the shared state that
 * decides add versus update and feeds AccountID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for AddEditInstitution.
	/// </summary>
	internal class AddEditInstitution : ClubContentControl
	{
		/// <summary>
		/// Null until LoadData or a first successful SaveData runs. While it is null, SaveData adds
		/// a new account and AccountID reports 0.
		/// </summary>
		CAccount account = null;

		#region Windows Form Designer generated code

		public AddEditInstitution() : base(null)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{
			this.AddEditLabel = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.FinancialLabel = new System.Windows.Forms.Label();
			this.AccountNumLabel = new System.Windows.Forms.Label();
			this.AccountNameLabel = new System.Windows.Forms.Label();
			this.AccountTypeLabel = new System.Windows.Forms.Label();
			this.TaxLabel = new System.Windows.Forms.Label();
			this.FinancialText = new System.Windows.Forms.TextBox();
			this.AccountNameText = new System.Windows.Forms.TextBox();
			this.AccountNumText = new System.Windows.Forms.TextBox();
			this.YesRadio = new System.Windows.Forms.RadioButton();
			this.NoRadio = new System.Windows.Forms.RadioButton();
			this.AccountInactive = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// AddEditLabel
			// 
			this.AddEditLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AddEditLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.AddEditLabel.Location = new System.Drawing.Point(28, 16);
			this.AddEditLabel.Name = "AddEditLabel";
			this.AddEditLabel.Size = new System.Drawing.Size(320, 24);
			this.AddEditLabel.TabIndex = 1;
			this.AddEditLabel.Text = "Add/Edit Financial Institution Accounts";
			this.AddEditLabel.Visible = false;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(36, 40);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(236, 16);
			this.AccountLabel.TabIndex = 2;
			this.AccountLabel.Text = "$AccountName (for edit)";
			this.AccountLabel.Visible = false;
			// 
			// FinancialLabel
			// 
			this.FinancialLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.FinancialLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FinancialLabel.Location = new System.Drawing.Point(-4, 72);
			this.FinancialLabel.Name = "FinancialLabel";
			this.FinancialLabel.Size = new System.Drawing.Size(208, 16);
			this.FinancialLabel.TabIndex = 3;
			this.FinancialLabel.Text = "Financial Institution Name:";
			this.FinancialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountNumLabel
			// 
			this.AccountNumLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountNumLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountNumLabel.Location = new System.Drawing.Point(48, 104);
			this.AccountNumLabel.Name = "AccountNumLabel";
			this.AccountNumLabel.Size = new System.Drawing.Size(152, 16);
			this.AccountNumLabel.TabIndex = 4;
			this.AccountNumLabel.Text = "Account Number:";
			this.AccountNumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AccountNumLabel.Visible = false;
			// 
			// AccountNameLabel
			// 
			this.AccountNameLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountNameLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountNameLabel.Location = new System.Drawing.Point(44, 136);
			this.AccountNameLabel.Name = "AccountNameLabel";
			this.AccountNameLabel.Size = new System.Drawing.Size(160, 16);
			this.AccountNameLabel.TabIndex = 5;
			this.AccountNameLabel.Text = "Account Name:";
			this.AccountNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountTypeLabel
			// 
			this.AccountTypeLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountTypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountTypeLabel.Location = new System.Drawing.Point(80, 208);
			this.AccountTypeLabel.Name = "AccountTypeLabel";
			this.AccountTypeLabel.Size = new System.Drawing.Size(120, 16);
			this.AccountTypeLabel.TabIndex = 6;
			this.AccountTypeLabel.Text = "Account Type:";
			this.AccountTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AccountTypeLabel.Visible = false;
			// 
			// TaxLabel
			// 
			this.TaxLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.TaxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxLabel.Location = new System.Drawing.Point(32, 248);
			this.TaxLabel.Name = "TaxLabel";
			this.TaxLabel.Size = new System.Drawing.Size(208, 16);
			this.TaxLabel.TabIndex = 7;
			this.TaxLabel.Text = "Is this a Tax-Free Cash Account?";
			this.TaxLabel.Visible = false;
			// 
			// FinancialText
			// 
			this.FinancialText.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.FinancialText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.FinancialText.Location = new System.Drawing.Point(212, 72);
			this.FinancialText.MaxLength = 30;
			this.FinancialText.Name = "FinancialText";
			this.FinancialText.Size = new System.Drawing.Size(168, 27);
			this.FinancialText.TabIndex = 1;
			this.FinancialText.Text = "";
			// 
			// AccountNameText
			// 
			this.AccountNameText.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountNameText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountNameText.Location = new System.Drawing.Point(212, 136);
			this.AccountNameText.MaxLength = 27;
			this.AccountNameText.Name = "AccountNameText";
			this.AccountNameText.Size = new System.Drawing.Size(168, 27);
			this.AccountNameText.TabIndex = 3;
			this.AccountNameText.Text = "";
			// 
			// AccountNumText
			// 
			this.AccountNumText.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountNumText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountNumText.Location = new System.Drawing.Point(212, 104);
			this.AccountNumText.MaxLength = 27;
			this.AccountNumText.Name = "AccountNumText";
			this.AccountNumText.Size = new System.Drawing.Size(168, 27);
			this.AccountNumText.TabIndex = 2;
			this.AccountNumText.Text = "";
			this.AccountNumText.Visible = false;
			// 
			// YesRadio
			// 
			this.YesRadio.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.YesRadio.Location = new System.Drawing.Point(248, 248);
			this.YesRadio.Name = "YesRadio";
			this.YesRadio.Size = new System.Drawing.Size(64, 16);
			this.YesRadio.TabIndex = 5;
			this.YesRadio.TabStop = true;
			this.YesRadio.Text = "Yes";
			this.YesRadio.Visible = false;
			// 
			// NoRadio
			// 
			this.NoRadio.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.NoRadio.Checked = true;
			this.NoRadio.Location = new System.Drawing.Point(312, 248);
			this.NoRadio.Name = "NoRadio";
			this.NoRadio.Size = new System.Drawing.Size(64, 16);
			this.NoRadio.TabIndex = 6;
			this.NoRadio.TabStop = true;
			this.NoRadio.Text = "No";
			this.NoRadio.Visible = false;
			// 
			// AccountInactive
			// 
			this.AccountInactive.Anchor = (System.Windows.Forms.AnchorStyles.Top);
			this.AccountInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AccountInactive.Location = new System.Drawing.Point(50, 168);
			this.AccountInactive.Name = "AccountInactive";
			this.AccountInactive.Size = new System.Drawing.Size(176, 24);
			this.AccountInactive.TabIndex = 8;
			this.AccountInactive.Text = "Account is inactive";
			this.AccountInactive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AddEditInstitution
			// 
			this.Controls.Add(this.AccountInactive);
			this.Controls.Add(this.NoRadio);
			this.Controls.Add(this.YesRadio);
			this.Controls.Add(this.AccountNumText);
			this.Controls.Add(this.AccountNameText);
			this.Controls.Add(this.FinancialText);
			this.Controls.Add(this.TaxLabel);
			this.Controls.Add(this.AccountTypeLabel);
			this.Controls.Add(this.AccountNameLabel);
			this.Controls.Add(this.AccountNumLabel);
			this.Controls.Add(this.FinancialLabel);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.AddEditLabel);
			this.Name = "AddEditInstitution";
			this.Size = new System.Drawing.Size(392, 272);
			this.ResumeLayout(false);

		}
		#endregion


		public void LoadData(int accountId)
		{
			account = Club.GetAccountData (accountId);

			AccountLabel.Visible = true;
			AccountLabel.Text = account.cca_brief_name;
			FinancialText.Text = account.cca_full_name;
			AccountNameText.Text = account.cca_brief_name;
			YesRadio.Checked = account.cca_is_petty_cash;
			// The checkbox shows the inverse of Active, so an active account leaves it unchecked.
			AccountInactive.Checked = !account.Active;
		}
			
		public bool ValidateData()
		{
			ValidateClass v = new ValidateClass();
			if (!v.CheckEmptyText(AccountNameText.Text, "Account Name"))
			{
				return false;
			}
			return true;
		}

		public void NewData()
		{
			AccountLabel.Text = "";
			FinancialText.Text = "";

			AccountInactive.Visible = false;
		}


		public bool SaveData()
		{
			// When an account is loaded, that object is edited in place, so its cca_id and balance
			// carry into the update call.
			CAccount tempData = account == null ? new CAccount() : account;

			tempData.cca_full_name = FinancialText.Text;
			tempData.cca_brief_name = AccountNameText.Text;
			tempData.cca_is_petty_cash = YesRadio.Checked;
			tempData.Active = !AccountInactive.Checked;

			// The tolerance absorbs floating-point rounding: a balance of 0.00005 counts as zero,
			// but 0.01 blocks marking the account inactive.
			if (AccountInactive.Checked && Math.Abs(tempData.balance) > .0001)
			{
				MessageBox.Show(this, "You can mark cash account as inactive only if it has a zero balance");
				return false;
			}


			if (account == null)
			{
				Club.AddAccountData(tempData);
				MessageBox.Show(tempData.cca_full_name + " has been added to the club.", "Account Changes Confirmed");
				// Keeping the added object means a second SaveData call goes through
				// SetAccountData rather than AddAccountData.
				account = tempData;
			}
			else
			{
				Club.SetAccountData(tempData.cca_id, tempData);
				MessageBox.Show("Your changes to " + tempData.cca_full_name + " have been saved.", "Account Changes Confirmed");
			}

			return true;
		}

		public int AccountID
		{
			get
			{
				// 0 is returned while no account has been loaded or added.
				return account == null ? 0 : account.cca_id;
			}
		}

		private System.Windows.Forms.Label AddEditLabel;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label FinancialLabel;
		private System.Windows.Forms.Label AccountNumLabel;
		private System.Windows.Forms.Label AccountNameLabel;
		private System.Windows.Forms.Label AccountTypeLabel;
		private System.Windows.Forms.Label TaxLabel;
		private System.Windows.Forms.TextBox FinancialText;
		private System.Windows.Forms.TextBox AccountNameText;
		private System.Windows.Forms.TextBox AccountNumText;
		private System.Windows.Forms.RadioButton YesRadio;
		private System.Windows.Forms.CheckBox AccountInactive;
		private System.Windows.Forms.RadioButton NoRadio;
		
	}
}
