namespace CrmDemo.Controls
{
    partial class FieldValueLinkControl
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
            this.linkFieldValue = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // linkFieldValue
            // 
            this.linkFieldValue.AutoSize = true;
            this.linkFieldValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkFieldValue.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkFieldValue.Location = new System.Drawing.Point(6, 4);
            this.linkFieldValue.Name = "linkFieldValue";
            this.linkFieldValue.Size = new System.Drawing.Size(68, 15);
            this.linkFieldValue.TabIndex = 1;
            this.linkFieldValue.TabStop = true;
            this.linkFieldValue.Text = "Field Value";
            this.linkFieldValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFieldValue_LinkClicked);
            // 
            // FieldValueLinkControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkFieldValue);
            this.Name = "FieldValueLinkControl";
            this.Size = new System.Drawing.Size(229, 31);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.LinkLabel linkFieldValue;
    }
}
