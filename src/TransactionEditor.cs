/*
 * Base control for transaction editors: its virtual hooks for loading, saving, creating, setting
 * and validating data against a TransactionDelegate do nothing here, and those returning bool
 * report false, so subclasses supply the behaviour. The constructor builds a model observer owned
 * by the components container, with this control as its view, and Dispose releases that container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JalmeTro.ClubAccounting.Desktop;
using JalmeTro.ClubAccounting.JALVEFEN;
using JalmeTro.Mail;
using JalmeTro.Util;

namespace JalmeTro.ClubAccounting.JALVEFEN
{
	/// <summary>
	/// Summary description for TransactionEditor.
	/// </summary>
    internal class TransactionEditor : UserControl
    {
        /// <summary>
        /// Protected so subclasses can reach the observer; only its View is set here, so any model
        /// must be assigned elsewhere.
        /// </summary>
        protected JalmeTro.AppServices.ModelObserver clubObserver;
        private System.ComponentModel.IContainer components;
        private string _helpIndexKeyword;
        

        public virtual void LoadData(TransactionDelegate TDelegate)
        {
        }

        public virtual bool SaveData(TransactionDelegate TDelegate)
        {
            // Reports the save as not done unless a subclass overrides it.
            return false;
        }



        public virtual void NewData(TransactionDelegate TDelegate)
        {
        }

        public virtual void SetData(TransactionDelegate TDelegate)
        {
        }



        public TransactionEditor()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.clubObserver = new JalmeTro.AppServices.ModelObserver(this.components);

            // 
            // clubObserver
            // 
            this.clubObserver.View = this;
            // 
            // TransactionEditor
            // 
            this.Name = "TransactionEditor";

        }

        public virtual bool ValidateData()
        {
            // Treats data as invalid unless overridden.
            return false;
        }

        public virtual string HelpIndexKeyword
        {
            // Only stored and returned; nothing here reads it.
            set { _helpIndexKeyword = value; }
            get { return _helpIndexKeyword; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
    }
}
