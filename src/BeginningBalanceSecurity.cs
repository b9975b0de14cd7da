/*
 * Edits the opening balance of one security lot as a transaction, with the same security picker
 * pattern as the member editor. LoadData and SaveData move shares, price, total, remarks, security
 * and acquisition date between the form and the delegate's TransactionData. SaveData then confirms
 * a future date and the entry before saving to the club. The TextChanged handlers for shares,
 * price and total keep the three boxes consistent through UpdateTotal. A change to shares or price
 * recomputes the total, and a change to the total recomputes the price.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Edit a Securities Beginning Balance
	/// </summary>
	internal class BeginningBalanceSecurity : JalmeTro.ClubAccounting.JALVEFEN.TransactionEditor, IShowInactive
	{
		private DesktopClub club;
		private TransactionDelegate TDelegate;
		/// <summary>
		/// These flags record whether each box last held a decimal that passed CheckDecimal;
		/// UpdateTotal computes only from boxes whose flag is set.
		/// </summary>
		private bool PriceDecimal;
		private bool TotalDecimal;
		private bool SharesBoughtDecimal;
		/// <summary>
		/// Set while UpdateTotal writes a text box, because that write raises another TextChanged
		/// that would otherwise re-enter UpdateTotal.
		/// </summary>
		private bool InProcess;
		private ArrayList securities;
		private ArrayList activeSecurities;
		private System.Windows.Forms.Label ExDividendLabel;
		private System.Windows.Forms.DateTimePicker AcqDate;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.ComboBox SelectSecurityCombo;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.LinkLabel AddNewSecurityLink;
		private System.Windows.Forms.Label NumberSharesLabel;
		private System.Windows.Forms.TextBox NumberSharesText;
		private System.Windows.Forms.TextBox TotalText;
		private System.Windows.Forms.TextBox PriceText;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label TotalLabel;
		private System.Windows.Forms.Label PriceLabel;

		public BeginningBalanceSecurity(DesktopClub club)
		{
			InitializeComponent();
			
			this.club = club;
			this.clubObserver.Model = this.club;
			this.clubObserver.ModelChanged += new EventHandler(clubObserver_ModelChanged);
		}

		public override bool ValidateData()
		{
			ValidateClass validate = new ValidateClass();

			if(!validate.CheckCombo(this.SelectSecurityCombo.SelectedIndex, "Select Security"))
				return false;

			if(! validate.CheckShares(this.NumberSharesText.Text, "Number of Shares"))
				return false;

			if(! validate.CheckAmount(this.PriceText.Text, "Price per Share", 15))
				return false;

			if(! validate.CheckAmount(this.TotalText.Text, "Total of Purchase", 15))
				return false;
			
			return true;
		}

		public override void NewData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;

			this.SetupSecuritiesList();

			if(this.SelectSecurityCombo.Items.Count > 0)
				this.SelectSecurityCombo.SelectedIndex = 0;

			this.NumberSharesText.Text = "";
			this.TotalText.Text = "";
			this.PriceText.Text = "";
			this.RemarksText.Text = "";
			this.ShowInactivesCheck.Checked = false;
		}

		private void SetupSecuritiesList()
		{
			securities = this.club.GetSecurityIdList();
			activeSecurities =  new ArrayList();
			foreach(int securityid in securities)
			{
				DesktopSecurity item = club.GetSecurityData(securityid);
				if (item.active)
					activeSecurities.Add(securityid);
			}

			this.SelectSecurityCombo.Items.Clear();
			foreach(int securityid in this.ShowInactivesCheck.Checked ? securities : activeSecurities) 
			{
				DesktopSecurity item = club.GetSecurityData(securityid);
				this.SelectSecurityCombo.Items.Add((item.active ? "" : "*") + item.cse_name); 
			}
		}
		

		public override void LoadData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			TransactionData Data = TDelegate.GetData();

			this.ShowInactivesCheck.Checked = true; // show inactives to show this security!
			this.SetupSecuritiesList();
			
			if(securities.Contains(Data.SecurityIndex))
				this.SelectSecurityCombo.SelectedIndex = securities.IndexOf(Data.SecurityIndex);
			// Dates in or before the year 1900 count as unset, and the picker keeps its current
			// value.
			if(Data.ExDivDate.Year > 1900)
				this.AcqDate.Value = Data.ExDivDate;

			this.NumberSharesText.Text = Data.NumShares.ToString();
			this.PriceText.Text = Data.PricePerShare.ToString();
			this.TotalText.Text = Data.Total.ToString();
			this.RemarksText.Text = Data.Remarks;
		}

		public override void SetData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
		}


		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData Data = TDelegate.GetData();
			Data.NumShares = decimal.Parse(this.NumberSharesText.Text);
			// The acquisition date also becomes the transaction date, so the future-date check
			// below tests the date picked here.
			Data.ExDivDate = this.AcqDate.Value;
			if (Data.Date != Data.ExDivDate)
				Data.Date = Data.ExDivDate;    // same transaction date
			Data.PricePerShare = decimal.Parse(this.PriceText.Text);
			Data.Total = decimal.Parse(this.TotalText.Text);
			Data.Remarks = this.RemarksText.Text;
			Data.Type = TransactionData.TransType.BeginningBalanceSecurity;
			// The combo index maps into securities or activeSecurities according to which list the
			// combo was built from, as in the member editor.
			if(ShowInactivesCheck.Checked) Data.SecurityIndex = (int)securities[this.SelectSecurityCombo.SelectedIndex];
			else Data.SecurityIndex = (int)activeSecurities[this.SelectSecurityCombo.SelectedIndex];
			TDelegate.SetData(Data);

			if(Data.Date > DateTime.Now)
			{
				if(MessageBox.Show(this, "The date you have entered (" + Data.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return false;
			}

			FormConfirm ConfirmForm = new FormConfirm();
			BeginningBalanceSecurityConfirm ConfirmControl = new BeginningBalanceSecurityConfirm(Data, TDelegate);
			ConfirmForm.Controls.Add(ConfirmControl);

			DialogResult Result = ConfirmForm.ShowDialog(this.FindForm());

			if(Result != DialogResult.OK)
				return false;

			using(ReportProgressDialog progress = new ReportProgressDialog())
			{
				progress.Show();
				TDelegate.SaveToClub(progress);
			}

			return true;
		}

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			e.Checked = ShowInactivesCheck.Checked;
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.SelectSecurityCombo = new System.Windows.Forms.ComboBox();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.AddNewSecurityLink = new System.Windows.Forms.LinkLabel();
			this.NumberSharesLabel = new System.Windows.Forms.Label();
			this.NumberSharesText = new System.Windows.Forms.TextBox();
			this.TotalText = new System.Windows.Forms.TextBox();
			this.PriceText = new System.Windows.Forms.TextBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.TotalLabel = new System.Windows.Forms.Label();
			this.PriceLabel = new System.Windows.Forms.Label();
			this.AcqDate = new System.Windows.Forms.DateTimePicker();
			this.ExDividendLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(-16, 0);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(184, 24);
			this.SelectSecurityLabel.TabIndex = 0;
			this.SelectSecurityLabel.Text = "Select Security:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SelectSecurityCombo
			// 
			this.SelectSecurityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectSecurityCombo.Location = new System.Drawing.Point(176, 0);
			this.SelectSecurityCombo.Name = "SelectSecurityCombo";
			this.SelectSecurityCombo.Size = new System.Drawing.Size(152, 21);
			this.SelectSecurityCombo.TabIndex = 1;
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
			// AddNewSecurityLink
			// 
			this.AddNewSecurityLink.Location = new System.Drawing.Point(296, 32);
			this.AddNewSecurityLink.Name = "AddNewSecurityLink";
			this.AddNewSecurityLink.Size = new System.Drawing.Size(128, 16);
			this.AddNewSecurityLink.TabIndex = 3;
			this.AddNewSecurityLink.TabStop = true;
			this.AddNewSecurityLink.Text = "Add New Security";
			this.AddNewSecurityLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AddNewSecurityLink_LinkClicked);
			// 
			// NumberSharesLabel
			// 
			this.NumberSharesLabel.Location = new System.Drawing.Point(-80, 88);
			this.NumberSharesLabel.Name = "NumberSharesLabel";
			this.NumberSharesLabel.Size = new System.Drawing.Size(248, 16);
			this.NumberSharesLabel.TabIndex = 4;
			this.NumberSharesLabel.Text = "Shares:";
			this.NumberSharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NumberSharesText
			// 
			this.NumberSharesText.Location = new System.Drawing.Point(176, 88);
			this.NumberSharesText.MaxLength = 15;
			this.NumberSharesText.Name = "NumberSharesText";
			this.NumberSharesText.Size = new System.Drawing.Size(80, 20);
			this.NumberSharesText.TabIndex = 4;
			this.NumberSharesText.Text = "";
			this.NumberSharesText.TextChanged += new System.EventHandler(this.NumberSharesText_TextChanged);
			// 
			// TotalText
			// 
			this.TotalText.Location = new System.Drawing.Point(176, 152);
			this.TotalText.MaxLength = 15;
			this.TotalText.Name = "TotalText";
			this.TotalText.Size = new System.Drawing.Size(80, 20);
			this.TotalText.TabIndex = 9;
			this.TotalText.Text = "";
			this.TotalText.TextChanged += new System.EventHandler(this.TotalText_TextChanged);
			// 
			// PriceText
			// 
			this.PriceText.Location = new System.Drawing.Point(176, 120);
			this.PriceText.MaxLength = 15;
			this.PriceText.Name = "PriceText";
			this.PriceText.Size = new System.Drawing.Size(80, 20);
			this.PriceText.TabIndex = 7;
			this.PriceText.Text = "";
			this.PriceText.TextChanged += new System.EventHandler(this.PriceText_TextChanged);
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 184);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(192, 20);
			this.RemarksText.TabIndex = 10;
			this.RemarksText.Text = "";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(16, 184);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(152, 16);
			this.RemarksLabel.TabIndex = 42;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TotalLabel
			// 
			this.TotalLabel.Location = new System.Drawing.Point(-8, 144);
			this.TotalLabel.Name = "TotalLabel";
			this.TotalLabel.Size = new System.Drawing.Size(176, 32);
			this.TotalLabel.TabIndex = 41;
			this.TotalLabel.Text = "Total of Purchase (including all fees):";
			this.TotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PriceLabel
			// 
			this.PriceLabel.Location = new System.Drawing.Point(-24, 120);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new System.Drawing.Size(192, 16);
			this.PriceLabel.TabIndex = 39;
			this.PriceLabel.Text = "Price per Share:";
			this.PriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AcqDate
			// 
			this.AcqDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.AcqDate.Location = new System.Drawing.Point(176, 56);
			this.AcqDate.Name = "AcqDate";
			this.AcqDate.Size = new System.Drawing.Size(240, 20);
			this.AcqDate.TabIndex = 43;
			// 
			// ExDividendLabel
			// 
			this.ExDividendLabel.Location = new System.Drawing.Point(48, 48);
			this.ExDividendLabel.Name = "ExDividendLabel";
			this.ExDividendLabel.Size = new System.Drawing.Size(120, 32);
			this.ExDividendLabel.TabIndex = 44;
			this.ExDividendLabel.Text = "Security Lot Acquisition Date:";
			this.ExDividendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BeginningBalanceSecurity
			// 
			this.Controls.Add(this.AcqDate);
			this.Controls.Add(this.ExDividendLabel);
			this.Controls.Add(this.TotalText);
			this.Controls.Add(this.PriceText);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.TotalLabel);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.NumberSharesText);
			this.Controls.Add(this.NumberSharesLabel);
			this.Controls.Add(this.AddNewSecurityLink);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectSecurityCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.HelpIndexKeyword = "Security Beginning Balance";
			this.Name = "BeginningBalanceSecurity";
			this.Size = new System.Drawing.Size(472, 224);
			this.ResumeLayout(false);

		}
		#endregion

		private void AddNewSecurityLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FormAddEditSecurity SecAdd = new FormAddEditSecurity(this.club);
			SecAdd.ShowDialog(this.FindForm());
		}

		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetupSecuritiesList();
		}

		private void UpdateTotal()
		{
			this.UpdateTotal(false);
		}


		/// <summary>
		/// With recalculatePrice false, valid shares and price give total = shares × price; for
		/// example "10" and "2.5" give "25.0". With recalculatePrice true, valid shares and total
		/// give price = total / shares; for example "30" and "10" give "3". A shares count of zero
		/// yields price 0 instead of a division error.
		/// </summary>
		private void UpdateTotal(bool recalculatePrice)
		{
			// Re-entry happens when this method writes a text box whose own TextChanged handler
			// calls back here; returning early stops the loop.
			if(InProcess)
				return;

			try 
			{
				InProcess = true;

				// The !recalculatePrice test keeps an edit to the total from overwriting that same
				// total.
				if(SharesBoughtDecimal && this.PriceDecimal && !recalculatePrice) 
				{
					decimal numberOfShares = decimal.Parse(this.NumberSharesText.Text);
					decimal price = decimal.Parse(this.PriceText.Text);
					decimal price2 = price * numberOfShares;

					this.TotalText.Text = price2.ToString();
				} 
				else if(SharesBoughtDecimal && this.TotalDecimal) 
				{
					// If shares change while only the total is valid, this branch is entered with
					// recalculatePrice false and nothing is updated.
					if(recalculatePrice) 
					{
						decimal numberOfShares = decimal.Parse(this.NumberSharesText.Text);
						decimal price = decimal.Parse(this.TotalText.Text);

						decimal correctPrice = (numberOfShares != decimal.Zero) ? price / numberOfShares : (decimal) 0;
						this.PriceText.Text = correctPrice.ToString();
					}
				}
			}
			finally
			{
				// The finally block clears the guard even if a parse throws, so later edits still
				// recalculate.
				InProcess = false;
			}
		}

		private void NumberSharesText_TextChanged(object sender, System.EventArgs e)
		{
			this.SharesBoughtDecimal = false;

			ValidateClass validate = new ValidateClass();
			if(validate.CheckDecimal(this.NumberSharesText.Text, "Number of Shares Brought"))
			{
				SharesBoughtDecimal = true;
				this.UpdateTotal();
			}
		}

		private void PriceText_TextChanged(object sender, System.EventArgs e)
		{
			this.PriceDecimal = false;
			// An empty price clears its flag without showing a validation message.
			if(this.PriceText.Text.Equals(""))
				return;

			ValidateClass validate = new ValidateClass();
			if(validate.CheckDecimal(this.PriceText.Text, "Price per Share"))
			{
				this.PriceDecimal = true;
				this.UpdateTotal();
			}
		}

		private void TotalText_TextChanged(object sender, System.EventArgs e)
		{
			TotalDecimal = false;
			if(this.TotalText.Text.Equals(""))
				return;

			ValidateClass validate = new ValidateClass();
			if(validate.CheckDecimal(this.TotalText.Text, "Total price"))
			{
				this.TotalDecimal = true;
				// Passing true makes the total the source value, so the price is derived from it.
				this.UpdateTotal(true);
			}
		}

		private void clubObserver_ModelChanged(object sender, EventArgs e)
		{
			// Picks up securities added through the Add New Security dialog, since that dialog
			// changes the club model.
			this.SetupSecuritiesList();
		}
	}
}
