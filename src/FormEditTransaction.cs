/*
 * Dialog for editing one transaction, with the detailed fields left to a TransactionEditor that is
 * expected to be panel1's first control (panel1 is public). The constructor lists the accounts and
 * loads the date, type label and account selection from the TransactionDelegate's data. Each
 * change of date or account writes both back into that data and pushes it to the editor. OK asks
 * the editor to validate and then save, and closes only when both succeed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	internal class FormEditTransaction : System.Windows.Forms.Form
	{
		TransactionDelegate TDelegate;
		private System.Windows.Forms.Label TransactionDynamicLabel;
		private System.Windows.Forms.Label TransactionTypeLabel;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.DateTimePicker TransactionDate;
		private System.Windows.Forms.ComboBox AccountCombo;

		/// <summary>
		/// Hides the date label and the date picker together; ShowDate reverses this.
		/// </summary>
		public void HideDate()
		{
            DateLabel.Visible = TransactionDate.Visible = false;
		}

        public void ShowDate()
        {
            DateLabel.Visible = TransactionDate.Visible = true;
        }

        public FormEditTransaction(TransactionDelegate TDelegate)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.TDelegate=TDelegate;
            //
            // No minimize, maximize or close buttons
            // unless truly necessary
			this.ControlBox=false;
            // AccountIndex is an account id; the combo lists the accounts in GetAccountIdList
            // order, so a combo position maps to the id at that position.
            foreach (int id in TDelegate.club.GetAccountIdList())
            {
                AccountCombo.Items.Add(TDelegate.club.GetAccountName(id));
            }
			TransactionData td=(TransactionData)TDelegate.GetData();
			this.TransactionDate.Value=td.Date;
            // GetAccountIndexByID turns the stored id into a combo position. Setting SelectedIndex
            // raises SelectedIndexChanged, but UpdateControl returns early because panel1 is still
            // empty here.
            this.AccountCombo.SelectedIndex = TDelegate.club.GetAccountIndexByID(td.AccountIndex);
			// The Type enum value is used as a list index, so its numbers must match the positions
			// returned by GetTransactionTypes.
			this.TransactionDynamicLabel.Text=TDelegate.GetTransactionTypes()[(int)td.Type].ToString();
			this.TreatAccountCombo();
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TransactionDynamicLabel = new System.Windows.Forms.Label();
            this.TransactionTypeLabel = new System.Windows.Forms.Label();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TransactionDate = new System.Windows.Forms.DateTimePicker();
            this.AccountCombo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // TransactionDynamicLabel
            // 
            this.TransactionDynamicLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TransactionDynamicLabel.Location = new System.Drawing.Point(176, 40);
            this.TransactionDynamicLabel.Name = "TransactionDynamicLabel";
            this.TransactionDynamicLabel.Size = new System.Drawing.Size(266, 14);
            this.TransactionDynamicLabel.TabIndex = 12;
            this.TransactionDynamicLabel.Text = "$Transaction Type";
            this.TransactionDynamicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TransactionTypeLabel
            // 
            this.TransactionTypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TransactionTypeLabel.Location = new System.Drawing.Point(40, 40);
            this.TransactionTypeLabel.Name = "TransactionTypeLabel";
            this.TransactionTypeLabel.Size = new System.Drawing.Size(127, 14);
            this.TransactionTypeLabel.TabIndex = 9;
            this.TransactionTypeLabel.Text = "Transaction Type:";
            this.TransactionTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AccountLabel
            // 
            this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AccountLabel.Location = new System.Drawing.Point(104, 64);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(66, 17);
            this.AccountLabel.TabIndex = 8;
            this.AccountLabel.Text = "Account:";
            this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DateLabel
            // 
            this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.DateLabel.Location = new System.Drawing.Point(88, 8);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(80, 16);
            this.DateLabel.TabIndex = 7;
            this.DateLabel.Text = "Date:";
            this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OKButton
            // 
            this.OKButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.OKButton.Location = new System.Drawing.Point(192, 418);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(56, 25);
            this.OKButton.TabIndex = 13;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.cancelButton.Location = new System.Drawing.Point(264, 418);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(56, 25);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "Cancel";
            // 
            // panel1
            // 
            this.panel1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.panel1.Location = new System.Drawing.Point(0, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 316);
            this.panel1.TabIndex = 15;
            // 
            // TransactionDate
            // 
            this.TransactionDate.CustomFormat = "d";
            this.TransactionDate.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TransactionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.TransactionDate.Location = new System.Drawing.Point(176, 8);
            this.TransactionDate.Name = "TransactionDate";
            this.TransactionDate.Size = new System.Drawing.Size(229, 23);
            this.TransactionDate.TabIndex = 17;
            this.TransactionDate.ValueChanged += new System.EventHandler(this.TransactionDate_ValueChanged);
            // 
            // AccountCombo
            // 
            this.AccountCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccountCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AccountCombo.Location = new System.Drawing.Point(176, 64);
            this.AccountCombo.Name = "AccountCombo";
            this.AccountCombo.Size = new System.Drawing.Size(232, 26);
            this.AccountCombo.TabIndex = 18;
            this.AccountCombo.SelectedIndexChanged += new System.EventHandler(this.AccountCombo_SelectedIndexChanged);
            // 
            // FormEditTransaction
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(519, 455);
            this.ControlBox = false;
            this.Controls.Add(this.AccountCombo);
            this.Controls.Add(this.TransactionDate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.TransactionDynamicLabel);
            this.Controls.Add(this.TransactionTypeLabel);
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.DateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEditTransaction";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit a Transaction";
            this.ResumeLayout(false);

        }


        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // With no editor in panel1, OK does nothing. Cancel still closes the dialog through
            // its DialogResult.
            if (panel1.Controls.Count==0)
            {
                return;
            }
			TransactionEditor editor=(TransactionEditor)panel1.Controls[0];
				
			if (editor.ValidateData())
			{
				if (editor.SaveData(TDelegate))
				{
					this.DialogResult=DialogResult.OK;
					this.Close();                
				}
			}                
        }

		private void TransactionDate_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateControl();
		}

		private void AccountCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateControl();
		}

		private void UpdateControl()
		{
			if (panel1.Controls.Count==0)
			{
				return;
			}
			TransactionEditor editor=(TransactionEditor)panel1.Controls[0];
			// Reads the data, changes it and sets it back, so the delegate holds the new date and
			// account before the editor reloads from it.
			TransactionData td=(TransactionData)TDelegate.GetData();
			td.Date=TransactionDate.Value;
            // Does the reverse of the constructor's mapping: combo position 2 gives the third id
            // in GetAccountIdList, and no selection stores -1.
            td.AccountIndex = AccountCombo.SelectedIndex < 0 ? -1 : (int)TDelegate.club.GetAccountIdList()[AccountCombo.SelectedIndex];
			TDelegate.SetData(td);
			editor.SetData(TDelegate);
		}
		
		private void TreatAccountCombo()
		{
			bool treatAccount;
			TransactionData.TransType type=((TransactionData)TDelegate.GetData()).Type;
			switch (type)
			{
				case TransactionData.TransType.BankingLiabilityInvestment:
					treatAccount=false;
					break;

				case TransactionData.TransType.DuesTransactions:
					treatAccount=false;
					break;

				case TransactionData.TransType.DisbursementsJournal:
					treatAccount=false;
					break;

				case TransactionData.TransType.GeneralJournal:
					treatAccount=false;
					break;
				case TransactionData.TransType.Refund:
					treatAccount=false;
					break;
				case TransactionData.TransType.Fee:
					treatAccount=false;
					break;
				default:
					treatAccount=true;
					break;
			}
            // The six listed types hide the account label and combo; any other type shows them.
            AccountCombo.Visible = AccountLabel.Visible = treatAccount;
		}
    }
}
