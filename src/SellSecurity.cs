/*
 * Edits a security sale: the user picks a security and enters shares sold, sale total and an
 * optional commission, and the net proceeds are recomputed as sale total minus commission on every
 * change. Two parallel lists of security ids back the combo box, one with all securities and one
 * with only the active ones, and the Show Inactives check decides which list the combo's indexes
 * point into. The transaction editor calls NewData or LoadData to fill the form and ValidateData
 * to check the input. It then calls SaveData, which writes the fields into the TransactionData,
 * runs several confirmation dialogs and saves to the club.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.Util;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for SellSecurity.
	/// </summary>
	internal class SellSecurity : TransactionEditor, IShowInactive
	{
		private DesktopClub club;
		/// <summary>
		/// Holds the ids of all the club's securities, and activeSecurities holds the active subset
		/// in the same order. A combo index is only meaningful against the list that
		/// ShowInactivesCheck currently selects.
		/// </summary>
		private ArrayList securities;
		private ArrayList activeSecurities;

		private Label SharesSoldLabel;
		private CheckBox ShowInactivesCheck;
		private ComboBox SelectSecurityCombo;
		private Label SelectSecurityLabel;
		private Label SharesOwnedLabel;
		private TextBox SharesSoldText;
		private Label NumberSharesOwnedLabel;
		private TextBox SaleTotalText;
		private TextBox RemarksText;
		private Label RemarksLabel;
		private Label ProceedsLabel;
		private Label SaleTotalLabel;
		private TextBox ProceedsText;
		private TransactionDelegate TDelegate;
		private TextBox CommissionText;
		private Button buttonSellAll;
		private Label CommissionLabel;


		public SellSecurity(DesktopClub club) : base()
		{
			InitializeComponent();
			this.club = club;
		}

		public override void NewData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			SetupSecuritiesList();
			RemarksText.Text = "";
			if (SelectSecurityCombo.Items.Count > 0)
				SelectSecurityCombo.SelectedIndex = 0;
			// Clearing the check after the list is built fires CheckedChanged only if the box was
			// checked, and that rebuilds the combo with active securities only.
			ShowInactivesCheck.Checked = false;
		}

		public override bool ValidateData()
		{
			ValidateClass val = new ValidateClass();
			//check numbers
			if (!val.CheckShares(SharesSoldText.Text, "Shares sold"))
				return false;
					
			if (!val.CheckAmount(SaleTotalText.Text, "Sale total", 15))
				return false;

			if (CommissionText.Text != "" && !val.CheckAmount(CommissionText.Text, "Commission and fees", 15))
				return false;

			if (!val.CheckCombo(SelectSecurityCombo.SelectedIndex, "Security"))
				return false;

			return true;
		}

		public override void SetData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			TransactionData data = TDelegate.GetData();

			// The box is checked first so the combo lists every security, inactive ones included.
			// An index in securities then equals the combo index, which the lookup below relies
			// on.
			ShowInactivesCheck.Checked = true;

			SetupSecuritiesList();
			if (securities.Contains(data.SecurityIndex))
				SelectSecurityCombo.SelectedIndex = securities.IndexOf(data.SecurityIndex);
			// This is set after the selection, because selecting an item fires
			// SelectedIndexChanged, which writes the club's current share count into this label.
			// The stored count from the transaction then replaces it.
			NumberSharesOwnedLabel.Text = data.SharesOwned.ToString();
			SharesSoldText.Text = data.NumShares.ToString();
			SaleTotalText.Text = data.NetTotal.ToString();
			ProceedsText.Text = data.Total.ToString();
			CommissionText.Text = data.Commission.ToString();
			RemarksText.Text = data.Remarks;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData tData = TDelegate.GetData();
			tData.Type = TransactionData.TransType.SellSecurity;
			tData.NumShares = decimal.Parse(SharesSoldText.Text);
			tData.NetTotal = decimal.Parse(SaleTotalText.Text);
			tData.Total = decimal.Parse(ProceedsText.Text);
			tData.Remarks = RemarksText.Text;
			// An empty commission leaves tData.Commission as it was.
			if (CommissionText.Text != "")
				tData.Commission = decimal.Parse(CommissionText.Text);
			tData.SecurityIndex = (int) (ShowInactivesCheck.Checked? securities : activeSecurities)[
				SelectSecurityCombo.SelectedIndex];
			// The owned count is read back from the label text, so it holds either the selected
			// security's current share count or the value loaded with the transaction.
			if (decimal.Parse(NumberSharesOwnedLabel.Text) < tData.NumShares)
			{
				MessageBox.Show("Number of shares sold cannot be greater then number of shares owned.");
				return false;
			}
			// The delegate receives the data before the remaining dialogs, so a later cancel
			// returns false after SetData has already been called.
			TDelegate.SetData(tData);

			if (tData.Date > DateTime.Now)
			{
				DialogResult result = MessageBox.Show(this, "The date you have entered (" 
														+ tData.Date.ToShortDateString()
														+ ") is in the future. Are you sure "
														+ "you wish to enter the transaction "
														+ "with this date?",
														"Date is in the future",
														MessageBoxButtons.YesNo);
				if (result != DialogResult.Yes)
					return false;
			}

			// Any answer other than OK in the block selection or confirmation dialog stops the
			// save. SaveToClub runs only after both, with a progress dialog shown while it works.
			using (BlockSelectionDialog blockDlg = new BlockSelectionDialog(club, tData))
			{
				if (blockDlg.ShowDialog(FindForm()) != DialogResult.OK)
				{
					return false;
				}
			}

			using (FormConfirm formConfirm = new FormConfirm())
			{
				SellSecurityConfirm confirm = new SellSecurityConfirm(tData, TDelegate);
				formConfirm.Controls.Add(confirm);

				if (formConfirm.ShowDialog(FindForm()) != DialogResult.OK)
				{
					return false;
				}
			}

			using (ReportProgressDialog progress = new ReportProgressDialog())
			{
				progress.Show();
				TDelegate.SaveToClub(progress);
			}
			return true;
		}

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Toggling the box fires CheckedChanged, which rebuilds the security list.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowInactivesCheck.Checked;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.SharesSoldText = new System.Windows.Forms.TextBox();
			this.SharesSoldLabel = new System.Windows.Forms.Label();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.SharesOwnedLabel = new System.Windows.Forms.Label();
			this.NumberSharesOwnedLabel = new System.Windows.Forms.Label();
			this.ProceedsText = new System.Windows.Forms.TextBox();
			this.SaleTotalText = new System.Windows.Forms.TextBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.ProceedsLabel = new System.Windows.Forms.Label();
			this.SaleTotalLabel = new System.Windows.Forms.Label();
			this.CommissionText = new System.Windows.Forms.TextBox();
			this.CommissionLabel = new System.Windows.Forms.Label();
			this.buttonSellAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// SharesSoldText
			// 
			this.SharesSoldText.Location = new System.Drawing.Point(176, 96);
			this.SharesSoldText.Name = "SharesSoldText";
			this.SharesSoldText.Size = new System.Drawing.Size(80, 20);
			this.SharesSoldText.TabIndex = 4;
			this.SharesSoldText.TextChanged += new System.EventHandler(this.SharesSoldText_TextChanged);
			// 
			// SharesSoldLabel
			// 
			this.SharesSoldLabel.Location = new System.Drawing.Point(-37, 96);
			this.SharesSoldLabel.Name = "SharesSoldLabel";
			this.SharesSoldLabel.Size = new System.Drawing.Size(205, 16);
			this.SharesSoldLabel.TabIndex = 10;
			this.SharesSoldLabel.Text = "Shares sold:";
			this.SharesSoldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 32);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 1;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 0);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(152, 21);
			this.SelectSecurityCombo.TabIndex = 0;
			this.SelectSecurityCombo.SelectedIndexChanged += new System.EventHandler(this.SelectSecurityCombo_SelectedIndexChanged);
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(-40, 8);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(208, 16);
			this.SelectSecurityLabel.TabIndex = 6;
			this.SelectSecurityLabel.Text = "Select security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SharesOwnedLabel
			// 
			this.SharesOwnedLabel.Location = new System.Drawing.Point(-37, 64);
			this.SharesOwnedLabel.Name = "SharesOwnedLabel";
			this.SharesOwnedLabel.Size = new System.Drawing.Size(205, 16);
			this.SharesOwnedLabel.TabIndex = 12;
			this.SharesOwnedLabel.Text = "Shares owned:";
			this.SharesOwnedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NumberSharesOwnedLabel
			// 
			this.NumberSharesOwnedLabel.Location = new System.Drawing.Point(176, 64);
			this.NumberSharesOwnedLabel.Name = "NumberSharesOwnedLabel";
			this.NumberSharesOwnedLabel.Size = new System.Drawing.Size(152, 16);
			this.NumberSharesOwnedLabel.TabIndex = 3;
			this.NumberSharesOwnedLabel.Text = "DYNAMIC";
			// 
			// ProceedsText
			// 
			this.ProceedsText.Location = new System.Drawing.Point(176, 192);
			this.ProceedsText.Name = "ProceedsText";
			this.ProceedsText.ReadOnly = true;
			this.ProceedsText.Size = new System.Drawing.Size(80, 20);
			this.ProceedsText.TabIndex = 7;
			// 
			// SaleTotalText
			// 
			this.SaleTotalText.Location = new System.Drawing.Point(176, 128);
			this.SaleTotalText.Name = "SaleTotalText";
			this.SaleTotalText.Size = new System.Drawing.Size(80, 20);
			this.SaleTotalText.TabIndex = 5;
			this.SaleTotalText.TextChanged += new System.EventHandler(this.SaleTotalText_TextChanged);
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 232);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(176, 20);
			this.RemarksText.TabIndex = 8;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(88, 232);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(80, 18);
			this.RemarksLabel.TabIndex = 42;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProceedsLabel
			// 
			this.ProceedsLabel.Location = new System.Drawing.Point(-37, 192);
			this.ProceedsLabel.Name = "ProceedsLabel";
			this.ProceedsLabel.Size = new System.Drawing.Size(205, 18);
			this.ProceedsLabel.TabIndex = 41;
			this.ProceedsLabel.Text = "Net proceeds:";
			this.ProceedsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SaleTotalLabel
			// 
			this.SaleTotalLabel.Location = new System.Drawing.Point(22, 128);
			this.SaleTotalLabel.Name = "SaleTotalLabel";
			this.SaleTotalLabel.Size = new System.Drawing.Size(146, 16);
			this.SaleTotalLabel.TabIndex = 37;
			this.SaleTotalLabel.Text = "Sale total:";
			this.SaleTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CommissionText
			// 
			this.CommissionText.Location = new System.Drawing.Point(176, 160);
			this.CommissionText.Name = "CommissionText";
			this.CommissionText.Size = new System.Drawing.Size(80, 20);
			this.CommissionText.TabIndex = 6;
			this.CommissionText.TextChanged += new System.EventHandler(this.CommissionText_TextChanged);
			// 
			// CommissionLabel
			// 
			this.CommissionLabel.Location = new System.Drawing.Point(-37, 160);
			this.CommissionLabel.Name = "CommissionLabel";
			this.CommissionLabel.Size = new System.Drawing.Size(205, 16);
			this.CommissionLabel.TabIndex = 44;
			this.CommissionLabel.Text = "Commission and fees:";
			this.CommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonSellAll
			// 
			this.buttonSellAll.BackColor = System.Drawing.SystemColors.Control;
			this.buttonSellAll.Location = new System.Drawing.Point(272, 96);
			this.buttonSellAll.Name = "buttonSellAll";
			this.buttonSellAll.Size = new System.Drawing.Size(72, 24);
			this.buttonSellAll.TabIndex = 45;
			this.buttonSellAll.Text = "Sell All";
			this.buttonSellAll.UseVisualStyleBackColor = false;
			this.buttonSellAll.Click += new System.EventHandler(this.buttonSellAll_Click);
			// 
			// SellSecurity
			// 
			this.Controls.Add(this.buttonSellAll);
			this.Controls.Add(this.CommissionText);
			this.Controls.Add(this.CommissionLabel);
			this.Controls.Add(this.ProceedsText);
			this.Controls.Add(this.SaleTotalText);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.ProceedsLabel);
			this.Controls.Add(this.SaleTotalLabel);
			this.Controls.Add(this.NumberSharesOwnedLabel);
			this.Controls.Add(this.SharesOwnedLabel);
			this.Controls.Add(this.SharesSoldText);
			this.Controls.Add(this.SharesSoldLabel);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.HelpIndexKeyword = "Sell Security";
			this.Name = "SellSecurity";
			this.Size = new System.Drawing.Size(400, 288);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void SetupSecuritiesList()
		{
			securities = club.GetSecurityIdList();
			activeSecurities = new ArrayList();
			foreach (int securityId in securities)
			{
				if (club.GetSecurityData(securityId).active)
					activeSecurities.Add(securityId);
			}

			SelectSecurityCombo.Items.Clear();
			if (securities == null)
				return;

			foreach (int securityId in ShowInactivesCheck.Checked? securities : activeSecurities)
			{
				DesktopSecurity security = club.GetSecurityData(securityId);
				// Inactive securities get a leading asterisk so they can be told apart when Show
				// Inactives is on.
				SelectSecurityCombo.Items.Add((security.active? "" : "*") + security.cse_name);
			}
		}



		private void SelectSecurityCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the combo index through the list currently shown and displays that security's
			// share count.
			NumberSharesOwnedLabel.Text = club.GetSecurityData((int) 
				(ShowInactivesCheck.Checked? securities : activeSecurities)[SelectSecurityCombo.SelectedIndex]).shares.ToString();
		}

		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Rebuilding clears the combo items, so any previous selection is lost.
			SetupSecuritiesList();
		}

		private void CommissionText_TextChanged(object sender, System.EventArgs e)
		{
			UpdateNetProceeds ();
		}

		private void SaleTotalText_TextChanged(object sender, System.EventArgs e)
		{
			UpdateNetProceeds ();
		}

		private void SharesSoldText_TextChanged(object sender, System.EventArgs e)
		{
			UpdateNetProceeds ();
		}

		private void UpdateNetProceeds()
		{
			try
			{
				// Shares sold is parsed only so that bad input stops the update; it does not enter
				// the result.
				if (SharesSoldText.Text != "")
					decimal.Parse(SharesSoldText.Text);	
				decimal saleTotal = SaleTotalText.Text == "" ? 0 : decimal.Parse(SaleTotalText.Text);
				decimal commission = CommissionText.Text == "" ? 0 : decimal.Parse(CommissionText.Text);
				
				// Empty fields count as zero, so a sale total of 1000 and a commission of 12.50
				// give 987.50. A parse failure is caught and the previous proceeds text stays.
				decimal proceeds = saleTotal - commission;
				ProceedsText.Text = proceeds.ToString();
			}
			catch (Exception){}
		}

		private void buttonSellAll_Click(object sender, System.EventArgs e)
		{
			// Setting the text fires SharesSoldText_TextChanged, which recomputes the proceeds.
			SharesSoldText.Text = NumberSharesOwnedLabel.Text;
		}

	}
}
