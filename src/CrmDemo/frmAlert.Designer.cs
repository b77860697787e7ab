namespace CrmDemo
{
    partial class frmAlert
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
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblModule = new System.Windows.Forms.Label();
            this.cboModule = new System.Windows.Forms.ComboBox();
            this.lblAlertTime = new System.Windows.Forms.Label();
            this.dtpAlertTime = new System.Windows.Forms.DateTimePicker();
            this.lblShowAlertForPastDays = new System.Windows.Forms.Label();
            this.nudShowAlertForPastDays = new System.Windows.Forms.NumericUpDown();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.btnUsers = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(20, 23);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(150, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 0;
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Location = new System.Drawing.Point(20, 53);
            this.lblModule.Name = "lblModule";
            this.lblModule.Text = "Module:";
            // 
            // cboModule
            // 
            this.cboModule.Location = new System.Drawing.Point(150, 50);
            this.cboModule.Name = "cboModule";
            this.cboModule.Size = new System.Drawing.Size(200, 21);
            this.cboModule.TabIndex = 1;
            this.cboModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModule.Items.AddRange(new object[] {
            "Task",
            "Event",
            "Invoice",
            "Sales Order"});
            // 
            // lblAlertTime
            // 
            this.lblAlertTime.AutoSize = true;
            this.lblAlertTime.Location = new System.Drawing.Point(20, 83);
            this.lblAlertTime.Name = "lblAlertTime";
            this.lblAlertTime.Text = "Alert time:";
            // 
            // dtpAlertTime
            // 
            this.dtpAlertTime.Location = new System.Drawing.Point(150, 80);
            this.dtpAlertTime.Name = "dtpAlertTime";
            this.dtpAlertTime.Size = new System.Drawing.Size(100, 20);
            this.dtpAlertTime.TabIndex = 2;
            this.dtpAlertTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpAlertTime.ShowUpDown = true;
            // 
            // lblShowAlertForPastDays
            // 
            this.lblShowAlertForPastDays.AutoSize = true;
            this.lblShowAlertForPastDays.Location = new System.Drawing.Point(20, 113);
            this.lblShowAlertForPastDays.Name = "lblShowAlertForPastDays";
            this.lblShowAlertForPastDays.Text = "Show for past days:";
            // 
            // nudShowAlertForPastDays
            // 
            this.nudShowAlertForPastDays.Location = new System.Drawing.Point(150, 110);
            this.nudShowAlertForPastDays.Name = "nudShowAlertForPastDays";
            this.nudShowAlertForPastDays.Size = new System.Drawing.Size(60, 20);
            this.nudShowAlertForPastDays.TabIndex = 3;
            this.nudShowAlertForPastDays.Maximum = 365;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(150, 140);
            this.chkActive.Name = "chkActive";
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            this.chkActive.Checked = true;
            // 
            // btnUsers
            // 
            this.btnUsers.Location = new System.Drawing.Point(20, 185);
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.Size = new System.Drawing.Size(75, 23);
            this.btnUsers.TabIndex = 5;
            this.btnUsers.Text = "Users...";
            this.btnUsers.Click += new System.EventHandler(this.btnUsers_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(194, 185);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(275, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmAlert
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 222);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.cboModule);
            this.Controls.Add(this.lblAlertTime);
            this.Controls.Add(this.dtpAlertTime);
            this.Controls.Add(this.lblShowAlertForPastDays);
            this.Controls.Add(this.nudShowAlertForPastDays);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.btnUsers);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Alert";
            this.Load += new System.EventHandler(this.frmAlert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.ComboBox cboModule;
        private System.Windows.Forms.Label lblAlertTime;
        private System.Windows.Forms.DateTimePicker dtpAlertTime;
        private System.Windows.Forms.Label lblShowAlertForPastDays;
        private System.Windows.Forms.NumericUpDown nudShowAlertForPastDays;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Button btnUsers;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
