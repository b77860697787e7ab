namespace CrmDemo
{
    partial class frmAlertDialog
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
            this.dgvAlerts = new System.Windows.Forms.DataGridView();
            this.btnDismiss = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgvAlerts
            // 
            this.dgvAlerts.Location = new System.Drawing.Point(12, 12);
            this.dgvAlerts.Name = "dgvAlerts";
            this.dgvAlerts.Size = new System.Drawing.Size(396, 170);
            this.dgvAlerts.TabIndex = 0;
            this.dgvAlerts.AllowUserToAddRows = false;
            this.dgvAlerts.Columns.Add("Id", "Id");
            this.dgvAlerts.Columns.Add("Module", "Module");
            this.dgvAlerts.Columns.Add("ModuleId", "Record");
            this.dgvAlerts.Columns.Add("For", "For");
            this.dgvAlerts.Columns[0].Visible = false;
            this.dgvAlerts.AllowUserToDeleteRows = false;
            this.dgvAlerts.ReadOnly = true;
            this.dgvAlerts.RowHeadersVisible = false;
            this.dgvAlerts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlerts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            // 
            // btnDismiss
            // 
            this.btnDismiss.Location = new System.Drawing.Point(252, 195);
            this.btnDismiss.Name = "btnDismiss";
            this.btnDismiss.Size = new System.Drawing.Size(75, 23);
            this.btnDismiss.TabIndex = 1;
            this.btnDismiss.Text = "Dismiss";
            this.btnDismiss.Click += new System.EventHandler(this.btnDismiss_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(333, 195);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAlertDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 230);
            this.Controls.Add(this.dgvAlerts);
            this.Controls.Add(this.btnDismiss);
            this.Controls.Add(this.btnClose);
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlertDialog_FormClosing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlertDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alerts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvAlerts;
        private System.Windows.Forms.Button btnDismiss;
        private System.Windows.Forms.Button btnClose;
    }
}
