/*
 * Hosts an AddEditMemberData control above OK and Cancel buttons. The constructor puts the control
 * in add or edit mode from the member id. OK validates the input, saves it through the matching
 * SaveData overload and closes the dialog; Cancel closes it through its DialogResult alone.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using JalmeTro.ClubAccounting.Desktop;

	/// <summary>
	/// The dialog that adds a member (memberId -1) or edits one, around AddEditMemberData.
	/// </summary>
	internal class AddEditMemberDataForm : System.Windows.Forms.Form {
		private DesktopClub club;
		private int memberId;
		private System.Windows.Forms.Button oKButton;
		private System.Windows.Forms.Button cancelButton;
		private JalmeTro.ClubAccounting.JALVEFEN.AddEditMemberData addEditMemberData1;

		/// <param name="club">The club the member belongs to.</param>
		/// <param name="memberId">The member to edit, or -1 to add a new one.</param>
		public AddEditMemberDataForm(DesktopClub club, int memberId) {

			InitializeComponent();

			this.club = club;
			this.memberId = memberId;
			// Any negative id, not only -1, selects add mode. The control starts empty, and this
			// title replaces the "Edit Member" that InitializeComponent has just set.
			if (memberId < 0) {
				this.addEditMemberData1.NewData();
				this.Text = "Add a Member";
			} else {
				this.addEditMemberData1.LoadData(club, memberId);
			}
		}

		private void InitializeComponent() {
			this.addEditMemberData1 = new JalmeTro.ClubAccounting.JALVEFEN.AddEditMemberData();
			this.oKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// addEditMemberData1
			// 
			this.addEditMemberData1.Location = new System.Drawing.Point(0, 0);
			this.addEditMemberData1.Name = "addEditMemberData1";
			this.addEditMemberData1.Size = new System.Drawing.Size(544, 272);
			this.addEditMemberData1.TabIndex = 0;
			// 
			// oKButton
			// 
			this.oKButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.oKButton.Location = new System.Drawing.Point(200, 280);
			this.oKButton.Name = "oKButton";
			this.oKButton.Size = new System.Drawing.Size(72, 27);
			this.oKButton.TabIndex = 1;
			this.oKButton.Text = "OK";
			this.oKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.cancelButton.Location = new System.Drawing.Point(280, 280);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(72, 27);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// AddEditMemberDataForm
			// 
			this.AcceptButton = this.oKButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(544, 336);
			this.ControlBox = false;
			this.Controls.Add(this.oKButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.addEditMemberData1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "AddEditMemberDataForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Member";
			this.ResumeLayout(false);
		}

		private void OKButton_Click(object sender, System.EventArgs e) {

			// The dialog stays open while the names are missing; a save closes it with OK.
			if (!this.addEditMemberData1.ValidateData()) return;

			// The id kept from construction decides again here: add mode saves a new member into
			// the club, and edit mode writes over the given member.
			if (this.memberId < 0)
				this.addEditMemberData1.SaveData(this.club);
			else
				this.addEditMemberData1.SaveData(this.club, this.memberId);
			// Setting DialogResult closes the modal dialog, and the caller sees OK.
			DialogResult = DialogResult.OK;
		}
	}
}
