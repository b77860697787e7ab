namespace CrmDemo
{
    partial class frmAddProducts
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
            this.lblModule = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProductCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddToAccount = new System.Windows.Forms.Button();
            this.btnAddToLead = new System.Windows.Forms.Button();
            this.btnAddToContact = new System.Windows.Forms.Button();
            this.btnAddToOpportunity = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModule.Location = new System.Drawing.Point(12, 12);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(0, 13);
            this.lblModule.Text = "";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(90, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 13);
            this.lblName.Text = "";
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(12, 42);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(49, 13);
            this.lblSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(70, 39);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(300, 20);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(380, 37);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colId,
            this.colProductName,
            this.colProductCode,
            this.colUnitPrice});
            this.dgvProducts.Location = new System.Drawing.Point(12, 70);
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersVisible = false;
            this.dgvProducts.Size = new System.Drawing.Size(536, 280);
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 30;
            // 
            // colId
            // 
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 50;
            // 
            // colProductName
            // 
            this.colProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProductName.HeaderText = "Product Name";
            this.colProductName.Name = "colProductName";
            this.colProductName.ReadOnly = true;
            // 
            // colProductCode
            // 
            this.colProductCode.HeaderText = "Product Code";
            this.colProductCode.Name = "colProductCode";
            this.colProductCode.ReadOnly = true;
            this.colProductCode.Width = 110;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.HeaderText = "Unit Price";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.ReadOnly = true;
            this.colUnitPrice.Width = 90;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(473, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddToAccount
            // 
            this.btnAddToAccount.Location = new System.Drawing.Point(337, 397);
            this.btnAddToAccount.Name = "btnAddToAccount";
            this.btnAddToAccount.Size = new System.Drawing.Size(125, 23);
            this.btnAddToAccount.Text = "Add to Account";
            this.btnAddToAccount.UseVisualStyleBackColor = true;
            this.btnAddToAccount.Visible = false;
            this.btnAddToAccount.Click += new System.EventHandler(this.btnAddToAccount_Click);
            // 
            // btnAddToLead
            // 
            this.btnAddToLead.Location = new System.Drawing.Point(337, 397);
            this.btnAddToLead.Name = "btnAddToLead";
            this.btnAddToLead.Size = new System.Drawing.Size(125, 23);
            this.btnAddToLead.Text = "Add to Lead";
            this.btnAddToLead.UseVisualStyleBackColor = true;
            this.btnAddToLead.Visible = false;
            this.btnAddToLead.Click += new System.EventHandler(this.btnAddToLead_Click);
            // 
            // btnAddToContact
            // 
            this.btnAddToContact.Location = new System.Drawing.Point(337, 397);
            this.btnAddToContact.Name = "btnAddToContact";
            this.btnAddToContact.Size = new System.Drawing.Size(125, 23);
            this.btnAddToContact.Text = "Add to Contact";
            this.btnAddToContact.UseVisualStyleBackColor = true;
            this.btnAddToContact.Visible = false;
            this.btnAddToContact.Click += new System.EventHandler(this.btnAddToContact_Click);
            // 
            // btnAddToOpportunity
            // 
            this.btnAddToOpportunity.Location = new System.Drawing.Point(337, 397);
            this.btnAddToOpportunity.Name = "btnAddToOpportunity";
            this.btnAddToOpportunity.Size = new System.Drawing.Size(125, 23);
            this.btnAddToOpportunity.Text = "Add to Opportunity";
            this.btnAddToOpportunity.UseVisualStyleBackColor = true;
            this.btnAddToOpportunity.Visible = false;
            this.btnAddToOpportunity.Click += new System.EventHandler(this.btnAddToOpportunity_Click);
            // 
            // frmAddProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 432);
            this.Controls.Add(this.lblModule);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.dgvProducts);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddToAccount);
            this.Controls.Add(this.btnAddToLead);
            this.Controls.Add(this.btnAddToContact);
            this.Controls.Add(this.btnAddToOpportunity);
            this.AcceptButton = this.btnSearch;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddProducts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Products";
            this.Load += new System.EventHandler(this.frmAddProducts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblModule;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProductCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitPrice;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAddToAccount;
        private System.Windows.Forms.Button btnAddToLead;
        private System.Windows.Forms.Button btnAddToContact;
        private System.Windows.Forms.Button btnAddToOpportunity;
    }
}
