/*
 * Collects options for the individual valuation units ledger: members (split into active and
 * inactive), a date range, a returns date, one member per page, and paper orientation. Preview
 * builds the data through ReportsDelegate and shows it in an IndividualValuationControl. Before
 * doing so it stores the chosen options in static fields. The next instance created restores each
 * stored option once and then clears it, so the user's choices come back.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using JalmeTro.ClubAccounting.Desktop;

	/// <summary>
	/// The user control for the IndividualValuationQuery
	/// </summary>
	internal class IndividualValuationQuery : ClubContentControl {
		/// <summary>
		/// Entries before this index in MembersList map to activeMembers at the same index. Entries
		/// from this index on map to inactiveMembers at the index minus this value.
		/// </summary>
		private int firstInactive;
		private System.Windows.Forms.ComboBox PaperCombo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker EndDate;
		private System.Windows.Forms.DateTimePicker StartDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker ReturnsDate;
		private System.Windows.Forms.CheckedListBox MembersList;
		private System.Windows.Forms.CheckBox OnePageCheck;
		private System.Windows.Forms.LinkLabel ActiveLink;
		private System.Windows.Forms.LinkLabel InactiveLink;
		ArrayList inactiveMembers = new System.Collections.ArrayList ();
		ArrayList activeMembers = new System.Collections.ArrayList ();
		/// <summary>
		/// These static fields are shared by every instance. A Null value means there is nothing to
		/// restore.
		/// </summary>
		static System.Data.SqlTypes.SqlDateTime _savedStartDate = System.Data.SqlTypes.SqlDateTime.Null;
		static System.Data.SqlTypes.SqlDateTime _savedEndDate = System.Data.SqlTypes.SqlDateTime.Null;
		static System.Data.SqlTypes.SqlDateTime  _savedReturnDate = System.Data.SqlTypes.SqlDateTime.Null;
		static System.Data.SqlTypes.SqlBoolean _savedOnePerPage = System.Data.SqlTypes.SqlBoolean.Null;
		static ArrayList _savedMembers = null;


		/// <summary>
		/// Default Constructor.
		/// </summary>
		public IndividualValuationQuery (DesktopClub club) : base (club) {
			InitializeComponent ();
			foreach (int i in Club.GetMemberIdList ()) {
				DesktopMember member = Club.GetMemberData (i);
				(member.IsActive ? activeMembers : inactiveMembers).Add (i);
			}
			SetupMemberList ();
			DateTime dt = DateTime.Now;
			EndDate.Value = dt;
			dt = dt.AddYears (-1);
			// The start date begins one year before now, and FirstMemberTransactionDate may change
			// it by reference. If the result falls after the end date, it falls back to one year
			// before the end date.
			AccountingBusinessLogic.FirstMemberTransactionDate (Club, ref dt);
			if (dt > EndDate.Value) 
				dt = EndDate.Value.AddYears (-1);
			StartDate.Value = dt;
			ReturnsDate.Value = DateTime.Now.AddYears (-1);
			PaperCombo.SelectedIndex = 0;
			// Index 0 is Landscape. The club is then asked for this control's orientation, given
			// that index.
			PaperCombo.SelectedIndex = club.GetReportOrientation (this, PaperCombo.SelectedIndex);

			// Restoring runs after the defaults so the saved values win. Each saved value is
			// cleared after use so it is applied only once.
			if (!_savedEndDate.IsNull) {
				EndDate.Value = _savedEndDate.Value;
				_savedEndDate = System.Data.SqlTypes.SqlDateTime.Null;
			}
			if (!_savedStartDate.IsNull) {
				StartDate.Value = _savedStartDate.Value;
				_savedStartDate = System.Data.SqlTypes.SqlDateTime.Null;
			}
			if (!_savedReturnDate.IsNull) {
				ReturnsDate.Value = _savedReturnDate.Value;
				_savedReturnDate = System.Data.SqlTypes.SqlDateTime.Null;
			}
			if (!_savedOnePerPage.IsNull) {
				OnePageCheck.Checked = _savedOnePerPage.IsTrue;
				_savedOnePerPage = System.Data.SqlTypes.SqlBoolean.Null;
			}
		}	

		/// <summary>
		/// Designer generated code ...
		/// </summary>
		private void InitializeComponent() {
			PaperCombo = new System.Windows.Forms.ComboBox ();
			label5 = new System.Windows.Forms.Label ();
			ActiveLink = new System.Windows.Forms.LinkLabel ();
			label2 = new System.Windows.Forms.Label ();
			MembersList = new System.Windows.Forms.CheckedListBox ();
			PreviewButton = new System.Windows.Forms.Button ();
			button1 = new System.Windows.Forms.Button ();
			label4 = new System.Windows.Forms.Label ();
			label3 = new System.Windows.Forms.Label ();
			EndDate = new System.Windows.Forms.DateTimePicker ();
			StartDate = new System.Windows.Forms.DateTimePicker ();
			label1 = new System.Windows.Forms.Label ();
			label6 = new System.Windows.Forms.Label ();
			ReturnsDate = new System.Windows.Forms.DateTimePicker ();
			OnePageCheck = new System.Windows.Forms.CheckBox ();
			InactiveLink = new System.Windows.Forms.LinkLabel ();
			SuspendLayout ();
			// 
			// PaperCombo
			// 
			this.PaperCombo.Anchor = AnchorStyles.Top;

			PaperCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			PaperCombo.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			PaperCombo.Items.AddRange (new object[] {
				"Landscape",
				"Portrait"});
			PaperCombo.Location = new System.Drawing.Point (481, 120);
			PaperCombo.Name = "PaperCombo";
			PaperCombo.Size = new System.Drawing.Size (128, 26);
			PaperCombo.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.Anchor = AnchorStyles.Top;

			label5.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			label5.Location = new System.Drawing.Point (174, 120);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size (299, 24);
			label5.TabIndex = 40;
			label5.Text = "Printer friendly paper orientation:";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ActiveLink
			// 
			this.ActiveLink.Anchor = AnchorStyles.Top;

			ActiveLink.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			ActiveLink.Location = new System.Drawing.Point (27, 176);
			ActiveLink.Name = "ActiveLink";
			ActiveLink.Size = new System.Drawing.Size (133, 24);
			ActiveLink.TabIndex = 1;
			ActiveLink.TabStop = true;
			ActiveLink.Text = "Check all actives";
			ActiveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (this.linkLabel1_LinkClicked);
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Top;

			label2.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			label2.Location = new System.Drawing.Point (27, 32);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size (112, 16);
			label2.TabIndex = 38;
			label2.Text = "Members:";
			// 
			// MembersList
			// 
			this.MembersList.Anchor = AnchorStyles.Top;

			MembersList.CheckOnClick = true;
			MembersList.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			MembersList.Location = new System.Drawing.Point (30, 56);
			MembersList.Name = "MembersList";
			MembersList.Size = new System.Drawing.Size (152, 112);
			MembersList.TabIndex = 0;
			// 
			// PreviewButton
			// 
			this.PreviewButton.Anchor = AnchorStyles.Top;

			PreviewButton.BackColor = System.Drawing.SystemColors.Control;
			PreviewButton.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			PreviewButton.Location = new System.Drawing.Point (446, 200);
			PreviewButton.Name = "PreviewButton";
			PreviewButton.Size = new System.Drawing.Size (80, 24);
			PreviewButton.TabIndex = 8;
			PreviewButton.Text = "Preview";
			PreviewButton.UseVisualStyleBackColor = false;
			PreviewButton.Click += new System.EventHandler (this.PreviewButton_Click);
			// 
			// button1
			// 
			this.button1.Anchor = AnchorStyles.Top;

			button1.BackColor = System.Drawing.SystemColors.Control;
			button1.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			button1.Location = new System.Drawing.Point (545, 232);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size (64, 24);
			button1.TabIndex = 9;
			button1.Text = "Reset";
			button1.UseVisualStyleBackColor = false;
			button1.Visible = false;
			// 
			// label4
			// 
			this.label4.Anchor = AnchorStyles.Top;

			label4.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			label4.Location = new System.Drawing.Point (283, 56);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size (190, 24);
			label4.TabIndex = 34;
			label4.Text = "End Date:";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Anchor = AnchorStyles.Top;

			label3.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			label3.Location = new System.Drawing.Point (280, 24);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size (193, 24);
			label3.TabIndex = 33;
			label3.Text = "Start Date:";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EndDate
			// 
			this.EndDate.Anchor = AnchorStyles.Top;

			EndDate.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			EndDate.Location = new System.Drawing.Point (481, 56);
			EndDate.Name = "EndDate";
			EndDate.Size = new System.Drawing.Size (128, 23);
			EndDate.TabIndex = 4;
			// 
			// StartDate
			// 
			this.StartDate.Anchor = AnchorStyles.Top;

			StartDate.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			StartDate.Location = new System.Drawing.Point (481, 24);
			StartDate.Name = "StartDate";
			StartDate.Size = new System.Drawing.Size (128, 23);
			StartDate.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Top;

			label1.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			label1.Location = new System.Drawing.Point (3, 0);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size (304, 24);
			label1.TabIndex = 30;
			label1.Text = "Individual Valuation Units Ledger";
			// 
			// label6
			// 
			this.label6.Anchor = AnchorStyles.Top;

			label6.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			label6.Location = new System.Drawing.Point (234, 88);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size (239, 23);
			label6.TabIndex = 43;
			label6.Text = "Returns Start Date:";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			label6.Visible = false;
			// 
			// ReturnsDate
			// 
			this.ReturnsDate.Anchor = AnchorStyles.Top;

			ReturnsDate.Font = new System.Drawing.Font ("Trebuchet MS", 10F);
			ReturnsDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			ReturnsDate.Location = new System.Drawing.Point (481, 88);
			ReturnsDate.Name = "ReturnsDate";
			ReturnsDate.Size = new System.Drawing.Size (128, 23);
			ReturnsDate.TabIndex = 5;
			ReturnsDate.Visible = false;
			// 
			// OnePageCheck
			// 
			this.OnePageCheck.Anchor = AnchorStyles.Top;

			OnePageCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			OnePageCheck.Font = new System.Drawing.Font ("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			OnePageCheck.Location = new System.Drawing.Point (204, 152);
			OnePageCheck.Name = "OnePageCheck";
			OnePageCheck.Size = new System.Drawing.Size (293, 24);
			OnePageCheck.TabIndex = 7;
			OnePageCheck.Text = "One member per page";
			OnePageCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// InactiveLink
			// 
			this.InactiveLink.Anchor = AnchorStyles.Top;

			InactiveLink.Font = new System.Drawing.Font("Trebuchet MS", 10F);
			InactiveLink.Location = new System.Drawing.Point (27, 200);
			InactiveLink.Name = "InactiveLink";
			InactiveLink.Size = new System.Drawing.Size (138, 24);
			InactiveLink.TabIndex = 2;
			InactiveLink.TabStop = true;
			InactiveLink.Text = "Check all inactives";
			InactiveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler (this.InactiveLink_LinkClicked);
			// 
			// IndividualValuationQuery
			// 
			this.Controls.Add (this.InactiveLink);
			this.Controls.Add (this.OnePageCheck);
			this.Controls.Add (this.label6);
			this.Controls.Add (this.ReturnsDate);
			this.Controls.Add (this.PaperCombo);
			this.Controls.Add (this.label5);
			this.Controls.Add (this.ActiveLink);
			this.Controls.Add (this.label2);
			this.Controls.Add (this.MembersList);
			this.Controls.Add (this.PreviewButton);
			this.Controls.Add (this.button1);
			this.Controls.Add (this.label4);
			this.Controls.Add (this.label3);
			this.Controls.Add (this.EndDate);
			this.Controls.Add (this.StartDate);
			this.Controls.Add (this.label1);
			this.HelpIndexKeyword = "Units Ledger Report";
			this.Name = "IndividualValuationQuery";
			this.Section = ViewSection.Valuations;
			this.Size = new System.Drawing.Size (629, 305);
			 			 
			ResumeLayout (false);
		}		
		private void SetupMemberList () {
			foreach (int i in activeMembers) {
				DesktopMember member = this.Club.GetMemberData (i);
				MembersList.Items.Add (member.LastName + ", " + member.FirstName);
				if (_savedMembers != null) {				
					// Items.Count - 1 is the item just added. It is checked only if its member ID
					// is in the saved list.
					MembersList.SetItemChecked (MembersList.Items.Count - 1, _savedMembers.Contains (member.ID));
				}
			}
			firstInactive = MembersList.Items.Count;
			foreach (int i in inactiveMembers) {
				DesktopMember member = this.Club.GetMemberData (i);
				MembersList.Items.Add ("*" + member.LastName + ", " + member.FirstName);
				if (_savedMembers != null) {
					MembersList.SetItemChecked (MembersList.Items.Count - 1, _savedMembers.Contains (member.ID));
				}
			}
			if (_savedMembers != null) {
				_savedMembers = null;
			}
		}
		private void PreviewButton_Click(object sender, System.EventArgs e) {
			ArrayList members = new ArrayList ();
			// CheckedIndices is walked in list order, and each index is mapped back to a member ID
			// through firstInactive. For example, with 3 actives, index 4 maps to
			// inactiveMembers[1].
			foreach (int i in MembersList.CheckedIndices) {
				if (i < firstInactive)
					members.Add (Club.GetMemberData ((int) activeMembers [i]).ID);
				else
					members.Add (Club.GetMemberData ((int) inactiveMembers [i - firstInactive]).ID);
			}
			if (members.Count == 0) {
				MessageBox.Show (this, "You must select at least one member");
				return;
			}
			base.Club.SetReportOrientation (this, PaperCombo.SelectedIndex);
			using (ReportProgressDialog dialog = new ReportProgressDialog ()) {
				dialog.Show ();
				dialog.Progress (0.05, "Initializing Individual Valuation Unit Ledger ...");
				// The options are saved before the report is built so that a query control created
				// later can restore them.
				_savedEndDate = EndDate.Value;
				_savedStartDate = StartDate.Value;
				_savedReturnDate = ReturnsDate.Value;
				_savedMembers = members;
				_savedOnePerPage = OnePageCheck.Checked;
				// Index 1 is Portrait, so any other index passes true for landscape.
				Host.Content = new IndividualValuationControl (base.Club, 
					new ReportsDelegate (Club).GetIndividualValuationData (
					members, StartDate.Value, EndDate.Value, ReturnsDate.Value, OnePageCheck.Checked, 
					dialog), PaperCombo.SelectedIndex != 1);				
			}
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Checks entries 0 through firstInactive - 1, the active members, and leaves the
			// others unchanged.
			for (int i = 0; i < firstInactive; ++i)
				MembersList.SetItemChecked (i, true);
		}

		private void InactiveLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			for (int i = firstInactive; i < MembersList.Items.Count; ++i)
				MembersList.SetItemChecked (i, true);
		}
	}
}
