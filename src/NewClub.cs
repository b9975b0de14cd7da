/*
 * Asks for a new club's name and hands it to the ClubManager. OK stays disabled until the box has
 * text, and the form's first activation dismisses any splash screen assigned to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{

    internal class NewClub : System.Windows.Forms.Form
    {
        private JalmeTro.ClubAccounting.Desktop.ClubManager _clubManager;
	    private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private TextBox clubName;
		private Label WarningLabel;
		public SplashScreen splash;

        public NewClub(JalmeTro.ClubAccounting.Desktop.ClubManager clubManager)
        {
            InitializeComponent();
            _clubManager = clubManager;
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
			this.label3 = new System.Windows.Forms.Label();
			this.clubName = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.WarningLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.label3.Location = new System.Drawing.Point(11, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 21);
			this.label3.TabIndex = 3;
			this.label3.Text = "Club Name:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// clubName
			// 
			this.clubName.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.clubName.Location = new System.Drawing.Point(91, 84);
			this.clubName.Name = "clubName";
			this.clubName.Size = new System.Drawing.Size(305, 23);
			this.clubName.TabIndex = 4;
			this.clubName.Text = "";
			this.clubName.TextChanged += new System.EventHandler(this.clubName_TextChanged);
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.okButton.Location = new System.Drawing.Point(124, 114);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 29);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.cancelButton.Location = new System.Drawing.Point(207, 114);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 29);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// WarningLabel
			// 
			this.WarningLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			this.WarningLabel.Location = new System.Drawing.Point(9, 7);
			this.WarningLabel.Name = "WarningLabel";
			this.WarningLabel.Size = new System.Drawing.Size(408, 69);
			this.WarningLabel.TabIndex = 7;
			this.WarningLabel.Text = "Please enter the name of your club.  This is the name that appears on your club\'s" +
				" reports.  Even if you are just trying out the software, enter your club\'s full" +
				" legal name.  Once you have entered the name of the club, it cannot be changed." +
				"";
			// 
			// NewClub
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(406, 154);
			this.Controls.Add(this.WarningLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.clubName);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewClub";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New Club";
			this.Activated += new System.EventHandler(this.NewClub_Activated);
			this.ResumeLayout(false);

		}
	
        #endregion

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Whitespace-only names pass the TextChanged check that enables OK, so they are
            // rejected here; AddClub still receives the untrimmed text.
            if(clubName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter a name for your new club.");
                return;
            }

            _clubManager.AddClub(clubName.Text);
            this.Hide();
        }

		private void NewClub_Activated(object sender, System.EventArgs e)
		{
			// splash is set to null after disposal, so only the first activation does this work.
			if(splash != null)
			{
				splash.Dispose();
				splash = null;

                ActivateWindow.Activate(this.Handle);

				this.BringToFront();
			}
		}

        private void clubName_TextChanged(object sender, System.EventArgs e)
        {
            okButton.Enabled = clubName.Text.Length > 0;
        }

    }

}
