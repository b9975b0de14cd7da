using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// This window is used to add a new security or edit a old one that are entered in 
	/// securities of the property.
	/// </summary>
	class FormAddEditSecurity : System.Windows.Forms.Form
	{
		private DesktopClub club;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private AddEditSecurity addEditSecurity1;

		public FormAddEditSecurity( DesktopClub vClub)
		{
			club = vClub;
			InitializeComponent();
			// The editor fills the top 560x160 area. The buttons sit below it at y=176 in a client
			// area 210 high.
			addEditSecurity1 = new AddEditSecurity(club,false);
			addEditSecurity1.Location = new System.Drawing.Point(0, 0);
			addEditSecurity1.Name = "addEditSecurity1";
			addEditSecurity1.Size = new System.Drawing.Size(560, 160);
			addEditSecurity1.TabIndex = 3;
			this.Controls.Add(addEditSecurity1);
			// With no close box, the dialog ends only through OK, Cancel or Esc.
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		}

		/// <summary>
		/// Loads the data.
		/// </summary>
		/// <param name="id">
		/// The id sent with the add/edit request.
		/// </param>
		public void LoadData( int id )
		{
			addEditSecurity1.LoadData( id );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.okButton.Location = new System.Drawing.Point(224, 176);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 24);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(296, 176);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(64, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// FormAddEditSecurity
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(560, 210);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddEditSecurity";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Security";
			this.ResumeLayout(false);

		}
		#endregion


		#region Events

		/// <summary>
		/// Handles the Cancel button click event.
		/// </summary>
		/// <param name="sender">
		/// The object which raises this event.
		/// </param>
		/// <param name="e">
		/// The arguments related to this event.
		/// </param>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Handles the OK button click event.
		/// </summary>
		/// <param name="sender">
		/// The object which raises this event.
		/// </param>
		/// <param name="e">
		/// The arguments related to this event.
		/// </param>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// Invalid input keeps the dialog open. okButton has no DialogResult of its own, so
			// pressing Enter through AcceptButton closes the form only on this path.
			if(addEditSecurity1.ValidateData())
			{
				addEditSecurity1.SaveData();
				this.DialogResult = DialogResult.OK;
				// Reloads the club after saving so callers see the new or changed security.
				club.Load();
				this.Close();
			}
		}
		#endregion Events
	}
}
