/*
 * A read-only summary of an expense transaction. The constructor builds a fixed two-column grid of
 * bold captions and value labels through InitializeComponent, then replaces each value label's
 * placeholder text with fields from the given TransactionData. The account name comes from the
 * TransactionDelegate, not from the data itself. InitializeComponent must run first, because the
 * constructor writes into the labels it creates.
 */
using System;
using System.Windows.Forms;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	#region Expense
	/// <summary>
	/// Used to confirm an expense transaction
	/// </summary>
	internal class ExpenseConfirm : System.Windows.Forms.UserControl
	{
		#region Controls
		private System.Windows.Forms.Label EqualAllocationLabel;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label CheckLabel;
		private System.Windows.Forms.Label Type2Label;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label Check2Label;
		private System.Windows.Forms.Label Amount2Label;
		private System.Windows.Forms.Label Equal2Label;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label label4;
		#endregion

		#region Constructors
		/// <summary>
		/// The account index is turned into a name through TDelegate.GetAccountName. The two flags
		/// become fixed words: Yes/No and Deductible/Non-Deductible.
		/// </summary>
		public ExpenseConfirm (TransactionData data, TransactionDelegate TDelegate) {
			InitializeComponent();

			// The "d" format is the current culture's short date pattern.
			DateLabel.Text = data.Date.ToString("d");
			AccountLabel.Text = TDelegate.GetAccountName(data.AccountIndex);
			// The check number is written, but both check labels are created with Visible false,
			// so it is not shown.
			Check2Label.Text = data.CheckNum.ToString();
            Amount2Label.Text = Format.Currency(data.Amount);
			if(data.EqualAllocation) {
				Equal2Label.Text = "Yes";
			}
			else {
				Equal2Label.Text = "No";
			}
			if(data.Deductible) {
				Type2Label.Text = "Deductible";
			}
			else {
				Type2Label.Text = "Non-Deductible";
			}
			Remarks2Label.Text = data.Remarks;
		}

		#endregion

		#region Generated code
        private void InitializeComponent()
        {
			this.EqualAllocationLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.CheckLabel = new System.Windows.Forms.Label();
			this.Type2Label = new System.Windows.Forms.Label();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.Check2Label = new System.Windows.Forms.Label();
			this.Amount2Label = new System.Windows.Forms.Label();
			this.Equal2Label = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// EqualAllocationLabel
			// 
			this.EqualAllocationLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EqualAllocationLabel.Location = new System.Drawing.Point(-16, 104);
			this.EqualAllocationLabel.Name = "EqualAllocationLabel";
			this.EqualAllocationLabel.Size = new System.Drawing.Size(160, 16);
			this.EqualAllocationLabel.TabIndex = 35;
			this.EqualAllocationLabel.Text = "Equal Allocation:";
			this.EqualAllocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RemarksLabel.Location = new System.Drawing.Point(-16, 152);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(160, 16);
			this.RemarksLabel.TabIndex = 34;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AmountLabel.Location = new System.Drawing.Point(-8, 80);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(152, 16);
			this.AmountLabel.TabIndex = 33;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CheckLabel
			// 
			this.CheckLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CheckLabel.Location = new System.Drawing.Point(-8, 56);
			this.CheckLabel.Name = "CheckLabel";
			this.CheckLabel.Size = new System.Drawing.Size(152, 16);
			this.CheckLabel.TabIndex = 31;
			this.CheckLabel.Text = "Check #:";
			this.CheckLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CheckLabel.Visible = false;
			// 
			// Type2Label
			// 
			this.Type2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Type2Label.Location = new System.Drawing.Point(152, 128);
			this.Type2Label.Name = "Type2Label";
			this.Type2Label.Size = new System.Drawing.Size(168, 16);
			this.Type2Label.TabIndex = 45;
			this.Type2Label.Text = "Deductible/Non-Deductible";
			this.Type2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TypeLabel
			// 
			this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TypeLabel.Location = new System.Drawing.Point(-16, 128);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(160, 16);
			this.TypeLabel.TabIndex = 44;
			this.TypeLabel.Text = "Type:";
			this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Remarks2Label.Location = new System.Drawing.Point(152, 152);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(168, 16);
			this.Remarks2Label.TabIndex = 46;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Check2Label
			// 
			this.Check2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Check2Label.Location = new System.Drawing.Point(152, 56);
			this.Check2Label.Name = "Check2Label";
			this.Check2Label.Size = new System.Drawing.Size(168, 16);
			this.Check2Label.TabIndex = 47;
			this.Check2Label.Text = "chk num";
			this.Check2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Check2Label.Visible = false;
			// 
			// Amount2Label
			// 
			this.Amount2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Amount2Label.Location = new System.Drawing.Point(152, 80);
			this.Amount2Label.Name = "Amount2Label";
			this.Amount2Label.Size = new System.Drawing.Size(168, 16);
			this.Amount2Label.TabIndex = 48;
			this.Amount2Label.Text = "amount";
			this.Amount2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Equal2Label
			// 
			this.Equal2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Equal2Label.Location = new System.Drawing.Point(152, 104);
			this.Equal2Label.Name = "Equal2Label";
			this.Equal2Label.Size = new System.Drawing.Size(168, 16);
			this.Equal2Label.TabIndex = 49;
			this.Equal2Label.Text = "yes/no";
			this.Equal2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AccountLabel.Location = new System.Drawing.Point(152, 32);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(168, 16);
			this.AccountLabel.TabIndex = 52;
			this.AccountLabel.Text = "acct";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(-8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 16);
			this.label2.TabIndex = 51;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DateLabel.Location = new System.Drawing.Point(152, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(168, 16);
			this.DateLabel.TabIndex = 54;
			this.DateLabel.Text = "date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(-8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 16);
			this.label4.TabIndex = 53;
			this.label4.Text = "Transaction Date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ExpenseConfirm
			// 
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Equal2Label);
			this.Controls.Add(this.Amount2Label);
			this.Controls.Add(this.Check2Label);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.Type2Label);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.EqualAllocationLabel);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.CheckLabel);
			this.Name = "ExpenseConfirm";
			this.Size = new System.Drawing.Size(336, 200);
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion

}
