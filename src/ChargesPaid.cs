/*
 * Edits a "charges paid" transaction. The host fills the fields with NewData or LoadData, then
 * calls ValidateData and SaveData. LoadSecurities builds two id lists from the club: all
 * securities, and only the active ones. SetupSecuritiesList fills the combo from whichever list
 * the checkbox picks, so a combo index is a position in that list, and SaveData maps it back
 * through the same choice. SaveData asks about future dates and shows a confirmation dialog, and
 * only then saves to the club.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Editor for charges that a company paid on the club's behalf (for example the commission
	/// of a dividend reinvestment plan): the security, the total charges and remarks. No cash
	/// account is involved, so the host hides its account picker for this type.
	/// </summary>
	internal class ChargesPaid : TransactionEditor, IShowInactive
	{
		private TransactionDelegate TDelegate;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label ChargesLabel;
		private System.Windows.Forms.TextBox ChargesText;

		/// <summary>
		/// All security ids in club order; activeSecurities keeps the active ones in the same
		/// relative order.
		/// </summary>
		private ArrayList securities;
		private ArrayList activeSecurities;

		public ChargesPaid()
		{
			InitializeComponent();
		}

		public override void NewData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			LoadSecurities();
			// CheckedChanged fires only when the value changes, so the explicit call below is what
			// fills the combo when the box was already unchecked.
			ShowInactivesCheck.Checked = false;
			SetupSecuritiesList();
			if (SelectSecurityCombo.Items.Count > 0)
			{
				SelectSecurityCombo.SelectedIndex = 0;
			}
			ChargesText.Text = "";
			RemarksText.Text = "";
		}

		public override bool ValidateData()
		{
			ValidateClass validate = new ValidateClass();
			if (!validate.CheckCombo(SelectSecurityCombo.SelectedIndex, "Security"))
			{
				return false;
			}
			return validate.CheckAmount(ChargesText.Text, "Total Charges", 15);
		}

		public override void SetData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			TransactionData td = TDelegate.GetData();

			LoadSecurities();
			// Inactives are shown so that a security which went inactive since can be selected.
			ShowInactivesCheck.Checked = true;
			SetupSecuritiesList();
			// With inactives shown, combo positions equal positions in securities; an id not in
			// the list gives -1, which leaves nothing selected.
			SelectSecurityCombo.SelectedIndex = securities.IndexOf(td.SecurityIndex);

			ChargesText.Text = td.Amount.ToString();
			RemarksText.Text = td.Remarks;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData td = TDelegate.GetData();
			td.Type = TransactionData.TransType.ChargesPaid;
			// Relies on ValidateData having accepted the text.
			td.Amount = decimal.Parse(ChargesText.Text);
			td.Remarks = RemarksText.Text;
			// This must pick the same list SetupSecuritiesList used. For example, with ids [3,5,8]
			// where 5 is inactive and the box is unchecked, the combo shows 3 and 8, and index 1
			// gives 8.
			td.SecurityIndex = (int)(ShowInactivesCheck.Checked ? securities : activeSecurities)[SelectSecurityCombo.SelectedIndex];
			// The delegate already holds the new values even if the user then declines the date or
			// the confirmation.
			TDelegate.SetData(td);

			if (td.Date > DateTime.Now)
			{
				if (MessageBox.Show(this, "The date you have entered (" + td.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					return false;
				}
			}

			using (FormConfirm fc = new FormConfirm())
			{
				fc.Controls.Add(new ChargesPaidConfirm(td, TDelegate));
				if (fc.ShowDialog(FindForm()) != DialogResult.OK)
				{
					return false;
				}
			}
			using (ReportProgressDialog rpd = new ReportProgressDialog())
			{
				rpd.Show();
				TDelegate.SaveToClub(rpd);
			}
			return true;
		}

		void IShowInactive.ShowInactive(object sender, CommandEventArgs args)
		{
			// The change triggers CheckedChanged, which rebuilds the combo; clearing its items
			// leaves no security selected.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs args)
		{
			args.Checked = ShowInactivesCheck.Checked;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.ChargesLabel = new System.Windows.Forms.Label();
			this.ChargesText = new System.Windows.Forms.TextBox();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ChargesLabel
			// 
			this.ChargesLabel.Location = new System.Drawing.Point(19, 64);
			this.ChargesLabel.Name = "ChargesLabel";
			this.ChargesLabel.Size = new System.Drawing.Size(141, 24);
			this.ChargesLabel.TabIndex = 5;
			this.ChargesLabel.Text = "Total Charges:";
			this.ChargesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChargesText
			// 
			this.ChargesText.Location = new System.Drawing.Point(176, 64);
			this.ChargesText.MaxLength = 15;
			this.ChargesText.Name = "ChargesText";
			this.ChargesText.Size = new System.Drawing.Size(96, 20);
			this.ChargesText.TabIndex = 3;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 32);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 2;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 0);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(192, 21);
			this.SelectSecurityCombo.TabIndex = 1;
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(-45, 0);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(205, 24);
			this.SelectSecurityLabel.TabIndex = 6;
			this.SelectSecurityLabel.Text = "Select Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 96);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(192, 20);
			this.RemarksText.TabIndex = 4;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(80, 96);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(80, 24);
			this.RemarksLabel.TabIndex = 7;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChargesPaid
			// 
			this.Controls.Add(this.ChargesLabel);
			this.Controls.Add(this.ChargesText);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.HelpIndexKeyword = "Charges Paid By Company";
			this.Name = "ChargesPaid";
			this.Size = new System.Drawing.Size(408, 128);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			SetupSecuritiesList();
		}

		private void LoadSecurities()
		{
			// TDelegate must be set before this runs, which is why NewData and LoadData assign it
			// first.
			securities = TDelegate.club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			foreach (int id in securities)
			{
				if (TDelegate.GetSecurity(id).active)
				{
					activeSecurities.Add(id);
				}
			}
		}

		private void SetupSecuritiesList()
		{
			// Clearing the items also resets SelectedIndex to -1.
			SelectSecurityCombo.Items.Clear();
			foreach (int id in (ShowInactivesCheck.Checked ? securities : activeSecurities))
			{
				Security s = TDelegate.GetSecurity(id);
				// Items follow list order, so a combo position is a list position; inactive ones
				// get a leading "*".
				SelectSecurityCombo.Items.Add((s.active ? "" : "*") + s.cse_name);
			}
		}
	}
}
