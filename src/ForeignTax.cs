/*
 * Edits a foreign-tax-paid transaction, where the user picks a security and enters the tax amount
 * and remarks. NewData starts a blank entry and LoadData fills the panel from an existing
 * transaction. Both store TDelegate before loading securities, because LoadSecurities and
 * SetupSecuritiesList read through it. The combo rows follow either securities or activeSecurities
 * in the same order, and the Show Inactives check decides which list turns a selected row back
 * into a security id. SaveData writes the fields, asks for confirmation, then saves to the club.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for ForeignTax.
	/// </summary>
	//**************************************************************************
	//Class ForeignTax
	//**************************************************************************
	internal class ForeignTax : TransactionEditor, IShowInactive
	{
		private TransactionDelegate TDelegate;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label TaxLabel;
		private System.Windows.Forms.TextBox TaxText;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox DividendText;
	
		/// <summary>
		/// All security ids from the club, in the order GetSecurityIdList returns; activeSecurities
		/// is the subset whose security is active, in the same order.
		/// </summary>
		private ArrayList securities;
		private ArrayList activeSecurities;
		//==========================================================================
		public ForeignTax()
		{
			InitializeComponent();
		}
		//==========================================================================
		public override void NewData(TransactionDelegate TDelegate)
		{	
			this.TDelegate = TDelegate;

			LoadSecurities();
			SetupSecuritiesList();
			
			TaxText.Text = "";
			RemarksText.Text = "";
			if( SelectSecurityCombo.Items.Count > 0 )
			{
				// The first row is preselected so a new entry starts with a valid security index.
				SelectSecurityCombo.SelectedIndex = 0;
			}
			ShowInactivesCheck.Checked = false;
		}
		//==========================================================================
		public override bool ValidateData()
		{
			ValidateClass validate = new ValidateClass();

			// The limit of 15 matches TaxText.MaxLength.
			if( !validate.CheckAmount(TaxText.Text, "Tax Paid", 15) )
			{
				return false;
			}
			if( !validate.CheckCombo(SelectSecurityCombo.SelectedIndex, "Security") )
			{
				return false;
			}
			return true;
		}
		//==========================================================================
		public override void SetData(TransactionDelegate TDelegate)
		{	
			this.TDelegate = TDelegate;
	
		}
		//==========================================================================
		public override void LoadData(TransactionDelegate TDelegate)
		{	
			this.TDelegate = TDelegate;

			TransactionData td = TDelegate.GetData();
	
			LoadSecurities();
			// Setting the check raises CheckedChanged, which rebuilds the list with all
			// securities, so a transaction on an inactive security can still be found.
			ShowInactivesCheck.Checked = true;
			SetupSecuritiesList();

			// With the check on, combo row i is securities[i], so IndexOf gives the row to select;
			// an id no longer in the club leaves the selection unchanged.
			if( securities.Contains(td.SecurityIndex) )
			{
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(td.SecurityIndex);
			}
			
			RemarksText.Text = td.Remarks;
			TaxText.Text = td.Amount.ToString();
		}
		//==========================================================================
		public override bool SaveData(TransactionDelegate TDelegate)
		{	
			TransactionData td = TDelegate.GetData();

			td.Type = TransactionData.TransType.ForeignTaxPaid;

			// The text has already passed ValidateData's amount check.
			td.Amount = decimal.Parse(TaxText.Text);
			td.Remarks = RemarksText.Text;
			
			// The list in use must match what SetupSecuritiesList showed: with inactives hidden,
			// row 2 is activeSecurities[2], not securities[2].
			if( ShowInactivesCheck.Checked )
			{
				td.SecurityIndex = (int)securities[SelectSecurityCombo.SelectedIndex];
			}
			else
			{
				td.SecurityIndex = (int)activeSecurities[SelectSecurityCombo.SelectedIndex];
			}
			// The edited data goes back to the delegate before the prompts, so the confirm control
			// below shows these values.
			TDelegate.SetData(td);

			if( td.Date > DateTime.Now )
			{
				if( MessageBox.Show(this, "The date you have entered (" + td.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes )
				{
					return false;
				}
			}
			
			// The ForeignTaxConfirm control is hosted inside the generic confirm dialog, and only
			// OK lets the save go ahead.
			FormConfirm fc = new FormConfirm();
			ForeignTaxConfirm fdc = new ForeignTaxConfirm(td, TDelegate);
			fc.Controls.Add(fdc);

			if( fc.ShowDialog(FindForm()) != DialogResult.OK )
			{
				return false;
			}
			// The progress dialog is disposed once SaveToClub returns.
			using (ReportProgressDialog rpd = new ReportProgressDialog())
			{
				rpd.Show();
				TDelegate.SaveToClub(rpd);
			}
			return true;
		}
		//==========================================================================
		void IShowInactive.ShowInactive(object sender, CommandEventArgs args) 
		{
			// Toggling the check fires CheckedChanged, which rebuilds the combo.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}
		//==========================================================================
		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs args)
		{
			args.Checked = ShowInactivesCheck.Checked;
		}
		#region Component Designer generated code
		//==========================================================================
		private void InitializeComponent()
		{
            this.TaxLabel = new System.Windows.Forms.Label();
            this.TaxText = new System.Windows.Forms.TextBox();
            this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
            this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
            this.SelectSecurityLabel = new System.Windows.Forms.Label();
            this.RemarksText = new System.Windows.Forms.TextBox();
            this.RemarksLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DividendText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.TaxLabel.Location = new System.Drawing.Point(19, 64);
            this.TaxLabel.Name = "TaxLabel";
            this.TaxLabel.Size = new System.Drawing.Size(141, 24);
            this.TaxLabel.TabIndex = 124;
            this.TaxLabel.Text = "Tax Paid:";
            this.TaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TaxText.Location = new System.Drawing.Point(176, 64);
            this.TaxText.MaxLength = 15;
            this.TaxText.Name = "TaxText";
            this.TaxText.Size = new System.Drawing.Size(96, 20);
            this.TaxText.TabIndex = 3;
            this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 32);
            this.ShowInactivesCheck.Name = "ShowInactivesCheck";
            this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
            this.ShowInactivesCheck.TabIndex = 2;
            this.ShowInactivesCheck.Text = "Show Inactives";
            this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
            this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 0);
            this.SelectSecurityCombo.Name = "SelectSecurityCombo";
            this.SelectSecurityCombo.Size = new System.Drawing.Size(192, 21);
            this.SelectSecurityCombo.TabIndex = 1;
            this.SelectSecurityLabel.Location = new System.Drawing.Point(-45, 0);
            this.SelectSecurityLabel.Name = "SelectSecurityLabel";
            this.SelectSecurityLabel.Size = new System.Drawing.Size(205, 24);
            this.SelectSecurityLabel.TabIndex = 120;
            this.SelectSecurityLabel.Text = "Select Security:";
            this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RemarksText.Location = new System.Drawing.Point(176, 112);
            this.RemarksText.MaxLength = 127;
            this.RemarksText.Name = "RemarksText";
            this.RemarksText.Size = new System.Drawing.Size(192, 20);
            this.RemarksText.TabIndex = 5;
            this.RemarksLabel.Location = new System.Drawing.Point(80, 112);
            this.RemarksLabel.Name = "RemarksLabel";
            this.RemarksLabel.Size = new System.Drawing.Size(80, 24);
            this.RemarksLabel.TabIndex = 118;
            this.RemarksLabel.Text = "Remarks:";
            this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(16, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 126;
            this.label1.Text = "Dividend (for tax records):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            this.DividendText.Location = new System.Drawing.Point(176, 88);
            this.DividendText.MaxLength = 15;
            this.DividendText.Name = "DividendText";
            this.DividendText.Size = new System.Drawing.Size(96, 20);
            this.DividendText.TabIndex = 4;
            this.DividendText.Visible = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DividendText);
            this.Controls.Add(this.TaxLabel);
            this.Controls.Add(this.TaxText);
            this.Controls.Add(this.ShowInactivesCheck);
            this.Controls.Add(this.SelectSecurityCombo);
            this.Controls.Add(this.SelectSecurityLabel);
            this.Controls.Add(this.RemarksText);
            this.Controls.Add(this.RemarksLabel);
            this.HelpIndexKeyword = "Foreign Tax";
            this.Name = "ForeignTax";
            this.Size = new System.Drawing.Size(408, 144);
            this.ResumeLayout(false);
            this.PerformLayout();

		
		}
		#endregion
	
		//==========================================================================
		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			SetupSecuritiesList();
		}
		//==========================================================================
		private void LoadSecurities()
		{
			// The active list is rebuilt from scratch on each call, so it follows the club's
			// current security flags.
			securities = TDelegate.club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			for( int i = 0; i < securities.Count; ++i )
			{
				if( TDelegate.GetSecurity((int)securities[i]).active == true )
				{
					activeSecurities.Add((int)securities[i]);
				}
			}
		}
		//==========================================================================
		private void SetupSecuritiesList()
		{
			// Clearing the combo drops the current selection, so callers set SelectedIndex again
			// after this.
			SelectSecurityCombo.Items.Clear();
			ArrayList sList;
			if( ShowInactivesCheck.Checked )
			{
				sList = securities;
			}
			else
			{
				sList = activeSecurities;
			}
			for( int i = 0; i < sList.Count; ++i )
			{
				Security s = TDelegate.GetSecurity((int)sList[i]);
				// A leading asterisk marks an inactive security, such as "*" followed by its
				// cse_name.
				SelectSecurityCombo.Items.Add((s.active?"":"*") + s.cse_name);
			}
		}
	}
}
