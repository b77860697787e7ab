namespace CrmDemo
{
    partial class frmChangePIN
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
            this.lblCurrentPIN = new System.Windows.Forms.Label();
            this.txtCurrentPIN = new System.Windows.Forms.TextBox();
            this.lblNewPIN = new System.Windows.Forms.Label();
            this.txtNewPIN = new System.Windows.Forms.TextBox();
            this.lblConfirmPIN = new System.Windows.Forms.Label();
            this.txtConfirmPIN = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // lblCurrentPIN
            // 
            this.lblCurrentPIN.AutoSize = true;
            this.lblCurrentPIN.Location = new System.Drawing.Point(20, 23);
            this.lblCurrentPIN.Name = "lblCurrentPIN";
            this.lblCurrentPIN.Text = "Current PIN:";
            // 
            // txtCurrentPIN
            // 
            this.txtCurrentPIN.Location = new System.Drawing.Point(130, 20);
            this.txtCurrentPIN.Name = "txtCurrentPIN";
            this.txtCurrentPIN.Size = new System.Drawing.Size(140, 20);
            this.txtCurrentPIN.TabIndex = 0;
            this.txtCurrentPIN.ReadOnly = true;
            // 
            // lblNewPIN
            // 
            this.lblNewPIN.AutoSize = true;
            this.lblNewPIN.Location = new System.Drawing.Point(20, 53);
            this.lblNewPIN.Name = "lblNewPIN";
            this.lblNewPIN.Text = "New PIN:";
            // 
            // txtNewPIN
            // 
            this.txtNewPIN.Location = new System.Drawing.Point(130, 50);
            this.txtNewPIN.Name = "txtNewPIN";
            this.txtNewPIN.Size = new System.Drawing.Size(140, 20);
            this.txtNewPIN.TabIndex = 1;
            this.txtNewPIN.MaxLength = 9;
            this.txtNewPIN.PasswordChar = '*';
            // 
            // lblConfirmPIN
            // 
            this.lblConfirmPIN.AutoSize = true;
            this.lblConfirmPIN.Location = new System.Drawing.Point(20, 83);
            this.lblConfirmPIN.Name = "lblConfirmPIN";
            this.lblConfirmPIN.Text = "Confirm PIN:";
            // 
            // txtConfirmPIN
            // 
            this.txtConfirmPIN.Location = new System.Drawing.Point(130, 80);
            this.txtConfirmPIN.Name = "txtConfirmPIN";
            this.txtConfirmPIN.Size = new System.Drawing.Size(140, 20);
            this.txtConfirmPIN.TabIndex = 2;
            this.txtConfirmPIN.MaxLength = 9;
            this.txtConfirmPIN.PasswordChar = '*';
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(114, 115);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmChangePIN
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.lblCurrentPIN);
            this.Controls.Add(this.txtCurrentPIN);
            this.Controls.Add(this.lblNewPIN);
            this.Controls.Add(this.txtNewPIN);
            this.Controls.Add(this.lblConfirmPIN);
            this.Controls.Add(this.txtConfirmPIN);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Delete PIN";
            this.Load += new System.EventHandler(this.frmChangePIN_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCurrentPIN;
        private System.Windows.Forms.TextBox txtCurrentPIN;
        private System.Windows.Forms.Label lblNewPIN;
        private System.Windows.Forms.TextBox txtNewPIN;
        private System.Windows.Forms.Label lblConfirmPIN;
        private System.Windows.Forms.TextBox txtConfirmPIN;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
