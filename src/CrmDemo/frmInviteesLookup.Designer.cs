namespace CrmDemo
{
    partial class frmInviteesLookup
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
            this.tabInvitees = new System.Windows.Forms.TabControl();
            this.tabUsers = new System.Windows.Forms.TabPage();
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.colSelectUser = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colUserId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabLeads = new System.Windows.Forms.TabPage();
            this.dgvLeads = new System.Windows.Forms.DataGridView();
            this.colSelectLead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLeadId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLeadName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLeadEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabContacts = new System.Windows.Forms.TabPage();
            this.dgvContacts = new System.Windows.Forms.DataGridView();
            this.colSelectContact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAddAndSendEmail = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabInvitees.SuspendLayout();
            this.tabUsers.SuspendLayout();
            this.tabLeads.SuspendLayout();
            this.tabContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLeads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).BeginInit();
            this.SuspendLayout();
            // 
            // tabInvitees
            // 
            this.tabInvitees.Location = new System.Drawing.Point(12, 12);
            this.tabInvitees.Name = "tabInvitees";
            this.tabInvitees.SelectedIndex = 0;
            this.tabInvitees.Size = new System.Drawing.Size(536, 330);
            this.tabInvitees.Controls.Add(this.tabUsers);
            this.tabInvitees.Controls.Add(this.tabLeads);
            this.tabInvitees.Controls.Add(this.tabContacts);
            // 
            // tabUsers
            // 
            this.tabUsers.Location = new System.Drawing.Point(4, 22);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabUsers.Size = new System.Drawing.Size(528, 304);
            this.tabUsers.Text = "Users";
            this.tabUsers.UseVisualStyleBackColor = true;
            this.tabUsers.Controls.Add(this.dgvUsers);
            // 
            // dgvUsers
            // 
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelectUser,
            this.colUserId,
            this.colUserName,
            this.colUsername});
            this.dgvUsers.Location = new System.Drawing.Point(6, 6);
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.Size = new System.Drawing.Size(516, 292);
            // 
            // colSelectUser
            // 
            this.colSelectUser.HeaderText = "";
            this.colSelectUser.Name = "colSelectUser";
            this.colSelectUser.Width = 30;
            // 
            // colUserId
            // 
            this.colUserId.HeaderText = "Id";
            this.colUserId.Name = "colUserId";
            this.colUserId.ReadOnly = true;
            this.colUserId.Visible = false;
            this.colUserId.Width = 50;
            // 
            // colUserName
            // 
            this.colUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUserName.HeaderText = "Name";
            this.colUserName.Name = "colUserName";
            this.colUserName.ReadOnly = true;
            // 
            // colUsername
            // 
            this.colUsername.HeaderText = "Email";
            this.colUsername.Name = "colUsername";
            this.colUsername.ReadOnly = true;
            this.colUsername.Width = 200;
            // 
            // tabLeads
            // 
            this.tabLeads.Location = new System.Drawing.Point(4, 22);
            this.tabLeads.Name = "tabLeads";
            this.tabLeads.Padding = new System.Windows.Forms.Padding(3);
            this.tabLeads.Size = new System.Drawing.Size(528, 304);
            this.tabLeads.Text = "Leads";
            this.tabLeads.UseVisualStyleBackColor = true;
            this.tabLeads.Controls.Add(this.dgvLeads);
            // 
            // dgvLeads
            // 
            this.dgvLeads.AllowUserToAddRows = false;
            this.dgvLeads.AllowUserToDeleteRows = false;
            this.dgvLeads.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvLeads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLeads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelectLead,
            this.colLeadId,
            this.colLeadName,
            this.colCompany,
            this.colLeadEmail});
            this.dgvLeads.Location = new System.Drawing.Point(6, 6);
            this.dgvLeads.Name = "dgvLeads";
            this.dgvLeads.RowHeadersVisible = false;
            this.dgvLeads.Size = new System.Drawing.Size(516, 292);
            // 
            // colSelectLead
            // 
            this.colSelectLead.HeaderText = "";
            this.colSelectLead.Name = "colSelectLead";
            this.colSelectLead.Width = 30;
            // 
            // colLeadId
            // 
            this.colLeadId.HeaderText = "Id";
            this.colLeadId.Name = "colLeadId";
            this.colLeadId.ReadOnly = true;
            this.colLeadId.Visible = false;
            this.colLeadId.Width = 50;
            // 
            // colLeadName
            // 
            this.colLeadName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLeadName.HeaderText = "Name";
            this.colLeadName.Name = "colLeadName";
            this.colLeadName.ReadOnly = true;
            // 
            // colCompany
            // 
            this.colCompany.HeaderText = "Company";
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            this.colCompany.Width = 140;
            // 
            // colLeadEmail
            // 
            this.colLeadEmail.HeaderText = "Email";
            this.colLeadEmail.Name = "colLeadEmail";
            this.colLeadEmail.ReadOnly = true;
            this.colLeadEmail.Width = 160;
            // 
            // tabContacts
            // 
            this.tabContacts.Location = new System.Drawing.Point(4, 22);
            this.tabContacts.Name = "tabContacts";
            this.tabContacts.Padding = new System.Windows.Forms.Padding(3);
            this.tabContacts.Size = new System.Drawing.Size(528, 304);
            this.tabContacts.Text = "Contacts";
            this.tabContacts.UseVisualStyleBackColor = true;
            this.tabContacts.Controls.Add(this.dgvContacts);
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToAddRows = false;
            this.dgvContacts.AllowUserToDeleteRows = false;
            this.dgvContacts.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelectContact,
            this.colContactId,
            this.colContactName,
            this.colAccountName,
            this.colContactEmail});
            this.dgvContacts.Location = new System.Drawing.Point(6, 6);
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.RowHeadersVisible = false;
            this.dgvContacts.Size = new System.Drawing.Size(516, 292);
            // 
            // colSelectContact
            // 
            this.colSelectContact.HeaderText = "";
            this.colSelectContact.Name = "colSelectContact";
            this.colSelectContact.Width = 30;
            // 
            // colContactId
            // 
            this.colContactId.HeaderText = "Id";
            this.colContactId.Name = "colContactId";
            this.colContactId.ReadOnly = true;
            this.colContactId.Visible = false;
            this.colContactId.Width = 50;
            // 
            // colContactName
            // 
            this.colContactName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colContactName.HeaderText = "Name";
            this.colContactName.Name = "colContactName";
            this.colContactName.ReadOnly = true;
            // 
            // colAccountName
            // 
            this.colAccountName.HeaderText = "Account";
            this.colAccountName.Name = "colAccountName";
            this.colAccountName.ReadOnly = true;
            this.colAccountName.Width = 140;
            // 
            // colContactEmail
            // 
            this.colContactEmail.HeaderText = "Email";
            this.colContactEmail.Name = "colContactEmail";
            this.colContactEmail.ReadOnly = true;
            this.colContactEmail.Width = 160;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(256, 350);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAndSendEmail
            // 
            this.btnAddAndSendEmail.Location = new System.Drawing.Point(337, 350);
            this.btnAddAndSendEmail.Name = "btnAddAndSendEmail";
            this.btnAddAndSendEmail.Size = new System.Drawing.Size(125, 23);
            this.btnAddAndSendEmail.Text = "Add && Send Email";
            this.btnAddAndSendEmail.UseVisualStyleBackColor = true;
            this.btnAddAndSendEmail.Click += new System.EventHandler(this.btnAddAndSendEmail_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(473, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmInviteesLookup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 385);
            this.Controls.Add(this.tabInvitees);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAddAndSendEmail);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInviteesLookup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Invitees";
            this.Load += new System.EventHandler(this.frmInviteesLookup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLeads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            this.tabInvitees.ResumeLayout(false);
            this.tabUsers.ResumeLayout(false);
            this.tabUsers.PerformLayout();
            this.tabLeads.ResumeLayout(false);
            this.tabLeads.PerformLayout();
            this.tabContacts.ResumeLayout(false);
            this.tabContacts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabInvitees;
        private System.Windows.Forms.TabPage tabUsers;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsername;
        private System.Windows.Forms.TabPage tabLeads;
        private System.Windows.Forms.DataGridView dgvLeads;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectLead;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLeadId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLeadName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLeadEmail;
        private System.Windows.Forms.TabPage tabContacts;
        private System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelectContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactEmail;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddAndSendEmail;
        private System.Windows.Forms.Button btnCancel;
    }
}
