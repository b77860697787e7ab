namespace CrmDemo
{
    partial class frmReport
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
            this.pnlFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDateField = new System.Windows.Forms.Label();
            this.cboDateField = new System.Windows.Forms.ComboBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.cboRange = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblAccount = new System.Windows.Forms.Label();
            this.cboAccount = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.clbStatus = new System.Windows.Forms.CheckedListBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.pnlReport = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.AutoSize = true;
            this.pnlFilter.Controls.Add(this.lblDateField);
            this.pnlFilter.Controls.Add(this.cboDateField);
            this.pnlFilter.Controls.Add(this.lblRange);
            this.pnlFilter.Controls.Add(this.cboRange);
            this.pnlFilter.Controls.Add(this.lblFrom);
            this.pnlFilter.Controls.Add(this.dtpFrom);
            this.pnlFilter.Controls.Add(this.lblTo);
            this.pnlFilter.Controls.Add(this.dtpTo);
            this.pnlFilter.Controls.Add(this.lblAccount);
            this.pnlFilter.Controls.Add(this.cboAccount);
            this.pnlFilter.Controls.Add(this.lblStatus);
            this.pnlFilter.Controls.Add(this.clbStatus);
            this.pnlFilter.Controls.Add(this.btnRun);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Padding = new System.Windows.Forms.Padding(4);
            this.pnlFilter.TabIndex = 0;
            // 
            // lblDateField
            // 
            this.lblDateField.AutoSize = true;
            this.lblDateField.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblDateField.Name = "lblDateField";
            this.lblDateField.Text = "Date Field";
            // 
            // cboDateField
            // 
            this.cboDateField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateField.Items.AddRange(new object[] {
            "Created",
            "Modified"});
            this.cboDateField.Name = "cboDateField";
            this.cboDateField.Size = new System.Drawing.Size(90, 21);
            this.cboDateField.TabIndex = 1;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblRange.Name = "lblRange";
            this.lblRange.Text = "Range";
            // 
            // cboRange
            // 
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.Items.AddRange(new object[] {
            "Today",
            "This Week",
            "This Month",
            "This Quarter",
            "This Year",
            "Yesterday",
            "Previous Week",
            "Previous Month",
            "Previous Quarter",
            "Previous Year",
            "Custom"});
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(110, 21);
            this.cboRange.TabIndex = 2;
            this.cboRange.SelectedIndexChanged += new System.EventHandler(this.cboRange_SelectedIndexChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpFrom.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(100, 20);
            this.dtpTo.TabIndex = 4;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "Account";
            // 
            // cboAccount
            // 
            this.cboAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccount.Name = "cboAccount";
            this.cboAccount.Size = new System.Drawing.Size(160, 21);
            this.cboAccount.TabIndex = 5;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Status";
            // 
            // clbStatus
            // 
            this.clbStatus.CheckOnClick = true;
            this.clbStatus.Name = "clbStatus";
            this.clbStatus.Size = new System.Drawing.Size(130, 64);
            this.clbStatus.TabIndex = 6;
            // 
            // btnRun
            // 
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(90, 23);
            this.btnRun.TabIndex = 7;
            this.btnRun.Text = "Run Report";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // pnlReport
            // 
            this.pnlReport.ColumnCount = 1;
            this.pnlReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.TabIndex = 8;
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.pnlReport);
            this.Controls.Add(this.pnlFilter);
            this.Name = "frmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.Load += new System.EventHandler(this.frmReport_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel pnlFilter;
        private System.Windows.Forms.Label lblDateField;
        private System.Windows.Forms.ComboBox cboDateField;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.ComboBox cboRange;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.ComboBox cboAccount;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckedListBox clbStatus;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TableLayoutPanel pnlReport;
    }
}
