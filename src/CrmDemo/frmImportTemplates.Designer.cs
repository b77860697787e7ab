namespace CrmDemo
{
    partial class frmImportTemplates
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoLeads = new System.Windows.Forms.RadioButton();
            this.rdoContacts = new System.Windows.Forms.RadioButton();
            this.rdoAccounts = new System.Windows.Forms.RadioButton();
            this.rdoOpportunities = new System.Windows.Forms.RadioButton();
            this.rdoProducts = new System.Windows.Forms.RadioButton();
            this.rdoVendors = new System.Windows.Forms.RadioButton();
            this.rdoCases = new System.Windows.Forms.RadioButton();
            this.rdoSolutions = new System.Windows.Forms.RadioButton();
            this.rdoExpenses = new System.Windows.Forms.RadioButton();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1, label1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 44);
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 30);
            this.label1.Text = "Choose the data whose import template you need. It is saved in the Import Templates Path set in Preferences.";
            // 
            // groupBox1 with the module radio buttons, three to a row (as in frmImportData)
            // 
            System.Windows.Forms.RadioButton[] modules = { this.rdoLeads, this.rdoContacts, this.rdoAccounts, this.rdoOpportunities,
                this.rdoProducts, this.rdoVendors, this.rdoCases, this.rdoSolutions, this.rdoExpenses };
            string[] names = { "Leads", "Contacts", "Accounts", "Opportunities", "Products", "Vendors", "Cases", "Solutions", "Expenses" };
            for (int i = 0; i < modules.Length; i++)
            {
                modules[i].AutoSize = true;
                modules[i].Location = new System.Drawing.Point(16 + (i % 3) * 115, 24 + (i / 3) * 28);
                modules[i].Name = "rdo" + names[i];
                modules[i].TabIndex = i;
                modules[i].Text = names[i];
                modules[i].UseVisualStyleBackColor = true;
                this.groupBox1.Controls.Add(modules[i]);
            }
            this.rdoLeads.Checked = true;
            this.groupBox1.Location = new System.Drawing.Point(12, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data";
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(216, 176);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 1;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(297, 176);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmImportTemplates
            // 
            this.AcceptButton = this.btnCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportTemplates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Templates";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoLeads;
        private System.Windows.Forms.RadioButton rdoContacts;
        private System.Windows.Forms.RadioButton rdoAccounts;
        private System.Windows.Forms.RadioButton rdoOpportunities;
        private System.Windows.Forms.RadioButton rdoProducts;
        private System.Windows.Forms.RadioButton rdoVendors;
        private System.Windows.Forms.RadioButton rdoCases;
        private System.Windows.Forms.RadioButton rdoSolutions;
        private System.Windows.Forms.RadioButton rdoExpenses;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnClose;
    }
}
