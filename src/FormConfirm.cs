/*
 * Modal dialog that confirms a transaction before it is saved. A caller adds its own summary
 * control and then checks whether ShowDialog returns OK.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	//**************************************************************************
	//Class FormConfirm
	//**************************************************************************
	internal class FormConfirm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each button's DialogResult closes the form and becomes the ShowDialog result: OK lets
		/// the save go ahead, and Cancel stops it.
		/// </summary>
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cancelButton;
		//==========================================================================
		public FormConfirm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		#region Windows Form Designer generated code
		//==========================================================================
		private void InitializeComponent()
		{
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.OKButton.Location = new System.Drawing.Point(216, 256);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(56, 24);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.cancelButton.Location = new System.Drawing.Point(288, 256);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(56, 24);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 256);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "Click \"OK\" to save this transaction.";
			// 
			// FormConfirm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 286);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConfirm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Text = "Confirm Transaction";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
