/*
 * Lets the user pick club members and opens an address-label report for them. The constructor
 * loads every member id and builds a separate list of active ids. The inactive checkbox chooses
 * which of those two lists backs the rows of the checked list. Preview maps the checked row
 * positions back to ids through that same list. It saves the checkbox state and the selection in
 * static fields before replacing the host content. A later instance reads those fields once to
 * restore the earlier choice.
 */
namespace JalmeTro.ClubAccounting.JALVEFEN.ReportControls {
    using JalmeTro.ClubAccounting;
    using JalmeTro.ClubAccounting.Desktop;
    using System;
    using System.Collections;
    using System.Data.SqlTypes;
    using System.Drawing;
    using System.Windows.Forms;

    internal class AddressLabelsQuery : ClubContentControl {
        /// <summary>
        /// Holds the checkbox state between instances; Null means nothing is waiting to be
        /// restored.
        /// </summary>
        private static SqlBoolean _savedShowInactives = SqlBoolean.Null;
        private static ArrayList _savedMembers = null;

        private ArrayList members;
        private ArrayList activeMembers;

        private bool enableUpdateList = true;
        private Label label2;
        private Button PreviewButton;
        private Button button1;
        private Label label1;
        private LinkLabel CheckAll;
        private CheckedListBox MemberList;
        private CheckBox InactiveCheck;
        private Label label3;

        public AddressLabelsQuery(DesktopClub club) : base(club) {
            InitializeComponent();
            // Setting InactiveCheck.Checked below raises CheckedChanged, so this guard stops an
            // early rebuild and lets the list be built once at the end.
            enableUpdateList = false;
            members = this.Club.GetMemberIdList();
            activeMembers = new ArrayList();
            foreach (int id in members) {
                if (((Member)this.Club.GetMemberData(id)).IsActive) {
                    activeMembers.Add(id);
                }
            }

            // The saved state is restored and cleared only when it is true.
            if (_savedShowInactives) {
                InactiveCheck.Checked = _savedShowInactives.IsTrue;
                _savedShowInactives = SqlBoolean.Null;
            }

            enableUpdateList = true;
            UpdateList();
        }

        private void UpdateList() {
            if (!enableUpdateList) {
                return;
            }

            this.MemberList.Items.Clear();
            DesktopMember tempMember;
            foreach (int index in InactiveCheck.Checked ? members : activeMembers) {
                tempMember = this.Club.GetMemberData(index);
                // Inactive members are marked with a leading asterisk.
                this.MemberList.Items.Add((tempMember.IsActive ? "" : "*") + tempMember.Name);
                if (_savedMembers != null) {
                    // The saved selection is kept as member ids, not row positions, so it still
                    // matches after the list is filtered differently.
                    this.MemberList.SetItemChecked(this.MemberList.Items.Count - 1, _savedMembers.Contains(index));
                }
            }

            // The saved selection is cleared after one use so that later checkbox toggles do not
            // re-apply it.
            if (_savedMembers != null) {
                _savedMembers = null;
            }
        }
        private void InitializeComponent() {
            this.CheckAll = new LinkLabel();
            this.label2 = new Label();
            this.MemberList = new CheckedListBox();
            this.PreviewButton = new Button();
            this.button1 = new Button();
            this.label1 = new Label();
            this.InactiveCheck = new CheckBox();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // CheckAll
            // 
            this.CheckAll.Anchor = AnchorStyles.Top;
            this.CheckAll.Font = new Font("Trebuchet MS", 10F);
            this.CheckAll.Location = new Point(33, 219);
            this.CheckAll.Name = "CheckAll";
            this.CheckAll.Size = new Size(205, 18);
            this.CheckAll.TabIndex = 2;
            this.CheckAll.TabStop = true;
            this.CheckAll.Text = "Check All Members";
            this.CheckAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.CheckAll_LinkClicked);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.Font = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.label2.Location = new Point(53, 56);
            this.label2.Name = "label2";
            this.label2.Size = new Size(168, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "Select Members:";
            // 
            // MemberList
            // 
            this.MemberList.Anchor = AnchorStyles.Top;
            this.MemberList.CheckOnClick = true;
            this.MemberList.Font = new Font("Trebuchet MS", 10F);
            this.MemberList.Location = new Point(36, 75);
            this.MemberList.Name = "MemberList";
            this.MemberList.Size = new Size(152, 112);
            this.MemberList.TabIndex = 0;
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = AnchorStyles.Top;
            this.PreviewButton.BackColor = SystemColors.Control;
            this.PreviewButton.Font = new Font("Trebuchet MS", 10F);
            this.PreviewButton.Location = new Point(58, 250);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new Size(81, 24);
            this.PreviewButton.TabIndex = 3;
            this.PreviewButton.Text = "Preview";
            this.PreviewButton.UseVisualStyleBackColor = false;
            this.PreviewButton.Click += new EventHandler(this.PreviewButton_Click);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top;
            this.button1.BackColor = SystemColors.Control;
            this.button1.Font = new Font("Trebuchet MS", 10F);
            this.button1.Location = new Point(-25, 240);
            this.button1.Name = "button1";
            this.button1.Size = new Size(64, 24);
            this.button1.TabIndex = 4;
            this.button1.Text = "Reset";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.Font = new Font("Trebuchet MS", 10F, FontStyle.Bold);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(304, 33);
            this.label1.TabIndex = 31;
            this.label1.Text = "Create Address Labels";
            // 
            // InactiveCheck
            // 
            this.InactiveCheck.Anchor = AnchorStyles.Top;
            this.InactiveCheck.Font = new Font("Trebuchet MS", 10F);
            this.InactiveCheck.Location = new Point(36, 190);
            this.InactiveCheck.Name = "InactiveCheck";
            this.InactiveCheck.Size = new Size(256, 26);
            this.InactiveCheck.TabIndex = 1;
            this.InactiveCheck.Text = "Show Inactive Members";
            this.InactiveCheck.CheckedChanged += new EventHandler(this.InactiveCheck_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.Font = new Font("Trebuchet MS", 10F);
            this.label3.Location = new Point(3, 33);
            this.label3.Name = "label3";
            this.label3.Size = new Size(136, 23);
            this.label3.TabIndex = 34;
            this.label3.Text = "Avery 5160 format";
            // 
            // AddressLabelsQuery
            // 
            this.Controls.Add(this.label3);
            this.Controls.Add(this.InactiveCheck);
            this.Controls.Add(this.CheckAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MemberList);
            this.Controls.Add(this.PreviewButton);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.HelpIndexKeyword = "Member Address Labels";
            this.Name = "AddressLabelsQuery";
            this.Section = ViewSection.Members;
            this.Size = new Size(264, 288);
            this.ResumeLayout(false);
        }

        private void InactiveCheck_CheckedChanged(object sender, EventArgs e) {
            UpdateList();
        }

        private void CheckAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            for (int i = 0; i < this.MemberList.Items.Count; i++) {
                this.MemberList.SetItemChecked(i, true);
            }
        }

        private void PreviewButton_Click(object sender, EventArgs e) {
            ArrayList selectedMembers = new ArrayList();
            foreach (int index in this.MemberList.CheckedIndices) {
                // Row i matches element i of whichever list UpdateList used. For example, with the
                // checkbox off, row 2 is the id of the third active member.
                selectedMembers.Add(InactiveCheck.Checked ? members[index] : activeMembers[index]);
            }

            if (selectedMembers.Count == 0) {
                MessageBox.Show(this, "You must select at least one member");
                return;
            }

            using (ReportProgressDialog progress = new ReportProgressDialog()) {
                progress.Show();
                progress.Progress(0.05, "Initializing address labels ...");
                // These are stored before the view is replaced so the next instance can restore
                // them.
                _savedShowInactives = InactiveCheck.Checked;
                _savedMembers = selectedMembers;
                Host.Content = new AddressLabelsControl(this.Club, new ReportsDelegate(this.Club).GetAddressLabels(selectedMembers, progress));
            }
        }
    }
}
