namespace CrmDemo
{
    partial class frmEmailViewer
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
            this.lblFrom = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.lblCc = new System.Windows.Forms.Label();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblBcc = new System.Windows.Forms.Label();
            this.txtBcc = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblDateSent = new System.Windows.Forms.Label();
            this.txtDateSent = new System.Windows.Forms.TextBox();
            this.lblSentBy = new System.Windows.Forms.Label();
            this.txtSentBy = new System.Windows.Forms.TextBox();
            this.webBody = new mshtml.HtmlEditBox();
            this.lblAttachments = new System.Windows.Forms.Label();
            this.lstAttachments = new System.Windows.Forms.ListBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new System.Drawing.Point(80, 12);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.ReadOnly = true;
            this.txtFrom.Size = new System.Drawing.Size(540, 20);
            this.txtFrom.TabIndex = 0;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 41);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(80, 38);
            this.txtTo.Name = "txtTo";
            this.txtTo.ReadOnly = true;
            this.txtTo.Size = new System.Drawing.Size(540, 20);
            this.txtTo.TabIndex = 1;
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(12, 67);
            this.lblCc.Name = "lblCc";
            this.lblCc.Text = "Cc";
            // 
            // txtCc
            // 
            this.txtCc.Location = new System.Drawing.Point(80, 64);
            this.txtCc.Name = "txtCc";
            this.txtCc.ReadOnly = true;
            this.txtCc.Size = new System.Drawing.Size(540, 20);
            this.txtCc.TabIndex = 2;
            // 
            // lblBcc
            // 
            this.lblBcc.AutoSize = true;
            this.lblBcc.Location = new System.Drawing.Point(12, 93);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Text = "Bcc";
            // 
            // txtBcc
            // 
            this.txtBcc.Location = new System.Drawing.Point(80, 90);
            this.txtBcc.Name = "txtBcc";
            this.txtBcc.ReadOnly = true;
            this.txtBcc.Size = new System.Drawing.Size(540, 20);
            this.txtBcc.TabIndex = 3;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(12, 119);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(80, 116);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(540, 20);
            this.txtSubject.TabIndex = 4;
            // 
            // lblDateSent
            // 
            this.lblDateSent.AutoSize = true;
            this.lblDateSent.Location = new System.Drawing.Point(12, 145);
            this.lblDateSent.Name = "lblDateSent";
            this.lblDateSent.Text = "Date sent";
            // 
            // txtDateSent
            // 
            this.txtDateSent.Location = new System.Drawing.Point(80, 142);
            this.txtDateSent.Name = "txtDateSent";
            this.txtDateSent.ReadOnly = true;
            this.txtDateSent.Size = new System.Drawing.Size(540, 20);
            this.txtDateSent.TabIndex = 5;
            // 
            // lblSentBy
            // 
            this.lblSentBy.AutoSize = true;
            this.lblSentBy.Location = new System.Drawing.Point(12, 171);
            this.lblSentBy.Name = "lblSentBy";
            this.lblSentBy.Text = "Sent by";
            // 
            // txtSentBy
            // 
            this.txtSentBy.Location = new System.Drawing.Point(80, 168);
            this.txtSentBy.Name = "txtSentBy";
            this.txtSentBy.ReadOnly = true;
            this.txtSentBy.Size = new System.Drawing.Size(540, 20);
            this.txtSentBy.TabIndex = 6;
            // 
            // webBody
            // 
            this.webBody.Location = new System.Drawing.Point(12, 196);
            this.webBody.Name = "webBody";
            this.webBody.Size = new System.Drawing.Size(608, 240);
            this.webBody.TabIndex = 7;
            // 
            // lblAttachments
            // 
            this.lblAttachments.AutoSize = true;
            this.lblAttachments.Location = new System.Drawing.Point(12, 444);
            this.lblAttachments.Name = "lblAttachments";
            this.lblAttachments.Text = "Attachments";
            // 
            // lstAttachments
            // 
            this.lstAttachments.Location = new System.Drawing.Point(12, 462);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.Size = new System.Drawing.Size(440, 69);
            this.lstAttachments.TabIndex = 8;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(464, 462);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 9;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(545, 462);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(545, 508);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmEmailViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(632, 543);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.lblCc);
            this.Controls.Add(this.txtCc);
            this.Controls.Add(this.lblBcc);
            this.Controls.Add(this.txtBcc);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblDateSent);
            this.Controls.Add(this.txtDateSent);
            this.Controls.Add(this.lblSentBy);
            this.Controls.Add(this.txtSentBy);
            this.Controls.Add(this.webBody);
            this.Controls.Add(this.lblAttachments);
            this.Controls.Add(this.lstAttachments);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmailViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label lblCc;
        private System.Windows.Forms.TextBox txtCc;
        private System.Windows.Forms.Label lblBcc;
        private System.Windows.Forms.TextBox txtBcc;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblDateSent;
        private System.Windows.Forms.TextBox txtDateSent;
        private System.Windows.Forms.Label lblSentBy;
        private System.Windows.Forms.TextBox txtSentBy;
        private mshtml.HtmlEditBox webBody;
        private System.Windows.Forms.Label lblAttachments;
        private System.Windows.Forms.ListBox lstAttachments;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
