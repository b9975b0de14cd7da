/*
 * Edits the opening balance of one club member as a transaction. The member drop-down is rebuilt
 * from the club's member ids, showing active members unless the inactives checkbox is ticked.
 * SaveData writes amount, units, type, remarks and member into the delegate's TransactionData,
 * then asks about a future date and shows a confirmation dialog before saving to the club. The
 * members and activeMembers lists run parallel to the combo rows, so a combo index is only
 * meaningful against the list that matches the checkbox state at the last rebuild.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using JalmeTro.ClubAccounting;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Edit Member's Beginning Balance
	/// </summary>
	internal class BeginningBalanceMember : JalmeTro.ClubAccounting.JALVEFEN.TransactionEditor, IShowInactive
	{
		private DesktopClub club;
		private TransactionDelegate TDelegate;
		/// <summary>
		/// Every member id in the order the club returns them; activeMembers is the subset whose
		/// member is active, in the same relative order.
		/// </summary>
		private ArrayList members;
		private ArrayList activeMembers;
		private System.Windows.Forms.Label SelectSecurityLabel;
		private System.Windows.Forms.CheckBox ShowInactivesCheck;
		private System.Windows.Forms.TextBox RemarksText;
		private System.Windows.Forms.Label RemarksLabel;
		private System.Windows.Forms.ComboBox SelectMemberCombo;
		private System.Windows.Forms.Label AmountLabel;
		private System.Windows.Forms.TextBox AmountText;
		private System.Windows.Forms.TextBox UnitsText;
		private System.Windows.Forms.Label UnitsLabel;
		private System.Windows.Forms.ComboBox TypeCombo;
		private System.Windows.Forms.Label TypeLabel;

		public BeginningBalanceMember(DesktopClub club)
		{
			InitializeComponent();
			
			this.club = club;
			// Observing the club rebuilds the member list whenever the model changes, which also
			// clears the current combo selection.
			this.clubObserver.Model = this.club;
			this.clubObserver.ModelChanged += new EventHandler(clubObserver_ModelChanged);
			// Index 0 is "Paid In", the type SaveData maps to OPENING_BALANCE_MEMBER.
			this.TypeCombo.SelectedIndex = 0;
		}

		public override bool ValidateData()
		{
			ValidateClass validate = new ValidateClass();

			// SelectedIndex is -1 when nothing is chosen, including when the combo has no rows.
			if(this.SelectMemberCombo.SelectedIndex < 0)
			{
				MessageBox.Show("You must select a value in the Select Member list.  If the list is \n\rempty you will need to create a new member first in the Member section.");
				return false;
			}

			// The length limit 15 matches the MaxLength of the amount and units text boxes.
			if(! validate.CheckAmount(this.AmountText.Text, "Amount", 15))
				return false;

			if(! validate.CheckAmount(this.UnitsText.Text, "Units", 15))
				return false;
		
			return true;
		}

		public override void NewData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;

			this.SetupMembersList();

			if(this.SelectMemberCombo.Items.Count > 0)
				this.SelectMemberCombo.SelectedIndex = 0;

			this.AmountText.Text = "";
			this.UnitsText.Text = "";
			this.RemarksText.Text = "";
			this.ShowInactivesCheck.Checked = false;
			this.TypeCombo.SelectedIndex = 0;
		}

		public override void LoadData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
			TransactionData Data = TDelegate.GetData();

			// The stored member index is a member identifier that may belong to an inactive member,
			// so inactives are shown first. The explicit rebuild covers a checkbox that was already
			// checked, which raises no CheckedChanged.
			this.ShowInactivesCheck.Checked = true; // show inactives to show this member!
			this.SetupMembersList();
			
			// ArrayList.Contains and IndexOf compare the boxed ids by value; if the id is absent
			// the rebuilt combo keeps no selection and ValidateData will refuse to continue.
			if(members.Contains(Data.MemberIndex))
				this.SelectMemberCombo.SelectedIndex = members.IndexOf(Data.MemberIndex);

			this.AmountText.Text = Data.Amount.ToString();
			this.UnitsText.Text = Data.Units.ToString();
			this.RemarksText.Text = Data.Remarks;
			// The earnings type selects Earnings; any other type selects Paid In.
			if (Data.TypeIndex == TAccount.OPENING_BALANCE_EARNINGS)
				this.TypeCombo.SelectedIndex = 1;
			else
				this.TypeCombo.SelectedIndex = 0;
		}

		public override void SetData(TransactionDelegate TDelegate)
		{
			this.TDelegate = TDelegate;
		}

		public override bool SaveData(TransactionDelegate TDelegate)
		{
			TransactionData Data = TDelegate.GetData();
			// decimal.Parse throws on empty or non-numeric text, so these fields need to have
			// passed ValidateData first.
			Data.Amount = decimal.Parse(this.AmountText.Text);
			Data.Units = decimal.Parse(this.UnitsText.Text);
			// This is the inverse of the mapping in LoadData: row 0 gives OPENING_BALANCE_MEMBER
			// and row 1 gives OPENING_BALANCE_EARNINGS.
			Data.TypeIndex = this.TypeCombo.SelectedIndex == 0 ? TAccount.OPENING_BALANCE_MEMBER : TAccount.OPENING_BALANCE_EARNINGS;
			Data.Remarks = this.RemarksText.Text;
			Data.Type = TransactionData.TransType.BeginningBalanceMember;
			// The combo index is read against the list the combo was built from. For example, with
			// members [4, 7, 9] and 7 inactive, activeMembers is [4, 9]: row 1 means 9 when
			// unchecked and 7 when checked.
			if(ShowInactivesCheck.Checked) Data.MemberIndex = (int)members[this.SelectMemberCombo.SelectedIndex];
			else Data.MemberIndex = (int) activeMembers[this.SelectMemberCombo.SelectedIndex];
			// The edited values reach the delegate before the date prompt and the confirmation, so
			// they stay there even if either is declined.
			TDelegate.SetData(Data);

			// This editor never sets Data.Date; the check applies to whatever date the delegate
			// already holds.
			if(Data.Date > DateTime.Now)
			{
				if(MessageBox.Show(this, "The date you have entered (" + Data.Date.ToShortDateString() + ") is in the future. Are you sure you wish to enter the transaction with this date?", "Date is in the future", MessageBoxButtons.YesNo) != DialogResult.Yes)
					return false;
			}

			FormConfirm ConfirmForm = new FormConfirm();
			BeginningBalanceMemberConfirm ConfirmControl = new BeginningBalanceMemberConfirm(Data, TDelegate);
			ConfirmForm.Controls.Add(ConfirmControl);

			// The dialog is owned by the containing form, and any result other than OK abandons
			// the save and returns false.
			DialogResult Result = ConfirmForm.ShowDialog(this.FindForm());

			if(Result != DialogResult.OK)
				return false;

			// The progress dialog is shown modelessly while SaveToClub reports to it, and the
			// using block disposes it afterwards.
			using(ReportProgressDialog progress = new ReportProgressDialog())
			{
				progress.Show();
				TDelegate.SaveToClub(progress);
			}

			return true;
		}

		void IShowInactive.ShowInactive(object sender, CommandEventArgs e)
		{
			// Toggling the checkbox raises CheckedChanged, which rebuilds the member list.
			ShowInactivesCheck.Checked = !ShowInactivesCheck.Checked;
		}

		void IShowInactive.ShowInactiveStatus(object sender, CommandEventArgs e)
		{
			// Reports the checkbox state so the command can show a matching checked mark.
			e.Checked = ShowInactivesCheck.Checked;
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SelectSecurityLabel = new System.Windows.Forms.Label();
			this.SelectMemberCombo = new System.Windows.Forms.ComboBox();
			this.ShowInactivesCheck = new System.Windows.Forms.CheckBox();
			this.AmountLabel = new System.Windows.Forms.Label();
			this.AmountText = new System.Windows.Forms.TextBox();
			this.UnitsText = new System.Windows.Forms.TextBox();
			this.RemarksText = new System.Windows.Forms.TextBox();
			this.RemarksLabel = new System.Windows.Forms.Label();
			this.UnitsLabel = new System.Windows.Forms.Label();
			this.TypeCombo = new System.Windows.Forms.ComboBox();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// SelectSecurityLabel
			// 
			this.SelectSecurityLabel.Location = new System.Drawing.Point(0, 0);
			this.SelectSecurityLabel.Name = "SelectSecurityLabel";
			this.SelectSecurityLabel.Size = new System.Drawing.Size(168, 24);
			this.SelectSecurityLabel.TabIndex = 0;
			this.SelectSecurityLabel.Text = "Select Member:";
			this.SelectSecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SelectMemberCombo
			// 
			this.SelectMemberCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SelectMemberCombo.Location = new System.Drawing.Point(176, 0);
			this.SelectMemberCombo.Name = "SelectMemberCombo";
			this.SelectMemberCombo.Size = new System.Drawing.Size(152, 21);
			this.SelectMemberCombo.TabIndex = 1;
			// 
			// ShowInactivesCheck
			// 
			this.ShowInactivesCheck.Location = new System.Drawing.Point(176, 32);
			this.ShowInactivesCheck.Name = "ShowInactivesCheck";
			this.ShowInactivesCheck.Size = new System.Drawing.Size(152, 16);
			this.ShowInactivesCheck.TabIndex = 2;
			this.ShowInactivesCheck.Text = "Show Inactives";
			this.ShowInactivesCheck.CheckedChanged += new System.EventHandler(this.ShowInactivesCheck_CheckedChanged);
			// 
			// AmountLabel
			// 
			this.AmountLabel.Location = new System.Drawing.Point(-72, 56);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(240, 16);
			this.AmountLabel.TabIndex = 4;
			this.AmountLabel.Text = "Amount:";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountText
			// 
			this.AmountText.Location = new System.Drawing.Point(176, 56);
			this.AmountText.MaxLength = 15;
			this.AmountText.Name = "AmountText";
			this.AmountText.Size = new System.Drawing.Size(80, 20);
			this.AmountText.TabIndex = 4;
			this.AmountText.Text = "";
			// 
			// UnitsText
			// 
			this.UnitsText.Location = new System.Drawing.Point(176, 88);
			this.UnitsText.MaxLength = 15;
			this.UnitsText.Name = "UnitsText";
			this.UnitsText.Size = new System.Drawing.Size(80, 20);
			this.UnitsText.TabIndex = 7;
			this.UnitsText.Text = "";
			// 
			// RemarksText
			// 
			this.RemarksText.Location = new System.Drawing.Point(176, 152);
			this.RemarksText.MaxLength = 127;
			this.RemarksText.Name = "RemarksText";
			this.RemarksText.Size = new System.Drawing.Size(192, 20);
			this.RemarksText.TabIndex = 10;
			this.RemarksText.Text = "";
			// 
			// RemarksLabel
			// 
			this.RemarksLabel.Location = new System.Drawing.Point(32, 152);
			this.RemarksLabel.Name = "RemarksLabel";
			this.RemarksLabel.Size = new System.Drawing.Size(136, 16);
			this.RemarksLabel.TabIndex = 42;
			this.RemarksLabel.Text = "Remarks:";
			this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UnitsLabel
			// 
			this.UnitsLabel.Location = new System.Drawing.Point(-8, 88);
			this.UnitsLabel.Name = "UnitsLabel";
			this.UnitsLabel.Size = new System.Drawing.Size(176, 16);
			this.UnitsLabel.TabIndex = 39;
			this.UnitsLabel.Text = "Units:";
			this.UnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TypeCombo
			// 
			this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeCombo.Items.AddRange(new object[] {
														   "Paid In",
														   "Earnings"});
			this.TypeCombo.Location = new System.Drawing.Point(176, 120);
			this.TypeCombo.Name = "TypeCombo";
			this.TypeCombo.Size = new System.Drawing.Size(152, 21);
			this.TypeCombo.TabIndex = 43;
			// 
			// TypeLabel
			// 
			this.TypeLabel.Location = new System.Drawing.Point(0, 120);
			this.TypeLabel.Name = "TypeLabel";
			this.TypeLabel.Size = new System.Drawing.Size(168, 24);
			this.TypeLabel.TabIndex = 44;
			this.TypeLabel.Text = "Type:";
			this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BeginningBalanceMember
			// 
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.TypeCombo);
			this.Controls.Add(this.UnitsText);
			this.Controls.Add(this.RemarksText);
			this.Controls.Add(this.RemarksLabel);
			this.Controls.Add(this.UnitsLabel);
			this.Controls.Add(this.AmountText);
			this.Controls.Add(this.AmountLabel);
			this.Controls.Add(this.ShowInactivesCheck);
			this.Controls.Add(this.SelectMemberCombo);
			this.Controls.Add(this.SelectSecurityLabel);
			this.HelpIndexKeyword = "Member Beginning Balance";
			this.Name = "BeginningBalanceMember";
			this.Size = new System.Drawing.Size(472, 192);
			this.ResumeLayout(false);

		}
		#endregion

		private void SetupMembersList()
		{
			// Takes a fresh identifier list on each call, so members added through the Add New
			// Member link appear after the club model changes.
			members = this.club.GetMemberIdList();
			activeMembers = new ArrayList();
			foreach(int memberid in members)
			{
				DesktopMember item = club.GetMemberData(memberid);
				if (item.IsActive)
					activeMembers.Add(memberid);
			}
			// Clearing the items also resets SelectedIndex to -1, so callers reselect after a
			// rebuild.
			this.SelectMemberCombo.Items.Clear();

			foreach(int memberId in ShowInactivesCheck.Checked ? members : activeMembers)
			{
				DesktopMember member = club.GetMemberData(memberId);
				// Inactive members can only appear when inactives are shown, and they are marked
				// with a leading "*".
				this.SelectMemberCombo.Items.Add((member.IsActive ? "" : "*") + member.Name);
			}
		}

		private void AddNewMemberLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			AddEditMemberDataForm memberForm = new AddEditMemberDataForm(this.club, -1);
			memberForm.ShowDialog(this.FindForm());
		}

		private void ShowInactivesCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetupMembersList();
		}
		
		private void clubObserver_ModelChanged(object sender, EventArgs e)
		{
			this.SetupMembersList();
		}
	}
}
