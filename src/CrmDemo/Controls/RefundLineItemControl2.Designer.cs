namespace CrmDemo.Controls
{
    partial class RefundLineItemControl2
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
            // RefundLineItemControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "RefundLineItemControl2";
            this.Size = new System.Drawing.Size(785, 23);
            this.ResumeLayout(false);
        }
    }
}
