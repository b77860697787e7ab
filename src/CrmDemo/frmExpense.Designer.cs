namespace CrmDemo
{
    partial class frmExpense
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
            this.btnAttachReceipt = new System.Windows.Forms.Button();
            this.linkViewReceipt = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            this.dtpExpenseDate = RecordEditHelper.Date(this, "Expense Date:", 0, 0, false, false);
            this.cboCategory = RecordEditHelper.Combo(this, "Category:", 1, 0);
            this.txtAmount = RecordEditHelper.Text(this, "Amount:", 0, 1);
            this.txtReferenceNumber = RecordEditHelper.Text(this, "Reference No:", 1, 1);
            this.txtNotes = RecordEditHelper.Memo(this, "Notes:", 2, 3);
            this.txtReceipt = RecordEditHelper.Text(this, "Receipt:", 0, 5);
            this.txtReceipt.ReadOnly = true;
            RecordEditHelper.Place(this, null, this.btnAttachReceipt, 1, 5);
            this.btnAttachReceipt.Size = new System.Drawing.Size(110, 23);
            this.btnAttachReceipt.Text = "Attach Receipt...";
            this.btnAttachReceipt.Click += new System.EventHandler(this.btnAttachReceipt_Click);
            this.linkViewReceipt.Location = new System.Drawing.Point(650, 12 + 5 * 27 + 4);
            this.linkViewReceipt.Size = new System.Drawing.Size(100, 17);
            this.linkViewReceipt.Text = "View Receipt";
            this.linkViewReceipt.Visible = false;
            this.linkViewReceipt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkViewReceipt_LinkClicked);
            this.Controls.Add(this.linkViewReceipt);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 6);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmExpense";
            this.Text = "Create Expense";
            this.Load += new System.EventHandler(this.frmExpense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DateTimePicker dtpExpenseDate;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.TextBox txtReferenceNumber;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.TextBox txtReceipt;
        private System.Windows.Forms.Button btnAttachReceipt;
        private System.Windows.Forms.LinkLabel linkViewReceipt;
    }
}
