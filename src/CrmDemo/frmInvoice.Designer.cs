namespace CrmDemo
{
    partial class frmInvoice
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
            this.cboStatus = RecordEditHelper.Combo(this, "Status:", 1, 0);
            this.cboSalesOrder = RecordEditHelper.Combo(this, "Sales Order:", 0, 1);
            this.txtPurchaseOrder = RecordEditHelper.Text(this, "Purchase Order:", 1, 1);
            this.dtpInvoiceDate = RecordEditHelper.Date(this, "Invoice Date:", 0, 2, false, false);
            this.dtpDueDate = RecordEditHelper.Date(this, "Due Date:", 1, 2, false, true);
            this.cboContact = RecordEditHelper.Combo(this, "Contact:", 0, 3);
            this.cboAccount = RecordEditHelper.Combo(this, "Account:", 1, 3);
            this.txtExciseDuty = RecordEditHelper.Text(this, "Excise Duty:", 0, 4);
            this.txtSalesCommission = RecordEditHelper.Text(this, "Sales Commission:", 1, 4);
            this.cboPaymentTerm = RecordEditHelper.Combo(this, "Payment Term:", 0, 5);
            this.address = RecordEditHelper.Address(this, 6);
            this.lineItems = new RecordEditHelper.LineItems(this, 11, "InvoiceLineItem", "InvoiceNumber", true);
            this.txtTerms = RecordEditHelper.Memo(this, "Terms and Conditions:", 21, 3);
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 24, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 27);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmInvoice";
            this.Text = "Create Invoice";
            this.Load += new System.EventHandler(this.frmInvoice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.ComboBox cboSalesOrder;
        private System.Windows.Forms.TextBox txtPurchaseOrder;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.ComboBox cboContact;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.TextBox txtExciseDuty;
        private System.Windows.Forms.TextBox txtSalesCommission;
        private System.Windows.Forms.ComboBox cboPaymentTerm;
        private System.Windows.Forms.TextBox[] address;
        private RecordEditHelper.LineItems lineItems;
        private System.Windows.Forms.TextBox txtTerms;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
