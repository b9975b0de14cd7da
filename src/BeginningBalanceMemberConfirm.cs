/*
 * Shows a read-only summary of one member opening-balance transaction. The constructor first
 * builds a fixed two-column layout of labels, then replaces the placeholder texts of the value
 * labels with fields from TransactionData. The member name is looked up through the
 * TransactionDelegate, since the data carries only an index. Caption labels are named after other
 * fields (SharesLabel reads "Amount:"), so match them by their Text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for BeginningBalanceMemberConfirm.
	/// </summary>
	internal class BeginningBalanceMemberConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label TransactionLabel;
		private System.Windows.Forms.Label SharesLabel;
		private System.Windows.Forms.Label SaleLabel;
		private System.Windows.Forms.Label ProceedsLabel;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label MemberLabelLabel;
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label UnitsLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label MemberLabel;
		/// <summary>
		/// InitializeComponent must run before any assignment below, because the label fields stay
		/// null until it creates them.
		/// </summary>
		public BeginningBalanceMemberConfirm( TransactionData data , TransactionDelegate TDelegate )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The "d" format gives the short date pattern of the current culture.
			DateLabel.Text    = data.Date.ToString("d");
			Remarks2Label.Text  = data.Remarks;

			MemberLabel.Text    = TDelegate.GetMemberName(data.MemberIndex);

            AmountLabel.Text = Format.Currency(data.Amount);
            UnitsLabel.Text = data.Units.ToString();

			// Only TAccount.OPENING_BALANCE_EARNINGS shows "Earnings"; every other TypeIndex shows
			// "Paid In".
			TypeLabel.Text   = (data.TypeIndex == JalmeTro.ClubAccounting.TAccount.OPENING_BALANCE_EARNINGS) ?  "Earnings" : "Paid In";
		}

		/// <summary>
		/// Bold captions sit right-aligned in a column ending at x=144, and plain value labels sit
		/// left-aligned from x=160, each row 24 pixels apart.
		/// </summary>
		private void InitializeComponent()
		{
            this.TransactionLabel = new System.Windows.Forms.Label();
            this.MemberLabelLabel = new System.Windows.Forms.Label();
            this.SharesLabel = new System.Windows.Forms.Label();
            this.SaleLabel = new System.Windows.Forms.Label();
            this.ProceedsLabel = new System.Windows.Forms.Label();
            this.RemarksLabel = new System.Windows.Forms.Label();
            this.Remarks2Label = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.UnitsLabel = new System.Windows.Forms.Label();
            this.AmountLabel = new System.Windows.Forms.Label();
            this.MemberLabel = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TransactionLabel
            // 
            this.TransactionLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.TransactionLabel.Location = new System.Drawing.Point(0, 8);
            this.TransactionLabel.Name = "TransactionLabel";
            this.TransactionLabel.Size = new System.Drawing.Size(144, 16);
            this.TransactionLabel.TabIndex = 0;
            this.TransactionLabel.Text = "Transaction Date:";
            this.TransactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MemberLabelLabel
            // 
            this.MemberLabelLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.MemberLabelLabel.Location = new System.Drawing.Point(8, 32);
            this.MemberLabelLabel.Name = "MemberLabelLabel";
            this.MemberLabelLabel.Size = new System.Drawing.Size(136, 16);
            this.MemberLabelLabel.TabIndex = 1;
            this.MemberLabelLabel.Text = "Member:";
            this.MemberLabelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SharesLabel
            // 
            this.SharesLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.SharesLabel.Location = new System.Drawing.Point(32, 56);
            this.SharesLabel.Name = "SharesLabel";
            this.SharesLabel.Size = new System.Drawing.Size(112, 16);
            this.SharesLabel.TabIndex = 2;
            this.SharesLabel.Text = "Amount:";
            this.SharesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SaleLabel
            // 
            this.SaleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.SaleLabel.Location = new System.Drawing.Point(0, 80);
            this.SaleLabel.Name = "SaleLabel";
            this.SaleLabel.Size = new System.Drawing.Size(144, 16);
            this.SaleLabel.TabIndex = 3;
            this.SaleLabel.Text = "Units:";
            this.SaleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProceedsLabel
            // 
            this.ProceedsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.ProceedsLabel.Location = new System.Drawing.Point(-8, 104);
            this.ProceedsLabel.Name = "ProceedsLabel";
            this.ProceedsLabel.Size = new System.Drawing.Size(152, 16);
            this.ProceedsLabel.TabIndex = 5;
            this.ProceedsLabel.Text = "Type:";
            this.ProceedsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RemarksLabel
            // 
            this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.RemarksLabel.Location = new System.Drawing.Point(32, 128);
            this.RemarksLabel.Name = "RemarksLabel";
            this.RemarksLabel.Size = new System.Drawing.Size(112, 16);
            this.RemarksLabel.TabIndex = 7;
            this.RemarksLabel.Text = "Remarks:";
            this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Remarks2Label
            // 
            this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.Remarks2Label.Location = new System.Drawing.Point(160, 128);
            this.Remarks2Label.Name = "Remarks2Label";
            this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
            this.Remarks2Label.TabIndex = 15;
            this.Remarks2Label.Text = "note";
            this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TypeLabel
            // 
            this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TypeLabel.Location = new System.Drawing.Point(160, 104);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(144, 16);
            this.TypeLabel.TabIndex = 13;
            this.TypeLabel.Text = "type";
            this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UnitsLabel
            // 
            this.UnitsLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.UnitsLabel.Location = new System.Drawing.Point(160, 80);
            this.UnitsLabel.Name = "UnitsLabel";
            this.UnitsLabel.Size = new System.Drawing.Size(144, 16);
            this.UnitsLabel.TabIndex = 11;
            this.UnitsLabel.Text = "price";
            this.UnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AmountLabel
            // 
            this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AmountLabel.Location = new System.Drawing.Point(160, 56);
            this.AmountLabel.Name = "AmountLabel";
            this.AmountLabel.Size = new System.Drawing.Size(144, 16);
            this.AmountLabel.TabIndex = 10;
            this.AmountLabel.Text = "num";
            this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MemberLabel
            // 
            this.MemberLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.MemberLabel.Location = new System.Drawing.Point(160, 32);
            this.MemberLabel.Name = "MemberLabel";
            this.MemberLabel.Size = new System.Drawing.Size(144, 16);
            this.MemberLabel.TabIndex = 9;
            this.MemberLabel.Text = "member";
            this.MemberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateLabel
            // 
            this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.DateLabel.Location = new System.Drawing.Point(160, 8);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(144, 16);
            this.DateLabel.TabIndex = 8;
            this.DateLabel.Text = "Date";
            this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BeginningBalanceMemberConfirm
            // 
            this.Controls.Add(this.Remarks2Label);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.UnitsLabel);
            this.Controls.Add(this.AmountLabel);
            this.Controls.Add(this.MemberLabel);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.RemarksLabel);
            this.Controls.Add(this.ProceedsLabel);
            this.Controls.Add(this.SaleLabel);
            this.Controls.Add(this.SharesLabel);
            this.Controls.Add(this.MemberLabelLabel);
            this.Controls.Add(this.TransactionLabel);
            this.Name = "BeginningBalanceMemberConfirm";
            this.Size = new System.Drawing.Size(320, 232);
            this.ResumeLayout(false);

		}
	}
}
