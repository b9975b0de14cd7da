// Stand-in for the maker's library JalmeTro.AppServices (not available here): RegistrationDialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalmeTro.AppServices
{
	/// <summary>
	/// Asks the user for the product's serial number and has the registration service activate it
	/// (through the OnlineRegistration that CreateRegistration gives). The dialog closes with OK
	/// once the copy is activated; a refusal is shown in the dialog.
	/// </summary>
	public class RegistrationDialog : Form
	{
		private ProductActivation activation;
		private Label serialLabel;
		private TextBox serialNumber;
		private Label groupLabel;
		private Label answer;
		private Button registerButton;
		private Button cancelButton;

		public RegistrationDialog(ProductActivation activation)
		{
			this.activation = activation;
			InitializeComponent();
			serialNumber.Text = activation.SerialNumber;
			groupLabel.Text = "Registered to: " + activation.GroupName;
		}

		/// <summary>The activation being registered.</summary>
		public ProductActivation Activation
		{
			get { return activation; }
		}

		/// <summary>The client of the registration service to use.</summary>
		protected virtual OnlineRegistration CreateRegistration()
		{
			return new OnlineRegistration();
		}

		private void registerButton_Click(object sender, EventArgs e)
		{
			string message;
			activation.SerialNumber = serialNumber.Text.Trim();
			if (activation.Activate(CreateRegistration(), out message))
			{
				DialogResult = DialogResult.OK;
			}
			answer.Text = message;
		}

		private void InitializeComponent()
		{
			this.serialLabel = new System.Windows.Forms.Label();
			this.serialNumber = new System.Windows.Forms.TextBox();
			this.groupLabel = new System.Windows.Forms.Label();
			this.answer = new System.Windows.Forms.Label();
			this.registerButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// serialLabel
			// 
			this.serialLabel.Location = new System.Drawing.Point(12, 15);
			this.serialLabel.Name = "serialLabel";
			this.serialLabel.Size = new System.Drawing.Size(100, 20);
			this.serialLabel.Text = "Serial number:";
			// 
			// serialNumber
			// 
			this.serialNumber.Location = new System.Drawing.Point(115, 12);
			this.serialNumber.Name = "serialNumber";
			this.serialNumber.Size = new System.Drawing.Size(250, 20);
			this.serialNumber.TabIndex = 0;
			// 
			// groupLabel
			// 
			this.groupLabel.Location = new System.Drawing.Point(12, 42);
			this.groupLabel.Name = "groupLabel";
			this.groupLabel.Size = new System.Drawing.Size(353, 20);
			// 
			// answer
			// 
			this.answer.Location = new System.Drawing.Point(12, 68);
			this.answer.Name = "answer";
			this.answer.Size = new System.Drawing.Size(353, 48);
			// 
			// registerButton
			// 
			this.registerButton.Location = new System.Drawing.Point(209, 122);
			this.registerButton.Name = "registerButton";
			this.registerButton.Size = new System.Drawing.Size(75, 24);
			this.registerButton.TabIndex = 1;
			this.registerButton.Text = "Register";
			this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(290, 122);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Close";
			// 
			// RegistrationDialog
			// 
			this.AcceptButton = this.registerButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(377, 158);
			this.Controls.Add(this.serialLabel);
			this.Controls.Add(this.serialNumber);
			this.Controls.Add(this.groupLabel);
			this.Controls.Add(this.answer);
			this.Controls.Add(this.registerButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
