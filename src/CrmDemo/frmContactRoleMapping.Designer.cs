namespace CrmDemo
{
    partial class frmContactRoleMapping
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
            this.lblOpportunity = new System.Windows.Forms.Label();
            this.lblOpportunityName = new System.Windows.Forms.Label();
            this.lblContactHeader = new System.Windows.Forms.Label();
            this.lblAccountHeader = new System.Windows.Forms.Label();
            this.lblRoleHeader = new System.Windows.Forms.Label();
            this.flpRows = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOpportunity
            // 
            this.lblOpportunity.AutoSize = true;
            this.lblOpportunity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpportunity.Location = new System.Drawing.Point(12, 12);
            this.lblOpportunity.Name = "lblOpportunity";
            this.lblOpportunity.Size = new System.Drawing.Size(84, 13);
            this.lblOpportunity.Text = "Opportunity:";
            // 
            // lblOpportunityName
            // 
            this.lblOpportunityName.AutoSize = true;
            this.lblOpportunityName.Location = new System.Drawing.Point(100, 12);
            this.lblOpportunityName.Name = "lblOpportunityName";
            this.lblOpportunityName.Size = new System.Drawing.Size(0, 13);
            this.lblOpportunityName.Text = "";
            // 
            // lblContactHeader
            // 
            this.lblContactHeader.AutoSize = true;
            this.lblContactHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactHeader.Location = new System.Drawing.Point(84, 40);
            this.lblContactHeader.Name = "lblContactHeader";
            this.lblContactHeader.Size = new System.Drawing.Size(49, 13);
            this.lblContactHeader.Text = "Contact";
            // 
            // lblAccountHeader
            // 
            this.lblAccountHeader.AutoSize = true;
            this.lblAccountHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountHeader.Location = new System.Drawing.Point(378, 40);
            this.lblAccountHeader.Name = "lblAccountHeader";
            this.lblAccountHeader.Size = new System.Drawing.Size(49, 13);
            this.lblAccountHeader.Text = "Account";
            // 
            // lblRoleHeader
            // 
            this.lblRoleHeader.AutoSize = true;
            this.lblRoleHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoleHeader.Location = new System.Drawing.Point(572, 40);
            this.lblRoleHeader.Name = "lblRoleHeader";
            this.lblRoleHeader.Size = new System.Drawing.Size(28, 13);
            this.lblRoleHeader.Text = "Role";
            // 
            // flpRows
            // 
            this.flpRows.AutoScroll = true;
            this.flpRows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpRows.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpRows.Location = new System.Drawing.Point(12, 58);
            this.flpRows.Name = "flpRows";
            this.flpRows.Size = new System.Drawing.Size(840, 300);
            this.flpRows.WrapContents = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(696, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(777, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmContactRoleMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 405);
            this.Controls.Add(this.lblOpportunity);
            this.Controls.Add(this.lblOpportunityName);
            this.Controls.Add(this.lblContactHeader);
            this.Controls.Add(this.lblAccountHeader);
            this.Controls.Add(this.lblRoleHeader);
            this.Controls.Add(this.flpRows);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContactRoleMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contact Roles";
            this.Load += new System.EventHandler(this.frmContactRoleMapping_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOpportunity;
        private System.Windows.Forms.Label lblOpportunityName;
        private System.Windows.Forms.Label lblContactHeader;
        private System.Windows.Forms.Label lblAccountHeader;
        private System.Windows.Forms.Label lblRoleHeader;
        private System.Windows.Forms.FlowLayoutPanel flpRows;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
