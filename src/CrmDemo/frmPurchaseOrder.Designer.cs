namespace CrmDemo
{
    partial class frmPurchaseOrder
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
            this.txtPONumber = RecordEditHelper.Text(this, "PO Number:", 1, 0);
            this.cboVendor = RecordEditHelper.Combo(this, "Vendor:", 0, 1);
            this.cboContact = RecordEditHelper.Combo(this, "Contact:", 1, 1);
            this.txtRequisitionNum = RecordEditHelper.Text(this, "Requisition No:", 0, 2);
            this.txtTrackingNumber = RecordEditHelper.Text(this, "Tracking Number:", 1, 2);
            this.dtpPODate = RecordEditHelper.Date(this, "PO Date:", 0, 3, false, false);
            this.dtpDueDate = RecordEditHelper.Date(this, "Due Date:", 1, 3, false, true);
            this.cboCarrier = RecordEditHelper.Combo(this, "Carrier:", 0, 4);
            this.cboStatus = RecordEditHelper.Combo(this, "Status:", 1, 4);
            this.txtExciseDuty = RecordEditHelper.Text(this, "Excise Duty:", 0, 5);
            this.txtSalesCommission = RecordEditHelper.Text(this, "Sales Commission:", 1, 5);
            this.address = RecordEditHelper.Address(this, 6);
            this.lineItems = new RecordEditHelper.LineItems(this, 11, "PurchaseOrderLineItem", "PurchaseOrderId", false);
            this.txtTerms = RecordEditHelper.Memo(this, "Terms and Conditions:", 21, 3);
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 24, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 27);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmPurchaseOrder";
            this.Text = "Create Purchase Order";
            this.Load += new System.EventHandler(this.frmPurchaseOrder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtPONumber;
        private System.Windows.Forms.ComboBox cboVendor;
        private System.Windows.Forms.ComboBox cboContact;
        private System.Windows.Forms.TextBox txtRequisitionNum;
        private System.Windows.Forms.TextBox txtTrackingNumber;
        private System.Windows.Forms.DateTimePicker dtpPODate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.ComboBox cboCarrier;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.TextBox txtExciseDuty;
        private System.Windows.Forms.TextBox txtSalesCommission;
        private System.Windows.Forms.TextBox[] address;
        private RecordEditHelper.LineItems lineItems;
        private System.Windows.Forms.TextBox txtTerms;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
