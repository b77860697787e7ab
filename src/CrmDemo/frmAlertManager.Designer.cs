namespace CrmDemo
{
    partial class frmAlertManager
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblListOfAlerts = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNewAlert = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgvAlerts = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnInactive = new System.Windows.Forms.Button();
            this.btnActive = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.cboListOfAlerts = new System.Windows.Forms.ComboBox();
            this.colCampaignId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlertOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemplateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCampaignName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShowAlertDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlerts)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblListOfAlerts
            // 
            this.lblListOfAlerts.AutoSize = true;
            this.lblListOfAlerts.Location = new System.Drawing.Point(16, 16);
            this.lblListOfAlerts.Name = "lblListOfAlerts";
            this.lblListOfAlerts.Size = new System.Drawing.Size(67, 13);
            this.lblListOfAlerts.TabIndex = 4;
            this.lblListOfAlerts.Text = "List of Alerts:";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(393, 11);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(85, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNewAlert
            // 
            this.btnNewAlert.Location = new System.Drawing.Point(302, 10);
            this.btnNewAlert.Name = "btnNewAlert";
            this.btnNewAlert.Size = new System.Drawing.Size(85, 23);
            this.btnNewAlert.TabIndex = 9;
            this.btnNewAlert.Text = "+ New Alert";
            this.btnNewAlert.UseVisualStyleBackColor = true;
            this.btnNewAlert.Click += new System.EventHandler(this.btnNewAlert_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(251, 482);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(436, 482);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // dgvAlerts
            // 
            this.dgvAlerts.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlerts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAlerts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAlerts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCampaignId,
            this.colAlertOwner,
            this.colTemplateName,
            this.colCampaignName,
            this.colStatus,
            this.colActive,
            this.colShowAlertDays});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAlerts.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAlerts.Location = new System.Drawing.Point(19, 41);
            this.dgvAlerts.Name = "dgvAlerts";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAlerts.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAlerts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlerts.Size = new System.Drawing.Size(881, 425);
            this.dgvAlerts.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.btnInactive);
            this.panel1.Controls.Add(this.btnActive);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.cboListOfAlerts);
            this.panel1.Controls.Add(this.lblListOfAlerts);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnNewAlert);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.dgvAlerts);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(912, 520);
            this.panel1.TabIndex = 12;
            // 
            // btnInactive
            // 
            this.btnInactive.Location = new System.Drawing.Point(666, 10);
            this.btnInactive.Name = "btnInactive";
            this.btnInactive.Size = new System.Drawing.Size(85, 23);
            this.btnInactive.TabIndex = 14;
            this.btnInactive.Text = "Inactive";
            this.btnInactive.UseVisualStyleBackColor = true;
            // 
            // btnActive
            // 
            this.btnActive.Location = new System.Drawing.Point(575, 10);
            this.btnActive.Name = "btnActive";
            this.btnActive.Size = new System.Drawing.Size(85, 23);
            this.btnActive.TabIndex = 13;
            this.btnActive.Text = "Active";
            this.btnActive.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(484, 10);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(85, 23);
            this.btnDel.TabIndex = 12;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // cboListOfAlerts
            // 
            this.cboListOfAlerts.FormattingEnabled = true;
            this.cboListOfAlerts.Items.AddRange(new object[] {
            "All",
            "Task",
            "Event",
            "Invoice",
            "Sales Order"});
            this.cboListOfAlerts.Location = new System.Drawing.Point(95, 12);
            this.cboListOfAlerts.Name = "cboListOfAlerts";
            this.cboListOfAlerts.Size = new System.Drawing.Size(121, 21);
            this.cboListOfAlerts.TabIndex = 11;
            this.cboListOfAlerts.Text = "All";
            // 
            // colCampaignId
            // 
            this.colCampaignId.HeaderText = "AlertId";
            this.colCampaignId.Name = "colCampaignId";
            this.colCampaignId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCampaignId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCampaignId.Visible = false;
            // 
            // colAlertOwner
            // 
            this.colAlertOwner.HeaderText = "Alert Owner";
            this.colAlertOwner.Name = "colAlertOwner";
            // 
            // colTemplateName
            // 
            this.colTemplateName.HeaderText = "Name";
            this.colTemplateName.Name = "colTemplateName";
            this.colTemplateName.Width = 215;
            // 
            // colCampaignName
            // 
            this.colCampaignName.HeaderText = "Module";
            this.colCampaignName.Name = "colCampaignName";
            this.colCampaignName.Width = 200;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Alert Time";
            this.colStatus.Name = "colStatus";
            this.colStatus.Width = 130;
            // 
            // colActive
            // 
            this.colActive.HeaderText = "Active";
            this.colActive.Name = "colActive";
            // 
            // colShowAlertDays
            // 
            this.colShowAlertDays.HeaderText = "Show Alerts For Past Days";
            this.colShowAlertDays.Name = "colShowAlertDays";
            // 
            // frmAlertManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 520);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlertManager";
            this.Text = "Alert Manager";
            this.Load += new System.EventHandler(this.frmAlertManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlerts)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblListOfAlerts;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnNewAlert;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dgvAlerts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboListOfAlerts;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnInactive;
        private System.Windows.Forms.Button btnActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCampaignId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlertOwner;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemplateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCampaignName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShowAlertDays;
    }
}
