namespace CrmDemo
{
    partial class frmCredits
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
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.lblCreditsAvailable = new System.Windows.Forms.Label();
            this.lblCreditsAvailableValue = new System.Windows.Forms.Label();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.cboInvoice = new System.Windows.Forms.ComboBox();
            this.lblBalanceDue = new System.Windows.Forms.Label();
            this.lblBalanceDueValue = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccount.Location = new System.Drawing.Point(12, 15);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(56, 13);
            this.lblAccount.Text = "Account:";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(140, 15);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(0, 13);
            this.lblAccountName.Text = "";
            // 
            // lblCreditsAvailable
            // 
            this.lblCreditsAvailable.AutoSize = true;
            this.lblCreditsAvailable.Location = new System.Drawing.Point(12, 42);
            this.lblCreditsAvailable.Name = "lblCreditsAvailable";
            this.lblCreditsAvailable.Size = new System.Drawing.Size(126, 13);
            this.lblCreditsAvailable.Text = "Credits Available:";
            // 
            // lblCreditsAvailableValue
            // 
            this.lblCreditsAvailableValue.AutoSize = true;
            this.lblCreditsAvailableValue.Location = new System.Drawing.Point(140, 42);
            this.lblCreditsAvailableValue.Name = "lblCreditsAvailableValue";
            this.lblCreditsAvailableValue.Size = new System.Drawing.Size(28, 13);
            this.lblCreditsAvailableValue.Text = "0.00";
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(12, 72);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(56, 13);
            this.lblInvoice.Text = "Invoice:";
            // 
            // cboInvoice
            // 
            this.cboInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInvoice.FormattingEnabled = true;
            this.cboInvoice.Location = new System.Drawing.Point(140, 69);
            this.cboInvoice.Name = "cboInvoice";
            this.cboInvoice.Size = new System.Drawing.Size(220, 21);
            this.cboInvoice.SelectedIndexChanged += new System.EventHandler(this.cboInvoice_SelectedIndexChanged);
            // 
            // lblBalanceDue
            // 
            this.lblBalanceDue.AutoSize = true;
            this.lblBalanceDue.Location = new System.Drawing.Point(12, 102);
            this.lblBalanceDue.Name = "lblBalanceDue";
            this.lblBalanceDue.Size = new System.Drawing.Size(84, 13);
            this.lblBalanceDue.Text = "Balance Due:";
            // 
            // lblBalanceDueValue
            // 
            this.lblBalanceDueValue.AutoSize = true;
            this.lblBalanceDueValue.Location = new System.Drawing.Point(140, 102);
            this.lblBalanceDueValue.Name = "lblBalanceDueValue";
            this.lblBalanceDueValue.Size = new System.Drawing.Size(28, 13);
            this.lblBalanceDueValue.Text = "0.00";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(12, 132);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(112, 13);
            this.lblAmount.Text = "Amount to Apply:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(140, 129);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(204, 180);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(285, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCredits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 220);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.lblCreditsAvailable);
            this.Controls.Add(this.lblCreditsAvailableValue);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.cboInvoice);
            this.Controls.Add(this.lblBalanceDue);
            this.Controls.Add(this.lblBalanceDueValue);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCredits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Apply Credits";
            this.Load += new System.EventHandler(this.frmCredits_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.Label lblCreditsAvailable;
        private System.Windows.Forms.Label lblCreditsAvailableValue;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.ComboBox cboInvoice;
        private System.Windows.Forms.Label lblBalanceDue;
        private System.Windows.Forms.Label lblBalanceDueValue;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
    }
}
