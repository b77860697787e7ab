namespace CrmDemo
{
    partial class frmIssueCredit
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
            this.lblInvoice = new System.Windows.Forms.Label();
            this.cboInvoice = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.rdoCredit = new System.Windows.Forms.RadioButton();
            this.lblCreditSource = new System.Windows.Forms.Label();
            this.cboCreditSource = new System.Windows.Forms.ComboBox();
            this.rdoRefund = new System.Windows.Forms.RadioButton();
            this.cboRefundMethod = new System.Windows.Forms.ComboBox();
            this.btnIssue = new System.Windows.Forms.Button();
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
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Location = new System.Drawing.Point(12, 45);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(56, 13);
            this.lblInvoice.Text = "Invoice:";
            // 
            // cboInvoice
            // 
            this.cboInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInvoice.FormattingEnabled = true;
            this.cboInvoice.Location = new System.Drawing.Point(140, 42);
            this.cboInvoice.Name = "cboInvoice";
            this.cboInvoice.Size = new System.Drawing.Size(220, 21);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(12, 75);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(49, 13);
            this.lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(140, 72);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 20);
            // 
            // rdoCredit
            // 
            this.rdoCredit.AutoSize = true;
            this.rdoCredit.Checked = true;
            this.rdoCredit.Location = new System.Drawing.Point(12, 105);
            this.rdoCredit.Name = "rdoCredit";
            this.rdoCredit.Size = new System.Drawing.Size(110, 17);
            this.rdoCredit.TabStop = true;
            this.rdoCredit.Text = "Issue as credit";
            this.rdoCredit.UseVisualStyleBackColor = true;
            this.rdoCredit.CheckedChanged += new System.EventHandler(this.rdoCredit_CheckedChanged);
            // 
            // lblCreditSource
            // 
            this.lblCreditSource.AutoSize = true;
            this.lblCreditSource.Location = new System.Drawing.Point(30, 131);
            this.lblCreditSource.Name = "lblCreditSource";
            this.lblCreditSource.Size = new System.Drawing.Size(98, 13);
            this.lblCreditSource.Text = "Credit Source:";
            // 
            // cboCreditSource
            // 
            this.cboCreditSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCreditSource.FormattingEnabled = true;
            this.cboCreditSource.Location = new System.Drawing.Point(140, 128);
            this.cboCreditSource.Name = "cboCreditSource";
            this.cboCreditSource.Size = new System.Drawing.Size(220, 21);
            // 
            // rdoRefund
            // 
            this.rdoRefund.AutoSize = true;
            this.rdoRefund.Location = new System.Drawing.Point(12, 158);
            this.rdoRefund.Name = "rdoRefund";
            this.rdoRefund.Size = new System.Drawing.Size(104, 17);
            this.rdoRefund.TabStop = true;
            this.rdoRefund.Text = "Refund paid by";
            this.rdoRefund.UseVisualStyleBackColor = true;
            this.rdoRefund.CheckedChanged += new System.EventHandler(this.rdoCredit_CheckedChanged);
            // 
            // cboRefundMethod
            // 
            this.cboRefundMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRefundMethod.FormattingEnabled = true;
            this.cboRefundMethod.Items.AddRange(new object[] {
            "Check",
            "Cash"});
            this.cboRefundMethod.Location = new System.Drawing.Point(140, 155);
            this.cboRefundMethod.Name = "cboRefundMethod";
            this.cboRefundMethod.Size = new System.Drawing.Size(120, 21);
            // 
            // btnIssue
            // 
            this.btnIssue.Location = new System.Drawing.Point(204, 205);
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.Size = new System.Drawing.Size(75, 23);
            this.btnIssue.Text = "Issue";
            this.btnIssue.UseVisualStyleBackColor = true;
            this.btnIssue.Click += new System.EventHandler(this.btnIssue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(285, 205);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmIssueCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 245);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.cboInvoice);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.rdoCredit);
            this.Controls.Add(this.lblCreditSource);
            this.Controls.Add(this.cboCreditSource);
            this.Controls.Add(this.rdoRefund);
            this.Controls.Add(this.cboRefundMethod);
            this.Controls.Add(this.btnIssue);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIssueCredit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Issue Credits";
            this.Load += new System.EventHandler(this.frmIssueCredit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.Label lblInvoice;
        private System.Windows.Forms.ComboBox cboInvoice;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.RadioButton rdoCredit;
        private System.Windows.Forms.Label lblCreditSource;
        private System.Windows.Forms.ComboBox cboCreditSource;
        private System.Windows.Forms.RadioButton rdoRefund;
        private System.Windows.Forms.ComboBox cboRefundMethod;
        private System.Windows.Forms.Button btnIssue;
        private System.Windows.Forms.Button btnCancel;
    }
}
