/*
 * An editor panel for one interest transaction, built on TransactionEditor. It shows three inputs:
 * amount, remarks and a tax-free flag. NewData clears them, and LoadData fills them from the
 * TransactionData held by the delegate. ValidateData checks only the amount. SaveData writes the
 * inputs back into the delegate's data, asks the user to accept a future date and then the whole
 * transaction, and finally has the delegate store it while a progress dialog is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using JalmeTro.Util;
using JalmeTro.ClubAccounting;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Code for a interest transaction entry object. 
	/// </summary>
	internal class Interest:TransactionEditor
	{
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.Label TaxFreeLabel;
		private System.Windows.Forms.CheckBox TaxFreeCheckBox;

		public Interest()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The delegate is not used here; a new entry simply starts with blank text and the
		/// tax-free box unchecked.
		/// </summary>
		public override void NewData(TransactionDelegate TDelegate)
		{
			AmountText.Text="";
			RemarksText.Text="";
			TaxFreeCheckBox.Checked=false;
		}

		public override bool ValidateData()
		{
			ValidateClass checker=new ValidateClass();
			// Check that the amount entered is valid
			if(!checker.CheckAmount(AmountText.Text, "Amount", 15))
			{
				return false;
			}
			return true;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			TransactionData data;

			data=TDelegate.GetData();
			// The decimal is formatted with the current culture, which is also the culture
			// SaveData parses with.
			AmountText.Text=data.Amount.ToString();
			RemarksText.Text=data.Remarks;
			TaxFreeCheckBox.Checked=data.TaxFree;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData data;

			data=TDelegate.GetData();
			// The type is forced to Interest whatever the fetched data held before.
			data.Type=TransactionData.TransType.Interest;
			// decimal.Parse throws on text it cannot read, so the amount must already have passed
			// ValidateData.
			data.Amount=decimal.Parse(AmountText.Text);
			data.Remarks=RemarksText.Text;
			data.TaxFree=TaxFreeCheckBox.Checked;

			// Confirm if the date is it the future
			if(data.Date>DateTime.Now)
			{
				if(MessageBox.Show(this, "The date you have entered ("+data.Date.ToShortDateString()+") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo)!=DialogResult.Yes)
				{
					return false;
				}
			}
			// Confirm with user
			using(FormConfirm confirmForm=new FormConfirm())
			{
				// The confirmation view is built from the edited data before the dialog is shown.
				InterestConfirm c=new InterestConfirm(data, TDelegate);

				// The edited values are written back to the delegate here, before the user
				// confirms. If the dialog is cancelled, the delegate still holds them, although
				// nothing is saved to the club.
				TDelegate.SetData(data);

				confirmForm.Controls.Add(c);

				// Stop if clicked cancled
				if(confirmForm.ShowDialog(this.FindForm())!=DialogResult.OK)
				{
					return false;
				}
			}
			using(ReportProgressDialog progressDialog=new ReportProgressDialog())
			{
				// Save it
				progressDialog.Show();
				TDelegate.SaveToClub(progressDialog);
				return true;
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.TaxFreeCheckBox = new System.Windows.Forms.CheckBox();
			this.TaxFreeLabel = new System.Windows.Forms.Label();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// TaxFreeCheckBox
			// 
			this.TaxFreeCheckBox.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.TaxFreeCheckBox.Location = new System.Drawing.Point(176, 32);
			this.TaxFreeCheckBox.Name = "TaxFreeCheckBox";
			this.TaxFreeCheckBox.Size = new System.Drawing.Size(16, 32);
			this.TaxFreeCheckBox.TabIndex = 2;
			// 
			// TaxFreeLabel
			// 
			this.TaxFreeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.TaxFreeLabel.Location = new System.Drawing.Point(48, 32);
			this.TaxFreeLabel.Name = "TaxFreeLabel";
			this.TaxFreeLabel.Size = new System.Drawing.Size(120, 24);
			this.TaxFreeLabel.TabIndex = 12;
			this.TaxFreeLabel.Text = "Tax free:";
			this.TaxFreeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemarksText
			// 
			this.RemarksText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksText.Location = new System.Drawing.Point(176, 64);
			// The remarks are limited to 127 characters as typed.
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(152, 23);
			this.RemarksText.TabIndex = 3;
			// 
			// AmountText
			// 
			this.AmountText.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountText.Location = new System.Drawing.Point(176, 8);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(96, 23);
			this.AmountText.TabIndex = 1;
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.RemarksLabel.Location = new System.Drawing.Point(52, 64);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(116, 24);
			this.RemarksLabel.TabIndex = 9;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.AmountLabel.Location = new System.Drawing.Point(96, 8);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(72, 16);
			this.AmountLabel.TabIndex = 8;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Interest
			// 
			this.Controls.Add(this.TaxFreeCheckBox);
			this.Controls.Add(this.TaxFreeLabel);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.AmountLabel);
			// This keyword is the help topic attached to this editor.
			this.HelpIndexKeyword = "Interest";
			this.Name = "Interest";
			this.Size = new System.Drawing.Size(336, 104);
			// Layout was suspended while the six child controls were added. It is resumed without
			// an immediate pass and then run once by PerformLayout.
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
