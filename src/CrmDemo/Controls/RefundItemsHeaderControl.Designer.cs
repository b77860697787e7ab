namespace CrmDemo.Controls
{
    partial class RefundItemsHeaderControl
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

        /// <summary>
        /// The column labels are added by the constructor (LineItemControl.addColumnLabels).
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RefundItemsHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "RefundItemsHeaderControl";
            this.Size = new System.Drawing.Size(785, 23);
            this.ResumeLayout(false);
        }
    }
}
