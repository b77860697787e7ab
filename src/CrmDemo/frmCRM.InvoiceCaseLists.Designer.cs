namespace CrmDemo
{
    public partial class frmCRM 
    {
        private void InitializeComponentPart7()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle60 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle61 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewColumn[] dataGridViewColumnCollection147;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection148 = this.dgvContactRoles.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] 
			{
    		    dataGridViewLinkColumn38, 
    		    dataGridViewTextBoxColumn78, 
    		    this.colContactId, 
    		    this.colAccountId, 
    		    dataGridViewLinkColumn39, 
    		    this.Column2, 
    		    dataGridViewTextBoxColumn79, 
    		    dataGridViewTextBoxColumn80, 
    		    dataGridViewTextBoxColumn81
			};
            dataGridViewColumnCollection148.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvContactRoles.DefaultCellStyle = dataGridViewCellStyle39;
            this.dgvContactRoles.Location = new System.Drawing.Point(3, 21);
            this.dgvContactRoles.Name = "dgvContactRoles";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContactRoles.RowHeadersDefaultCellStyle = dataGridViewCellStyle40;
            this.dgvContactRoles.Size = new System.Drawing.Size(947, 138);
            this.dgvContactRoles.TabIndex = 18;

            this.dgvContactRoles.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvContactRoles_CellContentClick);
            // 
            // dataGridViewLinkColumn38
            // 
            dataGridViewLinkColumn38.HeaderText = "";
            dataGridViewLinkColumn38.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn38.Name = "dataGridViewLinkColumn38";
            dataGridViewLinkColumn38.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn38.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn38.Width = 50;
            // 
            // dataGridViewTextBoxColumn78
            // 
            dataGridViewTextBoxColumn78.HeaderText = "Id";
            dataGridViewTextBoxColumn78.Name = "dataGridViewTextBoxColumn78";
            dataGridViewTextBoxColumn78.Visible = false;
            // colContactId
            // 
            this.colContactId.HeaderText = "ContactId";
            this.colContactId.Name = "colContactId";
            this.colContactId.Visible = false;
            // colAccountId
            // 
            this.colAccountId.HeaderText = "AccountId";
            this.colAccountId.Name = "colAccountId";
            // 
            // dataGridViewLinkColumn39
            // 
            dataGridViewLinkColumn39.HeaderText = "Contact Name";
            dataGridViewLinkColumn39.Name = "dataGridViewLinkColumn39";
            dataGridViewLinkColumn39.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn39.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn39.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "AccountName";
            this.Column2.Name = "Column2";
            this.Column2.Width = 200;
            // 
            // dataGridViewTextBoxColumn79
            // 
            dataGridViewTextBoxColumn79.HeaderText = "Phone";
            dataGridViewTextBoxColumn79.Name = "dataGridViewTextBoxColumn79";
            dataGridViewTextBoxColumn79.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn80
            // 
            dataGridViewTextBoxColumn80.HeaderText = "Email";
            dataGridViewTextBoxColumn80.Name = "dataGridViewTextBoxColumn80";
            // 
            // dataGridViewTextBoxColumn81
            // 
            dataGridViewTextBoxColumn81.HeaderText = "Role Name";
            dataGridViewTextBoxColumn81.Name = "dataGridViewTextBoxColumn81";
            dataGridViewTextBoxColumn81.Width = 150;
            // 
            // flowLayoutPanel21
            // 
            this.flowLayoutPanel21.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel21.Controls.Add(this.lblNoRecordContactRoles);
            this.flowLayoutPanel21.Controls.Add(this.linkAddContactRole);
            this.flowLayoutPanel21.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel21.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel21.Name = "flowLayoutPanel21";
            this.flowLayoutPanel21.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel21.TabIndex = 19;
            // 
            // lblNoRecordContactRoles
            // 
            this.lblNoRecordContactRoles.AutoSize = true;
            this.lblNoRecordContactRoles.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordContactRoles.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordContactRoles.Name = "lblNoRecordContactRoles";
            this.lblNoRecordContactRoles.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordContactRoles.TabIndex = 2;
            this.lblNoRecordContactRoles.Text = "No records found";
            // 
            // linkAddContactRole
            // 
            this.linkAddContactRole.AutoSize = true;
            this.linkAddContactRole.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAddContactRole.Location = new System.Drawing.Point(98, 6);
            this.linkAddContactRole.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkAddContactRole.Name = "linkAddContactRole";
            this.linkAddContactRole.Size = new System.Drawing.Size(114, 13);
            this.linkAddContactRole.TabIndex = 0;
            this.linkAddContactRole.TabStop = true;
            this.linkAddContactRole.Text = "Add/Edit Contact Role";

            this.linkAddContactRole.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddContactRole_LinkClicked);
            // 
            // flpInvoices
            // 
            this.flpInvoices.Controls.Add(this.lblInvoices);
            this.flpInvoices.Controls.Add(this.dgvInvoices);
            this.flpInvoices.Controls.Add(this.flowLayoutPanel14);
            this.flpInvoices.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInvoices.Location = new System.Drawing.Point(3, 7260);
            this.flpInvoices.Name = "flpInvoices";
            this.flpInvoices.Size = new System.Drawing.Size(956, 193);
            this.flpInvoices.TabIndex = 19;
            // 
            // lblInvoices
            // 
            this.lblInvoices.AutoSize = true;
            this.lblInvoices.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoices.Location = new System.Drawing.Point(3, 0);
            this.lblInvoices.Name = "lblInvoices";
            this.lblInvoices.Size = new System.Drawing.Size(70, 18);
            this.lblInvoices.TabIndex = 14;
            this.lblInvoices.Text = "Invoices";
            // 
            // dgvInvoices
            // 
            this.dgvInvoices.AllowUserToAddRows = false;
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInvoices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle41;
            this.dgvInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection149 = this.dgvInvoices.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn24,
            dataGridViewLinkColumn25,
            dataGridViewTextBoxColumn50,
            dataGridViewLinkColumn26,
            dataGridViewTextBoxColumn51,
            dataGridViewTextBoxColumn52,
            dataGridViewTextBoxColumn53,
            dataGridViewTextBoxColumn54,
            dataGridViewTextBoxColumn55,
            this.colTotalPaymentsMade};
            dataGridViewColumnCollection149.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInvoices.DefaultCellStyle = dataGridViewCellStyle42;
            this.dgvInvoices.Location = new System.Drawing.Point(3, 21);
            this.dgvInvoices.Name = "dgvInvoices";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInvoices.RowHeadersDefaultCellStyle = dataGridViewCellStyle43;
            this.dgvInvoices.Size = new System.Drawing.Size(947, 138);
            this.dgvInvoices.TabIndex = 15;

            this.dgvInvoices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInvoices_CellContentClick);
            // 
            // dataGridViewLinkColumn24
            // 
            dataGridViewLinkColumn24.HeaderText = "";
            dataGridViewLinkColumn24.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn24.Name = "dataGridViewLinkColumn24";
            dataGridViewLinkColumn24.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn24.Width = 50;
            // 
            // dataGridViewLinkColumn25
            // 
            dataGridViewLinkColumn25.HeaderText = "";
            dataGridViewLinkColumn25.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn25.Name = "dataGridViewLinkColumn25";
            dataGridViewLinkColumn25.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn25.Width = 50;
            // 
            // dataGridViewTextBoxColumn50
            // 
            dataGridViewTextBoxColumn50.HeaderText = "Id";
            dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            dataGridViewTextBoxColumn50.Visible = false;
            // 
            // dataGridViewLinkColumn26
            // 
            dataGridViewLinkColumn26.HeaderText = "Subject";
            dataGridViewLinkColumn26.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn26.Name = "dataGridViewLinkColumn26";
            dataGridViewLinkColumn26.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn26.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn26.Width = 250;
            // 
            // dataGridViewTextBoxColumn51
            // 
            dataGridViewTextBoxColumn51.HeaderText = "Status";
            dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
            dataGridViewTextBoxColumn51.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn51.Width = 80;
            // 
            // dataGridViewTextBoxColumn52
            // 
            dataGridViewTextBoxColumn52.HeaderText = "Invoice Date";
            dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
            dataGridViewTextBoxColumn52.Width = 90;
            // 
            // dataGridViewTextBoxColumn53
            // 
            dataGridViewTextBoxColumn53.HeaderText = "Due Date";
            dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
            dataGridViewTextBoxColumn53.Width = 90;
            // 
            // dataGridViewTextBoxColumn54
            // 
            dataGridViewTextBoxColumn54.HeaderText = "Balance Due";
            dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            dataGridViewTextBoxColumn54.Width = 90;
            // 
            // dataGridViewTextBoxColumn55
            // 
            dataGridViewTextBoxColumn55.HeaderText = "Last Payment Made";
            dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            dataGridViewTextBoxColumn55.Width = 125;
            // 
            // colTotalPaymentsMade
            // 
            this.colTotalPaymentsMade.HeaderText = "Total Payments Made";
            this.colTotalPaymentsMade.Name = "colTotalPaymentsMade";
            this.colTotalPaymentsMade.Width = 125;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel14.Controls.Add(this.lblNoRecordInvoices);
            this.flowLayoutPanel14.Controls.Add(this.linkNewInvoice);
            this.flowLayoutPanel14.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel14.TabIndex = 16;
            // 
            // lblNoRecordInvoices
            // 
            this.lblNoRecordInvoices.AutoSize = true;
            this.lblNoRecordInvoices.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordInvoices.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordInvoices.Name = "lblNoRecordInvoices";
            this.lblNoRecordInvoices.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordInvoices.TabIndex = 2;
            this.lblNoRecordInvoices.Text = "No records found";
            // 
            // linkNewInvoice
            // 
            this.linkNewInvoice.AutoSize = true;
            this.linkNewInvoice.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewInvoice.Location = new System.Drawing.Point(98, 6);
            this.linkNewInvoice.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewInvoice.Name = "linkNewInvoice";
            this.linkNewInvoice.Size = new System.Drawing.Size(29, 13);
            this.linkNewInvoice.TabIndex = 0;
            this.linkNewInvoice.TabStop = true;
            this.linkNewInvoice.Text = "New";

            this.linkNewInvoice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewInvoice_LinkClicked);
            // 
            // flpEmails
            // 
            this.flpEmails.Controls.Add(this.lblEmails);
            this.flpEmails.Controls.Add(this.dgvEmails);
            this.flpEmails.Controls.Add(this.flowLayoutPanel10);
            this.flpEmails.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpEmails.Location = new System.Drawing.Point(3, 7459);
            this.flpEmails.Name = "flpEmails";
            this.flpEmails.Size = new System.Drawing.Size(956, 193);
            this.flpEmails.TabIndex = 14;
            // 
            // lblEmails
            // 
            this.lblEmails.AutoSize = true;
            this.lblEmails.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmails.Location = new System.Drawing.Point(3, 0);
            this.lblEmails.Name = "lblEmails";
            this.lblEmails.Size = new System.Drawing.Size(59, 18);
            this.lblEmails.TabIndex = 11;
            this.lblEmails.Text = "Emails";
            // 
            // dgvEmails
            // 
            this.dgvEmails.AllowUserToAddRows = false;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.dgvEmails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection150 = this.dgvEmails.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn7,
            dataGridViewTextBoxColumn19,
            dataGridViewTextBoxColumn20,
            dataGridViewLinkColumn9,
            dataGridViewTextBoxColumn22,
            dataGridViewTextBoxColumn23,
            dataGridViewTextBoxColumn24};
            dataGridViewColumnCollection150.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEmails.DefaultCellStyle = dataGridViewCellStyle45;
            this.dgvEmails.Location = new System.Drawing.Point(3, 21);
            this.dgvEmails.Name = "dgvEmails";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle46.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle46.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmails.RowHeadersDefaultCellStyle = dataGridViewCellStyle46;
            this.dgvEmails.Size = new System.Drawing.Size(947, 138);
            this.dgvEmails.TabIndex = 12;

            this.dgvEmails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmails_CellContentClick);
            // 
            // dataGridViewLinkColumn7
            // 
            dataGridViewLinkColumn7.HeaderText = "";
            dataGridViewLinkColumn7.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn7.Name = "dataGridViewLinkColumn7";
            dataGridViewLinkColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn7.Width = 50;
            // 
            // dataGridViewTextBoxColumn19
            // 
            dataGridViewTextBoxColumn19.HeaderText = "Id";
            dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            dataGridViewTextBoxColumn19.Visible = false;
            // 
            // dataGridViewTextBoxColumn20
            // 
            dataGridViewTextBoxColumn20.HeaderText = "Sent Or Received";
            dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            dataGridViewTextBoxColumn20.Width = 125;
            // 
            // dataGridViewLinkColumn9
            // 
            dataGridViewLinkColumn9.HeaderText = "Subject";
            dataGridViewLinkColumn9.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn9.Name = "dataGridViewLinkColumn9";
            dataGridViewLinkColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn9.Width = 325;
            // 
            // dataGridViewTextBoxColumn22
            // 
            dataGridViewTextBoxColumn22.HeaderText = "Date";
            dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            // 
            // dataGridViewTextBoxColumn23
            // 
            dataGridViewTextBoxColumn23.HeaderText = "Sent By";
            dataGridViewTextBoxColumn23.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            dataGridViewTextBoxColumn23.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn23.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn24
            // 
            dataGridViewTextBoxColumn24.HeaderText = "Source";
            dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel10.Controls.Add(this.lblNoRecordEmails);
            this.flowLayoutPanel10.Controls.Add(this.linkSendEmail);
            this.flowLayoutPanel10.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel10.TabIndex = 13;
            // 
            // lblNoRecordEmails
            // 
            this.lblNoRecordEmails.AutoSize = true;
            this.lblNoRecordEmails.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordEmails.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordEmails.Name = "lblNoRecordEmails";
            this.lblNoRecordEmails.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordEmails.TabIndex = 3;
            this.lblNoRecordEmails.Text = "No records found";
            // 
            // linkSendEmail
            // 
            this.linkSendEmail.AutoSize = true;
            this.linkSendEmail.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkSendEmail.Location = new System.Drawing.Point(98, 6);
            this.linkSendEmail.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkSendEmail.Name = "linkSendEmail";
            this.linkSendEmail.Size = new System.Drawing.Size(60, 13);
            this.linkSendEmail.TabIndex = 0;
            this.linkSendEmail.TabStop = true;
            this.linkSendEmail.Text = "Send Email";

            this.linkSendEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSendEmail_LinkClicked);
            // 
            // flpPurchaseOrders
            // 
            this.flpPurchaseOrders.Controls.Add(this.lblPurchaseOrders);
            this.flpPurchaseOrders.Controls.Add(this.dgvPurchaseOrders);
            this.flpPurchaseOrders.Controls.Add(this.flowLayoutPanel15);
            this.flpPurchaseOrders.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpPurchaseOrders.Location = new System.Drawing.Point(3, 7658);
            this.flpPurchaseOrders.Name = "flpPurchaseOrders";
            this.flpPurchaseOrders.Size = new System.Drawing.Size(956, 193);
            this.flpPurchaseOrders.TabIndex = 23;
            // 
            // lblPurchaseOrders
            // 
            this.lblPurchaseOrders.AutoSize = true;
            this.lblPurchaseOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchaseOrders.Location = new System.Drawing.Point(3, 0);
            this.lblPurchaseOrders.Name = "lblPurchaseOrders";
            this.lblPurchaseOrders.Size = new System.Drawing.Size(136, 18);
            this.lblPurchaseOrders.TabIndex = 17;
            this.lblPurchaseOrders.Text = "Purchase Orders";
            // 
            // dgvPurchaseOrders
            // 
            this.dgvPurchaseOrders.AllowUserToAddRows = false;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPurchaseOrders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle47;
            this.dgvPurchaseOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection151 = this.dgvPurchaseOrders.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn31,
            dataGridViewLinkColumn32,
            dataGridViewTextBoxColumn60,
            dataGridViewLinkColumn33,
            dataGridViewTextBoxColumn63,
            dataGridViewTextBoxColumn64,
            dataGridViewTextBoxColumn65,
            dataGridViewTextBoxColumn66,
            dataGridViewTextBoxColumn67};
            dataGridViewColumnCollection151.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle48.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle48.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle48.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle48.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle48.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPurchaseOrders.DefaultCellStyle = dataGridViewCellStyle48;
            this.dgvPurchaseOrders.Location = new System.Drawing.Point(3, 21);
            this.dgvPurchaseOrders.Name = "dgvPurchaseOrders";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle49.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle49.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle49.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle49.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle49.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPurchaseOrders.RowHeadersDefaultCellStyle = dataGridViewCellStyle49;
            this.dgvPurchaseOrders.Size = new System.Drawing.Size(947, 138);
            this.dgvPurchaseOrders.TabIndex = 18;

            this.dgvPurchaseOrders.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPurchaseOrders_CellContentClick);
            // 
            // dataGridViewLinkColumn31
            // 
            dataGridViewLinkColumn31.HeaderText = "";
            dataGridViewLinkColumn31.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn31.Name = "dataGridViewLinkColumn31";
            dataGridViewLinkColumn31.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn31.Width = 50;
            // 
            // dataGridViewLinkColumn32
            // 
            dataGridViewLinkColumn32.HeaderText = "";
            dataGridViewLinkColumn32.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn32.Name = "dataGridViewLinkColumn32";
            dataGridViewLinkColumn32.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn32.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn32.Width = 50;
            // 
            // dataGridViewTextBoxColumn60
            // 
            dataGridViewTextBoxColumn60.HeaderText = "Id";
            dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            dataGridViewTextBoxColumn60.Visible = false;
            // 
            // dataGridViewLinkColumn33
            // 
            dataGridViewLinkColumn33.HeaderText = "Subject";
            dataGridViewLinkColumn33.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn33.Name = "dataGridViewLinkColumn33";
            dataGridViewLinkColumn33.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn33.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn33.Width = 250;
            // 
            // dataGridViewTextBoxColumn63
            // 
            dataGridViewTextBoxColumn63.HeaderText = "Status";
            dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            dataGridViewTextBoxColumn63.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn64
            // 
            dataGridViewTextBoxColumn64.HeaderText = "Invoice Date";
            dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            // 
            // dataGridViewTextBoxColumn65
            // 
            dataGridViewTextBoxColumn65.HeaderText = "Due Date";
            dataGridViewTextBoxColumn65.Name = "dataGridViewTextBoxColumn65";
            // 
            // dataGridViewTextBoxColumn66
            // 
            dataGridViewTextBoxColumn66.HeaderText = "Excise Duty";
            dataGridViewTextBoxColumn66.Name = "dataGridViewTextBoxColumn66";
            // 
            // dataGridViewTextBoxColumn67
            // 
            dataGridViewTextBoxColumn67.HeaderText = "Sales Commission";
            dataGridViewTextBoxColumn67.Name = "dataGridViewTextBoxColumn67";
            dataGridViewTextBoxColumn67.Width = 140;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel15.Controls.Add(this.lblNoRecordPurchaseOrders);
            this.flowLayoutPanel15.Controls.Add(this.linkNewPurchaseOrder);
            this.flowLayoutPanel15.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel15.TabIndex = 19;
            // 
            // lblNoRecordPurchaseOrders
            // 
            this.lblNoRecordPurchaseOrders.AutoSize = true;
            this.lblNoRecordPurchaseOrders.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordPurchaseOrders.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordPurchaseOrders.Name = "lblNoRecordPurchaseOrders";
            this.lblNoRecordPurchaseOrders.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordPurchaseOrders.TabIndex = 2;
            this.lblNoRecordPurchaseOrders.Text = "No records found";
            // 
            // linkNewPurchaseOrder
            // 
            this.linkNewPurchaseOrder.AutoSize = true;
            this.linkNewPurchaseOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewPurchaseOrder.Location = new System.Drawing.Point(98, 6);
            this.linkNewPurchaseOrder.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewPurchaseOrder.Name = "linkNewPurchaseOrder";
            this.linkNewPurchaseOrder.Size = new System.Drawing.Size(29, 13);
            this.linkNewPurchaseOrder.TabIndex = 0;
            this.linkNewPurchaseOrder.TabStop = true;
            this.linkNewPurchaseOrder.Text = "New";

            this.linkNewPurchaseOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewPurchaseOrder_LinkClicked);
            // 
            // flpCampaigns
            // 
            this.flpCampaigns.Controls.Add(this.lblCampaigns);
            this.flpCampaigns.Controls.Add(this.dgvCampaigns);
            this.flpCampaigns.Controls.Add(this.flowLayoutPanel11);
            this.flpCampaigns.Location = new System.Drawing.Point(3, 7857);
            this.flpCampaigns.Name = "flpCampaigns";
            this.flpCampaigns.Size = new System.Drawing.Size(956, 169);
            this.flpCampaigns.TabIndex = 15;
            // 
            // lblCampaigns
            // 
            this.lblCampaigns.AutoSize = true;
            this.lblCampaigns.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCampaigns.Location = new System.Drawing.Point(3, 0);
            this.lblCampaigns.Name = "lblCampaigns";
            this.lblCampaigns.Size = new System.Drawing.Size(92, 18);
            this.lblCampaigns.TabIndex = 10;
            this.lblCampaigns.Text = "Campaigns";
            // 
            // dgvCampaigns
            // 
            this.dgvCampaigns.AllowUserToAddRows = false;
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle50.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle50.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle50.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle50.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle50.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCampaigns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle50;
            this.dgvCampaigns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection152 = this.dgvCampaigns.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn8,
            dataGridViewLinkColumn10,
            dataGridViewTextBoxColumn21,
            this.colCampaignId,
            dataGridViewTextBoxColumn25,
            dataGridViewLinkColumn11,
            dataGridViewTextBoxColumn27,
            dataGridViewTextBoxColumn28,
            dataGridViewTextBoxColumn31,
            dataGridViewTextBoxColumn32,
            dataGridViewTextBoxColumn33,
            this.Column1};
            dataGridViewColumnCollection152.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle51.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle51.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle51.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle51.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle51.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCampaigns.DefaultCellStyle = dataGridViewCellStyle51;
            this.dgvCampaigns.Location = new System.Drawing.Point(3, 21);
            this.dgvCampaigns.Name = "dgvCampaigns";
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle52.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle52.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle52.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle52.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle52.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCampaigns.RowHeadersDefaultCellStyle = dataGridViewCellStyle52;
            this.dgvCampaigns.Size = new System.Drawing.Size(947, 114);
            this.dgvCampaigns.TabIndex = 11;

            this.dgvCampaigns.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCampaigns_CellContentClick);
            // 
            // dataGridViewLinkColumn8
            // 
            dataGridViewLinkColumn8.HeaderText = "";
            dataGridViewLinkColumn8.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn8.Name = "dataGridViewLinkColumn8";
            dataGridViewLinkColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn8.Width = 50;
            // 
            // dataGridViewLinkColumn10
            // 
            dataGridViewLinkColumn10.HeaderText = "";
            dataGridViewLinkColumn10.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn10.Name = "dataGridViewLinkColumn10";
            dataGridViewLinkColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn10.Width = 60;
            // 
            // dataGridViewTextBoxColumn21
            // 
            dataGridViewTextBoxColumn21.HeaderText = "Id";
            dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            dataGridViewTextBoxColumn21.Visible = false;
            // 
            // colCampaignId
            // 
            this.colCampaignId.HeaderText = "CampaignId";
            this.colCampaignId.Name = "colCampaignId";
            this.colCampaignId.Visible = false;
            // 
            // dataGridViewTextBoxColumn25
            // 
            dataGridViewTextBoxColumn25.HeaderText = "Campaign Name";
            dataGridViewTextBoxColumn25.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            dataGridViewTextBoxColumn25.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewTextBoxColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewTextBoxColumn25.Width = 120;
            // 
            // dataGridViewLinkColumn11
            // 
            dataGridViewLinkColumn11.HeaderText = "Status";
            dataGridViewLinkColumn11.Name = "dataGridViewLinkColumn11";
            dataGridViewLinkColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn11.Width = 75;
            // 
            // dataGridViewTextBoxColumn27
            // 
            dataGridViewTextBoxColumn27.HeaderText = "Type";
            dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            dataGridViewTextBoxColumn27.Width = 80;
            // 
            // dataGridViewTextBoxColumn28
            // 
            dataGridViewTextBoxColumn28.HeaderText = "Start Date";
            dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            dataGridViewTextBoxColumn28.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn31
            // 
            dataGridViewTextBoxColumn31.HeaderText = "End Date";
            dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            // 
            // dataGridViewTextBoxColumn32
            // 
            dataGridViewTextBoxColumn32.HeaderText = "Expected Revenue";
            dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            dataGridViewTextBoxColumn32.Width = 125;
            // 
            // dataGridViewTextBoxColumn33
            // 
            dataGridViewTextBoxColumn33.HeaderText = "Budgeted Cost";
            dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            dataGridViewTextBoxColumn33.Width = 110;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Member Status";
            this.Column1.Name = "Column1";
            this.Column1.Width = 110;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel11.Controls.Add(this.lblNoRecordCampaigns);
            this.flowLayoutPanel11.Controls.Add(this.linkAddCampaigns);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(3, 140);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(948, 25);
            this.flowLayoutPanel11.TabIndex = 12;
            // 
            // lblNoRecordCampaigns
            // 
            this.lblNoRecordCampaigns.AutoSize = true;
            this.lblNoRecordCampaigns.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordCampaigns.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordCampaigns.Name = "lblNoRecordCampaigns";
            this.lblNoRecordCampaigns.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordCampaigns.TabIndex = 3;
            this.lblNoRecordCampaigns.Text = "No records found";
            // 
            // linkAddCampaigns
            // 
            this.linkAddCampaigns.AutoSize = true;
            this.linkAddCampaigns.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkAddCampaigns.Location = new System.Drawing.Point(98, 6);
            this.linkAddCampaigns.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkAddCampaigns.Name = "linkAddCampaigns";
            this.linkAddCampaigns.Size = new System.Drawing.Size(81, 13);
            this.linkAddCampaigns.TabIndex = 0;
            this.linkAddCampaigns.TabStop = true;
            this.linkAddCampaigns.Text = "Add Campaigns";

            this.linkAddCampaigns.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddCampaigns_LinkClicked);
            // 
            // flpMemberAccounts
            // 
            this.flpMemberAccounts.Controls.Add(this.lblMemberAccounts);
            this.flpMemberAccounts.Controls.Add(this.dgvMemberAccounts);
            this.flpMemberAccounts.Controls.Add(this.flowLayoutPanel17);
            this.flpMemberAccounts.Location = new System.Drawing.Point(3, 8032);
            this.flpMemberAccounts.Name = "flpMemberAccounts";
            this.flpMemberAccounts.Size = new System.Drawing.Size(956, 193);
            this.flpMemberAccounts.TabIndex = 22;
            // 
            // lblMemberAccounts
            // 
            this.lblMemberAccounts.AutoSize = true;
            this.lblMemberAccounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMemberAccounts.Location = new System.Drawing.Point(3, 0);
            this.lblMemberAccounts.Name = "lblMemberAccounts";
            this.lblMemberAccounts.Size = new System.Drawing.Size(144, 18);
            this.lblMemberAccounts.TabIndex = 14;
            this.lblMemberAccounts.Text = "Member Accounts";
            // 
            // dgvMemberAccounts
            // 
            this.dgvMemberAccounts.AllowUserToAddRows = false;
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle53.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle53.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle53.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle53.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle53.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMemberAccounts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle53;
            this.dgvMemberAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection153 = this.dgvMemberAccounts.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn29,
            this.columnDel,
            dataGridViewTextBoxColumn57,
            dataGridViewLinkColumn30,
            dataGridViewTextBoxColumn61,
            dataGridViewTextBoxColumn62,
            this.colAccountType,
            this.colIndustry,
            this.colAnnualRevenuw};
            dataGridViewColumnCollection153.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle54.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle54.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle54.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle54.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle54.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMemberAccounts.DefaultCellStyle = dataGridViewCellStyle54;
            this.dgvMemberAccounts.Location = new System.Drawing.Point(3, 21);
            this.dgvMemberAccounts.Name = "dgvMemberAccounts";
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle55.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle55.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle55.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMemberAccounts.RowHeadersDefaultCellStyle = dataGridViewCellStyle55;
            this.dgvMemberAccounts.Size = new System.Drawing.Size(947, 138);
            this.dgvMemberAccounts.TabIndex = 15;

            this.dgvMemberAccounts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMemberAccounts_CellContentClick);
            // 
            // dataGridViewLinkColumn29
            // 
            dataGridViewLinkColumn29.HeaderText = "";
            dataGridViewLinkColumn29.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn29.Name = "dataGridViewLinkColumn29";
            dataGridViewLinkColumn29.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn29.Width = 50;
            // 
            // columnDel
            // 
            this.columnDel.HeaderText = "";
            this.columnDel.Name = "columnDel";
            // 
            // dataGridViewTextBoxColumn57
            // 
            dataGridViewTextBoxColumn57.HeaderText = "Id";
            dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            dataGridViewTextBoxColumn57.Visible = false;
            // 
            // dataGridViewLinkColumn30
            // 
            dataGridViewLinkColumn30.HeaderText = "Account Name";
            dataGridViewLinkColumn30.Name = "dataGridViewLinkColumn30";
            dataGridViewLinkColumn30.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn30.Width = 160;
            // 
            // dataGridViewTextBoxColumn61
            // 
            dataGridViewTextBoxColumn61.HeaderText = "Phone";
            dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            // 
            // dataGridViewTextBoxColumn62
            // 
            dataGridViewTextBoxColumn62.HeaderText = "Website";
            dataGridViewTextBoxColumn62.Name = "dataGridViewTextBoxColumn62";
            // 
            // colAccountType
            // 
            this.colAccountType.HeaderText = "Account Type";
            this.colAccountType.Name = "colAccountType";
            // 
            // colIndustry
            // 
            this.colIndustry.HeaderText = "Industry";
            this.colIndustry.Name = "colIndustry";
            // 
            // colAnnualRevenuw
            // 
            this.colAnnualRevenuw.HeaderText = "Annual Revenue";
            this.colAnnualRevenuw.Name = "colAnnualRevenuw";
            this.colAnnualRevenuw.Width = 130;
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel17.Controls.Add(this.lblNoRecordMemberAccounts);
            this.flowLayoutPanel17.Controls.Add(this.linkMemberAccount);
            this.flowLayoutPanel17.Location = new System.Drawing.Point(3, 164);
            this.flowLayoutPanel17.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            this.flowLayoutPanel17.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel17.TabIndex = 16;
            // 
            // lblNoRecordMemberAccounts
            // 
            this.lblNoRecordMemberAccounts.AutoSize = true;
            this.lblNoRecordMemberAccounts.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordMemberAccounts.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordMemberAccounts.Name = "lblNoRecordMemberAccounts";
            this.lblNoRecordMemberAccounts.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordMemberAccounts.TabIndex = 3;
            this.lblNoRecordMemberAccounts.Text = "No records found";
            // 
            // linkMemberAccount
            // 
            this.linkMemberAccount.AutoSize = true;
            this.linkMemberAccount.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkMemberAccount.Location = new System.Drawing.Point(98, 6);
            this.linkMemberAccount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkMemberAccount.Name = "linkMemberAccount";
            this.linkMemberAccount.Size = new System.Drawing.Size(29, 13);
            this.linkMemberAccount.TabIndex = 0;
            this.linkMemberAccount.TabStop = true;
            this.linkMemberAccount.Text = "New";

            this.linkMemberAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMemberAccount_LinkClicked);
            // 
            // flpCases
            // 
            this.flpCases.Controls.Add(this.lblCases);
            this.flpCases.Controls.Add(this.dgvCases);
            this.flpCases.Controls.Add(this.flowLayoutPanel16);
            this.flpCases.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCases.Location = new System.Drawing.Point(3, 8231);
            this.flpCases.Name = "flpCases";
            this.flpCases.Size = new System.Drawing.Size(956, 180);
            this.flpCases.TabIndex = 21;
            // 
            // lblCases
            // 
            this.lblCases.AutoSize = true;
            this.lblCases.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCases.Location = new System.Drawing.Point(3, 0);
            this.lblCases.Name = "lblCases";
            this.lblCases.Size = new System.Drawing.Size(56, 18);
            this.lblCases.TabIndex = 14;
            this.lblCases.Text = "Cases";
            // 
            // dgvCases
            // 
            this.dgvCases.AllowUserToAddRows = false;
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle56.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCases.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle56;
            this.dgvCases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection154 = this.dgvCases.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn27,
            this.colSec,
            dataGridViewTextBoxColumn56,
            dataGridViewLinkColumn28,
            dataGridViewTextBoxColumn58,
            dataGridViewTextBoxColumn59,
            this.colStatuss,
            this.colPriority,
            this.colType};
            dataGridViewColumnCollection154.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle57.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle57.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle57.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle57.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle57.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCases.DefaultCellStyle = dataGridViewCellStyle57;
            this.dgvCases.Location = new System.Drawing.Point(3, 21);
            this.dgvCases.Name = "dgvCases";
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle58.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle58.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle58.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle58.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle58.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCases.RowHeadersDefaultCellStyle = dataGridViewCellStyle58;
            this.dgvCases.Size = new System.Drawing.Size(947, 125);
            this.dgvCases.TabIndex = 15;

            this.dgvCases.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCases_CellContentClick);
            // 
            // dataGridViewLinkColumn27
            // 
            dataGridViewLinkColumn27.HeaderText = "";
            dataGridViewLinkColumn27.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn27.Name = "dataGridViewLinkColumn27";
            dataGridViewLinkColumn27.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn27.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            dataGridViewLinkColumn27.Width = 50;
            // 
            // colSec
            // 
            this.colSec.HeaderText = "";
            this.colSec.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colSec.Name = "colSec";
            // 
            // dataGridViewTextBoxColumn56
            // 
            dataGridViewTextBoxColumn56.HeaderText = "Id";
            dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            dataGridViewTextBoxColumn56.Visible = false;
            // 
            // dataGridViewLinkColumn28
            // 
            dataGridViewLinkColumn28.HeaderText = "Subject";
            dataGridViewLinkColumn28.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            dataGridViewLinkColumn28.Name = "dataGridViewLinkColumn28";
            dataGridViewLinkColumn28.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLinkColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn58
            // 
            dataGridViewTextBoxColumn58.HeaderText = "Case Reason";
            dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            // 
            // dataGridViewTextBoxColumn59
            // 
            dataGridViewTextBoxColumn59.HeaderText = "Email";
            dataGridViewTextBoxColumn59.Name = "dataGridViewTextBoxColumn59";
            // 
            // colStatuss
            // 
            this.colStatuss.HeaderText = "Status";
            this.colStatuss.Name = "colStatuss";
            // 
            // colPriority
            // 
            this.colPriority.HeaderText = "Priority";
            this.colPriority.Name = "colPriority";
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.BackColor = System.Drawing.SystemColors.Control;
            this.flowLayoutPanel16.Controls.Add(this.lblNoRecordCases);
            this.flowLayoutPanel16.Controls.Add(this.linkNewCase);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(3, 151);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(947, 25);
            this.flowLayoutPanel16.TabIndex = 16;
            // 
            // lblNoRecordCases
            // 
            this.lblNoRecordCases.AutoSize = true;
            this.lblNoRecordCases.Location = new System.Drawing.Point(3, 6);
            this.lblNoRecordCases.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblNoRecordCases.Name = "lblNoRecordCases";
            this.lblNoRecordCases.Size = new System.Drawing.Size(89, 13);
            this.lblNoRecordCases.TabIndex = 3;
            this.lblNoRecordCases.Text = "No records found";
            // 
            // linkNewCase
            // 
            this.linkNewCase.AutoSize = true;
            this.linkNewCase.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkNewCase.Location = new System.Drawing.Point(98, 6);
            this.linkNewCase.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkNewCase.Name = "linkNewCase";
            this.linkNewCase.Size = new System.Drawing.Size(29, 13);
            this.linkNewCase.TabIndex = 0;
            this.linkNewCase.TabStop = true;
            this.linkNewCase.Text = "New";

            this.linkNewCase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNewCase_LinkClicked);
            // 
            // flpSolutions
            // 
            this.flpSolutions.Controls.Add(this.lblSolutions);
            this.flpSolutions.Controls.Add(this.dgvSolutions);
            this.flpSolutions.Controls.Add(this.flowLayoutPanel4);
            this.flpSolutions.Location = new System.Drawing.Point(3, 8417);
            this.flpSolutions.Name = "flpSolutions";
            this.flpSolutions.Size = new System.Drawing.Size(956, 174);
            this.flpSolutions.TabIndex = 30;
            // 
            // lblSolutions
            // 
            this.lblSolutions.AutoSize = true;
            this.lblSolutions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolutions.Location = new System.Drawing.Point(3, 0);
            this.lblSolutions.Name = "lblSolutions";
            this.lblSolutions.Size = new System.Drawing.Size(79, 18);
            this.lblSolutions.TabIndex = 17;
            this.lblSolutions.Text = "Solutions";
            // 
            // dgvSolutions
            // 
            this.dgvSolutions.AllowUserToAddRows = false;
            dataGridViewCellStyle59.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle59.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle59.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle59.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle59.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle59.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSolutions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle59;
            this.dgvSolutions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            System.Windows.Forms.DataGridViewColumnCollection dataGridViewColumnCollection155 = this.dgvSolutions.Columns;
            dataGridViewColumnCollection147 = new System.Windows.Forms.DataGridViewColumn[] {
            dataGridViewLinkColumn43,
            dataGridViewLinkColumn44,
            dataGridViewLinkColumn45,
            dataGridViewTextBoxColumn100,
            dataGridViewTextBoxColumn101,
            dataGridViewTextBoxColumn102,
            dataGridViewTextBoxColumn103};
            dataGridViewColumnCollection155.AddRange(dataGridViewColumnCollection147);
            dataGridViewCellStyle60.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle60.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle60.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle60.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle60.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle60.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSolutions.DefaultCellStyle = dataGridViewCellStyle60;
            this.dgvSolutions.Location = new System.Drawing.Point(3, 21);
            this.dgvSolutions.Name = "dgvSolutions";
            dataGridViewCellStyle61.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle61.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle61.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle61.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle61.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle61.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSolutions.RowHeadersDefaultCellStyle = dataGridViewCellStyle61;
            this.dgvSolutions.Size = new System.Drawing.Size(947, 119);
            this.dgvSolutions.TabIndex = 18;

            this.dgvSolutions.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSolutions_CellContentClick);
            // 
            // dataGridViewLinkColumn43
            // 
            dataGridViewLinkColumn43.HeaderText = "";
        }
    }
}
