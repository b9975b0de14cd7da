/*
 * Shows the editor that fits a transaction's type inside panel1 and passes validate, save,
 * set-data, help keyword and show-inactive commands through to it. LoadData reads the transaction
 * through the delegate, fills the date, account and type labels, builds the matching editor,
 * starts it as new or existing, and sizes panel1 to fit it. OK validates, sets the club's default
 * account, saves, and then tells the host through the callback; Cancel only tells the host.
 * CurrentEditor is looked up in panel1 on each call, so the pass-through methods need LoadData to
 * have run first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.Util;
using JalmeTro.ClubAccounting;
using JalmeTro.AppServices;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
/// <summary>
/// Hosts the editor that matches the type of a transaction.
/// </summary>
internal class TransactionDetails : TransactionEditor, IShowInactive
{
        /// <summary>
        /// Set by LoadData and SetData, and read by the OK handler to save and to reach the club.
        /// </summary>
        TransactionDelegate TDelegate;
        /// <summary>
        /// Host told when OK succeeds or Cancel is clicked; set through CallBack, and while null
        /// nobody is told.
        /// </summary>
        IEmbeddedControl cb;

        private System.Windows.Forms.Label TransactionDetailsLabel;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label AccountLabel;
        private System.Windows.Forms.Label TransactionTypeLabel;
        private System.Windows.Forms.Label DateDynamicLabel;
        private System.Windows.Forms.Label AccountDynamicLabel;
        private System.Windows.Forms.Label TransactionDynamicLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Panel panel2;

        JalmeTro.AppServices.FlowLayout flowLayout;
        private System.ComponentModel.IContainer components;

    public TransactionDetails()
    {
        InitializeComponent();
    }


    /// <summary>
    /// The designer starts the buttons and the seven header labels hidden and disabled. Passing
    /// false leaves them that way; passing true shows them, and for the buttons also enables them.
    /// </summary>
    public TransactionDetails(bool buttons, bool showDateTypeAccount)
    {
        InitializeComponent();

        SuspendLayout();

        OKButton.Enabled = buttons;
        OKButton.Visible = buttons;
        CancelButton.Enabled = buttons;
        CancelButton.Visible = buttons;
        TransactionDetailsLabel.Visible = DateLabel.Visible = DateDynamicLabel.Visible = AccountLabel.Visible = 
            AccountDynamicLabel.Visible = TransactionTypeLabel.Visible = TransactionDynamicLabel.Visible =showDateTypeAccount;

        ResumeLayout();
    }

    /// <summary>
    /// Validates the data in the current editor.
    /// </summary>
    /// <returns>The current editor's result.</returns>
    public override bool ValidateData()
    {
        // Needs a loaded editor, because CurrentEditor is null until LoadData has placed one in
        // panel1.
        return CurrentEditor.ValidateData();
    }

    /// <summary>
    /// Loads the editor for a new transaction.
    /// </summary>
    /// <param name="TDelegate"></param>
    public override void NewData( TransactionDelegate TDelegate )
    {
        // The flag makes the private LoadData start the sub-editor with NewData instead of
        // LoadData.
        LoadData(TDelegate,true);
    }

    /// <summary>
    /// Loads the editor for an existing transaction.
    /// </summary>
    /// <param name="TDelegate"></param>
    public override void LoadData( TransactionDelegate TDelegate )
    {
        LoadData( TDelegate, false );
    }

    public override bool SaveData(TransactionDelegate TDelegate)
    {
        return CurrentEditor.SaveData(TDelegate);
    }

    /// <summary>
    /// Keeps the delegate so that a later OK click saves against this one.
    /// </summary>
    public override void SetData(TransactionDelegate TDelegate)
    {
        this.TDelegate = TDelegate;
        CurrentEditor.SetData(TDelegate);
    }

    public override string HelpIndexKeyword
    {
        get
        {
            // Falls back to the base keyword when no editor has been loaded yet.
            TransactionEditor t = CurrentEditor;
            if (t != null)
                return t.HelpIndexKeyword;
            else
                return base.HelpIndexKeyword;
        }
    }

    public TransactionEditor CurrentEditor
    {
        get
        {
            // Only the first child counts. LoadData clears panel1 before it adds the editor, so
            // that child is the editor it added.
            if (panel1 != null && panel1.Controls.Count > 0)
            {
                TransactionEditor ce = panel1.Controls[0] as TransactionEditor;
                if (ce != null)
                    return ce;
            }
            return null;
        }
    }

    public void ShowInactive(object sender, CommandEventArgs e)
    {
        // When the editor can't show inactive items, the command is marked declined rather than
        // dropped without a word.
        IShowInactive editor = CurrentEditor as IShowInactive;
        if (editor != null) editor.ShowInactive(sender, e);
        else e.Declined = true;
    }

    public void ShowInactiveStatus(object sender, CommandEventArgs e)
    {
        IShowInactive editor = CurrentEditor as IShowInactive;
        if (editor != null) editor.ShowInactiveStatus(sender, e);
        else e.Declined = true;
    }
  
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            // Frees the designer's container, which flowLayout was built with.
            if (components != null) 
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.TransactionDetailsLabel = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.TransactionTypeLabel = new System.Windows.Forms.Label();
            this.DateDynamicLabel = new System.Windows.Forms.Label();
            this.AccountDynamicLabel = new System.Windows.Forms.Label();
            this.TransactionDynamicLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.flowLayout = new JalmeTro.AppServices.FlowLayout(this.components);
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TransactionDetailsLabel
            // 
            this.TransactionDetailsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TransactionDetailsLabel.Location = new System.Drawing.Point(24, 312);
            this.TransactionDetailsLabel.Name = "TransactionDetailsLabel";
            this.TransactionDetailsLabel.Size = new System.Drawing.Size(240, 16);
            this.TransactionDetailsLabel.TabIndex = 0;
            this.TransactionDetailsLabel.Text = "Enter Transaction Details:";
            this.TransactionDetailsLabel.Visible = false;
            // 
            // DateLabel
            // 
            this.DateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.DateLabel.Location = new System.Drawing.Point(32, 296);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(48, 16);
            this.DateLabel.TabIndex = 1;
            this.DateLabel.Text = "Date:";
            this.DateLabel.Visible = false;
            // 
            // AccountLabel
            // 
            this.AccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.AccountLabel.Location = new System.Drawing.Point(176, 280);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(64, 16);
            this.AccountLabel.TabIndex = 2;
            this.AccountLabel.Text = "Account:";
            this.AccountLabel.Visible = false;
            // 
            // TransactionTypeLabel
            // 
            this.TransactionTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TransactionTypeLabel.Location = new System.Drawing.Point(372, 264);
            this.TransactionTypeLabel.Name = "TransactionTypeLabel";
            this.TransactionTypeLabel.Size = new System.Drawing.Size(120, 16);
            this.TransactionTypeLabel.TabIndex = 3;
            this.TransactionTypeLabel.Text = "Transaction Type:";
            this.TransactionTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TransactionTypeLabel.Visible = false;
            // 
            // DateDynamicLabel
            // 
            this.DateDynamicLabel.Location = new System.Drawing.Point(80, 248);
            this.DateDynamicLabel.Name = "DateDynamicLabel";
            this.DateDynamicLabel.Size = new System.Drawing.Size(96, 16);
            this.DateDynamicLabel.TabIndex = 4;
            this.DateDynamicLabel.Text = "DD/MM/YYYY";
            this.DateDynamicLabel.Visible = false;
            // 
            // AccountDynamicLabel
            // 
            this.AccountDynamicLabel.Location = new System.Drawing.Point(260, 232);
            this.AccountDynamicLabel.Name = "AccountDynamicLabel";
            this.AccountDynamicLabel.Size = new System.Drawing.Size(88, 16);
            this.AccountDynamicLabel.TabIndex = 5;
            this.AccountDynamicLabel.Text = "$AccountName";
            this.AccountDynamicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AccountDynamicLabel.Visible = false;
            // 
            // TransactionDynamicLabel
            // 
            this.TransactionDynamicLabel.Location = new System.Drawing.Point(500, 216);
            this.TransactionDynamicLabel.Name = "TransactionDynamicLabel";
            this.TransactionDynamicLabel.Size = new System.Drawing.Size(120, 16);
            this.TransactionDynamicLabel.TabIndex = 6;
            this.TransactionDynamicLabel.Text = "$Transaction Type";
            this.TransactionDynamicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TransactionDynamicLabel.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(100, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 176);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.OKButton);
            this.panel2.Controls.Add(this.CancelButton);
            this.panel2.Location = new System.Drawing.Point(100, 176);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(392, 40);
            this.panel2.TabIndex = 11;
            // 
            // OKButton
            // 
            this.OKButton.BackColor = System.Drawing.SystemColors.Control;
            this.OKButton.Enabled = false;
            this.OKButton.Location = new System.Drawing.Point(163, 8);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(77, 24);
            this.OKButton.TabIndex = 9;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = false;
            this.OKButton.Visible = false;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Enabled = false;
            this.CancelButton.Location = new System.Drawing.Point(248, 8);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(77, 24);
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Visible = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // flowLayout
            // 
            this.flowLayout.Margin = 0;
            this.flowLayout.Padding = 0;
            this.flowLayout.Parent = this;
            // 
            // TransactionDetails
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.TransactionDynamicLabel);
            this.Controls.Add(this.AccountDynamicLabel);
            this.Controls.Add(this.DateDynamicLabel);
            this.Controls.Add(this.TransactionTypeLabel);
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.TransactionDetailsLabel);
            this.Name = "TransactionDetails";
            this.Size = new System.Drawing.Size(648, 328);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Fills the header labels, then creates and starts the sub-editor for the transaction type,
    /// and swaps it into panel1.
    /// </summary>
    private void LoadData(TransactionDelegate TDelegate,bool newData)
    {
        this.TDelegate = TDelegate;

        TransactionData td = TDelegate.GetData();
        AccountDynamicLabel.Text = TDelegate.GetAccountName( td.AccountIndex );
        // "d" is the current culture's short date pattern.
        DateDynamicLabel.Text = td.Date.ToString( "d" );
        String[] ctTranslatedList = TDelegate.GetTransactionTypes();
        // The type names are indexed by the enum's numeric value, so the list returned must follow
        // the enum's order.
        TransactionDynamicLabel.Text = TDelegate.GetTransactionTypes()[(int)( td.Type )].ToString();
        TransactionEditor subEditor;
        switch( td.Type )
        {
            // For a type with no editor, the method returns after the labels have already been
            // updated, and any editor already in panel1 stays there.
            default:
            return;

            case TransactionData.TransType.OtherIncome:
            subEditor = new Income();
            break;

            case TransactionData.TransType.Interest:
            subEditor = new Interest();
            break;
 
            case TransactionData.TransType.Expense:
            subEditor = new Expense();
            break;

            case TransactionData.TransType.BuySecurity:
            // Some editors need the club or the whole delegate in their constructor, and others
            // need nothing.
            subEditor = new BuySecurity(TDelegate.club);
            break;

            case TransactionData.TransType.SellSecurity:
            subEditor = new SellSecurity(TDelegate.club);
            break;

            case TransactionData.TransType.MoneyMarketDividend:
            subEditor = new MoneyMarketDividend();
            break;

            case TransactionData.TransType.SecurityDividendOrDistribution:
            subEditor = new DividendOrDistribution();
            break;

            case TransactionData.TransType.SecurityReinvestedDividendOrDistribution:
            subEditor = new ReinvestedDividendOrDistribution();
            break;

            case TransactionData.TransType.StockSplit:
            subEditor = new StockSplit();
            break;

            case TransactionData.TransType.Merger:
            subEditor = new Merger(TDelegate);
            break;

            case TransactionData.TransType.Spinoff:
            subEditor = new Spinoff(TDelegate);
            break;

            case TransactionData.TransType.ChargesPaid:
            subEditor = new ChargesPaid();
            break;

            case TransactionData.TransType.ForeignTaxPaid:
            subEditor = new ForeignTax();
            break;

            case TransactionData.TransType.CharitableDonation:
            subEditor = new EnterCharitable();
            break;

            case TransactionData.TransType.TransferCash:
            subEditor = new TransferCash(TDelegate.club);
            break;

            case TransactionData.TransType.BeginningBalanceMoneyAccount:
            subEditor = new BeginningBalanceAccount();
            break;

            case TransactionData.TransType.BeginningBalanceSecurity:
            subEditor = new BeginningBalanceSecurity(TDelegate.club);
            break;

            case TransactionData.TransType.BeginningBalanceMember:
            subEditor = new BeginningBalanceMember(TDelegate.club);
            break;

        }

        // The editor is started before it goes into panel1, so it already holds its data when it
        // is shown.
        if (newData)
            subEditor.NewData(TDelegate);
        else
            subEditor.LoadData(TDelegate);

        // Clearing first leaves a single child, which is what CurrentEditor relies on.
        panel1.Controls.Clear();
        panel1.Controls.Add(subEditor);
        // panel1 takes the editor's own size, with panel2 below and flowLayout in charge of
        // placement.
        panel1.Height = subEditor.Height;
        panel1.Width = subEditor.Width;
    }

    private void OKButton_Click(object sender, System.EventArgs e)
    {
        // If validation or saving fails, the handler returns early and the host is not told.
        if (!ValidateData()) return;
        // The transaction's AccountIndex goes through the club's GetAccountIndexByID. The default
        // account is set before SaveData, so it changes even if the save then fails.
        TDelegate.club.SetDefaultAccount(TDelegate.club.GetAccountIndexByID(TDelegate.GetData().AccountIndex));
        if (!SaveData(TDelegate)) return;
        if (cb != null)
            cb.ControlDoneCallback();
    }

    private void CancelButton_Click(object sender, System.EventArgs e)
    {
        // Cancel tells the host without validating or saving anything.
        if (cb != null)
            cb.ControlDoneCallback();
    }

    /// <summary>
    /// Write-only, so the host registers itself here and is called back when the user finishes.
    /// </summary>
    public IEmbeddedControl CallBack
    {
        set { cb = value; }
    }

}
}
