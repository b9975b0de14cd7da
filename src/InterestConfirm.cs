/*
 * A read-only panel that displays one transaction for confirmation. The constructor builds the
 * designer labels, then copies the TransactionData values into the right-hand labels, looking up
 * the account name through the delegate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	class InterestConfirm : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label Equal2Label;
		private System.Windows.Forms.Label Amount2Label;
		private System.Windows.Forms.Label Remarks2Label;
		private System.Windows.Forms.Label EqualAllocationLabel;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label AccountLabel;
		private System.Windows.Forms.Label label2;

		public InterestConfirm(TransactionData data, TransactionDelegate TDelegate)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The labels exist only after InitializeComponent, so the text must be filled after
			// it. "d" is the current culture's short date pattern.
			DateLabel.Text = data.Date.ToString("d");
			// The data holds only an account index, which the delegate turns into a display name.
			AccountLabel.Text = TDelegate.GetAccountName(data.AccountIndex);
			Amount2Label.Text = JalmeTro.ClubAccounting.Format.Currency(data.Amount);
			Equal2Label.Text = (data.EqualAllocation ? "Yes" : "No");
			Remarks2Label.Text = data.Remarks;
		}
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Equal2Label = new System.Windows.Forms.Label();
			this.Amount2Label = new System.Windows.Forms.Label();
			this.Remarks2Label = new System.Windows.Forms.Label();
			this.EqualAllocationLabel = new System.Windows.Forms.Label();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.DateLabel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.AccountLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Equal2Label
			// 
			this.Equal2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Equal2Label.Location = new System.Drawing.Point(160, 80);
			this.Equal2Label.Name = "Equal2Label";
			this.Equal2Label.Size = new System.Drawing.Size(144, 16);
			this.Equal2Label.TabIndex = 61;
			this.Equal2Label.Text = "yes/no";
			this.Equal2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Equal2Label.Visible = false;
			// 
			// Amount2Label
			// 
			this.Amount2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Amount2Label.Location = new System.Drawing.Point(160, 56);
			this.Amount2Label.Name = "Amount2Label";
			this.Amount2Label.Size = new System.Drawing.Size(144, 16);
			this.Amount2Label.TabIndex = 60;
			this.Amount2Label.Text = "amount";
			this.Amount2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Remarks2Label
			// 
			this.Remarks2Label.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.Remarks2Label.Location = new System.Drawing.Point(160, 104);
			this.Remarks2Label.Name = "Remarks2Label";
			this.Remarks2Label.Size = new System.Drawing.Size(144, 16);
			this.Remarks2Label.TabIndex = 59;
			this.Remarks2Label.Text = "note";
			this.Remarks2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EqualAllocationLabel
			// 
			this.EqualAllocationLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EqualAllocationLabel.Location = new System.Drawing.Point(-8, 80);
			this.EqualAllocationLabel.Name = "EqualAllocationLabel";
			this.EqualAllocationLabel.Size = new System.Drawing.Size(160, 16);
			this.EqualAllocationLabel.TabIndex = 58;
			this.EqualAllocationLabel.Text = "Equal Allocation:";
			this.EqualAllocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.EqualAllocationLabel.Visible = false;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RemarksLabel.Location = new System.Drawing.Point(-8, 104);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(160, 16);
			this.RemarksLabel.TabIndex = 57;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AmountLabel.Location = new System.Drawing.Point(0, 56);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(152, 16);
			this.AmountLabel.TabIndex = 56;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DateLabel
			// 
			this.DateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.DateLabel.Location = new System.Drawing.Point(160, 8);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(144, 16);
			this.DateLabel.TabIndex = 143;
			this.DateLabel.Text = "date";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(0, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 16);
			this.label4.TabIndex = 142;
			this.label4.Text = "Transaction Date:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AccountLabel
			// 
			this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AccountLabel.Location = new System.Drawing.Point(160, 32);
			this.AccountLabel.Name = "AccountLabel";
			this.AccountLabel.Size = new System.Drawing.Size(144, 16);
			this.AccountLabel.TabIndex = 141;
			this.AccountLabel.Text = "acct";
			this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 16);
			this.label2.TabIndex = 140;
			this.label2.Text = "Account:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// InterestConfirm
			// 
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.AccountLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Equal2Label);
			this.Controls.Add(this.Amount2Label);
			this.Controls.Add(this.Remarks2Label);
			this.Controls.Add(this.EqualAllocationLabel);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			this.Name = "InterestConfirm";
			this.Size = new System.Drawing.Size(352, 144);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
