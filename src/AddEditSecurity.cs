/*
 * A WinForms control for adding or editing one club security: its name, ticker, remarks, type,
 * yes/no flags and size, sector and industry indexes. NewData clears the fields and marks the
 * control as adding, while LoadData fills them from a stored security and remembers its id.
 * SaveData copies the fields into a new or fetched DesktopSecurity and then adds or updates it
 * through the club. OKButton_Click runs ValidateData before SaveData. The isNew flag and
 * securityId are the state shared by these methods and the delete handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalmeTro.AppServices;
using JalmeTro.ClubAccounting.Desktop;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
    internal class AddEditSecurity : ClubContentControl
    {
        private System.Windows.Forms.Label AddEditLabel;
        private System.Windows.Forms.Label SecurityLabel;
        private System.Windows.Forms.Label TickerLabel;
        private System.Windows.Forms.Label AccountLabel;
        private System.Windows.Forms.Label RemarksLabel;
        private System.Windows.Forms.Label ActiveLabel;
        private System.Windows.Forms.Label DRPLabel;
        private System.Windows.Forms.Label TaxLabel;
        private System.Windows.Forms.Label AverageLabel;
        private System.Windows.Forms.Label CalculateLabel;
        private System.Windows.Forms.TextBox SecurityText;
        private System.Windows.Forms.TextBox TickerText;
        private System.Windows.Forms.TextBox AccountText;
        private System.Windows.Forms.TextBox RemarksText;
        private System.Windows.Forms.RadioButton ActiveYesRadio;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.RadioButton ActiveNoRadio;
        private System.Windows.Forms.Label ForLabel;
        private System.Windows.Forms.Label CompanySizeLabel;
        private System.Windows.Forms.Label CompanySectorLabel;
        private System.Windows.Forms.Label CompanyIndustryLabel;
        private System.Windows.Forms.ComboBox CompanySizeCombo;
        private System.Windows.Forms.ComboBox CompanyIndustryCombo;
        private System.Windows.Forms.ComboBox CompanySectorCombo;
        private System.Windows.Forms.RadioButton DRPYesRadio;
        private System.Windows.Forms.RadioButton TaxYesRadio;
        private System.Windows.Forms.RadioButton UseYesRadio;
        private System.Windows.Forms.RadioButton CalcYesRadio;
        private System.Windows.Forms.RadioButton DRPNoRadio;
        private System.Windows.Forms.RadioButton TaxNoRadio;
        private System.Windows.Forms.RadioButton UseNoRadio;
        private System.Windows.Forms.RadioButton CalcNoRadio;
        private System.Windows.Forms.ComboBox TypeCombo;
        private System.Windows.Forms.Panel ActivePanel;
        private System.Windows.Forms.Panel TaxPanel;
        private System.Windows.Forms.Panel DRPPanel;
        private System.Windows.Forms.Panel UsePanel;
        private System.Windows.Forms.Panel CalculatePanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button DeleteButton;

        /// <summary>
        /// True after construction with a club, after NewData and until an add succeeds; false
        /// after LoadData. SaveData uses it to choose between add and update.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// List id given to LoadData or found after an add. It stays 0 for a control that has only
        /// been given new data.
        /// </summary>
        private int securityId;

        /// <summary>
        /// Passes a null club and only builds the controls: no data sources, defaults or button
        /// settings are applied.
        /// </summary>
        public AddEditSecurity()
            : base((DesktopClub)null)
        {
            InitializeComponent();
        }

        public AddEditSecurity(DesktopClub club, bool showButtons)
            : base(club)
        {
            InitializeComponent();
            // Runs before the combos are bound, so the selections it makes are set again under
            // "defaults" once the club lists are attached.
            this.NewData();

            // set the combo boxes
            CompanySizeCombo.DataSource = club.GetCompanySizes();
            CompanySectorCombo.DataSource = club.GetCompanySectors();
            CompanyIndustryCombo.DataSource = club.GetCompanyIndustries();

            // With showButtons false, nothing on this control saves or closes it; a host must call
            // ValidateData and SaveData itself.
            OKButton.Enabled = showButtons;
            OKButton.Visible = showButtons;
            CancelButton.Enabled = showButtons;
            CancelButton.Visible = showButtons;
            DeleteButton.Enabled = showButtons;
            DeleteButton.Visible = showButtons;

            // defaults
            TypeCombo.SelectedIndex = 0;
            // Selecting index 0 needs each club list to hold at least one entry.
            CompanySizeCombo.SelectedIndex = 0;
            CompanySectorCombo.SelectedIndex = 0;
            CompanyIndustryCombo.SelectedIndex = 0;
        }

        public void NewData()
        {
            this.isNew = true;
            SecurityText.Text = "";
            TickerText.Text = "";
            AccountText.Text = "";
            RemarksText.Text = "";
            TypeCombo.SelectedIndex = 0;
            // These lines run after the index assignment, so they override the enable that
            // TypeCombo_SelectedIndexChanged applies for index 0 when that event fires.
            CompanyIndustryCombo.Enabled = false;
            CompanySectorCombo.Enabled = false;
            CompanySizeCombo.Enabled = false;
            // The designer checks every Yes radio; these lines reset a new security to active with
            // every other flag off.
            ActiveYesRadio.Checked = true;
            ActiveNoRadio.Checked = false;
            DRPNoRadio.Checked = true;
            DRPYesRadio.Checked = false;
            TaxNoRadio.Checked = true;
            TaxYesRadio.Checked = false;
            UseNoRadio.Checked = true;
            UseYesRadio.Checked = false;
            CalcNoRadio.Checked = true;
            CalcYesRadio.Checked = false;
        }

        /// <summary>
        /// Stops at the first failed check. Average cost is accepted only for TypeCombo index 3,
        /// the fourth item ("Mutual Fund").
        /// </summary>
        public bool ValidateData()
        {
            ValidateClass valid = new ValidateClass();
            
            if (!valid.CheckEmptyText(SecurityText.Text, "Security Name"))
                return false;
            if (!valid.CheckEmptyText(TickerText.Text, "Ticker Symbol"))
                return false;
            if(UseYesRadio.Checked && TypeCombo.SelectedIndex != 3)
            {
                MessageBox.Show("The 'Average Cost Method' of determining a security's cost basis can only be used for mutual funds, not for stocks or other securities.  Please change either the security type or unselect 'Use Average Cost Method'");
                return false;
            }
            return true;
        }

        public void LoadData(int securityId)
        {
            this.isNew = false;
            this.securityId = securityId;

            DesktopSecurity security = this.Club.GetSecurityData(securityId);

            SecurityText.Text = security.cse_name;
            TickerText.Text = security.cse_symbol;
            RemarksText.Text = security.cse_description;
            // Inverse of SaveData's mapping: type 1 with subtype 1 to 3 gives indexes 0 to 2, and
            // any other type t gives t + 1. For example, type 2 gives index 3 and type 3 gives
            // index 4.
            TypeCombo.SelectedIndex = (security.cse_type == 1 ? security.cse_subtype - 1 : security.cse_type + 1);
            DRPYesRadio.Checked = security.drip;
            TaxYesRadio.Checked = security.tax_free;
            UseYesRadio.Checked = security.uses_average_cost;
            CalcYesRadio.Checked = security.CalculateReturnsForEntireHistory;
            CompanySizeCombo.SelectedIndex = security.SizeIndex;
            CompanySectorCombo.SelectedIndex = security.SectorIndex;
            CompanyIndustryCombo.SelectedIndex = security.IndustryIndex;

            // Setting a Yes radio to false does not check its partner, so each No radio is set
            // explicitly to keep every pair complementary.
            DRPNoRadio.Checked = !DRPYesRadio.Checked;
            TaxNoRadio.Checked = !TaxYesRadio.Checked;
            UseNoRadio.Checked = !UseYesRadio.Checked;
            CalcNoRadio.Checked = !CalcYesRadio.Checked;
        }

        public void SaveData()
        {
            DesktopSecurity security;

            // A new security comes from the club's factory; an existing one is fetched again by
            // the stored list id.
            if (this.isNew)
                security = this.Club.Factory.MakeSecurity(this.Club);
            else
                security = this.Club.GetSecurityData(securityId);

            security.cse_name = SecurityText.Text;
            security.cse_symbol = TickerText.Text;
            // Indexes 0 to 2 are stored as type 1 with subtype index + 1; higher indexes become
            // type index - 1 with subtype 1. For example, REIT (index 1) is stored as type 1,
            // subtype 2, and Fixed Cash Investment (index 4) as type 3, subtype 1.
            security.cse_type = (TypeCombo.SelectedIndex < 3 ? 1 : TypeCombo.SelectedIndex - 1);
            security.cse_subtype = (TypeCombo.SelectedIndex < 3 ? TypeCombo.SelectedIndex + 1 : 1);
            security.cse_description = RemarksText.Text;
            security.drip = DRPYesRadio.Checked;
            security.tax_free = TaxYesRadio.Checked;
            security.uses_average_cost = UseYesRadio.Checked;
            security.CalculateReturnsForEntireHistory = CalcYesRadio.Checked;
            security.SizeIndex = CompanySizeCombo.SelectedIndex;
            security.SectorIndex = CompanySectorCombo.SelectedIndex;
            security.IndustryIndex = CompanyIndustryCombo.SelectedIndex;
                        
            // isNew decides between add and update. It is set by NewData and LoadData, and cleared
            // after an add.
            if (this.isNew)
            {
                this.Club.AddSecurityData(security);
                MessageBox.Show(security.cse_name + " has been added to the club.", "Security Changes Confirmed");
                // get the new id
                foreach (int id in this.Club.GetSecurityIdList())
                    if (this.Club.GetSecurityData(id).ID == security.ID)
                        this.securityId = id;
                // Later saves from this control now update the added record instead of adding it
                // again.
                this.isNew = false;
            }
            else
            {
                this.Club.SetSecurityData(securityId, security);
                MessageBox.Show("Your changes to " + security.cse_name + " have been saved.", "Security Changes Confirmed");
            }
        }

        /// <summary>
        /// Returns 0 when securityId is not in the club's id list, for example before a first save
        /// or after a delete. Otherwise it returns the record's own ID, which can differ from the
        /// list id.
        /// </summary>
        public int SecurityID
        {
            get 
            {
                if (!this.Club.GetSecurityIdList().Contains(securityId))
                    return 0;
                else
                    return this.Club.GetSecurityData(securityId).ID;                
            }
        }

        /// <summary>
        /// Layout code. Several controls are hidden here: the Active, account, calculate-returns
        /// and company size/sector/industry fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.AddEditLabel = new System.Windows.Forms.Label();
            this.SecurityLabel = new System.Windows.Forms.Label();
            this.TickerLabel = new System.Windows.Forms.Label();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.RemarksLabel = new System.Windows.Forms.Label();
            this.ActiveLabel = new System.Windows.Forms.Label();
            this.DRPLabel = new System.Windows.Forms.Label();
            this.TaxLabel = new System.Windows.Forms.Label();
            this.AverageLabel = new System.Windows.Forms.Label();
            this.CalculateLabel = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.SecurityText = new System.Windows.Forms.TextBox();
            this.TickerText = new System.Windows.Forms.TextBox();
            this.AccountText = new System.Windows.Forms.TextBox();
            this.RemarksText = new System.Windows.Forms.TextBox();
            this.ActiveYesRadio = new System.Windows.Forms.RadioButton();
            this.ActiveNoRadio = new System.Windows.Forms.RadioButton();
            this.DRPYesRadio = new System.Windows.Forms.RadioButton();
            this.TaxYesRadio = new System.Windows.Forms.RadioButton();
            this.UseYesRadio = new System.Windows.Forms.RadioButton();
            this.CalcYesRadio = new System.Windows.Forms.RadioButton();
            this.DRPNoRadio = new System.Windows.Forms.RadioButton();
            this.TaxNoRadio = new System.Windows.Forms.RadioButton();
            this.UseNoRadio = new System.Windows.Forms.RadioButton();
            this.CalcNoRadio = new System.Windows.Forms.RadioButton();
            this.TypeCombo = new System.Windows.Forms.ComboBox();
            this.ForLabel = new System.Windows.Forms.Label();
            this.CompanySizeLabel = new System.Windows.Forms.Label();
            this.CompanySectorLabel = new System.Windows.Forms.Label();
            this.CompanyIndustryLabel = new System.Windows.Forms.Label();
            this.CompanySizeCombo = new System.Windows.Forms.ComboBox();
            this.CompanyIndustryCombo = new System.Windows.Forms.ComboBox();
            this.CompanySectorCombo = new System.Windows.Forms.ComboBox();
            this.ActivePanel = new System.Windows.Forms.Panel();
            this.TaxPanel = new System.Windows.Forms.Panel();
            this.DRPPanel = new System.Windows.Forms.Panel();
            this.UsePanel = new System.Windows.Forms.Panel();
            this.CalculatePanel = new System.Windows.Forms.Panel();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.ActivePanel.SuspendLayout();
            this.TaxPanel.SuspendLayout();
            this.DRPPanel.SuspendLayout();
            this.UsePanel.SuspendLayout();
            this.CalculatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddEditLabel
            // 
            this.AddEditLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AddEditLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F, System.Drawing.FontStyle.Bold);
            this.AddEditLabel.Location = new System.Drawing.Point(24, 0);
            this.AddEditLabel.Name = "AddEditLabel";
            this.AddEditLabel.Size = new System.Drawing.Size(176, 16);
            this.AddEditLabel.TabIndex = 26;
            this.AddEditLabel.Text = "Add/Edit Securities";
            this.AddEditLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AddEditLabel.Visible = false;
            // 
            // SecurityLabel
            // 
            this.SecurityLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SecurityLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.SecurityLabel.Location = new System.Drawing.Point(0, 24);
            this.SecurityLabel.Name = "SecurityLabel";
            this.SecurityLabel.Size = new System.Drawing.Size(136, 21);
            this.SecurityLabel.TabIndex = 28;
            this.SecurityLabel.Text = "Security name:";
            this.SecurityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TickerLabel
            // 
            this.TickerLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TickerLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TickerLabel.Location = new System.Drawing.Point(0, 48);
            this.TickerLabel.Name = "TickerLabel";
            this.TickerLabel.Size = new System.Drawing.Size(136, 23);
            this.TickerLabel.TabIndex = 29;
            this.TickerLabel.Text = "Ticker symbol:";
            this.TickerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AccountLabel
            // 
            this.AccountLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AccountLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AccountLabel.Location = new System.Drawing.Point(3, 72);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(133, 21);
            this.AccountLabel.TabIndex = 30;
            this.AccountLabel.Text = "Account number:";
            this.AccountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.AccountLabel.Visible = false;
            // 
            // RemarksLabel
            // 
            this.RemarksLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RemarksLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.RemarksLabel.Location = new System.Drawing.Point(3, 96);
            this.RemarksLabel.Name = "RemarksLabel";
            this.RemarksLabel.Size = new System.Drawing.Size(133, 21);
            this.RemarksLabel.TabIndex = 31;
            this.RemarksLabel.Text = "Remarks:";
            this.RemarksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ActiveLabel
            // 
            this.ActiveLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActiveLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.ActiveLabel.Location = new System.Drawing.Point(304, 16);
            this.ActiveLabel.Name = "ActiveLabel";
            this.ActiveLabel.Size = new System.Drawing.Size(176, 16);
            this.ActiveLabel.TabIndex = 32;
            this.ActiveLabel.Text = "Active:";
            this.ActiveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ActiveLabel.Visible = false;
            // 
            // DRPLabel
            // 
            this.DRPLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DRPLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.DRPLabel.Location = new System.Drawing.Point(280, 40);
            this.DRPLabel.Name = "DRPLabel";
            this.DRPLabel.Size = new System.Drawing.Size(200, 16);
            this.DRPLabel.TabIndex = 33;
            this.DRPLabel.Text = "Dividend Reinvestment Plan:";
            this.DRPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TaxLabel
            // 
            this.TaxLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TaxLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TaxLabel.Location = new System.Drawing.Point(294, 64);
            this.TaxLabel.Name = "TaxLabel";
            this.TaxLabel.Size = new System.Drawing.Size(186, 16);
            this.TaxLabel.TabIndex = 34;
            this.TaxLabel.Text = "Federal Tax Free:";
            this.TaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AverageLabel
            // 
            this.AverageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AverageLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.AverageLabel.Location = new System.Drawing.Point(304, 86);
            this.AverageLabel.Name = "AverageLabel";
            this.AverageLabel.Size = new System.Drawing.Size(176, 18);
            this.AverageLabel.TabIndex = 35;
            this.AverageLabel.Text = "Use Average Cost Method:";
            this.AverageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CalculateLabel
            // 
            this.CalculateLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CalculateLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.CalculateLabel.Location = new System.Drawing.Point(294, 104);
            this.CalculateLabel.Name = "CalculateLabel";
            this.CalculateLabel.Size = new System.Drawing.Size(186, 58);
            this.CalculateLabel.TabIndex = 36;
            this.CalculateLabel.Text = "Calculate Returns for Entire History if Sold and Repurchased:";
            this.CalculateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CalculateLabel.Visible = false;
            // 
            // TypeLabel
            // 
            this.TypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TypeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.TypeLabel.Location = new System.Drawing.Point(6, 120);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(130, 24);
            this.TypeLabel.TabIndex = 37;
            this.TypeLabel.Text = "Type of Security:";
            this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SecurityText
            // 
            this.SecurityText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SecurityText.Location = new System.Drawing.Point(136, 24);
            this.SecurityText.Name = "SecurityText";
            this.SecurityText.Size = new System.Drawing.Size(152, 23);
            this.SecurityText.TabIndex = 1;
            // 
            // TickerText
            // 
            this.TickerText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TickerText.Location = new System.Drawing.Point(136, 48);
            this.TickerText.Name = "TickerText";
            this.TickerText.Size = new System.Drawing.Size(75, 23);
            this.TickerText.TabIndex = 2;
            // 
            // AccountText
            // 
            this.AccountText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.AccountText.Location = new System.Drawing.Point(136, 72);
            this.AccountText.Name = "AccountText";
            this.AccountText.Size = new System.Drawing.Size(152, 23);
            this.AccountText.TabIndex = 3;
            this.AccountText.Visible = false;
            // 
            // RemarksText
            // 
            this.RemarksText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.RemarksText.Location = new System.Drawing.Point(136, 96);
            this.RemarksText.MaxLength = 127;
            this.RemarksText.Name = "RemarksText";
            this.RemarksText.Size = new System.Drawing.Size(152, 23);
            this.RemarksText.TabIndex = 4;
            // 
            // ActiveYesRadio
            // 
            this.ActiveYesRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActiveYesRadio.Checked = true;
            this.ActiveYesRadio.Location = new System.Drawing.Point(0, 0);
            this.ActiveYesRadio.Name = "ActiveYesRadio";
            this.ActiveYesRadio.Size = new System.Drawing.Size(56, 18);
            this.ActiveYesRadio.TabIndex = 6;
            this.ActiveYesRadio.TabStop = true;
            this.ActiveYesRadio.Text = "Yes";
            this.ActiveYesRadio.Visible = false;
            // 
            // ActiveNoRadio
            // 
            this.ActiveNoRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActiveNoRadio.Location = new System.Drawing.Point(56, 0);
            this.ActiveNoRadio.Name = "ActiveNoRadio";
            this.ActiveNoRadio.Size = new System.Drawing.Size(48, 18);
            this.ActiveNoRadio.TabIndex = 7;
            this.ActiveNoRadio.Text = "No";
            this.ActiveNoRadio.Visible = false;
            // 
            // DRPYesRadio
            // 
            this.DRPYesRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DRPYesRadio.Checked = true;
            this.DRPYesRadio.Location = new System.Drawing.Point(0, -2);
            this.DRPYesRadio.Name = "DRPYesRadio";
            this.DRPYesRadio.Size = new System.Drawing.Size(56, 18);
            this.DRPYesRadio.TabIndex = 8;
            this.DRPYesRadio.TabStop = true;
            this.DRPYesRadio.Text = "Yes";
            // 
            // TaxYesRadio
            // 
            this.TaxYesRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TaxYesRadio.Checked = true;
            this.TaxYesRadio.Location = new System.Drawing.Point(0, -2);
            this.TaxYesRadio.Name = "TaxYesRadio";
            this.TaxYesRadio.Size = new System.Drawing.Size(56, 18);
            this.TaxYesRadio.TabIndex = 10;
            this.TaxYesRadio.TabStop = true;
            this.TaxYesRadio.Text = "Yes";
            // 
            // UseYesRadio
            // 
            this.UseYesRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UseYesRadio.Checked = true;
            this.UseYesRadio.Location = new System.Drawing.Point(0, -2);
            this.UseYesRadio.Name = "UseYesRadio";
            this.UseYesRadio.Size = new System.Drawing.Size(56, 18);
            this.UseYesRadio.TabIndex = 12;
            this.UseYesRadio.TabStop = true;
            this.UseYesRadio.Text = "Yes";
            // 
            // CalcYesRadio
            // 
            this.CalcYesRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CalcYesRadio.Checked = true;
            this.CalcYesRadio.Location = new System.Drawing.Point(0, -2);
            this.CalcYesRadio.Name = "CalcYesRadio";
            this.CalcYesRadio.Size = new System.Drawing.Size(56, 18);
            this.CalcYesRadio.TabIndex = 14;
            this.CalcYesRadio.TabStop = true;
            this.CalcYesRadio.Text = "Yes";
            this.CalcYesRadio.Visible = false;
            // 
            // DRPNoRadio
            // 
            this.DRPNoRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DRPNoRadio.Location = new System.Drawing.Point(56, -2);
            this.DRPNoRadio.Name = "DRPNoRadio";
            this.DRPNoRadio.Size = new System.Drawing.Size(48, 18);
            this.DRPNoRadio.TabIndex = 9;
            this.DRPNoRadio.Text = "No";
            // 
            // TaxNoRadio
            // 
            this.TaxNoRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TaxNoRadio.Location = new System.Drawing.Point(56, -2);
            this.TaxNoRadio.Name = "TaxNoRadio";
            this.TaxNoRadio.Size = new System.Drawing.Size(48, 18);
            this.TaxNoRadio.TabIndex = 11;
            this.TaxNoRadio.Text = "No";
            // 
            // UseNoRadio
            // 
            this.UseNoRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UseNoRadio.Location = new System.Drawing.Point(56, -2);
            this.UseNoRadio.Name = "UseNoRadio";
            this.UseNoRadio.Size = new System.Drawing.Size(48, 18);
            this.UseNoRadio.TabIndex = 13;
            this.UseNoRadio.Text = "No";
            // 
            // CalcNoRadio
            // 
            this.CalcNoRadio.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CalcNoRadio.Location = new System.Drawing.Point(56, -2);
            this.CalcNoRadio.Name = "CalcNoRadio";
            this.CalcNoRadio.Size = new System.Drawing.Size(48, 18);
            this.CalcNoRadio.TabIndex = 15;
            this.CalcNoRadio.Text = "No";
            this.CalcNoRadio.Visible = false;
            // 
            // TypeCombo
            // 
            this.TypeCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCombo.Items.AddRange(new object[] {
            "Common Stock",
            "REIT",
            "Other Publicly Traded",
            "Mutual Fund",
            "Fixed Cash Investment"});
            this.TypeCombo.Location = new System.Drawing.Point(136, 120);
            this.TypeCombo.Name = "TypeCombo";
            this.TypeCombo.Size = new System.Drawing.Size(152, 26);
            this.TypeCombo.TabIndex = 5;
            this.TypeCombo.SelectedIndexChanged += new System.EventHandler(this.TypeCombo_SelectedIndexChanged);
            // 
            // ForLabel
            // 
            this.ForLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ForLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.ForLabel.Location = new System.Drawing.Point(40, 160);
            this.ForLabel.Name = "ForLabel";
            this.ForLabel.Size = new System.Drawing.Size(88, 16);
            this.ForLabel.TabIndex = 53;
            this.ForLabel.Text = "For Common Stocks, REITs or Other Publicly Traded Securities:";
            this.ForLabel.Visible = false;
            // 
            // CompanySizeLabel
            // 
            this.CompanySizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CompanySizeLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.CompanySizeLabel.Location = new System.Drawing.Point(16, 184);
            this.CompanySizeLabel.Name = "CompanySizeLabel";
            this.CompanySizeLabel.Size = new System.Drawing.Size(128, 16);
            this.CompanySizeLabel.TabIndex = 54;
            this.CompanySizeLabel.Text = "Company Size:";
            this.CompanySizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CompanySizeLabel.Visible = false;
            // 
            // CompanySectorLabel
            // 
            this.CompanySectorLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CompanySectorLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.CompanySectorLabel.Location = new System.Drawing.Point(16, 208);
            this.CompanySectorLabel.Name = "CompanySectorLabel";
            this.CompanySectorLabel.Size = new System.Drawing.Size(136, 16);
            this.CompanySectorLabel.TabIndex = 55;
            this.CompanySectorLabel.Text = "Company Sector:";
            this.CompanySectorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CompanySectorLabel.Visible = false;
            // 
            // CompanyIndustryLabel
            // 
            this.CompanyIndustryLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CompanyIndustryLabel.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.CompanyIndustryLabel.Location = new System.Drawing.Point(24, 232);
            this.CompanyIndustryLabel.Name = "CompanyIndustryLabel";
            this.CompanyIndustryLabel.Size = new System.Drawing.Size(144, 16);
            this.CompanyIndustryLabel.TabIndex = 56;
            this.CompanyIndustryLabel.Text = "Company Industry:";
            this.CompanyIndustryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CompanyIndustryLabel.Visible = false;
            // 
            // CompanySizeCombo
            // 
            this.CompanySizeCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CompanySizeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompanySizeCombo.Enabled = false;
            this.CompanySizeCombo.Items.AddRange(new object[] {
            "Small",
            "Medium",
            "Large"});
            this.CompanySizeCombo.Location = new System.Drawing.Point(136, 184);
            this.CompanySizeCombo.Name = "CompanySizeCombo";
            this.CompanySizeCombo.Size = new System.Drawing.Size(24, 26);
            this.CompanySizeCombo.TabIndex = 16;
            this.CompanySizeCombo.Visible = false;
            // 
            // CompanyIndustryCombo
            // 
            this.CompanyIndustryCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CompanyIndustryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompanyIndustryCombo.Enabled = false;
            this.CompanyIndustryCombo.Location = new System.Drawing.Point(136, 232);
            this.CompanyIndustryCombo.Name = "CompanyIndustryCombo";
            this.CompanyIndustryCombo.Size = new System.Drawing.Size(24, 26);
            this.CompanyIndustryCombo.TabIndex = 18;
            this.CompanyIndustryCombo.Visible = false;
            // 
            // CompanySectorCombo
            // 
            this.CompanySectorCombo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CompanySectorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CompanySectorCombo.Enabled = false;
            this.CompanySectorCombo.Items.AddRange(new object[] {
            "Energy",
            "Materials",
            "Industrials",
            "Consumer Discretionary",
            "Consumer Staples",
            "Health Care",
            "Financials",
            "Information Technology",
            "Telecommunications Services",
            "Utitlities"});
            this.CompanySectorCombo.Location = new System.Drawing.Point(136, 208);
            this.CompanySectorCombo.Name = "CompanySectorCombo";
            this.CompanySectorCombo.Size = new System.Drawing.Size(24, 26);
            this.CompanySectorCombo.TabIndex = 17;
            this.CompanySectorCombo.Visible = false;
            // 
            // ActivePanel
            // 
            this.ActivePanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ActivePanel.Controls.Add(this.ActiveNoRadio);
            this.ActivePanel.Controls.Add(this.ActiveYesRadio);
            this.ActivePanel.Location = new System.Drawing.Point(488, 16);
            this.ActivePanel.Name = "ActivePanel";
            this.ActivePanel.Size = new System.Drawing.Size(120, 16);
            this.ActivePanel.TabIndex = 57;
            // 
            // TaxPanel
            // 
            this.TaxPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TaxPanel.Controls.Add(this.TaxNoRadio);
            this.TaxPanel.Controls.Add(this.TaxYesRadio);
            this.TaxPanel.Location = new System.Drawing.Point(488, 64);
            this.TaxPanel.Name = "TaxPanel";
            this.TaxPanel.Size = new System.Drawing.Size(120, 16);
            this.TaxPanel.TabIndex = 59;
            // 
            // DRPPanel
            // 
            this.DRPPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DRPPanel.Controls.Add(this.DRPYesRadio);
            this.DRPPanel.Controls.Add(this.DRPNoRadio);
            this.DRPPanel.Location = new System.Drawing.Point(488, 40);
            this.DRPPanel.Name = "DRPPanel";
            this.DRPPanel.Size = new System.Drawing.Size(120, 16);
            this.DRPPanel.TabIndex = 58;
            // 
            // UsePanel
            // 
            this.UsePanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UsePanel.Controls.Add(this.UseNoRadio);
            this.UsePanel.Controls.Add(this.UseYesRadio);
            this.UsePanel.Location = new System.Drawing.Point(488, 88);
            this.UsePanel.Name = "UsePanel";
            this.UsePanel.Size = new System.Drawing.Size(120, 16);
            this.UsePanel.TabIndex = 60;
            // 
            // CalculatePanel
            // 
            this.CalculatePanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CalculatePanel.Controls.Add(this.CalcNoRadio);
            this.CalculatePanel.Controls.Add(this.CalcYesRadio);
            this.CalculatePanel.Location = new System.Drawing.Point(488, 123);
            this.CalculatePanel.Name = "CalculatePanel";
            this.CalculatePanel.Size = new System.Drawing.Size(120, 23);
            this.CalculatePanel.TabIndex = 61;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OKButton.AutoSize = true;
            this.OKButton.BackColor = System.Drawing.SystemColors.Control;
            this.OKButton.Enabled = false;
            this.OKButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.OKButton.Location = new System.Drawing.Point(244, 192);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(64, 28);
            this.OKButton.TabIndex = 62;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Visible = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.CancelButton.AutoSize = true;
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Enabled = false;
            this.CancelButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.CancelButton.Location = new System.Drawing.Point(316, 192);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(64, 28);
            this.CancelButton.TabIndex = 63;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Visible = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.DeleteButton.AutoSize = true;
            this.DeleteButton.BackColor = System.Drawing.SystemColors.Control;
            this.DeleteButton.Enabled = false;
            this.DeleteButton.Font = new System.Drawing.Font("Trebuchet MS", 10F);
            this.DeleteButton.Location = new System.Drawing.Point(244, 226);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(136, 28);
            this.DeleteButton.TabIndex = 64;
            this.DeleteButton.Text = "Delete security";
            this.DeleteButton.UseVisualStyleBackColor = false;
            this.DeleteButton.Visible = false;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // AddEditSecurity
            // 
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CalculatePanel);
            this.Controls.Add(this.UsePanel);
            this.Controls.Add(this.DRPPanel);
            this.Controls.Add(this.TaxPanel);
            this.Controls.Add(this.ActivePanel);
            this.Controls.Add(this.CompanySectorCombo);
            this.Controls.Add(this.CompanyIndustryCombo);
            this.Controls.Add(this.CompanySizeCombo);
            this.Controls.Add(this.CompanyIndustryLabel);
            this.Controls.Add(this.CompanySectorLabel);
            this.Controls.Add(this.CompanySizeLabel);
            this.Controls.Add(this.ForLabel);
            this.Controls.Add(this.TypeCombo);
            this.Controls.Add(this.RemarksText);
            this.Controls.Add(this.AccountText);
            this.Controls.Add(this.TickerText);
            this.Controls.Add(this.SecurityText);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.CalculateLabel);
            this.Controls.Add(this.AverageLabel);
            this.Controls.Add(this.TaxLabel);
            this.Controls.Add(this.DRPLabel);
            this.Controls.Add(this.ActiveLabel);
            this.Controls.Add(this.RemarksLabel);
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.TickerLabel);
            this.Controls.Add(this.SecurityLabel);
            this.Controls.Add(this.AddEditLabel);
            this.HelpIndexKeyword = "Edit Securities";
            this.Name = "AddEditSecurity";
            this.Section = ViewSection.Securities;
            this.Size = new System.Drawing.Size(624, 280);
            this.ActivePanel.ResumeLayout(false);
            this.TaxPanel.ResumeLayout(false);
            this.DRPPanel.ResumeLayout(false);
            this.UsePanel.ResumeLayout(false);
            this.CalculatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void TypeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only the first three types (Common Stock, REIT, Other Publicly Traded) enable the
            // company combos.
            bool enable = TypeCombo.SelectedIndex < 3;
            CompanySizeCombo.Enabled = enable;
            CompanySectorCombo.Enabled = enable;
            CompanyIndustryCombo.Enabled = enable;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Closes without saving, so edits since the last SaveData are discarded.
            this.Close();
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // On a failed check the control stays open with the user's entries kept.
            if (!this.ValidateData())
                return;

            this.SaveData();

            this.Close();
        }

        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            // Deletion goes by the record's ID, not the list id. A false result from the club
            // shows a message, and the control closes in either case.
            if (!this.Club.DeleteSecurity(this.Club.GetSecurityData(securityId).ID))
                MessageBox.Show(this, "You can't delete a security while there are accounting records associated with it.");

            this.Close();
        }
    }
}
