/*
 * Gathers the first-step choices of a withdrawal and exposes them as properties. OnReloading
 * rebuilds the list of active members from the club and keeps the earlier choice.
 * ShownMemberIdList is kept aligned with the combo's items, which lets MemberID turn the selected
 * index back into an id.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// The first step of a member withdrawal: the member, the withdrawal date, the payout date
	/// (or none) and whether the withdrawal is full or partial. The wizards read the choice and
	/// go on to WithdrawMemberDetails themselves; shown with its buttons, OK hands over to
	/// WithdrawMemberDetails in the same host.
	/// </summary>
	internal class WithdrawMember : ClubContentControl
	{
		/// <summary>
		/// Member ids in the same order as MemberCombo's items: entry i belongs to item i.
		/// OnReloading clears and refills both together so they stay aligned.
		/// </summary>
		private ArrayList ShownMemberIdList = new ArrayList();
		private System.Windows.Forms.Label TitleLabel;
		private System.Windows.Forms.Label MemberLabel;
		private System.Windows.Forms.ComboBox MemberCombo;
		private System.Windows.Forms.Label DateLabel;
		private System.Windows.Forms.DateTimePicker WithdrawalDateEdit;
		private System.Windows.Forms.CheckBox PayoutCheck;
		private System.Windows.Forms.DateTimePicker PayoutDateEdit;
		private System.Windows.Forms.RadioButton PartialRadio;
		private System.Windows.Forms.RadioButton FullRadio;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;

		/// <summary>
		/// Starts without a club, so OnReloading does nothing until Club is set.
		/// </summary>
		public WithdrawMember() : base(null)
		{
			InitializeComponent();
			ShowButtons = false;
		}

		/// <summary>The member chosen.</summary>
		public int MemberID
		{
			// With nothing selected the index is -1 and the indexer throws, so SelectedIndex must
			// be checked before this is read.
			get { return (int)ShownMemberIdList[MemberCombo.SelectedIndex]; }
		}

		/// <summary>The date the units are withdrawn at.</summary>
		public DateTime WithdrawalDate
		{
			get { return WithdrawalDateEdit.Value.Date; }
		}

		/// <summary>The date the withdrawal is paid out, or null when none is given.</summary>
		public SqlDateTime PaymentDate
		{
			// Only the date part is kept; an unchecked box gives SqlDateTime.Null, meaning no
			// payout date yet.
			get { return PayoutCheck.Checked ? new SqlDateTime(PayoutDateEdit.Value.Date) : SqlDateTime.Null; }
		}

		/// <summary>True for a withdrawal of all the member's units.</summary>
		public bool IsFull
		{
			get { return FullRadio.Checked; }
			// Both radios are set explicitly so that setting false checks Partial.
			set { FullRadio.Checked = value; PartialRadio.Checked = !value; }
		}

		/// <summary>Shows OK and Cancel (standalone); the wizards move on with their own buttons.</summary>
		public bool ShowButtons
		{
			get { return OKButton.Visible; }
			set { OKButton.Visible = CancelButton.Visible = value; }
		}

		protected override void OnReloading(EventArgs e)
		{
			base.OnReloading(e);
			if (Club == null)
				return;

			// Only active members can withdraw; the one chosen stays chosen when the list reloads.
			int chosen = MemberCombo.SelectedIndex >= 0 ? MemberID : -1;
			MemberCombo.Items.Clear();
			ShownMemberIdList.Clear();
			foreach (int id in Club.GetMemberIdList())
			{
				DesktopMember member = Club.GetMemberData(id);
				if (member.IsActive)
				{
					ShownMemberIdList.Add(id);
					MemberCombo.Items.Add(member.GetDisplayName());
				}
			}
			// If the earlier member (say id 7) is still active, it is reselected at its new
			// position. Otherwise the first member is chosen, or -1 when no member is active.
			MemberCombo.SelectedIndex = ShownMemberIdList.Contains(chosen) ? ShownMemberIdList.IndexOf(chosen) : (MemberCombo.Items.Count > 0 ? 0 : -1);
		}

		private void InitializeComponent()
		{
			this.TitleLabel = new System.Windows.Forms.Label();
			this.MemberLabel = new System.Windows.Forms.Label();
			this.MemberCombo = new System.Windows.Forms.ComboBox();
			this.DateLabel = new System.Windows.Forms.Label();
			this.WithdrawalDateEdit = new System.Windows.Forms.DateTimePicker();
			this.PayoutCheck = new System.Windows.Forms.CheckBox();
			this.PayoutDateEdit = new System.Windows.Forms.DateTimePicker();
			this.PartialRadio = new System.Windows.Forms.RadioButton();
			this.FullRadio = new System.Windows.Forms.RadioButton();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// TitleLabel
			// 
			this.TitleLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
			this.TitleLabel.Location = new System.Drawing.Point(8, 0);
			this.TitleLabel.Name = "TitleLabel";
			this.TitleLabel.Size = new System.Drawing.Size(368, 24);
			this.TitleLabel.TabIndex = 0;
			this.TitleLabel.Text = "Withdraw a Member";
			this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MemberLabel
			// 
			this.MemberLabel.Location = new System.Drawing.Point(8, 36);
			this.MemberLabel.Name = "MemberLabel";
			this.MemberLabel.Size = new System.Drawing.Size(128, 20);
			this.MemberLabel.TabIndex = 1;
			this.MemberLabel.Text = "Select Member:";
			this.MemberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MemberCombo
			// 
			this.MemberCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MemberCombo.Location = new System.Drawing.Point(144, 34);
			this.MemberCombo.Name = "MemberCombo";
			this.MemberCombo.Size = new System.Drawing.Size(224, 26);
			this.MemberCombo.TabIndex = 2;
			// 
			// DateLabel
			// 
			this.DateLabel.Location = new System.Drawing.Point(8, 70);
			this.DateLabel.Name = "DateLabel";
			this.DateLabel.Size = new System.Drawing.Size(128, 20);
			this.DateLabel.TabIndex = 3;
			this.DateLabel.Text = "Withdrawal Date:";
			this.DateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// WithdrawalDateEdit
			// 
			this.WithdrawalDateEdit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.WithdrawalDateEdit.Location = new System.Drawing.Point(144, 68);
			this.WithdrawalDateEdit.Name = "WithdrawalDateEdit";
			this.WithdrawalDateEdit.Size = new System.Drawing.Size(224, 23);
			this.WithdrawalDateEdit.TabIndex = 4;
			this.WithdrawalDateEdit.ValueChanged += new System.EventHandler(this.WithdrawalDateEdit_ValueChanged);
			// 
			// PayoutCheck
			// 
			this.PayoutCheck.Checked = true;
			this.PayoutCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PayoutCheck.Location = new System.Drawing.Point(8, 102);
			this.PayoutCheck.Name = "PayoutCheck";
			this.PayoutCheck.Size = new System.Drawing.Size(128, 20);
			this.PayoutCheck.TabIndex = 5;
			this.PayoutCheck.Text = "Payout Date:";
			this.PayoutCheck.CheckedChanged += new System.EventHandler(this.PayoutCheck_CheckedChanged);
			// 
			// PayoutDateEdit
			// 
			this.PayoutDateEdit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.PayoutDateEdit.Location = new System.Drawing.Point(144, 100);
			this.PayoutDateEdit.Name = "PayoutDateEdit";
			this.PayoutDateEdit.Size = new System.Drawing.Size(224, 23);
			this.PayoutDateEdit.TabIndex = 6;
			// 
			// PartialRadio
			// 
			this.PartialRadio.Checked = true;
			this.PartialRadio.Location = new System.Drawing.Point(144, 132);
			this.PartialRadio.Name = "PartialRadio";
			this.PartialRadio.Size = new System.Drawing.Size(112, 20);
			this.PartialRadio.TabIndex = 7;
			this.PartialRadio.TabStop = true;
			this.PartialRadio.Text = "Partial";
			// 
			// FullRadio
			// 
			this.FullRadio.Location = new System.Drawing.Point(256, 132);
			this.FullRadio.Name = "FullRadio";
			this.FullRadio.Size = new System.Drawing.Size(112, 20);
			this.FullRadio.TabIndex = 8;
			this.FullRadio.Text = "Full";
			// 
			// OKButton
			// 
			this.OKButton.Location = new System.Drawing.Point(120, 176);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(72, 27);
			this.OKButton.TabIndex = 9;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Location = new System.Drawing.Point(200, 176);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(72, 27);
			this.CancelButton.TabIndex = 10;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// WithdrawMember
			// 
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.FullRadio);
			this.Controls.Add(this.PartialRadio);
			this.Controls.Add(this.PayoutDateEdit);
			this.Controls.Add(this.PayoutCheck);
			this.Controls.Add(this.WithdrawalDateEdit);
			this.Controls.Add(this.DateLabel);
			this.Controls.Add(this.MemberCombo);
			this.Controls.Add(this.MemberLabel);
			this.Controls.Add(this.TitleLabel);
			this.HelpIndexKeyword = "Withdraw Member";
			this.Name = "WithdrawMember";
			this.Section = ViewSection.Members;
			this.Size = new System.Drawing.Size(384, 216);
			this.ResumeLayout(false);
		}

		private void WithdrawalDateEdit_ValueChanged(object sender, System.EventArgs e)
		{
			// The payout follows the withdrawal date until the user sets a later one.
			if (PayoutDateEdit.Value < WithdrawalDateEdit.Value)
				PayoutDateEdit.Value = WithdrawalDateEdit.Value;
		}

		private void PayoutCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Greys out the payout date while no payout date is wanted; PaymentDate ignores it
			// then anyway.
			PayoutDateEdit.Enabled = PayoutCheck.Checked;
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			ValidateClass validator = new ValidateClass();
			// Stops before MemberID is read when CheckCombo rejects the selection.
			if (!validator.CheckCombo(MemberCombo.SelectedIndex, "Select Member"))
				return;
			// Replacing the host's content moves on to the details step, passing the choices as
			// they stand now.
			Host.Content = new WithdrawMemberDetails(Club, MemberID, WithdrawalDate, PaymentDate, IsFull);
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
