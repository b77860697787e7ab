namespace CrmDemo
{
    partial class frmQuote
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtSubject = RecordEditHelper.Text(this, "Subject:", 0, 0);
            this.cboStage = RecordEditHelper.Combo(this, "Quote Stage:", 1, 0);
            this.txtTeam = RecordEditHelper.Text(this, "Team:", 0, 1);
            this.cboCarrier = RecordEditHelper.Combo(this, "Carrier:", 1, 1);
            this.cboOpportunity = RecordEditHelper.Combo(this, "Opportunity:", 0, 2);
            this.dtpValidTill = RecordEditHelper.Date(this, "Valid Till:", 1, 2, false, true);
            this.cboContact = RecordEditHelper.Combo(this, "Contact:", 0, 3);
            this.cboAccount = RecordEditHelper.Combo(this, "Account:", 1, 3);
            this.address = RecordEditHelper.Address(this, 4);
            this.lineItems = new RecordEditHelper.LineItems(this, 9, "QuoteLineItem", "QuoteNumber", false);
            this.txtTerms = RecordEditHelper.Memo(this, "Terms and Conditions:", 19, 3);
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 22, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 25);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmQuote";
            this.Text = "Create Quote";
            this.Load += new System.EventHandler(this.frmQuote_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.ComboBox cboStage;
        private System.Windows.Forms.TextBox txtTeam;
        private System.Windows.Forms.ComboBox cboCarrier;
        private System.Windows.Forms.ComboBox cboOpportunity;
        private System.Windows.Forms.DateTimePicker dtpValidTill;
        private System.Windows.Forms.ComboBox cboContact;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.TextBox[] address;
        private RecordEditHelper.LineItems lineItems;
        private System.Windows.Forms.TextBox txtTerms;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
