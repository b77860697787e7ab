namespace CrmDemo.Controls
{
    partial class FieldValueLinkAndLabelControl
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
            this.flpValue = new System.Windows.Forms.FlowLayoutPanel();
            this.linkFieldValue = new System.Windows.Forms.LinkLabel();
            this.lblFieldValue = new System.Windows.Forms.Label();
            this.flpValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpValue
            // 
            this.flpValue.Controls.Add(this.linkFieldValue);
            this.flpValue.Controls.Add(this.lblFieldValue);
            this.flpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpValue.Location = new System.Drawing.Point(0, 0);
            this.flpValue.Name = "flpValue";
            this.flpValue.Padding = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.flpValue.Size = new System.Drawing.Size(275, 31);
            this.flpValue.TabIndex = 0;
            this.flpValue.WrapContents = false;
            // 
            // linkFieldValue
            // 
            this.linkFieldValue.AutoSize = true;
            this.linkFieldValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkFieldValue.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkFieldValue.Name = "linkFieldValue";
            this.linkFieldValue.Size = new System.Drawing.Size(68, 15);
            this.linkFieldValue.TabIndex = 1;
            this.linkFieldValue.TabStop = true;
            this.linkFieldValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFieldValue_LinkClicked);
            // 
            // lblFieldValue
            // 
            this.lblFieldValue.AutoSize = true;
            this.lblFieldValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldValue.Name = "lblFieldValue";
            this.lblFieldValue.Size = new System.Drawing.Size(68, 15);
            this.lblFieldValue.TabIndex = 2;
            // 
            // FieldValueLinkAndLabelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpValue);
            this.Name = "FieldValueLinkAndLabelControl";
            this.Size = new System.Drawing.Size(275, 31);
            this.flpValue.ResumeLayout(false);
            this.flpValue.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flpValue;
        private System.Windows.Forms.LinkLabel linkFieldValue;
        private System.Windows.Forms.Label lblFieldValue;
    }
}
