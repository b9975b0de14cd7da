/*
 * Shows a withdrawal as read-only text so the user can confirm it or go back. The constructor
 * builds the controls, then fills each value label from the withdrawal, the club's member and
 * account lookups, and a stock total over the withdrawal's lots. OK closes the dialog with
 * DialogResult.OK and Edit closes it with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.JALVEFEN;
using JalmeTro.Util;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
    internal class WithdrawalConfirmDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button oKButton;
        private System.Windows.Forms.Label Remarks2Label;
        private System.Windows.Forms.Label WithdrawalFee2Label;
        private System.Windows.Forms.Label Account2Label;
        private System.Windows.Forms.Label Unit2Label;
        private System.Windows.Forms.Label Value2Label;
        private System.Windows.Forms.Label Date2Label;
        private System.Windows.Forms.Label Member2Label;
        private System.Windows.Forms.Label WithdrawalFeeLabel;
        private System.Windows.Forms.Label AccountLabel;
        private System.Windows.Forms.Label UnitsLabel;
        private System.Windows.Forms.Label ValueLabel;
        private System.Windows.Forms.Label MemberLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label WithdrawalPenalty2Label;
        private System.Windows.Forms.Label WithdrawalPenaltyLabel;
        private System.Windows.Forms.Label DollarAmountLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label StockAmountLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label DateLabel;

        public WithdrawalConfirmDialog(DesktopClub club, Withdrawal wD)
        {
            // This must run first, because the labels stay null until it creates them.
            InitializeComponent();

            Member2Label.Text = club.GetMemberData(wD.MemberId).GetDisplayName();
            Date2Label.Text = wD.TransactionDate.ToShortDateString();
            // The "$0.00" custom format puts a literal dollar sign in front and adds no digit
            // grouping, so 1234.5 shows as "$1234.50".
            Value2Label.Text = wD.Amount.ToString("$0.00");
            Unit2Label.Text = wD.Units.ToString("0.000000");
            Account2Label.Text = club.GetAccountName(wD.CashAccountId);
            WithdrawalFee2Label.Text = wD.FeeAmountValue.ToString("$0.00");
            // The percentage is shown unscaled with a percent sign appended, so 2.5 shows as
            // "2.50%".
            WithdrawalPenalty2Label.Text = wD.FeePercentageValue.ToString("0.00") + "%";
            DollarAmountLabel.Text = wD.DollarAmount.ToString("$0.00");
            Remarks2Label.Text = wD.Remarks;
            // Sums price times shares over every lot. For example, 10 shares at 20.00 plus 5
            // shares at 30.00 shows "$350.00", and no lots shows "$0.00".
            double ss = 0;
            foreach (CLot l in wD.SharesFromLot.Values)
            {
                ss += l.Price * l.Shares;
            }
            StockAmountLabel.Text = ss.ToString("$0.00");
        }

		/// <summary>
		/// Enter presses OK and Escape presses Edit. Hiding the control box leaves those two
		/// buttons as the only ways to close the dialog.
		/// </summary>
		private void InitializeComponent()
		{
            this.editButton = new System.Windows.Forms.Button();
            this.oKButton = new System.Windows.Forms.Button();
            this.Remarks2Label = new System.Windows.Forms.Label();
            this.WithdrawalFee2Label = new System.Windows.Forms.Label();
            this.Account2Label = new System.Windows.Forms.Label();
            this.Unit2Label = new System.Windows.Forms.Label();
            this.Value2Label = new System.Windows.Forms.Label();
            this.Date2Label = new System.Windows.Forms.Label();
            this.Member2Label = new System.Windows.Forms.Label();
            this.WithdrawalFeeLabel = new System.Windows.Forms.Label();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.UnitsLabel = new System.Windows.Forms.Label();
            this.ValueLabel = new System.Windows.Forms.Label();
            this.MemberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.WithdrawalPenalty2Label = new System.Windows.Forms.Label();
            this.WithdrawalPenaltyLabel = new System.Windows.Forms.Label();
            this.DollarAmountLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.StockAmountLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editButton
            // 
            this.editButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.editButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.editButton.Location = new System.Drawing.Point(192, 320);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(76, 27);
            this.editButton.TabIndex = 70;
            this.editButton.Text = "Edit";
            // 
            // oKButton
            // 
            this.oKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oKButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.oKButton.Location = new System.Drawing.Point(104, 320);
            this.oKButton.Name = "oKButton";
            this.oKButton.Size = new System.Drawing.Size(76, 27);
            this.oKButton.TabIndex = 69;
            this.oKButton.Text = "OK";
            // 
            // Remarks2Label
            // 
            this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Remarks2Label.Location = new System.Drawing.Point(192, 280);
            this.Remarks2Label.Name = "Remarks2Label";
            this.Remarks2Label.Size = new System.Drawing.Size(192, 19);
            this.Remarks2Label.TabIndex = 68;
            this.Remarks2Label.Text = "remarks";
            // 
            // WithdrawalFee2Label
            // 
            this.WithdrawalFee2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.WithdrawalFee2Label.Location = new System.Drawing.Point(192, 157);
            this.WithdrawalFee2Label.Name = "WithdrawalFee2Label";
            this.WithdrawalFee2Label.Size = new System.Drawing.Size(192, 18);
            this.WithdrawalFee2Label.TabIndex = 67;
            this.WithdrawalFee2Label.Text = "fee";
            // 
            // Account2Label
            // 
            this.Account2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Account2Label.Location = new System.Drawing.Point(192, 129);
            this.Account2Label.Name = "Account2Label";
            this.Account2Label.Size = new System.Drawing.Size(192, 19);
            this.Account2Label.TabIndex = 66;
            this.Account2Label.Text = "account";
            // 
            // Unit2Label
            // 
            this.Unit2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Unit2Label.Location = new System.Drawing.Point(192, 102);
            this.Unit2Label.Name = "Unit2Label";
            this.Unit2Label.Size = new System.Drawing.Size(192, 18);
            this.Unit2Label.TabIndex = 65;
            this.Unit2Label.Text = "unit";
            // 
            // Value2Label
            // 
            this.Value2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Value2Label.Location = new System.Drawing.Point(192, 74);
            this.Value2Label.Name = "Value2Label";
            this.Value2Label.Size = new System.Drawing.Size(192, 18);
            this.Value2Label.TabIndex = 64;
            this.Value2Label.Text = "val";
            // 
            // Date2Label
            // 
            this.Date2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Date2Label.Location = new System.Drawing.Point(192, 46);
            this.Date2Label.Name = "Date2Label";
            this.Date2Label.Size = new System.Drawing.Size(192, 19);
            this.Date2Label.TabIndex = 63;
            this.Date2Label.Text = "date";
            // 
            // Member2Label
            // 
            this.Member2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Member2Label.Location = new System.Drawing.Point(192, 18);
            this.Member2Label.Name = "Member2Label";
            this.Member2Label.Size = new System.Drawing.Size(192, 19);
            this.Member2Label.TabIndex = 62;
            this.Member2Label.Text = "name";
            // 
            // WithdrawalFeeLabel
            // 
            this.WithdrawalFeeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.WithdrawalFeeLabel.Location = new System.Drawing.Point(-10, 157);
            this.WithdrawalFeeLabel.Name = "WithdrawalFeeLabel";
            this.WithdrawalFeeLabel.Size = new System.Drawing.Size(192, 28);
            this.WithdrawalFeeLabel.TabIndex = 61;
            this.WithdrawalFeeLabel.Text = "Withdrawal Fee:";
            this.WithdrawalFeeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // AccountLabel
            // 
            this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AccountLabel.Location = new System.Drawing.Point(-10, 129);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(192, 28);
            this.AccountLabel.TabIndex = 60;
            this.AccountLabel.Text = "Account:";
            this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // UnitsLabel
            // 
            this.UnitsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.UnitsLabel.Location = new System.Drawing.Point(-58, 102);
            this.UnitsLabel.Name = "UnitsLabel";
            this.UnitsLabel.Size = new System.Drawing.Size(240, 27);
            this.UnitsLabel.TabIndex = 59;
            this.UnitsLabel.Text = "Units to be Withdrawn:";
            this.UnitsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ValueLabel
            // 
            this.ValueLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.ValueLabel.Location = new System.Drawing.Point(-58, 74);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new System.Drawing.Size(240, 28);
            this.ValueLabel.TabIndex = 58;
            this.ValueLabel.Text = "Value to be Withdrawn:";
            this.ValueLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MemberLabel
            // 
            this.MemberLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.MemberLabel.Location = new System.Drawing.Point(-10, 18);
            this.MemberLabel.Name = "MemberLabel";
            this.MemberLabel.Size = new System.Drawing.Size(192, 28);
            this.MemberLabel.TabIndex = 57;
            this.MemberLabel.Text = "Member Name:";
            this.MemberLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label1.Location = new System.Drawing.Point(-10, 280);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 27);
            this.label1.TabIndex = 56;
            this.label1.Text = "Remarks";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DateLabel
            // 
            this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.DateLabel.Location = new System.Drawing.Point(-10, 46);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(192, 28);
            this.DateLabel.TabIndex = 55;
            this.DateLabel.Text = "Transaction Date:";
            this.DateLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // WithdrawalPenalty2Label
            // 
            this.WithdrawalPenalty2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.WithdrawalPenalty2Label.Location = new System.Drawing.Point(191, 183);
            this.WithdrawalPenalty2Label.Name = "WithdrawalPenalty2Label";
            this.WithdrawalPenalty2Label.Size = new System.Drawing.Size(192, 19);
            this.WithdrawalPenalty2Label.TabIndex = 72;
            this.WithdrawalPenalty2Label.Text = "penalty";
            // 
            // WithdrawalPenaltyLabel
            // 
            this.WithdrawalPenaltyLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.WithdrawalPenaltyLabel.Location = new System.Drawing.Point(-10, 183);
            this.WithdrawalPenaltyLabel.Name = "WithdrawalPenaltyLabel";
            this.WithdrawalPenaltyLabel.Size = new System.Drawing.Size(192, 29);
            this.WithdrawalPenaltyLabel.TabIndex = 71;
            this.WithdrawalPenaltyLabel.Text = "Percent penalty:";
            this.WithdrawalPenaltyLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DollarAmountLabel
            // 
            this.DollarAmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.DollarAmountLabel.Location = new System.Drawing.Point(191, 216);
            this.DollarAmountLabel.Name = "DollarAmountLabel";
            this.DollarAmountLabel.Size = new System.Drawing.Size(192, 18);
            this.DollarAmountLabel.TabIndex = 74;
            this.DollarAmountLabel.Text = "dollarAmount";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label3.Location = new System.Drawing.Point(-10, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 27);
            this.label3.TabIndex = 73;
            this.label3.Text = "Dollar amount:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // StockAmountLabel
            // 
            this.StockAmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.StockAmountLabel.Location = new System.Drawing.Point(192, 248);
            this.StockAmountLabel.Name = "StockAmountLabel";
            this.StockAmountLabel.Size = new System.Drawing.Size(192, 18);
            this.StockAmountLabel.TabIndex = 76;
            this.StockAmountLabel.Text = "stockAmount";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.label4.Location = new System.Drawing.Point(-8, 248);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 27);
            this.label4.TabIndex = 75;
            this.label4.Text = "Stock value withdrawn:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // WithdrawalConfirmDialog
            // 
            this.AcceptButton = this.oKButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.CancelButton = this.editButton;
            this.ClientSize = new System.Drawing.Size(412, 360);
            this.ControlBox = false;
            this.Controls.Add(this.StockAmountLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DollarAmountLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.WithdrawalPenalty2Label);
            this.Controls.Add(this.WithdrawalPenaltyLabel);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.oKButton);
            this.Controls.Add(this.Remarks2Label);
            this.Controls.Add(this.WithdrawalFee2Label);
            this.Controls.Add(this.Account2Label);
            this.Controls.Add(this.Unit2Label);
            this.Controls.Add(this.Value2Label);
            this.Controls.Add(this.Date2Label);
            this.Controls.Add(this.Member2Label);
            this.Controls.Add(this.WithdrawalFeeLabel);
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.UnitsLabel);
            this.Controls.Add(this.ValueLabel);
            this.Controls.Add(this.MemberLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DateLabel);
            this.Name = "WithdrawalConfirmDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Withdrawal Confirmation";
            this.ResumeLayout(false);

		}
    }
}
