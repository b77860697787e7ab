namespace CrmDemo.Controls
{
    partial class FieldValueEditableControl3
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
            this.txtFieldValue = new System.Windows.Forms.TextBox();
            this.linkCancel = new System.Windows.Forms.LinkLabel();
            this.linkSave = new System.Windows.Forms.LinkLabel();
            this.lblOr = new System.Windows.Forms.Label();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.linkFieldValue = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtFieldValue
            // 
            this.txtFieldValue.Location = new System.Drawing.Point(8, 7);
            this.txtFieldValue.Name = "txtFieldValue";
            this.txtFieldValue.Size = new System.Drawing.Size(137, 20);
            this.txtFieldValue.TabIndex = 11;
            this.txtFieldValue.Visible = false;
            // 
            // linkCancel
            // 
            this.linkCancel.AutoSize = true;
            this.linkCancel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkCancel.Location = new System.Drawing.Point(196, 10);
            this.linkCancel.Name = "linkCancel";
            this.linkCancel.Size = new System.Drawing.Size(40, 13);
            this.linkCancel.TabIndex = 10;
            this.linkCancel.TabStop = true;
            this.linkCancel.Text = "Cancel";
            this.linkCancel.Visible = false;
            this.linkCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCancel_LinkClicked);
            // 
            // linkSave
            // 
            this.linkSave.AutoSize = true;
            this.linkSave.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSave.Location = new System.Drawing.Point(151, 10);
            this.linkSave.Name = "linkSave";
            this.linkSave.Size = new System.Drawing.Size(32, 13);
            this.linkSave.TabIndex = 9;
            this.linkSave.TabStop = true;
            this.linkSave.Text = "Save";
            this.linkSave.Visible = false;
            this.linkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSave_LinkClicked);
            // 
            // lblOr
            // 
            this.lblOr.AutoSize = true;
            this.lblOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOr.Location = new System.Drawing.Point(182, 9);
            this.lblOr.Name = "lblOr";
            this.lblOr.Size = new System.Drawing.Size(18, 13);
            this.lblOr.TabIndex = 8;
            this.lblOr.Text = "or";
            this.lblOr.Visible = false;
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkEdit.Location = new System.Drawing.Point(234, 10);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Size = new System.Drawing.Size(25, 13);
            this.linkEdit.TabIndex = 7;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "Edit";
            this.linkEdit.Visible = false;
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // linkFieldValue
            // 
            this.linkFieldValue.AutoEllipsis = true;
            this.linkFieldValue.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkFieldValue.Location = new System.Drawing.Point(8, 10);
            this.linkFieldValue.Name = "linkFieldValue";
            this.linkFieldValue.Size = new System.Drawing.Size(137, 15);
            this.linkFieldValue.TabIndex = 12;
            this.linkFieldValue.TabStop = true;
            this.linkFieldValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFieldValue_LinkClicked);
            // 
            // FieldValueEditableControl3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkFieldValue);
            this.Controls.Add(this.txtFieldValue);
            this.Controls.Add(this.linkCancel);
            this.Controls.Add(this.linkSave);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.linkEdit);
            this.Name = "FieldValueEditableControl3";
            this.Size = new System.Drawing.Size(275, 41);
            this.Leave += new System.EventHandler(this.FieldValueEditableControl3_Leave);
            this.MouseHover += new System.EventHandler(this.FieldValueEditableControl3_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtFieldValue;
        private System.Windows.Forms.LinkLabel linkCancel;
        private System.Windows.Forms.LinkLabel linkSave;
        private System.Windows.Forms.Label lblOr;
        private System.Windows.Forms.LinkLabel linkEdit;
        private System.Windows.Forms.LinkLabel linkFieldValue;
    }
}
