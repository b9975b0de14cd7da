/*
 * Lets the user pick a member, or all members, and a date range, then replaces the host's content
 * with EditMemberTransactionList for that choice. The combo box and ShownMemberIdList are filled
 * in the same order, so a combo index is also an index into the id list, and entry 0, All Members,
 * maps to -1. On load the dates default to today and January 1 of this year.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;


namespace JalmeTro.ClubAccounting.JALVEFEN
{
		internal class ViewEditDeleteMemberTransactions : ClubContentControl
		{
			private System.Collections.ArrayList MemberIdList;
			private System.Collections.ArrayList ShownMemberIdList;
			private System.Windows.Forms.Label ViewEditLabel;
			private System.Windows.Forms.DateTimePicker EndDate;
			private System.Windows.Forms.DateTimePicker StartDate;
			private System.Windows.Forms.Label EndLabel;
			private System.Windows.Forms.Label StartLabel;
			private System.Windows.Forms.Label SelectLabel;
			private System.Windows.Forms.ComboBox MemberCombo;
			private System.Windows.Forms.CheckBox ShowInactiveCheck;
			private System.Windows.Forms.Button OKButton;
			private System.Windows.Forms.Button CancelButton;

			public ViewEditDeleteMemberTransactions(DesktopClub club, bool showButtons)
				: base(club)
			{
				InitializeComponent();
				this.ShownMemberIdList = new ArrayList();
				// Both buttons follow showButtons; InitializeComponent creates them hidden.
				this.OKButton.Visible = CancelButton.Visible = showButtons;
			}

			private void InitializeComponent()
			{
				this.ViewEditLabel = new System.Windows.Forms.Label();
				this.EndDate = new System.Windows.Forms.DateTimePicker();
				this.StartDate = new System.Windows.Forms.DateTimePicker();
				this.EndLabel = new System.Windows.Forms.Label();
				this.StartLabel = new System.Windows.Forms.Label();
				this.SelectLabel = new System.Windows.Forms.Label();
				this.MemberCombo = new System.Windows.Forms.ComboBox();
				this.ShowInactiveCheck = new System.Windows.Forms.CheckBox();
				this.OKButton = new System.Windows.Forms.Button();
				this.CancelButton = new System.Windows.Forms.Button();
				this.SuspendLayout();
				// 
				// ViewEditLabel
				// 
				this.ViewEditLabel.Anchor = AnchorStyles.Top;
				this.ViewEditLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
				this.ViewEditLabel.Location = new System.Drawing.Point(65, 0);
				this.ViewEditLabel.Name = "ViewEditLabel";
				this.ViewEditLabel.Size = new System.Drawing.Size(248, 16);
				this.ViewEditLabel.TabIndex = 26;
				this.ViewEditLabel.Text = "Edit Member Transactions";
				this.ViewEditLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// 
				// EndDate
				// 
				this.EndDate.Anchor = AnchorStyles.Top;
				this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
				this.EndDate.Location = new System.Drawing.Point(119, 136);
				this.EndDate.Name = "EndDate";
				this.EndDate.Size = new System.Drawing.Size(224, 23);
				this.EndDate.TabIndex = 3;
				// 
				// StartDate
				// 
				this.StartDate.Anchor = AnchorStyles.Top;
				this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
				this.StartDate.Location = new System.Drawing.Point(119, 104);
				this.StartDate.Name = "StartDate";
				this.StartDate.Size = new System.Drawing.Size(224, 23);
				this.StartDate.TabIndex = 2;
				// 
				// EndLabel
				// 
				this.EndLabel.Anchor = AnchorStyles.Top;
				this.EndLabel.Location = new System.Drawing.Point(41, 136);
				this.EndLabel.Name = "EndLabel";
				this.EndLabel.Size = new System.Drawing.Size(72, 16);
				this.EndLabel.TabIndex = 29;
				this.EndLabel.Text = "End Date:";
				this.EndLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				// 
				// StartLabel
				// 
				this.StartLabel.Anchor = AnchorStyles.Top;
				this.StartLabel.Location = new System.Drawing.Point(33, 104);
				this.StartLabel.Name = "StartLabel";
				this.StartLabel.Size = new System.Drawing.Size(80, 16);
				this.StartLabel.TabIndex = 28;
				this.StartLabel.Text = "Start Date:";
				this.StartLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				// 
				// SelectLabel
				// 
				this.SelectLabel.Anchor = AnchorStyles.Top;
				this.SelectLabel.Location = new System.Drawing.Point(17, 40);
				this.SelectLabel.Name = "SelectLabel";
				this.SelectLabel.Size = new System.Drawing.Size(96, 16);
				this.SelectLabel.TabIndex = 32;
				this.SelectLabel.Text = "Select Member:";
				this.SelectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				// 
				// MemberCombo
				// 
				this.MemberCombo.Anchor = AnchorStyles.Top;
				this.MemberCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.MemberCombo.Location = new System.Drawing.Point(119, 40);
				this.MemberCombo.Name = "MemberCombo";
				this.MemberCombo.Size = new System.Drawing.Size(224, 26);
				this.MemberCombo.TabIndex = 0;
				// 
				// ShowInactiveCheck
				// 
				this.ShowInactiveCheck.Anchor = AnchorStyles.Top;
				this.ShowInactiveCheck.Location = new System.Drawing.Point(119, 72);
				this.ShowInactiveCheck.Name = "ShowInactiveCheck";
				this.ShowInactiveCheck.Size = new System.Drawing.Size(184, 16);
				this.ShowInactiveCheck.TabIndex = 1;
				this.ShowInactiveCheck.Text = "Show Inactives";
				this.ShowInactiveCheck.CheckedChanged += new System.EventHandler(this.ShowInactiveCheck_CheckedChanged);
				// 
				// OKButton
				// 
				this.OKButton.Anchor = AnchorStyles.Top;
				this.OKButton.BackColor = System.Drawing.SystemColors.Control;
				this.OKButton.Location = new System.Drawing.Point(112, 184);
				this.OKButton.Name = "OKButton";
				this.OKButton.Size = new System.Drawing.Size(64, 23);
				this.OKButton.TabIndex = 4;
				this.OKButton.Text = "OK";
				this.OKButton.Visible = false;
				this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
				// 
				// CancelButton
				// 
				this.CancelButton.Anchor = AnchorStyles.Top;
				this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
				this.CancelButton.Location = new System.Drawing.Point(184, 184);
				this.CancelButton.Name = "CancelButton";
				this.CancelButton.Size = new System.Drawing.Size(64, 23);
				this.CancelButton.TabIndex = 5;
				this.CancelButton.Text = "Cancel";
				this.CancelButton.Visible = false;
				this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
				// 
				// ViewEditDeleteMemberTransactions
				// 
				this.Controls.Add(this.CancelButton);
				this.Controls.Add(this.OKButton);
				this.Controls.Add(this.ShowInactiveCheck);
				this.Controls.Add(this.MemberCombo);
				this.Controls.Add(this.SelectLabel);
				this.Controls.Add(this.EndDate);
				this.Controls.Add(this.StartDate);
				this.Controls.Add(this.EndLabel);
				this.Controls.Add(this.StartLabel);
				this.Controls.Add(this.ViewEditLabel);
				this.HelpIndexKeyword = "Edit Member Transactions";
				this.Name = "ViewEditDeleteMemberTransactions";
				this.Section = ViewSection.Members;
				this.Size = new System.Drawing.Size(360, 216);
				this.Load += new System.EventHandler(this.ViewEditDeleteMemberTransactions_Load);
				this.ResumeLayout(false);

			}


			/// <summary>
			/// Returns false when CheckCombo returns true for the member combo's selected index.
			/// </summary>
			public bool ValidateData()
			{
				ValidateClass validation = new ValidateClass();
				if (validation.CheckCombo(this.MemberCombo.SelectedIndex, "Select Member"))
					return false;
				return true;
			}

			private void loadList(bool showInactive)
			{
				// On first load both lists are already empty; later calls clear both so they stay
				// index-aligned.
				if (this.ShownMemberIdList.Count > 0)
				{
					this.MemberCombo.Items.Clear();
					this.ShownMemberIdList.Clear();
				}

				this.MemberCombo.Items.Add("All Members");
				this.ShownMemberIdList.Add(-1);
				for (int ndx = 0; ndx < this.MemberIdList.Count; ndx++)
				{
					DesktopMember member = Club.GetMemberData((int)this.MemberIdList[ndx]);
					if (showInactive || member.IsActive)
					{
						ShownMemberIdList.Add((int)MemberIdList[ndx]);
						// Inactive members are listed only when showInactive is set, and they are
						// prefixed with "*".
						this.MemberCombo.Items.Add((member.IsActive ? "" : "*") + member.GetDisplayName());
					}
				}
				this.MemberCombo.SelectedIndex = 0;
			}

			private void ViewEditDeleteMemberTransactions_Load(object sender, System.EventArgs e)
			{
				this.MemberIdList = this.Club.GetMemberIdList();
				this.loadList(false);
				ArrayList transactions = Club.GetMemberTransactionList();
				this.EndDate.Value = DateTime.Now;
				this.StartDate.Value = new DateTime(EndDate.Value.Year, 1, 1);
			}

			private void ShowInactiveCheck_CheckedChanged(object sender, System.EventArgs e)
			{
				loadList(this.ShowInactiveCheck.Checked);
			}

			/// <summary>
			/// The combo index picks the id from ShownMemberIdList, which is -1 for All Members.
			/// </summary>
			private void OKButton_Click(object sender, System.EventArgs e)
			{
				// send off to next screen
				this.Host.Content = new EditMemberTransactionList(
					Club, 
					(int)ShownMemberIdList[MemberCombo.SelectedIndex], 
					StartDate.Value, 
					EndDate.Value);
			}
			private void CancelButton_Click(object sender, System.EventArgs e)
			{
				this.Close();
			}
		}
}
