namespace CrmDemo.Controls
{
    partial class CustomFieldDateTimeControl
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
            this.lblFieldLabel = new System.Windows.Forms.Label();
            this.dtpFieldValue = new System.Windows.Forms.DateTimePicker();
            this.linkSave = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblFieldLabel
            // 
            this.lblFieldLabel.AutoSize = true;
            this.lblFieldLabel.Location = new System.Drawing.Point(7, 10);
            this.lblFieldLabel.Name = "lblFieldLabel";
            this.lblFieldLabel.Size = new System.Drawing.Size(75, 13);
            this.lblFieldLabel.TabIndex = 2;
            this.lblFieldLabel.Text = "{FieldLabel}";
            // 
            // dtpFieldValue
            // 
            this.dtpFieldValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFieldValue.Location = new System.Drawing.Point(110, 6);
            this.dtpFieldValue.Name = "dtpFieldValue";
            this.dtpFieldValue.Size = new System.Drawing.Size(179, 20);
            this.dtpFieldValue.TabIndex = 3;
            // 
            // linkSave
            // 
            this.linkSave.AutoSize = true;
            this.linkSave.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkSave.Location = new System.Drawing.Point(308, 10);
            this.linkSave.Name = "linkSave";
            this.linkSave.Size = new System.Drawing.Size(36, 13);
            this.linkSave.TabIndex = 4;
            this.linkSave.TabStop = true;
            this.linkSave.Text = "Save";
            this.linkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSave_LinkClicked);
            // 
            // CustomFieldDateTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkSave);
            this.Controls.Add(this.dtpFieldValue);
            this.Controls.Add(this.lblFieldLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CustomFieldDateTimeControl";
            this.Size = new System.Drawing.Size(420, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFieldLabel;
        private System.Windows.Forms.DateTimePicker dtpFieldValue;
        private System.Windows.Forms.LinkLabel linkSave;
    }
}
