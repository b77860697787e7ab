namespace CrmDemo
{
    partial class frmPaypalPayment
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
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.cboCardType = new System.Windows.Forms.ComboBox();
            this.lblCardNumber = new System.Windows.Forms.Label();
            this.txtCardNumber = new System.Windows.Forms.TextBox();
            this.lblExpire = new System.Windows.Forms.Label();
            this.cboExpireMonth = new System.Windows.Forms.ComboBox();
            this.cboExpireYear = new System.Windows.Forms.ComboBox();
            this.lblCvv = new System.Windows.Forms.Label();
            this.txtCvv = new System.Windows.Forms.TextBox();
            this.btnPayNow = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(20, 23);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Text = "First name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(150, 20);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(200, 20);
            this.txtFirstName.TabIndex = 0;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(20, 53);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Text = "Last name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(150, 50);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(200, 20);
            this.txtLastName.TabIndex = 1;
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(20, 83);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Text = "Card type:";
            // 
            // cboCardType
            // 
            this.cboCardType.Location = new System.Drawing.Point(150, 80);
            this.cboCardType.Name = "cboCardType";
            this.cboCardType.Size = new System.Drawing.Size(120, 21);
            this.cboCardType.TabIndex = 2;
            this.cboCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCardNumber
            // 
            this.lblCardNumber.AutoSize = true;
            this.lblCardNumber.Location = new System.Drawing.Point(20, 113);
            this.lblCardNumber.Name = "lblCardNumber";
            this.lblCardNumber.Text = "Card number:";
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.Location = new System.Drawing.Point(150, 110);
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.Size = new System.Drawing.Size(200, 20);
            this.txtCardNumber.TabIndex = 3;
            this.txtCardNumber.MaxLength = 16;
            // 
            // lblExpire
            // 
            this.lblExpire.AutoSize = true;
            this.lblExpire.Location = new System.Drawing.Point(20, 143);
            this.lblExpire.Name = "lblExpire";
            this.lblExpire.Text = "Expires (MM/YYYY):";
            // 
            // cboExpireMonth
            // 
            this.cboExpireMonth.Location = new System.Drawing.Point(150, 140);
            this.cboExpireMonth.Name = "cboExpireMonth";
            this.cboExpireMonth.Size = new System.Drawing.Size(50, 21);
            this.cboExpireMonth.TabIndex = 4;
            this.cboExpireMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cboExpireYear
            // 
            this.cboExpireYear.Location = new System.Drawing.Point(206, 140);
            this.cboExpireYear.Name = "cboExpireYear";
            this.cboExpireYear.Size = new System.Drawing.Size(64, 21);
            this.cboExpireYear.TabIndex = 5;
            this.cboExpireYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCvv
            // 
            this.lblCvv.AutoSize = true;
            this.lblCvv.Location = new System.Drawing.Point(20, 173);
            this.lblCvv.Name = "lblCvv";
            this.lblCvv.Text = "CVV:";
            // 
            // txtCvv
            // 
            this.txtCvv.Location = new System.Drawing.Point(150, 170);
            this.txtCvv.Name = "txtCvv";
            this.txtCvv.Size = new System.Drawing.Size(50, 20);
            this.txtCvv.TabIndex = 6;
            this.txtCvv.MaxLength = 4;
            this.txtCvv.PasswordChar = '*';
            // 
            // btnPayNow
            // 
            this.btnPayNow.Location = new System.Drawing.Point(194, 210);
            this.btnPayNow.Name = "btnPayNow";
            this.btnPayNow.Size = new System.Drawing.Size(75, 23);
            this.btnPayNow.TabIndex = 7;
            this.btnPayNow.Text = "Pay Now";
            this.btnPayNow.Click += new System.EventHandler(this.btnPayNow_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(275, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmPaypalPayment
            // 
            this.AcceptButton = this.btnPayNow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 250);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.lblCardType);
            this.Controls.Add(this.cboCardType);
            this.Controls.Add(this.lblCardNumber);
            this.Controls.Add(this.txtCardNumber);
            this.Controls.Add(this.lblExpire);
            this.Controls.Add(this.cboExpireMonth);
            this.Controls.Add(this.cboExpireYear);
            this.Controls.Add(this.lblCvv);
            this.Controls.Add(this.txtCvv);
            this.Controls.Add(this.btnPayNow);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPaypalPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Subscription Payment";
            this.Load += new System.EventHandler(this.frmPaypalPayment_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.ComboBox cboCardType;
        private System.Windows.Forms.Label lblCardNumber;
        private System.Windows.Forms.TextBox txtCardNumber;
        private System.Windows.Forms.Label lblExpire;
        private System.Windows.Forms.ComboBox cboExpireMonth;
        private System.Windows.Forms.ComboBox cboExpireYear;
        private System.Windows.Forms.Label lblCvv;
        private System.Windows.Forms.TextBox txtCvv;
        private System.Windows.Forms.Button btnPayNow;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
