#pragma warning disable 1591

namespace CrmDemo
{
	partial class frmCRM
	{
		/// <summary>
		/// Sections stack 6px apart: 4153 + 193 + 6 gives next Y 4352.
		/// </summary>
		void InitializeComponentPart5()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            this.flowLayoutPanel19.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel19.TabIndex = 15;
            // 
            // lblNoRecordStageHistory
            // 
            this.lblNoRecordStageHistory.AutoSize = true;
            this.lblNoRecordStageHistory.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordStageHistory.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordStageHistory.Name = "lblNoRecordStageHistory";
            this.lblNoRecordStageHistory.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordStageHistory.TabIndex = 2;
            this.lblNoRecordStageHistory.Text = "No records found";
            // 
            // flpCompetitors
            // 
            this.flpCompetitors.Controls.Add(this.lblCompetitors);
            this.flpCompetitors.Controls.Add(this.dgvCompetitors);
            this.flpCompetitors.Controls.Add(this.flowLayoutPanel20);
            this.flpCompetitors.Location = new System.Drawing.Point(3, 4153);
            this.flpCompetitors.Name = "flpCompetitors";
            this.flpCompetitors.Size = new System.Drawing.Size(956, 193);
            this.flpCompetitors.TabIndex = 25;
            // 
            // lblCompetitors
            // 
            this.lblCompetitors.AutoSize = true;
            this.lblCompetitors.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompetitors.Location = new System.Drawing.Point(3, 0);
            this.lblCompetitors.Name = "lblCompetitors";
            this.lblCompetitors.Size = new System.Drawing.Size(101, 18);
            this.lblCompetitors.TabIndex = 13;
            this.lblCompetitors.Text = "Competitors";
            // 
            // dgvCompetitors
            // 
            this.dgvCompetitors.AllowUserToAddRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCompetitors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCompetitors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompetitors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn34,
            this.dataGridViewLinkColumn35,
            this.dataGridViewTextBoxColumn74,
            this.dataGridViewLinkColumn36,
            this.dataGridViewTextBoxColumn75,
            this.dataGridViewTextBoxColumn76,
            this.dataGridViewTextBoxColumn77});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCompetitors.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvCompetitors.Location = new System.Drawing.Point(3, 21);
            this.dgvCompetitors.Name = "dgvCompetitors";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCompetitors.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvCompetitors.Size = new System.Drawing.Size(947, 138);
            this.dgvCompetitors.TabIndex = 14;
            this.dgvCompetitors.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompetitors_CellContentClick);
            // 
            // dataGridViewLinkColumn34
            // 
            this.dataGridViewLinkColumn34.HeaderText = "";
            this.dataGridViewLinkColumn34.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn34.Name = "dataGridViewLinkColumn34";
            this.dataGridViewLinkColumn34.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn34.Width = 50;
            // 
            // dataGridViewLinkColumn35
            // 
            this.dataGridViewLinkColumn35.HeaderText = "";
            this.dataGridViewLinkColumn35.Name = "dataGridViewLinkColumn35";
            this.dataGridViewLinkColumn35.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn35.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn35.Width = 50;
            // 
            // dataGridViewTextBoxColumn74
            // 
            this.dataGridViewTextBoxColumn74.HeaderText = "Id";
            this.dataGridViewTextBoxColumn74.Name = "dataGridViewTextBoxColumn74";
            this.dataGridViewTextBoxColumn74.Visible = false;
            // 
            // dataGridViewLinkColumn36
            // 
            this.dataGridViewLinkColumn36.HeaderText = "Competitor Name";
            this.dataGridViewLinkColumn36.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn36.Name = "dataGridViewLinkColumn36";
            this.dataGridViewLinkColumn36.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn36.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn36.Width = 130;
            // 
            // dataGridViewTextBoxColumn75
            // 
            this.dataGridViewTextBoxColumn75.HeaderText = "Website";
            this.dataGridViewTextBoxColumn75.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewTextBoxColumn75.Name = "dataGridViewTextBoxColumn75";
            this.dataGridViewTextBoxColumn75.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn75.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn75.Width = 200;
            // 
            // dataGridViewTextBoxColumn76
            // 
            this.dataGridViewTextBoxColumn76.HeaderText = "Strengths";
            this.dataGridViewTextBoxColumn76.Name = "dataGridViewTextBoxColumn76";
            this.dataGridViewTextBoxColumn76.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn76.Width = 250;
            // 
            // dataGridViewTextBoxColumn77
            // 
            this.dataGridViewTextBoxColumn77.HeaderText = "Weaknesses";
            this.dataGridViewTextBoxColumn77.Name = "dataGridViewTextBoxColumn77";
            this.dataGridViewTextBoxColumn77.Width = 250;
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel20.Controls.Add(this.lblNoRecordCompetitors);
            this.flowLayoutPanel20.Controls.Add(this.linkNewCompetitor);
            this.flowLayoutPanel20.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel20.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            this.flowLayoutPanel20.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel20.TabIndex = 15;
            // 
            // lblNoRecordCompetitors
            // 
            this.lblNoRecordCompetitors.AutoSize = true;
            this.lblNoRecordCompetitors.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordCompetitors.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordCompetitors.Name = "lblNoRecordCompetitors";
            this.lblNoRecordCompetitors.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordCompetitors.TabIndex = 2;
            this.lblNoRecordCompetitors.Text = "No records found";
            // 
            // linkNewCompetitor
            // 
            this.linkNewCompetitor.AutoSize = true;
            this.linkNewCompetitor.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewCompetitor.Location = new System.Drawing.Point(98, 6);
            this.linkNewCompetitor.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewCompetitor.Name = "linkNewCompetitor";
            this.linkNewCompetitor.Size = new System.Drawing.Size(29, 13);
            this.linkNewCompetitor.TabIndex = 0;
            this.linkNewCompetitor.TabStop = true;
            this.linkNewCompetitor.Text = "New";
            this.linkNewCompetitor.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewCompetitor_LinkClicked);
            // 
            // flpCampaignLeads
            // 
            this.flpCampaignLeads.Controls.Add(this.lblCampaignLeads);
            this.flpCampaignLeads.Controls.Add(this.dgvCampaignLeads);
            this.flpCampaignLeads.Controls.Add(this.flowLayoutPanel22);
            this.flpCampaignLeads.Location = new System.Drawing.Point(3, 4352);
            this.flpCampaignLeads.Name = "flpCampaignLeads";
            this.flpCampaignLeads.Size = new System.Drawing.Size(956, 270);
            this.flpCampaignLeads.TabIndex = 27;
            // 
            // lblCampaignLeads
            // 
            this.lblCampaignLeads.AutoSize = true;
            this.lblCampaignLeads.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampaignLeads.Location = new System.Drawing.Point(3, 0);
            this.lblCampaignLeads.Name = "lblCampaignLeads";
            this.lblCampaignLeads.Size = new System.Drawing.Size(133, 18);
            this.lblCampaignLeads.TabIndex = 15;
            this.lblCampaignLeads.Text = "Campaign Leads";
            // 
            // dgvCampaignLeads
            // 
            this.dgvCampaignLeads.AllowDrop = true;
            this.dgvCampaignLeads.AllowUserToAddRows = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCampaignLeads.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCampaignLeads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCampaignLeads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEditLead,
            this.colRemoveLead,
            this.dataGridViewTextBoxColumn82,
            this.colLeadId,
            this.dataGridViewTextBoxColumn83,
            this.dataGridViewTextBoxColumn84,
            this.dataGridViewTextBoxColumn85,
            this.dataGridViewTextBoxColumn86,
            this.dataGridViewTextBoxColumn87,
            this.dataGridViewTextBoxColumn88,
            this.dataGridViewTextBoxColumn89});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCampaignLeads.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvCampaignLeads.Location = new System.Drawing.Point(3, 21);
            this.dgvCampaignLeads.Name = "dgvCampaignLeads";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCampaignLeads.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvCampaignLeads.Size = new System.Drawing.Size(947, 213);
            this.dgvCampaignLeads.TabIndex = 16;
            this.dgvCampaignLeads.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCampaignLeads_CellContentClick);
            // 
            // colEditLead
            // 
            this.colEditLead.HeaderText = "";
            this.colEditLead.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colEditLead.Name = "colEditLead";
            this.colEditLead.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEditLead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEditLead.Width = 60;
            // 
            // colRemoveLead
            // 
            this.colRemoveLead.HeaderText = "";
            this.colRemoveLead.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colRemoveLead.Name = "colRemoveLead";
            this.colRemoveLead.Width = 60;
            // 
            // dataGridViewTextBoxColumn82
            // 
            this.dataGridViewTextBoxColumn82.HeaderText = "Id";
            this.dataGridViewTextBoxColumn82.Name = "dataGridViewTextBoxColumn82";
            this.dataGridViewTextBoxColumn82.Visible = false;
            // 
            // colLeadId
            // 
            this.colLeadId.HeaderText = "LeadId";
            this.colLeadId.Name = "colLeadId";
            this.colLeadId.Visible = false;
            // 
            // dataGridViewTextBoxColumn83
            // 
            this.dataGridViewTextBoxColumn83.HeaderText = "Lead Name";
            this.dataGridViewTextBoxColumn83.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewTextBoxColumn83.Name = "dataGridViewTextBoxColumn83";
            this.dataGridViewTextBoxColumn83.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn83.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn84
            // 
            this.dataGridViewTextBoxColumn84.HeaderText = "Company";
            this.dataGridViewTextBoxColumn84.Name = "dataGridViewTextBoxColumn84";
            this.dataGridViewTextBoxColumn84.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn85
            // 
            this.dataGridViewTextBoxColumn85.HeaderText = " Email";
            this.dataGridViewTextBoxColumn85.Name = "dataGridViewTextBoxColumn85";
            // 
            // dataGridViewTextBoxColumn86
            // 
            this.dataGridViewTextBoxColumn86.HeaderText = "Lead Source";
            this.dataGridViewTextBoxColumn86.Name = "dataGridViewTextBoxColumn86";
            this.dataGridViewTextBoxColumn86.Width = 130;
            // 
            // dataGridViewTextBoxColumn87
            // 
            this.dataGridViewTextBoxColumn87.HeaderText = "Status";
            this.dataGridViewTextBoxColumn87.Name = "dataGridViewTextBoxColumn87";
            this.dataGridViewTextBoxColumn87.Width = 120;
            // 
            // dataGridViewTextBoxColumn88
            // 
            this.dataGridViewTextBoxColumn88.HeaderText = "Phone";
            this.dataGridViewTextBoxColumn88.Name = "dataGridViewTextBoxColumn88";
            this.dataGridViewTextBoxColumn88.Width = 120;
            // 
            // dataGridViewTextBoxColumn89
            // 
            this.dataGridViewTextBoxColumn89.HeaderText = "Member Status";
            this.dataGridViewTextBoxColumn89.Name = "dataGridViewTextBoxColumn89";
            this.dataGridViewTextBoxColumn89.Width = 120;
            // 
            // flowLayoutPanel22
            // 
            this.flowLayoutPanel22.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel22.Controls.Add(this.lblNoRecordCampaignLeads);
            this.flowLayoutPanel22.Controls.Add(this.linkNewLead);
            this.flowLayoutPanel22.Controls.Add(this.linkAddExistingLeads);
            this.flowLayoutPanel22.Location = new System.Drawing.Point(3, 239);
            this.flowLayoutPanel22.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel22.Name = "flowLayoutPanel22";
            this.flowLayoutPanel22.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel22.TabIndex = 17;
            // 
            // lblNoRecordCampaignLeads
            // 
            this.lblNoRecordCampaignLeads.AutoSize = true;
            this.lblNoRecordCampaignLeads.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordCampaignLeads.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordCampaignLeads.Name = "lblNoRecordCampaignLeads";
            this.lblNoRecordCampaignLeads.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordCampaignLeads.TabIndex = 2;
            this.lblNoRecordCampaignLeads.Text = "No records found";
            // 
            // linkNewLead
            // 
            this.linkNewLead.AutoSize = true;
            this.linkNewLead.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewLead.Location = new System.Drawing.Point(98, 6);
            this.linkNewLead.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewLead.Name = "linkNewLead";
            this.linkNewLead.Size = new System.Drawing.Size(29, 13);
            this.linkNewLead.TabIndex = 0;
            this.linkNewLead.TabStop = true;
            this.linkNewLead.Text = "New";
            this.linkNewLead.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewLead_LinkClicked);
            // 
            // linkAddExistingLeads
            // 
            this.linkAddExistingLeads.AutoSize = true;
            this.linkAddExistingLeads.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAddExistingLeads.Location = new System.Drawing.Point(133, 6);
            this.linkAddExistingLeads.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkAddExistingLeads.Name = "linkAddExistingLeads";
            this.linkAddExistingLeads.Size = new System.Drawing.Size(97, 13);
            this.linkAddExistingLeads.TabIndex = 3;
            this.linkAddExistingLeads.TabStop = true;
            this.linkAddExistingLeads.Text = "Add Existing Leads";
            this.linkAddExistingLeads.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddExistingLeads_LinkClicked);
            // 
            // flpCampaignContacts
            // 
            this.flpCampaignContacts.Controls.Add(this.lblCampaignContacts);
            this.flpCampaignContacts.Controls.Add(this.dgvCampaignContacts);
            this.flpCampaignContacts.Controls.Add(this.flowLayoutPanel23);
            this.flpCampaignContacts.Location = new System.Drawing.Point(3, 4628);
            this.flpCampaignContacts.Name = "flpCampaignContacts";
            this.flpCampaignContacts.Size = new System.Drawing.Size(956, 270);
            this.flpCampaignContacts.TabIndex = 28;
            // 
            // lblCampaignContacts
            // 
            this.lblCampaignContacts.AutoSize = true;
            this.lblCampaignContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampaignContacts.Location = new System.Drawing.Point(3, 0);
            this.lblCampaignContacts.Name = "lblCampaignContacts";
            this.lblCampaignContacts.Size = new System.Drawing.Size(156, 18);
            this.lblCampaignContacts.TabIndex = 18;
            this.lblCampaignContacts.Text = "Campaign Contacts";
            // 
            // dgvCampaignContacts
            // 
            this.dgvCampaignContacts.AllowDrop = true;
            this.dgvCampaignContacts.AllowUserToAddRows = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCampaignContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvCampaignContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCampaignContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn37,
            this.dataGridViewLinkColumn40,
            this.dataGridViewTextBoxColumn90,
            this.colContactId2,
            this.dataGridViewLinkColumn41,
            this.dataGridViewTextBoxColumn92,
            this.dataGridViewTextBoxColumn93,
            this.dataGridViewTextBoxColumn94,
            this.dataGridViewTextBoxColumn95,
            this.dataGridViewTextBoxColumn96});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCampaignContacts.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgvCampaignContacts.Location = new System.Drawing.Point(3, 21);
            this.dgvCampaignContacts.Name = "dgvCampaignContacts";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCampaignContacts.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgvCampaignContacts.Size = new System.Drawing.Size(947, 138);
            this.dgvCampaignContacts.TabIndex = 19;
            this.dgvCampaignContacts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCampaignContacts_CellContentClick);
            // 
            // dataGridViewLinkColumn37
            // 
            this.dataGridViewLinkColumn37.HeaderText = "";
            this.dataGridViewLinkColumn37.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn37.Name = "dataGridViewLinkColumn37";
            this.dataGridViewLinkColumn37.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn37.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn37.Width = 60;
            // 
            // dataGridViewLinkColumn40
            // 
            this.dataGridViewLinkColumn40.HeaderText = "";
            this.dataGridViewLinkColumn40.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn40.Name = "dataGridViewLinkColumn40";
            this.dataGridViewLinkColumn40.Width = 60;
            // 
            // dataGridViewTextBoxColumn90
            // 
            this.dataGridViewTextBoxColumn90.HeaderText = "Id";
            this.dataGridViewTextBoxColumn90.Name = "dataGridViewTextBoxColumn90";
            this.dataGridViewTextBoxColumn90.Visible = false;
            // 
            // colContactId2
            // 
            this.colContactId2.HeaderText = "ContactId";
            this.colContactId2.Name = "colContactId2";
            this.colContactId2.Visible = false;
            // 
            // dataGridViewLinkColumn41
            // 
            this.dataGridViewLinkColumn41.HeaderText = "Contact Name";
            this.dataGridViewLinkColumn41.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn41.Name = "dataGridViewLinkColumn41";
            this.dataGridViewLinkColumn41.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn41.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn92
            // 
            this.dataGridViewTextBoxColumn92.HeaderText = " Email";
            this.dataGridViewTextBoxColumn92.Name = "dataGridViewTextBoxColumn92";
            // 
            // dataGridViewTextBoxColumn93
            // 
            this.dataGridViewTextBoxColumn93.HeaderText = "Phone";
            this.dataGridViewTextBoxColumn93.Name = "dataGridViewTextBoxColumn93";
            this.dataGridViewTextBoxColumn93.Width = 130;
            // 
            // dataGridViewTextBoxColumn94
            // 
            this.dataGridViewTextBoxColumn94.HeaderText = "Cell";
            this.dataGridViewTextBoxColumn94.Name = "dataGridViewTextBoxColumn94";
            this.dataGridViewTextBoxColumn94.Width = 120;
            // 
            // dataGridViewTextBoxColumn95
            // 
            this.dataGridViewTextBoxColumn95.HeaderText = "Fax";
            this.dataGridViewTextBoxColumn95.Name = "dataGridViewTextBoxColumn95";
            this.dataGridViewTextBoxColumn95.Width = 120;
            // 
            // dataGridViewTextBoxColumn96
            // 
            this.dataGridViewTextBoxColumn96.HeaderText = "Member Status";
            this.dataGridViewTextBoxColumn96.Name = "dataGridViewTextBoxColumn96";
            this.dataGridViewTextBoxColumn96.Width = 120;
            // 
            // flowLayoutPanel23
            // 
            this.flowLayoutPanel23.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel23.Controls.Add(this.lblNoRecordCampaignContacts);
            this.flowLayoutPanel23.Controls.Add(this.link_NewContact);
            this.flowLayoutPanel23.Controls.Add(this.linkAddExistingContact);
            this.flowLayoutPanel23.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel23.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel23.Name = "flowLayoutPanel23";
            this.flowLayoutPanel23.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel23.TabIndex = 20;
            // 
            // lblNoRecordCampaignContacts
            // 
            this.lblNoRecordCampaignContacts.AutoSize = true;
            this.lblNoRecordCampaignContacts.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordCampaignContacts.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordCampaignContacts.Name = "lblNoRecordCampaignContacts";
            this.lblNoRecordCampaignContacts.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordCampaignContacts.TabIndex = 2;
            this.lblNoRecordCampaignContacts.Text = "No records found";
            // 
            // link_NewContact
            // 
            this.link_NewContact.AutoSize = true;
            this.link_NewContact.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.link_NewContact.Location = new System.Drawing.Point(98, 6);
            this.link_NewContact.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.link_NewContact.Name = "link_NewContact";
            this.link_NewContact.Size = new System.Drawing.Size(29, 13);
            this.link_NewContact.TabIndex = 0;
            this.link_NewContact.TabStop = true;
            this.link_NewContact.Text = "New";
            this.link_NewContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_NewContact_LinkClicked);
            // 
            // linkAddExistingContact
            // 
            this.linkAddExistingContact.AutoSize = true;
            this.linkAddExistingContact.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAddExistingContact.Location = new System.Drawing.Point(133, 6);
            this.linkAddExistingContact.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkAddExistingContact.Name = "linkAddExistingContact";
            this.linkAddExistingContact.Size = new System.Drawing.Size(110, 13);
            this.linkAddExistingContact.TabIndex = 3;
            this.linkAddExistingContact.TabStop = true;
            this.linkAddExistingContact.Text = "Add Existing Contacts";
            this.linkAddExistingContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddExistingContact_LinkClicked);
            // 
            // flpOpportunities
            // 
            this.flpOpportunities.Controls.Add(this.lblOpportunities);
            this.flpOpportunities.Controls.Add(this.dgvOpportunities);
            this.flpOpportunities.Controls.Add(this.flowLayoutPanel6);
            this.flpOpportunities.Location = new System.Drawing.Point(3, 4904);
            this.flpOpportunities.Name = "flpOpportunities";
            this.flpOpportunities.Size = new System.Drawing.Size(956, 192);
            this.flpOpportunities.TabIndex = 16;
            // 
            // lblOpportunities
            // 
            this.lblOpportunities.AutoSize = true;
            this.lblOpportunities.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpportunities.Location = new System.Drawing.Point(3, 0);
            this.lblOpportunities.Name = "lblOpportunities";
            this.lblOpportunities.Size = new System.Drawing.Size(109, 18);
            this.lblOpportunities.TabIndex = 10;
            this.lblOpportunities.Text = "Opportunities";
            // 
            // dgvOpportunities
            // 
            this.dgvOpportunities.AllowUserToAddRows = false;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOpportunities.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvOpportunities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpportunities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn12,
            this.dataGridViewLinkColumn13,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewLinkColumn14,
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn36,
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn38});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOpportunities.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgvOpportunities.Location = new System.Drawing.Point(3, 21);
            this.dgvOpportunities.Name = "dgvOpportunities";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOpportunities.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvOpportunities.Size = new System.Drawing.Size(947, 138);
            this.dgvOpportunities.TabIndex = 11;
            this.dgvOpportunities.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOpportunities_CellContentClick);
            // 
            // dataGridViewLinkColumn12
            // 
            this.dataGridViewLinkColumn12.HeaderText = "";
            this.dataGridViewLinkColumn12.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn12.Name = "dataGridViewLinkColumn12";
            this.dataGridViewLinkColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn12.Width = 50;
            // 
            // dataGridViewLinkColumn13
            // 
            this.dataGridViewLinkColumn13.HeaderText = "";
            this.dataGridViewLinkColumn13.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn13.Name = "dataGridViewLinkColumn13";
            this.dataGridViewLinkColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn13.Width = 50;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "Id";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Visible = false;
            // 
            // dataGridViewLinkColumn14
            // 
            this.dataGridViewLinkColumn14.HeaderText = "Opportunity Name";
            this.dataGridViewLinkColumn14.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn14.Name = "dataGridViewLinkColumn14";
            this.dataGridViewLinkColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn14.Width = 130;
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.HeaderText = "Stage";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.HeaderText = "Probability (%)";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.HeaderText = "Closing Date";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.HeaderText = "Type";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel6.Controls.Add(this.lblNoRecordOpportunities);
            this.flowLayoutPanel6.Controls.Add(this.linkNewOpportunity);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel6.TabIndex = 12;
            // 
            // lblNoRecordOpportunities
            // 
            this.lblNoRecordOpportunities.AutoSize = true;
            this.lblNoRecordOpportunities.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordOpportunities.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordOpportunities.Name = "lblNoRecordOpportunities";
            this.lblNoRecordOpportunities.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordOpportunities.TabIndex = 2;
            this.lblNoRecordOpportunities.Text = "No records found";
            // 
            // linkNewOpportunity
            // 
            this.linkNewOpportunity.AutoSize = true;
            this.linkNewOpportunity.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewOpportunity.Location = new System.Drawing.Point(98, 6);
            this.linkNewOpportunity.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewOpportunity.Name = "linkNewOpportunity";
            this.linkNewOpportunity.Size = new System.Drawing.Size(86, 13);
            this.linkNewOpportunity.TabIndex = 0;
            this.linkNewOpportunity.TabStop = true;
            this.linkNewOpportunity.Text = "New Opportunity";
            this.linkNewOpportunity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewOpportunity_LinkClicked);
            // 
            // flpContacts
            // 
            this.flpContacts.Controls.Add(this.lblContacts);
            this.flpContacts.Controls.Add(this.dgvContacts);
            this.flpContacts.Controls.Add(this.flowLayoutPanel9);
            this.flpContacts.Location = new System.Drawing.Point(3, 5102);
            this.flpContacts.Name = "flpContacts";
            this.flpContacts.Size = new System.Drawing.Size(956, 192);
            this.flpContacts.TabIndex = 17;
            // 
            // lblContacts
            // 
            this.lblContacts.AutoSize = true;
            this.lblContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContacts.Location = new System.Drawing.Point(3, 0);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new System.Drawing.Size(76, 18);
            this.lblContacts.TabIndex = 13;
            this.lblContacts.Text = "Contacts";
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToAddRows = false;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContacts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn15,
            this.dataGridViewLinkColumn16,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewLinkColumn17,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40,
            this.dataGridViewTextBoxColumn41});
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvContacts.DefaultCellStyle = dataGridViewCellStyle20;
            this.dgvContacts.Location = new System.Drawing.Point(3, 21);
            this.dgvContacts.Name = "dgvContacts";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContacts.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvContacts.Size = new System.Drawing.Size(947, 138);
            this.dgvContacts.TabIndex = 14;
            this.dgvContacts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvContacts_CellContentClick);
            // 
            // dataGridViewLinkColumn15
            // 
            this.dataGridViewLinkColumn15.HeaderText = "";
            this.dataGridViewLinkColumn15.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn15.Name = "dataGridViewLinkColumn15";
            this.dataGridViewLinkColumn15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn15.Width = 50;
            // 
            // dataGridViewLinkColumn16
            // 
            this.dataGridViewLinkColumn16.HeaderText = "";
            this.dataGridViewLinkColumn16.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn16.Name = "dataGridViewLinkColumn16";
            this.dataGridViewLinkColumn16.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn16.Width = 50;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.HeaderText = "Id";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.Visible = false;
            // 
            // dataGridViewLinkColumn17
            // 
            this.dataGridViewLinkColumn17.HeaderText = "Contact Name";
            this.dataGridViewLinkColumn17.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn17.Name = "dataGridViewLinkColumn17";
            this.dataGridViewLinkColumn17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn17.Width = 130;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.HeaderText = "Email";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.HeaderText = "Phone";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.HeaderText = "Mobile";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.HeaderText = "Fax";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel9.Controls.Add(this.lblNoRecordContacts);
            this.flowLayoutPanel9.Controls.Add(this.linkNewContact);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel9.TabIndex = 15;
            // 
            // lblNoRecordContacts
            // 
            this.lblNoRecordContacts.AutoSize = true;
            this.lblNoRecordContacts.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordContacts.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordContacts.Name = "lblNoRecordContacts";
            this.lblNoRecordContacts.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordContacts.TabIndex = 2;
            this.lblNoRecordContacts.Text = "No records found";
            // 
            // linkNewContact
            // 
            this.linkNewContact.AutoSize = true;
            this.linkNewContact.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewContact.Location = new System.Drawing.Point(98, 6);
            this.linkNewContact.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewContact.Name = "linkNewContact";
            this.linkNewContact.Size = new System.Drawing.Size(69, 13);
            this.linkNewContact.TabIndex = 0;
            this.linkNewContact.TabStop = true;
            this.linkNewContact.Text = "New Contact";
            this.linkNewContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewContact_LinkClicked);
            // 
            // flpLeads
            // 
            this.flpLeads.Controls.Add(this.lblLeads);
            this.flpLeads.Controls.Add(this.dgvLeads);
            this.flpLeads.Controls.Add(this.flowLayoutPanel25);
            this.flpLeads.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpLeads.Location = new System.Drawing.Point(3, 5300);
            this.flpLeads.Name = "flpLeads";
            this.flpLeads.Size = new System.Drawing.Size(956, 193);
            this.flpLeads.TabIndex = 32;
            // 
            // lblLeads
            // 
            this.lblLeads.AutoSize = true;
            this.lblLeads.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeads.Location = new System.Drawing.Point(3, 0);
            this.lblLeads.Name = "lblLeads";
            this.lblLeads.Size = new System.Drawing.Size(53, 18);
            this.lblLeads.TabIndex = 16;
            this.lblLeads.Text = "Leads";
            // 
            // dgvLeads
            // 
            this.dgvLeads.AllowUserToAddRows = false;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLeads.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvLeads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLeads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn46,
            this.dataGridViewLinkColumn47,
            this.dataGridViewTextBoxColumn104,
            this.dataGridViewLinkColumn48,
            this.dataGridViewTextBoxColumn105,
            this.dataGridViewTextBoxColumn106,
            this.dataGridViewTextBoxColumn107,
            this.dataGridViewTextBoxColumn108,
            this.colPh});
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLeads.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgvLeads.Location = new System.Drawing.Point(3, 21);
            this.dgvLeads.Name = "dgvLeads";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLeads.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dgvLeads.Size = new System.Drawing.Size(947, 138);
            this.dgvLeads.TabIndex = 17;
            this.dgvLeads.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLeads_CellContentClick);
            // 
            // dataGridViewLinkColumn46
            // 
            this.dataGridViewLinkColumn46.HeaderText = "";
            this.dataGridViewLinkColumn46.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn46.Name = "dataGridViewLinkColumn46";
            this.dataGridViewLinkColumn46.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn46.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn46.Width = 50;
            // 
            // dataGridViewLinkColumn47
            // 
            this.dataGridViewLinkColumn47.HeaderText = "";
            this.dataGridViewLinkColumn47.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn47.Name = "dataGridViewLinkColumn47";
            this.dataGridViewLinkColumn47.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn47.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn47.Width = 50;
            // 
            // dataGridViewTextBoxColumn104
            // 
            this.dataGridViewTextBoxColumn104.HeaderText = "Id";
            this.dataGridViewTextBoxColumn104.Name = "dataGridViewTextBoxColumn104";
            this.dataGridViewTextBoxColumn104.Visible = false;
            // 
            // dataGridViewLinkColumn48
            // 
            this.dataGridViewLinkColumn48.HeaderText = "Lead Name";
            this.dataGridViewLinkColumn48.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn48.Name = "dataGridViewLinkColumn48";
            this.dataGridViewLinkColumn48.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn48.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn48.Width = 130;
            // 
            // dataGridViewTextBoxColumn105
            // 
            this.dataGridViewTextBoxColumn105.HeaderText = "Company";
            this.dataGridViewTextBoxColumn105.Name = "dataGridViewTextBoxColumn105";
            // 
            // dataGridViewTextBoxColumn106
            // 
            this.dataGridViewTextBoxColumn106.HeaderText = "Email";
            this.dataGridViewTextBoxColumn106.Name = "dataGridViewTextBoxColumn106";
            this.dataGridViewTextBoxColumn106.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn107
            // 
            this.dataGridViewTextBoxColumn107.HeaderText = "Lead Source";
            this.dataGridViewTextBoxColumn107.Name = "dataGridViewTextBoxColumn107";
            // 
            // dataGridViewTextBoxColumn108
            // 
            this.dataGridViewTextBoxColumn108.HeaderText = "Status";
            this.dataGridViewTextBoxColumn108.Name = "dataGridViewTextBoxColumn108";
            // 
            // colPh
            // 
            this.colPh.HeaderText = "Phone";
            this.colPh.Name = "colPh";
            // 
            // flowLayoutPanel25
            // 
            this.flowLayoutPanel25.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel25.Controls.Add(this.lblNoRecordLeads);
            this.flowLayoutPanel25.Controls.Add(this.linkNewLead2);
            this.flowLayoutPanel25.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel25.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel25.Name = "flowLayoutPanel25";
            this.flowLayoutPanel25.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel25.TabIndex = 18;
            // 
            // lblNoRecordLeads
            // 
            this.lblNoRecordLeads.AutoSize = true;
            this.lblNoRecordLeads.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordLeads.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordLeads.Name = "lblNoRecordLeads";
            this.lblNoRecordLeads.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordLeads.TabIndex = 2;
            this.lblNoRecordLeads.Text = "No records found";
            // 
            // linkNewLead2
            // 
            this.linkNewLead2.AutoSize = true;
            this.linkNewLead2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewLead2.Location = new System.Drawing.Point(98, 6);
            this.linkNewLead2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewLead2.Name = "linkNewLead2";
            this.linkNewLead2.Size = new System.Drawing.Size(56, 13);
            this.linkNewLead2.TabIndex = 0;
            this.linkNewLead2.TabStop = true;
            this.linkNewLead2.Text = "New Lead";
            this.linkNewLead2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewLead2_LinkClicked);
            // 
            // flpAccounts
            // 
            this.flpAccounts.Controls.Add(this.lblAccounts);
            this.flpAccounts.Controls.Add(this.dgvAccounts);
            this.flpAccounts.Controls.Add(this.flowLayoutPanel27);
            this.flpAccounts.Location = new System.Drawing.Point(3, 5499);
            this.flpAccounts.Name = "flpAccounts";
            this.flpAccounts.Size = new System.Drawing.Size(956, 193);
            this.flpAccounts.TabIndex = 33;
            // 
            // lblAccounts
            // 
            this.lblAccounts.AutoSize = true;
            this.lblAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccounts.Location = new System.Drawing.Point(3, 0);
            this.lblAccounts.Name = "lblAccounts";
            this.lblAccounts.Size = new System.Drawing.Size(78, 18);
            this.lblAccounts.TabIndex = 19;
            this.lblAccounts.Text = "Accounts";
            // 
            // dgvAccounts
            // 
            this.dgvAccounts.AllowUserToAddRows = false;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAccounts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.dgvAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewLinkColumn49,
            this.dataGridViewLinkColumn50,
            this.dataGridViewTextBoxColumn109,
            this.dataGridViewLinkColumn51,
            this.dataGridViewTextBoxColumn110,
            this.dataGridViewTextBoxColumn111,
            this.dataGridViewTextBoxColumn112,
            this.dataGridViewTextBoxColumn113,
            this.dataGridViewTextBoxColumn114});
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAccounts.DefaultCellStyle = dataGridViewCellStyle26;
            this.dgvAccounts.Location = new System.Drawing.Point(3, 21);
            this.dgvAccounts.Name = "dgvAccounts";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAccounts.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvAccounts.Size = new System.Drawing.Size(947, 138);
            this.dgvAccounts.TabIndex = 20;
            this.dgvAccounts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccounts_CellContentClick);
            // 
            // dataGridViewLinkColumn49
            // 
            this.dataGridViewLinkColumn49.HeaderText = "";
            this.dataGridViewLinkColumn49.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn49.Name = "dataGridViewLinkColumn49";
            this.dataGridViewLinkColumn49.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn49.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn49.Width = 50;
            // 
            // dataGridViewLinkColumn50
            // 
            this.dataGridViewLinkColumn50.HeaderText = "";
            this.dataGridViewLinkColumn50.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn50.Name = "dataGridViewLinkColumn50";
            this.dataGridViewLinkColumn50.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn50.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn50.Width = 50;
            // 
            // dataGridViewTextBoxColumn109
            // 
            this.dataGridViewTextBoxColumn109.HeaderText = "Id";
            this.dataGridViewTextBoxColumn109.Name = "dataGridViewTextBoxColumn109";
            this.dataGridViewTextBoxColumn109.Visible = false;
            // 
            // dataGridViewLinkColumn51
            // 
            this.dataGridViewLinkColumn51.HeaderText = "Account Name";
            this.dataGridViewLinkColumn51.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.dataGridViewLinkColumn51.Name = "dataGridViewLinkColumn51";
            this.dataGridViewLinkColumn51.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn51.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn51.Width = 130;
            // 
            // dataGridViewTextBoxColumn110
            // 
            this.dataGridViewTextBoxColumn110.HeaderText = "Phone";
            this.dataGridViewTextBoxColumn110.Name = "dataGridViewTextBoxColumn110";
            // 
            // dataGridViewTextBoxColumn111
            // 
            this.dataGridViewTextBoxColumn111.HeaderText = "Website";
            this.dataGridViewTextBoxColumn111.Name = "dataGridViewTextBoxColumn111";
            this.dataGridViewTextBoxColumn111.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn112
            // 
            this.dataGridViewTextBoxColumn112.HeaderText = "Account Type";
            this.dataGridViewTextBoxColumn112.Name = "dataGridViewTextBoxColumn112";
            // 
            // dataGridViewTextBoxColumn113
            // 
            this.dataGridViewTextBoxColumn113.HeaderText = "Industry";
            this.dataGridViewTextBoxColumn113.Name = "dataGridViewTextBoxColumn113";
            // 
            // dataGridViewTextBoxColumn114
            // 
            this.dataGridViewTextBoxColumn114.HeaderText = "Annual Revenue";
            this.dataGridViewTextBoxColumn114.Name = "dataGridViewTextBoxColumn114";
            // 
            // flowLayoutPanel27
            // 
            this.flowLayoutPanel27.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel27.Controls.Add(this.lblNoRecordAccounts);
            this.flowLayoutPanel27.Controls.Add(this.linkNewAccount);
            this.flowLayoutPanel27.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel27.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel27.Name = "flowLayoutPanel27";
            this.flowLayoutPanel27.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel27.TabIndex = 21;
            // 
            // lblNoRecordAccounts
            // 
            this.lblNoRecordAccounts.AutoSize = true;
            this.lblNoRecordAccounts.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordAccounts.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordAccounts.Name = "lblNoRecordAccounts";
            this.lblNoRecordAccounts.Size = new System.Drawing.Size(89, 13);
        }
	}
}

#pragma warning restore 1591
