namespace CrmDemo.Controls
{
    partial class DashboardComponentChartControl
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
            this.lblComponent = new System.Windows.Forms.Label();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.linkDel = new System.Windows.Forms.LinkLabel();
            this.pbChart = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComponent
            // 
            this.lblComponent.AutoEllipsis = true;
            this.lblComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponent.Location = new System.Drawing.Point(6, 6);
            this.lblComponent.Name = "lblComponent";
            this.lblComponent.Size = new System.Drawing.Size(380, 16);
            this.lblComponent.TabIndex = 0;
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkEdit.Location = new System.Drawing.Point(400, 7);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Size = new System.Drawing.Size(25, 13);
            this.linkEdit.TabIndex = 1;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "Edit";
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // linkDel
            // 
            this.linkDel.AutoSize = true;
            this.linkDel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDel.Location = new System.Drawing.Point(435, 7);
            this.linkDel.Name = "linkDel";
            this.linkDel.Size = new System.Drawing.Size(23, 13);
            this.linkDel.TabIndex = 2;
            this.linkDel.TabStop = true;
            this.linkDel.Text = "Del";
            this.linkDel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDel_LinkClicked);
            // 
            // pbChart
            // 
            this.pbChart.BackColor = System.Drawing.Color.White;
            this.pbChart.Location = new System.Drawing.Point(6, 28);
            this.pbChart.Name = "pbChart";
            this.pbChart.Size = new System.Drawing.Size(461, 344);
            this.pbChart.TabIndex = 3;
            this.pbChart.TabStop = false;
            this.pbChart.Paint += new System.Windows.Forms.PaintEventHandler(this.pbChart_Paint);
            // 
            // DashboardComponentChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblComponent);
            this.Controls.Add(this.linkEdit);
            this.Controls.Add(this.linkDel);
            this.Controls.Add(this.pbChart);
            this.Name = "DashboardComponentChartControl";
            this.Size = new System.Drawing.Size(475, 380);
            ((System.ComponentModel.ISupportInitialize)(this.pbChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblComponent;
        private System.Windows.Forms.LinkLabel linkEdit;
        private System.Windows.Forms.LinkLabel linkDel;
        private System.Windows.Forms.PictureBox pbChart;
    }
}
