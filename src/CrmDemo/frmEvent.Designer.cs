namespace CrmDemo
{
    partial class frmEvent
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
            this.btnAlertUsers = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.txtSubject = RecordEditHelper.Text(this, "Subject:", 0, 0);
            this.txtVenue = RecordEditHelper.Text(this, "Venue:", 1, 0);
            this.dtpStartDateTime = RecordEditHelper.Date(this, "Start:", 0, 1, true, false);
            this.dtpEndDateTime = RecordEditHelper.Date(this, "End:", 1, 1, true, false);
            this.cboModule1 = RecordEditHelper.Combo(this, "Contact/Lead:", 0, 2);
            this.cboRecord1 = RecordEditHelper.Combo(this, "Name:", 1, 2);
            this.cboModule2 = RecordEditHelper.Combo(this, "Related To:", 0, 3);
            this.cboRecord2 = RecordEditHelper.Combo(this, "Record:", 1, 3);
            this.chkNotification = RecordEditHelper.Tick(this, "Send Notification:", 0, 4);
            this.chkRecurring = RecordEditHelper.Tick(this, "Recurring Activity:", 1, 4);
            this.dtpStartDate = RecordEditHelper.Date(this, "Repeat From:", 0, 5, false, false);
            this.dtpEndDate = RecordEditHelper.Date(this, "Repeat Until:", 1, 5, false, false);
            this.chkAlert = RecordEditHelper.Tick(this, "Alert:", 0, 6);
            this.dtpAlertTime = RecordEditHelper.Date(this, "Alert Time:", 1, 6, true, false);
            this.dtpAlertTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpAlertTime.ShowUpDown = true;
            this.txtAlertUsers = RecordEditHelper.Text(this, "Alert Users:", 0, 7);
            this.txtAlertUsers.ReadOnly = true;
            RecordEditHelper.Place(this, null, this.btnAlertUsers, 1, 7);
            this.btnAlertUsers.Size = new System.Drawing.Size(110, 23);
            this.btnAlertUsers.Text = "Select Users...";
            this.txtDescription = RecordEditHelper.Memo(this, "Description:", 8, 3);
            RecordEditHelper.Finish(this, this.btnSave, this.btnCancel, 11);
            this.chkRecurring.CheckedChanged += new System.EventHandler(this.chkRecurring_CheckedChanged);
            this.chkAlert.CheckedChanged += new System.EventHandler(this.chkAlert_CheckedChanged);
            this.btnAlertUsers.Click += new System.EventHandler(this.btnAlertUsers_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.Name = "frmEvent";
            this.Text = "Create Event";
            this.Load += new System.EventHandler(this.frmEvent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.TextBox txtVenue;
        private System.Windows.Forms.DateTimePicker dtpStartDateTime;
        private System.Windows.Forms.DateTimePicker dtpEndDateTime;
        private System.Windows.Forms.ComboBox cboModule1;
        private System.Windows.Forms.ComboBox cboRecord1;
        private System.Windows.Forms.ComboBox cboModule2;
        private System.Windows.Forms.ComboBox cboRecord2;
        private System.Windows.Forms.CheckBox chkNotification;
        private System.Windows.Forms.CheckBox chkRecurring;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.CheckBox chkAlert;
        private System.Windows.Forms.DateTimePicker dtpAlertTime;
        private System.Windows.Forms.TextBox txtAlertUsers;
        private System.Windows.Forms.Button btnAlertUsers;
        private System.Windows.Forms.TextBox txtDescription;
    }
}
