namespace CrmDemo
{
    partial class frmPayment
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtAmountReceived = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBankCharges = new System.Windows.Forms.TextBox();
            this.chkTaxDeducted = new System.Windows.Forms.CheckBox();
            this.dtpPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cboPaymentMethod = new System.Windows.Forms.ComboBox();
            this.txtRefNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkSendThankYou = new System.Windows.Forms.CheckBox();
            this.chkEmail = new System.Windows.Forms.CheckBox();
            this.btnRecordPayment = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lblValidationError = new System.Windows.Forms.Label();
            this.lblBalanceDue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(11, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Amount Received (USD):";
            // 
            // txtAmountReceived
            // 
            this.txtAmountReceived.Location = new System.Drawing.Point(147, 43);
            this.txtAmountReceived.Name = "txtAmountReceived";
            this.txtAmountReceived.Size = new System.Drawing.Size(134, 20);
            this.txtAmountReceived.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(423, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bank Charges (if any):";
            // 
            // txtBankCharges
            // 
            this.txtBankCharges.Enabled = false;
            this.txtBankCharges.Location = new System.Drawing.Point(540, 43);
            this.txtBankCharges.Name = "txtBankCharges";
            this.txtBankCharges.Size = new System.Drawing.Size(134, 20);
            this.txtBankCharges.TabIndex = 1;
            this.txtBankCharges.Text = "0.0";
            // 
            // chkTaxDeducted
            // 
            this.chkTaxDeducted.AutoSize = true;
            this.chkTaxDeducted.Location = new System.Drawing.Point(444, 119);
            this.chkTaxDeducted.Name = "chkTaxDeducted";
            this.chkTaxDeducted.Size = new System.Drawing.Size(100, 17);
            this.chkTaxDeducted.TabIndex = 2;
            this.chkTaxDeducted.Text = "Tax Deducted?";
            this.chkTaxDeducted.UseVisualStyleBackColor = true;
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPaymentDate.Location = new System.Drawing.Point(147, 81);
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            this.dtpPaymentDate.Size = new System.Drawing.Size(134, 20);
            this.dtpPaymentDate.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(441, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Payment Method:";
            // 
            // cboPaymentMethod
            // 
            this.cboPaymentMethod.FormattingEnabled = true;
            this.cboPaymentMethod.Location = new System.Drawing.Point(541, 80);
            this.cboPaymentMethod.Name = "cboPaymentMethod";
            this.cboPaymentMethod.Size = new System.Drawing.Size(131, 21);
            this.cboPaymentMethod.TabIndex = 4;
            this.cboPaymentMethod.Text = "Cash";
            // 
            // txtRefNumber
            // 
            this.txtRefNumber.Location = new System.Drawing.Point(145, 118);
            this.txtRefNumber.Name = "txtRefNumber";
            this.txtRefNumber.Size = new System.Drawing.Size(136, 20);
            this.txtRefNumber.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(59, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Reference #:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(134, 156);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(546, 80);
            this.txtNotes.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(90, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Notes:";
            // 
            // chkSendThankYou
            // 
            this.chkSendThankYou.AutoSize = true;
            this.chkSendThankYou.Location = new System.Drawing.Point(158, 257);
            this.chkSendThankYou.Name = "chkSendThankYou";
            this.chkSendThankYou.Size = new System.Drawing.Size(221, 17);
            this.chkSendThankYou.TabIndex = 7;
            this.chkSendThankYou.Text = "Send a \"thank you\" note for this payment";
            this.chkSendThankYou.UseVisualStyleBackColor = true;
            this.chkSendThankYou.CheckedChanged += new System.EventHandler(this.chkSendThankYou_CheckedChanged);
            // 
            // chkEmail
            // 
            this.chkEmail.AutoSize = true;
            this.chkEmail.Checked = true;
            this.chkEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmail.Location = new System.Drawing.Point(172, 282);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(37, 17);
            this.chkEmail.TabIndex = 8;
            this.chkEmail.Text = "@";
            this.chkEmail.UseVisualStyleBackColor = true;
            this.chkEmail.Visible = false;
            // 
            // btnRecordPayment
            // 
            this.btnRecordPayment.Location = new System.Drawing.Point(159, 320);
            this.btnRecordPayment.Name = "btnRecordPayment";
            this.btnRecordPayment.Size = new System.Drawing.Size(127, 23);
            this.btnRecordPayment.TabIndex = 9;
            this.btnRecordPayment.Text = "Record Payment";
            this.btnRecordPayment.UseVisualStyleBackColor = true;
            this.btnRecordPayment.Click += new System.EventHandler(this.btnRecordPayment_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(356, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(52, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Payment Date:";
            // 
            // lblValidationError
            // 
            this.lblValidationError.AutoSize = true;
            this.lblValidationError.ForeColor = System.Drawing.Color.Red;
            this.lblValidationError.Location = new System.Drawing.Point(35, 10);
            this.lblValidationError.Name = "lblValidationError";
            this.lblValidationError.Size = new System.Drawing.Size(0, 13);
            this.lblValidationError.TabIndex = 18;
            // 
            // lblBalanceDue
            // 
            this.lblBalanceDue.AutoSize = true;
            this.lblBalanceDue.Location = new System.Drawing.Point(294, 46);
            this.lblBalanceDue.Name = "lblBalanceDue";
            this.lblBalanceDue.Size = new System.Drawing.Size(81, 13);
            this.lblBalanceDue.TabIndex = 19;
            this.lblBalanceDue.Text = "(Balance Due: )";
            // 
            // frmPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 371);
            this.Controls.Add(this.lblBalanceDue);
            this.Controls.Add(this.lblValidationError);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRecordPayment);
            this.Controls.Add(this.chkEmail);
            this.Controls.Add(this.chkSendThankYou);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtRefNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboPaymentMethod);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpPaymentDate);
            this.Controls.Add(this.chkTaxDeducted);
            this.Controls.Add(this.txtBankCharges);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAmountReceived);
            this.Controls.Add(this.label1);
            this.Name = "frmPayment";
            this.Text = "Payment";
            this.Load += new System.EventHandler(this.frmPayment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAmountReceived;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBankCharges;
        private System.Windows.Forms.CheckBox chkTaxDeducted;
        private System.Windows.Forms.DateTimePicker dtpPaymentDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboPaymentMethod;
        private System.Windows.Forms.TextBox txtRefNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkSendThankYou;
        private System.Windows.Forms.CheckBox chkEmail;
        private System.Windows.Forms.Button btnRecordPayment;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblValidationError;
        private System.Windows.Forms.Label lblBalanceDue;
    }
}
