namespace CrmDemo.Controls
{
    partial class FieldValueEditableCheckboxControl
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
            this.chkFieldValue = new System.Windows.Forms.CheckBox();
            this.linkCancel = new System.Windows.Forms.LinkLabel();
            this.linkSave = new System.Windows.Forms.LinkLabel();
            this.lblOr = new System.Windows.Forms.Label();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.lblFieldValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkFieldValue
            // 
            this.chkFieldValue.AutoSize = true;
            this.chkFieldValue.Location = new System.Drawing.Point(10, 10);
            this.chkFieldValue.Name = "chkFieldValue";
            this.chkFieldValue.Size = new System.Drawing.Size(15, 14);
            this.chkFieldValue.TabIndex = 11;
            this.chkFieldValue.UseVisualStyleBackColor = true;
            this.chkFieldValue.Visible = false;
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
            // lblFieldValue
            // 
            this.lblFieldValue.Location = new System.Drawing.Point(8, 7);
            this.lblFieldValue.Name = "lblFieldValue";
            this.lblFieldValue.ReadOnly = true;
            this.lblFieldValue.Size = new System.Drawing.Size(137, 20);
            this.lblFieldValue.TabIndex = 12;
            // 
            // FieldValueEditableCheckboxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFieldValue);
            this.Controls.Add(this.chkFieldValue);
            this.Controls.Add(this.linkCancel);
            this.Controls.Add(this.linkSave);
            this.Controls.Add(this.lblOr);
            this.Controls.Add(this.linkEdit);
            this.Name = "FieldValueEditableCheckboxControl";
            this.Size = new System.Drawing.Size(275, 41);
            this.Leave += new System.EventHandler(this.FieldValueEditableCheckboxControl_Leave);
            this.MouseHover += new System.EventHandler(this.FieldValueEditableCheckboxControl_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkFieldValue;
        private System.Windows.Forms.LinkLabel linkCancel;
        private System.Windows.Forms.LinkLabel linkSave;
        private System.Windows.Forms.Label lblOr;
        private System.Windows.Forms.LinkLabel linkEdit;
        private System.Windows.Forms.TextBox lblFieldValue;
    }
}
