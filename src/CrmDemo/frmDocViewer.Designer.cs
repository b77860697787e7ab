namespace CrmDemo
{
    partial class frmDocViewer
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
            this.lblFilePath = new System.Windows.Forms.Label();
            this.btnOpen = new System.Windows.Forms.Button();
            this.picDocument = new System.Windows.Forms.PictureBox();
            this.rtbDocument = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblFilePath
            // 
            this.lblFilePath.Location = new System.Drawing.Point(12, 15);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(600, 13);
            this.lblFilePath.Text = "";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.Location = new System.Drawing.Point(622, 10);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(150, 23);
            this.btnOpen.Text = "Open in System Viewer";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // picDocument
            // 
            this.picDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.picDocument.Location = new System.Drawing.Point(12, 42);
            this.picDocument.Name = "picDocument";
            this.picDocument.Size = new System.Drawing.Size(760, 508);
            this.picDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDocument.Visible = false;
            // 
            // rtbDocument
            // 
            this.rtbDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbDocument.Location = new System.Drawing.Point(12, 42);
            this.rtbDocument.Name = "rtbDocument";
            this.rtbDocument.ReadOnly = true;
            this.rtbDocument.Size = new System.Drawing.Size(760, 508);
            this.rtbDocument.Visible = false;
            // 
            // frmDocViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.lblFilePath);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.picDocument);
            this.Controls.Add(this.rtbDocument);
            this.Name = "frmDocViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.Text = "Document Viewer";
            this.Load += new System.EventHandler(this.frmDocViewer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.PictureBox picDocument;
        private System.Windows.Forms.RichTextBox rtbDocument;
    }
}
