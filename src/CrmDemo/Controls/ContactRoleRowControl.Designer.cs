namespace CrmDemo.Controls
{
    partial class ContactRoleRowControl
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
            this.chkRow = new System.Windows.Forms.CheckBox();
            this.btnContactLookup = new System.Windows.Forms.Button();
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.btnContactClear = new System.Windows.Forms.Button();
            this.lblContactName = new System.Windows.Forms.Label();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.cmoContactRoles = new System.Windows.Forms.ComboBox();
            this.linkMoreContact = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // chkRow
            // 
            this.chkRow.AutoSize = true;
            this.chkRow.Location = new System.Drawing.Point(14, 15);
            this.chkRow.Name = "chkRow";
            this.chkRow.Size = new System.Drawing.Size(15, 14);
            this.chkRow.TabIndex = 0;
            this.chkRow.UseVisualStyleBackColor = true;
            // 
            // btnContactLookup
            // 
            this.btnContactLookup.Location = new System.Drawing.Point(227, 11);
            this.btnContactLookup.Name = "btnContactLookup";
            this.btnContactLookup.Size = new System.Drawing.Size(28, 20);
            this.btnContactLookup.TabIndex = 3;
            this.btnContactLookup.Text = "...";
            this.btnContactLookup.UseVisualStyleBackColor = true;
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(71, 12);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.ReadOnly = true;
            this.txtContactName.Size = new System.Drawing.Size(150, 20);
            this.txtContactName.TabIndex = 1;
            // 
            // btnContactClear
            // 
            this.btnContactClear.Location = new System.Drawing.Point(261, 11);
            this.btnContactClear.Name = "btnContactClear";
            this.btnContactClear.Size = new System.Drawing.Size(28, 20);
            this.btnContactClear.TabIndex = 4;
            this.btnContactClear.Text = "...";
            this.btnContactClear.UseVisualStyleBackColor = true;
            // 
            // lblContactName
            // 
            this.lblContactName.AutoSize = true;
            this.lblContactName.Location = new System.Drawing.Point(125, 15);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new System.Drawing.Size(83, 13);
            this.lblContactName.TabIndex = 2;
            this.lblContactName.Text = "{Contact Name}";
            // 
            // lblAccountName
            // 
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Location = new System.Drawing.Point(364, 17);
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.Size = new System.Drawing.Size(86, 13);
            this.lblAccountName.TabIndex = 290;
            this.lblAccountName.Text = "{Account Name}";
            // 
            // cmoContactRoles
            // 
            this.cmoContactRoles.FormattingEnabled = true;
            this.cmoContactRoles.Items.AddRange(new object[] {
            "Developer/Evaluator",
            "Decision Maker",
            "Purchasing",
            "Executive Sponsor",
            "Engineering Lead",
            "Economic Decision Maker",
            "Product Management"});
            this.cmoContactRoles.Location = new System.Drawing.Point(558, 13);
            this.cmoContactRoles.Name = "cmoContactRoles";
            this.cmoContactRoles.Size = new System.Drawing.Size(154, 21);
            this.cmoContactRoles.TabIndex = 5;
            this.cmoContactRoles.Text = "Developer/Evaluator";
            // 
            // linkMoreContact
            // 
            this.linkMoreContact.AutoSize = true;
            this.linkMoreContact.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkMoreContact.Location = new System.Drawing.Point(729, 17);
            this.linkMoreContact.Name = "linkMoreContact";
            this.linkMoreContact.Size = new System.Drawing.Size(71, 13);
            this.linkMoreContact.TabIndex = 6;
            this.linkMoreContact.TabStop = true;
            this.linkMoreContact.Text = "More Contact";
            this.linkMoreContact.Visible = false;
            // 
            // ContactRoleRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkMoreContact);
            this.Controls.Add(this.cmoContactRoles);
            this.Controls.Add(this.lblAccountName);
            this.Controls.Add(this.lblContactName);
            this.Controls.Add(this.btnContactClear);
            this.Controls.Add(this.btnContactLookup);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.chkRow);
            this.Name = "ContactRoleRowControl";
            this.Size = new System.Drawing.Size(810, 47);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkRow;
        private System.Windows.Forms.Button btnContactLookup;
        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Button btnContactClear;
        private System.Windows.Forms.Label lblContactName;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.ComboBox cmoContactRoles;
        private System.Windows.Forms.LinkLabel linkMoreContact;
    }
}
