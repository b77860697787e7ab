namespace CrmDemo
{
    partial class frmTask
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
            this.dtpDueDate = RecordEditHelper.Date(this, "Due Date:", 1, 0, false, false);
            this.cboStatus = RecordEditHelper.Combo(this, "Status:", 0, 1);
            this.cboPriority = RecordEditHelper.Combo(this, "Priority:", 1, 1);
            this.cboModule1 = RecordEditHelper.Combo(this, "Contact/Lead:", 0, 2);
            this.cboRecord1 = RecordEditHelper.Combo(this, "Name:", 1, 2);
            this.cboModule2 = RecordEditHelper.Combo(this, "Related To:", 0, 3);
            this.cboRecord2 = RecordEditHelper.Combo(this, "Record:", 1, 3);
            this.chkNotification = RecordEditHelper.Tick(this, "Send Notification:", 0, 4);
            this.chkRecurring = RecordEditHelper.Tick(this, "Recurring Activity:", 1, 4);
            this.dtpStartDate = RecordEditHelper.Date(this, "Repeat From:", 0, 5, false, false);
            this.dtpEndDate = RecordEditHelper.Date(this, "Repeat Until:", 1, 5, false, false);
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 6, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 9);
            this.chkRecurring.CheckedChanged += new System.EventHandler(this.chkRecurring_CheckedChanged);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmTask";
            this.Text = "Create Task";
            this.Load += new System.EventHandler(this.frmTask_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        private System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.ComboBox cboPriority;
        private System.Windows.Forms.ComboBox cboModule1;
        private System.Windows.Forms.ComboBox cboRecord1;
        private System.Windows.Forms.ComboBox cboModule2;
        private System.Windows.Forms.ComboBox cboRecord2;
        private System.Windows.Forms.CheckBox chkNotification;
        private System.Windows.Forms.CheckBox chkRecurring;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
