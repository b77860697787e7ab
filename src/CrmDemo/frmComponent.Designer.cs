namespace CrmDemo {
    partial class frmComponent {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboComponentType = new System.Windows.Forms.ComboBox();
            this.lblValidationError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cboSourceReport = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtComponentName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDashboardName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoTable = new System.Windows.Forms.RadioButton();
            this.rdoChart = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.cboComponentType);
            this.panel1.Controls.Add(this.lblValidationError);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.cboSourceReport);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtComponentName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblDashboardName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rdoTable);
            this.panel1.Controls.Add(this.rdoChart);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 348);
            this.panel1.TabIndex = 0;
            // 
            // cboComponentType
            // 
            this.cboComponentType.FormattingEnabled = true;
            this.cboComponentType.Location = new System.Drawing.Point(172, 100);
            this.cboComponentType.Name = "cboComponentType";
            this.cboComponentType.Size = new System.Drawing.Size(121, 21);
            this.cboComponentType.TabIndex = 12;
            this.cboComponentType.Text = "Bar Chart";
            // 
            // lblValidationError
            // 
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.ForeColor = System.Drawing.Color.Red;
            this.lblValidationError.Location = new System.Drawing.Point(78, 16);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Size = new System.Drawing.Size(0, 13);
            this.lblValidationError.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(278, 297);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(162, 299);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboSourceReport
            // 
            this.cboSourceReport.FormattingEnabled = true;
            this.cboSourceReport.Location = new System.Drawing.Point(168, 228);
            this.cboSourceReport.Name = "cboSourceReport";
            this.cboSourceReport.Size = new System.Drawing.Size(271, 21);
            this.cboSourceReport.TabIndex = 8;
            this.cboSourceReport.Text = "-None-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(53, 229);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "*Source Report:";
            // 
            // txtComponentName
            // 
            this.txtComponentName.Location = new System.Drawing.Point(168, 191);
            this.txtComponentName.Name = "txtComponentName";
            this.txtComponentName.Size = new System.Drawing.Size(272, 20);
            this.txtComponentName.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(46, 193);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "*Component Name:";
            // 
            // lblDashboardName
            // 
            this.lblDashboardName.AutoSize = true;
            this.lblDashboardName.Location = new System.Drawing.Point(168, 162);
            this.lblDashboardName.Name = "lblDashboardName";
            this.lblDashboardName.Size = new System.Drawing.Size(98, 13);
            this.lblDashboardName.TabIndex = 4;
            this.lblDashboardName.Text = "{Dashboard Name}";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Dashboard Name:";
            // 
            // rdoTable
            // 
            this.rdoTable.AutoSize = true;
            this.rdoTable.Location = new System.Drawing.Point(168, 37);
            this.rdoTable.Name = "rdoTable";
            this.rdoTable.Size = new System.Drawing.Size(52, 17);
            this.rdoTable.TabIndex = 2;
            this.rdoTable.TabStop = true;
            this.rdoTable.Text = "Table";
            this.rdoTable.UseVisualStyleBackColor = true;
            this.rdoTable.CheckedChanged += new System.EventHandler(this.rdoTable_CheckedChanged);
            // 
            // rdoChart
            // 
            this.rdoChart.AutoSize = true;
            this.rdoChart.Location = new System.Drawing.Point(168, 64);
            this.rdoChart.Name = "rdoChart";
            this.rdoChart.Size = new System.Drawing.Size(50, 17);
            this.rdoChart.TabIndex = 1;
            this.rdoChart.TabStop = true;
            this.rdoChart.Text = "Chart";
            this.rdoChart.UseVisualStyleBackColor = true;
            this.rdoChart.CheckedChanged += new System.EventHandler(this.rdoChart_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Component Type:";
            // 
            // frmComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(508, 348);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmComponent";
            this.Text = "Component";
            this.Load += new System.EventHandler(this.frmComponent_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cboSourceReport;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtComponentName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDashboardName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoTable;
        private System.Windows.Forms.RadioButton rdoChart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblValidationError;
        private System.Windows.Forms.ComboBox cboComponentType;
    }
}
