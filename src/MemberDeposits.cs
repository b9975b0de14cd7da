/*
 * Three club accounting screens. MemberDepositsConfirm shows a read-only summary of a
 * MemberDepositList handed to LoadData, which must run before the grid reloads because both the
 * row count and the cell callback read that list. DistributeCtrl lets the user pick a year,
 * converts that year's income and loads extra input for it, then runs Club.Distribute and shows
 * its progress through IProgressHandler. BlockSelectionDialog splits a share sale across the
 * saleable lots, lets the user edit each lot's shares sold, and writes the result into the
 * transaction's SharesSold table.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using JalmeTro.ClubAccounting;
	using JalmeTro.ClubAccounting.Desktop;
	using SourceLibrary;
	using JalmeTro.Util;

	/// <summary>
	/// Built with a null club; everything it shows comes from the list passed to LoadData.
	/// </summary>
	internal class MemberDepositsConfirm : ClubContentControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label TransactionLabel;
		private System.Windows.Forms.Label Transaction2Label;
		private System.Windows.Forms.Label Type2Label;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label Remarks2Label;
		private CustomGridVirtual grid1;
		private MemberDepositList list;
		private StripedGrid stripedGrid1;
		private Column colMemberName;
		private Column colDeposit;
		private System.Windows.Forms.TextBox feeTotal;
		private System.Windows.Forms.TextBox paymentTotal;
		private System.Windows.Forms.Label totalsLabel;
		private Column colFee;
        #region Initialization

        public MemberDepositsConfirm() : base((DesktopClub)null)
		{
			InitializeComponent();
		}

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading (e);
			// The row count is taken from list, so LoadData has to have been called before any
			// reload.
			stripedGrid1.RowCount = list.DepositList.Count;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
		}

        #endregion

		public void LoadData(MemberDepositList lst)
		{
			list = lst;

			// get totals
			decimal totalPayments = 0;
			decimal totalFees = 0;
			// Totals are summed as decimals; an empty list shows zero in the current culture's
			// currency format.
			foreach(MemberDepositList.MemberDeposit md in list.DepositList)
			{
				totalPayments += md.Payment;
				totalFees += md.Fee;
			}

			paymentTotal.Text = String.Format("{0:c}", totalPayments);
			feeTotal.Text = String.Format("{0:c}", totalFees);

			Transaction2Label.Text = lst.TransactionDate.ToShortDateString();
			// Type is always the fixed text "Payment"; rows use the "N" format, while the totals
			// use currency format.
			Type2Label.Text = "Payment";
			Remarks2Label.Text = lst.Remarks;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.TransactionLabel = new System.Windows.Forms.Label();
			this.Transaction2Label = new System.Windows.Forms.Label();
			this.Type2Label = new System.Windows.Forms.Label();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.grid1 = new CustomGridVirtual();
			this.stripedGrid1 = new StripedGrid();
			this.colMemberName = new Column();
			this.colDeposit = new Column();
			this.colFee = new Column();
			this.feeTotal = new System.Windows.Forms.TextBox();
			this.paymentTotal = new System.Windows.Forms.TextBox();
			this.totalsLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label1.Location = new System.Drawing.Point(60, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(336, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Click next to save these member deposits.";
			// 
			// TransactionLabel
			// 
			this.TransactionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TransactionLabel.Location = new System.Drawing.Point(52, 32);
			this.TransactionLabel.Name = "TransactionLabel";
			this.TransactionLabel.Size = new System.Drawing.Size(152, 16);
			this.TransactionLabel.TabIndex = 1;
			this.TransactionLabel.Text = "Transaction Date:";
			this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Transaction2Label
			// 
			this.Transaction2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.Transaction2Label.Location = new System.Drawing.Point(212, 32);
			this.Transaction2Label.Name = "Transaction2Label";
			this.Transaction2Label.Size = new System.Drawing.Size(128, 16);
			this.Transaction2Label.TabIndex = 2;
			this.Transaction2Label.Text = "label3";
			this.Transaction2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Type2Label
			// 
			this.Type2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.Type2Label.Location = new System.Drawing.Point(212, 56);
			this.Type2Label.Name = "Type2Label";
			this.Type2Label.Size = new System.Drawing.Size(128, 16);
			this.Type2Label.TabIndex = 3;
			this.Type2Label.Text = "label4";
			this.Type2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TypeLabel
			// 
			this.TypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TypeLabel.Location = new System.Drawing.Point(84, 56);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(120, 16);
			this.TypeLabel.TabIndex = 4;
			this.TypeLabel.Text = "Type:";
			this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.RemarksLabel.Location = new System.Drawing.Point(84, 80);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(120, 16);
			this.RemarksLabel.TabIndex = 5;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.Remarks2Label.Location = new System.Drawing.Point(212, 80);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(128, 16);
			this.Remarks2Label.TabIndex = 6;
			this.Remarks2Label.Text = "label2";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grid1
			// 
			this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
			this.grid1.AutoSizeMinHeight = 10;
			this.grid1.AutoSizeMinWidth = 10;
			this.grid1.AutoStretchColumnsToFitWidth = false;
			this.grid1.AutoStretchRowsToFitHeight = false;
			this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid1.GridToolTipActive = true;
			this.grid1.Location = new System.Drawing.Point(36, 112);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(328, 208);
			this.grid1.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid1.TabIndex = 7;
			// 
			// stripedGrid1
			// 
			this.stripedGrid1.Columns.AddRange(new Column[] {
																			  this.colMemberName,
																			  this.colDeposit,
																			  this.colFee});
			this.stripedGrid1.FormHost = null;
			this.stripedGrid1.Grid = this.grid1;
			this.stripedGrid1.Host = this;
			this.stripedGrid1.ScrollToBotton = false;
			this.stripedGrid1.GettingCellValue += new CellEventHandler(this.stripedGrid1_GettingCellValue);
			// 
			// colMemberName
			// 
			this.colMemberName.Editable = false;
			this.colMemberName.IsLink = false;
			this.colMemberName.IsOverflow = true;
			this.colMemberName.NotSelectable = true;
			this.colMemberName.NotVisible = false;
			this.colMemberName.RightJustify = false;
			this.colMemberName.Text = "Member Name";
			// 
			// colDeposit
			// 
			this.colDeposit.Editable = false;
			this.colDeposit.IsLink = false;
			this.colDeposit.IsOverflow = false;
			this.colDeposit.NotSelectable = true;
			this.colDeposit.NotVisible = false;
			this.colDeposit.RightJustify = true;
			this.colDeposit.Text = "Deposit";
			// 
			// colFee
			// 
			this.colFee.Editable = false;
			this.colFee.IsLink = false;
			this.colFee.IsOverflow = false;
			this.colFee.NotSelectable = true;
			this.colFee.NotVisible = false;
			this.colFee.RightJustify = true;
			this.colFee.Text = "Fee";
			// 
			// feeTotal
			// 
			this.feeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.feeTotal.Location = new System.Drawing.Point(264, 328);
			this.feeTotal.Name = "feeTotal";
			this.feeTotal.ReadOnly = true;
			this.feeTotal.Size = new System.Drawing.Size(64, 27);
			this.feeTotal.TabIndex = 27;
			this.feeTotal.Text = "";
			// 
			// paymentTotal
			// 
			this.paymentTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.paymentTotal.Location = new System.Drawing.Point(168, 328);
			this.paymentTotal.Name = "paymentTotal";
			this.paymentTotal.ReadOnly = true;
			this.paymentTotal.Size = new System.Drawing.Size(72, 27);
			this.paymentTotal.TabIndex = 26;
			this.paymentTotal.Text = "";
			// 
			// totalsLabel
			// 
			this.totalsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.totalsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.totalsLabel.Location = new System.Drawing.Point(64, 328);
			this.totalsLabel.Name = "totalsLabel";
			this.totalsLabel.Size = new System.Drawing.Size(88, 23);
			this.totalsLabel.TabIndex = 25;
			this.totalsLabel.Text = "Totals";
			this.totalsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// MemberDepositsConfirm
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.feeTotal,
																		  this.paymentTotal,
																		  this.totalsLabel,
																		  this.grid1,
																		  this.Remarks2Label,
																		  this.RemarksLabel,
																		  this.TypeLabel,
																		  this.Type2Label,
																		  this.Transaction2Label,
																		  this.TransactionLabel,
																		  this.label1});
			this.Name = "MemberDepositsConfirm";
			this.Size = new System.Drawing.Size(400, 360);
			this.ResumeLayout(false);

		}
		#endregion


		private void stripedGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			// e.Row indexes DepositList directly, which holds only while RowCount equals the
			// list's count, as set in OnReloading.
			MemberDepositList.MemberDeposit deposit = (MemberDepositList.MemberDeposit)list.DepositList[e.Row];
			if (e.Column == colDeposit)
			{
				e.Value = deposit.Payment.ToString("N");
			}
			if (e.Column == colFee)
			{
				e.Value = deposit.Fee.ToString("N");
			}
			if (e.Column == colMemberName)
			{
				e.Value = deposit.MemberName;
			}		
		}
	}

	internal class DistributeCtrl : ClubContentControl, IProgressHandler
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox yearCombo;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Panel panel1;
		private EnterAdditional1099DivInfo enterAdditional1099DivInfo1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button cancelButton;

		public DistributeCtrl(JalmeTro.ClubAccounting.Desktop.DesktopClub club) : base (club)
		{
			InitializeComponent();
			// set the year combo box
			int thisYear = DateTime.Now.Year;
			// Adds ten years, newest first: thisYear down to thisYear - 9.
			for(int i = thisYear; i > thisYear - 10; i--)
			{
				yearCombo.Items.Add(i.ToString());
			}
			// Index 1 picks last year, and setting it raises SelectedIndexChanged, so the
			// conversion and data load already run inside the constructor.
			yearCombo.SelectedIndex = 1;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.yearCombo = new System.Windows.Forms.ComboBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.enterAdditional1099DivInfo1 = new EnterAdditional1099DivInfo();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// label1
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(116, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Allocate Income and Expenses";
			
			// label2
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(88, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(208, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "Year of allocation ";
			
			// yearCombo
			this.yearCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.yearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.yearCombo.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.yearCombo.Location = new System.Drawing.Point(300, 48);
			this.yearCombo.Name = "yearCombo";
			this.yearCombo.Size = new System.Drawing.Size(112, 26);
			this.yearCombo.TabIndex = 2;
			this.yearCombo.SelectedIndexChanged += new System.EventHandler(this.yearCombo_SelectedIndexChanged);
			
			// okButton
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.okButton.BackColor = System.Drawing.SystemColors.Control;
			this.okButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.okButton.Location = new System.Drawing.Point(192, 112);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 24);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			
			// cancelButton
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.cancelButton.Location = new System.Drawing.Point(268, 112);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(64, 24);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			
			// panel1
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.panel1.Controls.Add(this.enterAdditional1099DivInfo1);
			this.panel1.Location = new System.Drawing.Point(8, 144);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(508, 344);
			this.panel1.TabIndex = 5;
			
			// enterAdditional1099DivInfo1
			this.enterAdditional1099DivInfo1.Location = new System.Drawing.Point(8, 8);
			this.enterAdditional1099DivInfo1.Name = "enterAdditional1099DivInfo1";
			this.enterAdditional1099DivInfo1.Size = new System.Drawing.Size(496, 384);
			this.enterAdditional1099DivInfo1.TabIndex = 0;
			
			// progressBar1
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			this.progressBar1.Location = new System.Drawing.Point(120, 85);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(296, 23);
			this.progressBar1.TabIndex = 6;
			this.progressBar1.Visible = false;
			// DistributeCtrl
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.progressBar1,
																		  this.panel1,
																		  this.cancelButton,
																		  this.okButton,
																		  this.yearCombo,
																		  this.label2,
																		  this.label1});
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.HelpIndexKeyword = "Allocate Income and Expenses";
			this.Name = "DistributeCtrl";
			this.Size = new System.Drawing.Size(528, 496);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private int Year
		{
			get
			{
				// Items are only year strings, so parsing succeeds whenever an item is selected.
				return int.Parse(yearCombo.SelectedItem.ToString());
			}
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			progressBar1.Visible = true;
			// This control is passed as the progress handler. The success message and Close run
			// only after Distribute returns, and an exception from it skips both.
			this.Club.Distribute(Year, enterAdditional1099DivInfo1.GetInput(), this);
			MessageBox.Show("Allocation of income and expense successful.");
			this.Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void yearCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Club.ConvertNoncommnIncomeToDividends(Year);

			enterAdditional1099DivInfo1.LoadData(this.Club, Year);
			// The input panel is hidden when the loaded data yields no input entries.
			panel1.Visible = (enterAdditional1099DivInfo1.GetInput().Count != 0);
		}

		#region IProgressHandler Members

		public void Progress(double fractionComplete)
		{
			// Clamped so that Value never exceeds Maximum; for example, Maximum 100 and 0.456 give
			// 45.
			if(fractionComplete > 1)
			{
				fractionComplete = 1;
			}
			progressBar1.Value = (int)Math.Floor(progressBar1.Maximum * fractionComplete);
		}

		public void Progress(double fractionComplete, string message)
		{
			
		}
		#endregion
	}

	internal class BlockSelectionDialog : System.Windows.Forms.Form
	{
		private System.Collections.ArrayList Lots;
		private TransactionData data;
		private double valRemaining;
		private double totValue;
		private CustomGridVirtual grid;
		private System.Windows.Forms.Label Date;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label securityName;
		private System.Windows.Forms.Label securityNameLabel;
		private System.Windows.Forms.Button button1;
		private decimal shares_left;
		private EditGrid editGrid1;
		private Column colDate;
		private Column colBasis;
		private Column colPerShare;
		private Column colAvailable;
		private Column colSold;
		private System.Windows.Forms.Button button2;

		public BlockSelectionDialog(DesktopClub club, TransactionData transaction)
		{
			InitializeComponent();
		
			this.data = transaction;

			// get the security name
			Security security = club.GetSecurityData(this.data.SecurityIndex);
			this.securityName.Text = security.cse_name;
			this.Date.Text = this.data.Date.ToShortDateString();
			this.Lots = club.getSaleableSecurityBlocks(security.ID, this.data.Date, 0);

			this.shares_left = this.data.NumShares;
			// Fills lots greedily in list order, each taking the smaller of its shares and what is
			// left. Selling 150 over lots of 100 and 80 gives 100 and 50. Lots under 0.00001
			// shares are skipped. If the lots hold fewer shares than NumShares, shares_left stays
			// above zero.
			foreach(CLot lot in this.Lots)
			{
				if (Math.Abs(lot.Shares) < .00001) continue;
				if (lot.Shares <= (double)this.shares_left)
				{
					lot.SharesToSell = lot.Shares;
					this.shares_left -= (decimal)lot.Shares;
				}
				else
				{
					lot.SharesToSell = (double)this.shares_left;
					this.shares_left = 0;
				}
			}
			this.Recalc();	
		}

		private void InitializeComponent()
		{
			this.grid = new CustomGridVirtual();
			this.Date = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.securityName = new System.Windows.Forms.Label();
			this.securityNameLabel = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.editGrid1 = new EditGrid();
			this.colDate = new Column();
			this.colBasis = new Column();
			this.colPerShare = new Column();
			this.colAvailable = new Column();
			this.colSold = new Column();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AutoSizeMinHeight = 10;
			this.grid.AutoSizeMinWidth = 10;
			this.grid.AutoStretchColumnsToFitWidth = false;
			this.grid.AutoStretchRowsToFitHeight = false;
			this.grid.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid.GridToolTipActive = true;
			this.grid.Location = new System.Drawing.Point(16, 72);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(515, 144);
			this.grid.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grid.TabIndex = 19;
			// 
			// Date
			// 
			this.Date.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Date.Location = new System.Drawing.Point(280, 32);
			this.Date.Name = "Date";
			this.Date.Size = new System.Drawing.Size(129, 23);
			this.Date.TabIndex = 18;
			this.Date.Text = "label1";
			this.Date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(160, 32);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(95, 23);
			this.DateLabel.TabIndex = 17;
			this.DateLabel.Text = "Date:";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// securityName
			// 
			this.securityName.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.securityName.Location = new System.Drawing.Point(280, 8);
			this.securityName.Name = "securityName";
			this.securityName.Size = new System.Drawing.Size(239, 23);
			this.securityName.TabIndex = 16;
			this.securityName.Text = "label1";
			this.securityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// securityNameLabel
			// 
			this.securityNameLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.securityNameLabel.Location = new System.Drawing.Point(160, 8);
			this.securityNameLabel.Name = "securityNameLabel";
			this.securityNameLabel.TabIndex = 15;
			this.securityNameLabel.Text = "Security Name:";
			this.securityNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.button1.Location = new System.Drawing.Point(200, 232);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 25;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.button2.Location = new System.Drawing.Point(280, 232);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(64, 24);
			this.button2.TabIndex = 26;
			this.button2.Text = "Cancel";
			// 
			// editGrid1
			// 
			this.editGrid1.Columns.AddRange(new Column[] {
																		   this.colDate,
																		   this.colBasis,
																		   this.colPerShare,
																		   this.colAvailable,
																		   this.colSold});
			this.editGrid1.FormHost = this;
			this.editGrid1.Grid = this.grid;
			this.editGrid1.Host = null;
			this.editGrid1.ScrollToBotton = false;
			this.editGrid1.GettingCellValue += new CellEventHandler(this.editGrid1_GettingCellValue);
			this.editGrid1.SettingCellValue += new CellEventHandler(this.editGrid1_SettingCellValue);
			// 
			// colDate
			// 
			this.colDate.Editable = false;
			this.colDate.IsLink = false;
			this.colDate.IsOverflow = false;
			this.colDate.NotSelectable = true;
			this.colDate.NotVisible = false;
			this.colDate.RightJustify = false;
			this.colDate.Text = "Date purchased";
			// 
			// colBasis
			// 
			this.colBasis.Editable = false;
			this.colBasis.IsLink = false;
			this.colBasis.IsOverflow = false;
			this.colBasis.NotSelectable = true;
			this.colBasis.NotVisible = false;
			this.colBasis.RightJustify = true;
			this.colBasis.Text = "Cost basis";
			// 
			// colPerShare
			// 
			this.colPerShare.Editable = false;
			this.colPerShare.IsLink = false;
			this.colPerShare.IsOverflow = false;
			this.colPerShare.NotSelectable = true;
			this.colPerShare.NotVisible = false;
			this.colPerShare.RightJustify = true;
			this.colPerShare.Text = "Cost per share";
			// 
			// colAvailable
			// 
			this.colAvailable.Editable = false;
			this.colAvailable.IsLink = false;
			this.colAvailable.IsOverflow = false;
			this.colAvailable.NotSelectable = true;
			this.colAvailable.NotVisible = false;
			this.colAvailable.RightJustify = true;
			this.colAvailable.Text = "Shares Available";
			// 
			// colSold
			// 
			this.colSold.Editable = true;
			this.colSold.IsLink = false;
			this.colSold.IsOverflow = true;
			this.colSold.NotSelectable = false;
			this.colSold.NotVisible = false;
			this.colSold.RightJustify = true;
			this.colSold.Text = "Shares Sold";
			// 
			// BlockSelectionDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(546, 268);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.button2,
																		  this.button1,
																		  this.grid,
																		  this.Date,
																		  this.DateLabel,
																		  this.securityName,
																		  this.securityNameLabel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BlockSelectionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stock Withdrawal";
			this.Load += new System.EventHandler(this.BlockSelectionDialog_Load);
			this.ResumeLayout(false);
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			this.editGrid1.RowCount = this.Lots.Count;
		}

		private void Recalc()
		{
			// SharesSold is rebuilt from scratch on every call and keyed by lot ID, so it always
			// matches the current grid. totValue is the total of shares chosen to sell.
			this.valRemaining = 0;
			this.totValue = 0;
			this.data.SharesSold = new System.Collections.Hashtable();
			foreach(CLot lot in this.Lots)
			{
				if (Math.Abs(lot.Shares) < .00001) continue;
				this.totValue += lot.SharesToSell;
				this.valRemaining += (double)this.data.NumShares - lot.SharesToSell;
				this.data.SharesSold[lot.ID] = lot.SharesToSell;
			}
		}

		private void behaviorModel_EditEnded(object sender, SourceGrid2.PositionCancelEventArgs e)
		{
			this.Recalc();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Compared after rounding to 4 places. With NumShares 150, lots of 100 and 50 pass,
			// while 100 and 49.5 show the message and keep the dialog open.
			if (Math.Round(this.totValue, 4) != (double)Math.Round(this.data.NumShares, 4)) 
			{
				MessageBox.Show("In previous screen you entered the total number of shares sold as " + this.data.NumShares + ". You cannot change the total number of shares sold on this page to " + this.totValue + ". ");
				return;
			}
			// Setting DialogResult closes the modal dialog. Cancel closes it through button2's own
			// DialogResult and skips this check.
			this.DialogResult = DialogResult.OK;
		}

		private void BlockSelectionDialog_Load(object sender, System.EventArgs e)
		{
		
		}

		private void editGrid1_SettingCellValue(object sender, CellEventArgs e)
		{
			// Only Shares Sold is editable. validateDouble gets the typed text along with the
			// lot's current value.
			if (e.Column == this.colSold)
			{
				((CLot)this.Lots[e.Row]).SharesToSell = this.editGrid1.validateDouble(e.Value.ToString(), ((CLot)this.Lots[e.Row]).SharesToSell);
			}

			// Recalc keeps totValue and SharesSold in step with each edit before OK checks them,
			// and resetting RowCount refreshes the grid.
			Recalc();
			this.editGrid1.RowCount = this.Lots.Count;
		}

		private void editGrid1_GettingCellValue(object sender, CellEventArgs e)
		{
			CLot lot = (CLot)this.Lots[e.Row];
			if (e.Column == this.colAvailable)
			{
				e.Value = lot.Shares;
			}
			if (e.Column == this.colBasis)
			{
				e.Value = lot.CostBasis;
			}
			if (e.Column == this.colDate)
			{
				e.Value = lot.Date.ToString("d");
			}
			if (e.Column == this.colPerShare)
			{
				e.Value = (lot.CostBasis / lot.Shares).ToString("N");
			}
			if (e.Column == this.colSold)
			{
				e.Value = (decimal) lot.SharesToSell;
			}
		}
	}
}
