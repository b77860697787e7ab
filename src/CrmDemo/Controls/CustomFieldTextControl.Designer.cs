namespace CrmDemo.Controls
{
    partial class CustomFieldTextControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFieldLabel = new System.Windows.Forms.Label();
            this.txtFieldValue = new System.Windows.Forms.TextBox();
            this.linkSave = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblFieldLabel
            // 
            this.lblFieldLabel.AutoSize = true;
            this.lblFieldLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldLabel.Location = new System.Drawing.Point(16, 9);
            this.lblFieldLabel.Name = "lblFieldLabel";
            this.lblFieldLabel.Size = new System.Drawing.Size(75, 13);
            this.lblFieldLabel.TabIndex = 1;
            this.lblFieldLabel.Text = "{FieldLabel}";
            // 
            // txtFieldValue
            // 
            this.txtFieldValue.Location = new System.Drawing.Point(111, 5);
            this.txtFieldValue.Name = "txtFieldValue";
            this.txtFieldValue.Size = new System.Drawing.Size(125, 20);
            this.txtFieldValue.TabIndex = 2;
            // 
            // linkSave
            // 
            this.linkSave.AutoSize = true;
            this.linkSave.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkSave.Location = new System.Drawing.Point(245, 8);
            this.linkSave.Name = "linkSave";
            this.linkSave.Size = new System.Drawing.Size(32, 13);
            this.linkSave.TabIndex = 3;
            this.linkSave.TabStop = true;
            this.linkSave.Text = "Save";
            this.linkSave.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSave_LinkClicked);
            // 
            // CustomFieldTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkSave);
            this.Controls.Add(this.txtFieldValue);
            this.Controls.Add(this.lblFieldLabel);
            this.Name = "CustomFieldTextControl";
            this.Size = new System.Drawing.Size(360, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFieldLabel;
        private System.Windows.Forms.TextBox txtFieldValue;
        private System.Windows.Forms.LinkLabel linkSave;
    }
}
