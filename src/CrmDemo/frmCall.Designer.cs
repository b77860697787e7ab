namespace CrmDemo
{
    partial class frmCall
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
            this.cboCallType = RecordEditHelper.Combo(this, "Call Type:", 1, 0);
            this.cboPurpose = RecordEditHelper.Combo(this, "Call Purpose:", 0, 1);
            this.dtpCallStart = RecordEditHelper.Date(this, "Call Start:", 1, 1, true, false);
            this.cboModule1 = RecordEditHelper.Combo(this, "Call From/To:", 0, 2);
            this.cboRecord1 = RecordEditHelper.Combo(this, "Name:", 1, 2);
            this.cboModule2 = RecordEditHelper.Combo(this, "Related To:", 0, 3);
            this.cboRecord2 = RecordEditHelper.Combo(this, "Record:", 1, 3);
            this.txtMinutes = RecordEditHelper.Text(this, "Duration (min):", 0, 4);
            this.txtSeconds = RecordEditHelper.Text(this, "Duration (sec):", 1, 4);
            this.chkBillable = RecordEditHelper.Tick(this, "Billable:", 0, 5);
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 6, 3);
            this.txtCallResult = RecordEditHelper.Memo(this, "Call Result:", 9, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 12);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmCall";
            this.Text = "Create Call";
            this.Load += new System.EventHandler(this.frmCall_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.ComboBox cboCallType;
        private System.Windows.Forms.ComboBox cboPurpose;
        private System.Windows.Forms.DateTimePicker dtpCallStart;
        private System.Windows.Forms.ComboBox cboModule1;
        private System.Windows.Forms.ComboBox cboRecord1;
        private System.Windows.Forms.ComboBox cboModule2;
        private System.Windows.Forms.ComboBox cboRecord2;
        private System.Windows.Forms.TextBox txtMinutes;
        private System.Windows.Forms.TextBox txtSeconds;
        private System.Windows.Forms.CheckBox chkBillable;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtCallResult;
    }
}
