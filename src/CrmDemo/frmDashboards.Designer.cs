namespace CrmDemo
{
    partial class frmDashboards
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
            this.flpDashboards = new System.Windows.Forms.FlowLayoutPanel();
            this.lbDashboards = new System.Windows.Forms.Label();
            this.cboDashboards = new System.Windows.Forms.ComboBox();
            this.btnSetAsDefault = new System.Windows.Forms.Button();
            this.btnAddComponent = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // flpDashboards
            // 
            this.flpDashboards.AutoScroll = true;
            this.flpDashboards.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpDashboards.Location = new System.Drawing.Point(6, 64);
            this.flpDashboards.Name = "flpDashboards";
            this.flpDashboards.Size = new System.Drawing.Size(995, 830);
            this.flpDashboards.TabIndex = 0;
            // 
            // lbDashboards
            // 
            this.lbDashboards.AutoSize = true;
            this.lbDashboards.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDashboards.Location = new System.Drawing.Point(118, 30);
            this.lbDashboards.Name = "lbDashboards";
            this.lbDashboards.Size = new System.Drawing.Size(149, 17);
            this.lbDashboards.TabIndex = 1;
            this.lbDashboards.Text = "Switch to Dashboards:";
            // 
            // cboDashboards
            // 
            this.cboDashboards.FormattingEnabled = true;
            this.cboDashboards.Location = new System.Drawing.Point(273, 29);
            this.cboDashboards.Name = "cboDashboards";
            this.cboDashboards.Size = new System.Drawing.Size(208, 21);
            this.cboDashboards.TabIndex = 2;
            this.cboDashboards.Text = "Lead Dashboards";
            this.cboDashboards.SelectedIndexChanged += new System.EventHandler(this.cboDashboards_SelectedIndexChanged_1);
            // 
            // btnSetAsDefault
            // 
            this.btnSetAsDefault.Location = new System.Drawing.Point(799, 35);
            this.btnSetAsDefault.Name = "btnSetAsDefault";
            this.btnSetAsDefault.Size = new System.Drawing.Size(92, 23);
            this.btnSetAsDefault.TabIndex = 3;
            this.btnSetAsDefault.Text = "Set as Default";
            this.btnSetAsDefault.UseVisualStyleBackColor = true;
            this.btnSetAsDefault.Click += new System.EventHandler(this.btnSetAsDefault_Click);
            // 
            // btnAddComponent
            // 
            this.btnAddComponent.Location = new System.Drawing.Point(909, 35);
            this.btnAddComponent.Name = "btnAddComponent";
            this.btnAddComponent.Size = new System.Drawing.Size(92, 23);
            this.btnAddComponent.TabIndex = 4;
            this.btnAddComponent.Text = "Add Component";
            this.btnAddComponent.UseVisualStyleBackColor = true;
            this.btnAddComponent.Click += new System.EventHandler(this.btnAddComponent_Click);
            // 
            // frmDashboards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 706);
            this.Controls.Add(this.btnAddComponent);
            this.Controls.Add(this.btnSetAsDefault);
            this.Controls.Add(this.cboDashboards);
            this.Controls.Add(this.lbDashboards);
            this.Controls.Add(this.flpDashboards);
            this.Name = "frmDashboards";
            this.Text = "Dashboards";
            this.Load += new System.EventHandler(this.frmDashboards_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel flpDashboards;
        private System.Windows.Forms.Label lbDashboards;
        private System.Windows.Forms.ComboBox cboDashboards;
        private System.Windows.Forms.Button btnSetAsDefault;
        private System.Windows.Forms.Button btnAddComponent;
    }
}
