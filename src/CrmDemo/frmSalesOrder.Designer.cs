namespace CrmDemo
{
    partial class frmSalesOrder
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
            this.cboOpportunity = RecordEditHelper.Combo(this, "Opportunity:", 0, 1);
            this.cboQuote = RecordEditHelper.Combo(this, "Quote:", 1, 1);
            this.txtPurchaseOrder = RecordEditHelper.Text(this, "Purchase Order:", 0, 2);
            this.txtCustomerNum = RecordEditHelper.Text(this, "Customer No:", 1, 2);
            this.dtpDueDate = RecordEditHelper.Date(this, "Due Date:", 0, 3, false, true);
            this.txtPending = RecordEditHelper.Text(this, "Pending:", 1, 3);
            this.cboContact = RecordEditHelper.Combo(this, "Contact:", 0, 4);
            this.cboAccount = RecordEditHelper.Combo(this, "Account:", 1, 4);
            this.txtExciseDuty = RecordEditHelper.Text(this, "Excise Duty:", 0, 5);
            this.cboCarrier = RecordEditHelper.Combo(this, "Carrier:", 1, 5);
            this.txtSalesCommission = RecordEditHelper.Text(this, "Sales Commission:", 0, 6);
            this.address = RecordEditHelper.Address(this, 7);
            this.lineItems = new RecordEditHelper.LineItems(this, 12, "SalesOrderLineItem", "SONumber", false);
            this.txtTerms = RecordEditHelper.Memo(this, "Terms and Conditions:", 22, 3);
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 25, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 28);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmSalesOrder";
            this.Text = "Create Sales Order";
            this.Load += new System.EventHandler(this.frmSalesOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.ComboBox cboOpportunity;
        private System.Windows.Forms.ComboBox cboQuote;
        private System.Windows.Forms.TextBox txtPurchaseOrder;
        private System.Windows.Forms.TextBox txtCustomerNum;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.TextBox txtPending;
        private System.Windows.Forms.ComboBox cboContact;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.TextBox txtExciseDuty;
        private System.Windows.Forms.ComboBox cboCarrier;
        private System.Windows.Forms.TextBox txtSalesCommission;
        private System.Windows.Forms.TextBox[] address;
        private RecordEditHelper.LineItems lineItems;
        private System.Windows.Forms.TextBox txtTerms;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
