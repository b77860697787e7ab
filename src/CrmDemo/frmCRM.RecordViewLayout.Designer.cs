namespace CrmDemo
{
    partial class frmCRM
    {
        /// <summary>
        /// Creation slots 127-219 of InitializeComponent: the end of the c2 column, panelMain with
        /// the ads, status strip and record view (flpViewMain: action bar, header tabs, module
        /// sections and the related lists), up to the first property of lblLastPaymentMinus.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.c2.HeaderText = "";
            this.c2.Name = "c2";
            this.c2.Width = 30;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.flpViewMain);
            this.panelMain.Controls.Add(this.flpDashboards);
            this.panelMain.Controls.Add(this.pnlCalendar);
            this.panelMain.Controls.Add(this.panelFooterFilter);
            this.panelMain.Controls.Add(this.dataGridMain);
            this.panelMain.Controls.Add(this.panelSearch);
            this.panelMain.Controls.Add(this.panelFilterHeader);
            this.panelMain.Controls.Add(this.flpAds);
            this.panelMain.Controls.Add(this.statusStrip1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(98, 56);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1178, 694);
            this.panelMain.TabIndex = 13;
            // 
            // flpAds
            // 
            this.flpAds.Controls.Add(this.picSlot1);
            this.flpAds.Controls.Add(this.picSlot2);
            this.flpAds.Controls.Add(this.picSlot3);
            this.flpAds.Controls.Add(this.picSlot4);
            this.flpAds.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAds.Location = new System.Drawing.Point(985, 0);
            this.flpAds.Name = "flpAds";
            this.flpAds.Size = new System.Drawing.Size(122, 528);
            this.flpAds.TabIndex = 18;
            this.flpAds.Visible = false;
            this.flpAds.WrapContents = false;
            // 
            // picSlot1
            // 
            this.picSlot1.Location = new System.Drawing.Point(3, 3);
            this.picSlot1.Name = "picSlot1";
            this.picSlot1.Size = new System.Drawing.Size(112, 125);
            this.picSlot1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSlot1.TabIndex = 0;
            this.picSlot1.TabStop = false;
            // 
            // picSlot2
            // 
            this.picSlot2.Location = new System.Drawing.Point(3, 134);
            this.picSlot2.Name = "picSlot2";
            this.picSlot2.Size = new System.Drawing.Size(112, 125);
            this.picSlot2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSlot2.TabIndex = 1;
            this.picSlot2.TabStop = false;
            // 
            // picSlot3
            // 
            this.picSlot3.Location = new System.Drawing.Point(3, 265);
            this.picSlot3.Name = "picSlot3";
            this.picSlot3.Size = new System.Drawing.Size(112, 125);
            this.picSlot3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSlot3.TabIndex = 2;
            this.picSlot3.TabStop = false;
            // 
            // picSlot4
            // 
            this.picSlot4.Location = new System.Drawing.Point(3, 396);
            this.picSlot4.Name = "picSlot4";
            this.picSlot4.Size = new System.Drawing.Size(112, 125);
            this.picSlot4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSlot4.TabIndex = 3;
            this.picSlot4.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsslUsername,
            this.tsslConnectionStatus,
            this.tsslConnected,
            this.tsslNotConnected});
            this.statusStrip1.Location = new System.Drawing.Point(0, 672);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1178, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(82, 17);
            this.toolStripStatusLabel1.Text = "Logged in as:";
            // 
            // tsslUsername
            // 
            this.tsslUsername.Name = "tsslUsername";
            this.tsslUsername.Size = new System.Drawing.Size(0, 17);
            // 
            // tsslConnectionStatus
            // 
            this.tsslConnectionStatus.Margin = new System.Windows.Forms.Padding(30, 3, 0, 2);
            this.tsslConnectionStatus.Name = "tsslConnectionStatus";
            this.tsslConnectionStatus.Size = new System.Drawing.Size(113, 17);
            this.tsslConnectionStatus.Text = "Connection Status:";
            // 
            // tsslConnected
            // 
            this.tsslConnected.ForeColor = System.Drawing.Color.Green;
            this.tsslConnected.Name = "tsslConnected";
            this.tsslConnected.Size = new System.Drawing.Size(65, 17);
            this.tsslConnected.Text = "Connected";
            this.tsslConnected.Visible = false;
            // 
            // tsslNotConnected
            // 
            this.tsslNotConnected.ForeColor = System.Drawing.Color.Red;
            this.tsslNotConnected.Name = "tsslNotConnected";
            this.tsslNotConnected.Size = new System.Drawing.Size(88, 17);
            this.tsslNotConnected.Text = "Not Connected";
            // 
            // flpViewMain
            // 
            this.flpViewMain.AutoScroll = true;
            this.flpViewMain.BackColor = System.Drawing.SystemColors.Window;
            this.flpViewMain.Controls.Add(this.panelActionBar);
            this.flpViewMain.Controls.Add(this.flpTop);
            this.flpViewMain.Controls.Add(this.flowLayoutPanel2);
            this.flpViewMain.Controls.Add(this.flpNotes);
            this.flpViewMain.Controls.Add(this.flpPaymentReceived);
            this.flpViewMain.Controls.Add(this.flpRefundHistory);
            this.flpViewMain.Controls.Add(this.flpExpenseHistory);
            this.flpViewMain.Controls.Add(this.flpCreditHistory);
            this.flpViewMain.Controls.Add(this.flpAttachments);
            this.flpViewMain.Controls.Add(this.flpStageHistory);
            this.flpViewMain.Controls.Add(this.flpCompetitors);
            this.flpViewMain.Controls.Add(this.flpCampaignLeads);
            this.flpViewMain.Controls.Add(this.flpCampaignContacts);
            this.flpViewMain.Controls.Add(this.flpOpportunities);
            this.flpViewMain.Controls.Add(this.flpContacts);
            this.flpViewMain.Controls.Add(this.flpLeads);
            this.flpViewMain.Controls.Add(this.flpAccounts);
            this.flpViewMain.Controls.Add(this.flpProducts);
            this.flpViewMain.Controls.Add(this.flpOpenActivities);
            this.flpViewMain.Controls.Add(this.flpClosedActivities);
            this.flpViewMain.Controls.Add(this.flpProducts2);
            this.flpViewMain.Controls.Add(this.flpQuotes);
            this.flpViewMain.Controls.Add(this.flpSalesOrders);
            this.flpViewMain.Controls.Add(this.flpInvitees);
            this.flpViewMain.Controls.Add(this.flpContactRoles);
            this.flpViewMain.Controls.Add(this.flpInvoices);
            this.flpViewMain.Controls.Add(this.flpEmails);
            this.flpViewMain.Controls.Add(this.flpPurchaseOrders);
            this.flpViewMain.Controls.Add(this.flpCampaigns);
            this.flpViewMain.Controls.Add(this.flpMemberAccounts);
            this.flpViewMain.Controls.Add(this.flpCases);
            this.flpViewMain.Controls.Add(this.flpSolutions);
            this.flpViewMain.Controls.Add(this.flpPlaceHolder);
            this.flpViewMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpViewMain.Location = new System.Drawing.Point(0, 65);
            this.flpViewMain.Name = "flpViewMain";
            this.flpViewMain.Size = new System.Drawing.Size(980, 605);
            this.flpViewMain.TabIndex = 20;
            this.flpViewMain.Visible = false;
            this.flpViewMain.WrapContents = false;
            this.flpViewMain.Click += new System.EventHandler(this.flpViewMain_Click);
            this.flpViewMain.MouseHover += new System.EventHandler(this.flpViewMain_MouseHover);
            // 
            // panelActionBar
            // 
            this.panelActionBar.BackColor = System.Drawing.Color.Gainsboro;
            this.panelActionBar.Controls.Add(this.btnIssueCredits);
            this.panelActionBar.Controls.Add(this.btnOrganize);
            this.panelActionBar.Controls.Add(this.btnRecordPayment);
            this.panelActionBar.Controls.Add(this.btnConvert);
            this.panelActionBar.Controls.Add(this.btnMoreActions);
            this.panelActionBar.Controls.Add(this.btnClone);
            this.panelActionBar.Controls.Add(this.btnDelete);
            this.panelActionBar.Controls.Add(this.button1);
            this.panelActionBar.Location = new System.Drawing.Point(3, 3);
            this.panelActionBar.Name = "panelActionBar";
            this.panelActionBar.Size = new System.Drawing.Size(950, 32);
            this.panelActionBar.TabIndex = 0;
            // 
            // btnIssueCredits
            // 
            this.btnIssueCredits.Location = new System.Drawing.Point(345, 4);
            this.btnIssueCredits.Name = "btnIssueCredits";
            this.btnIssueCredits.Size = new System.Drawing.Size(105, 25);
            this.btnIssueCredits.TabIndex = 7;
            this.btnIssueCredits.Text = "Issue Credits";
            this.btnIssueCredits.UseVisualStyleBackColor = true;
            this.btnIssueCredits.Visible = false;
            this.btnIssueCredits.Click += new System.EventHandler(this.btnIssueCredits_Click);
            // 
            // btnOrganize
            // 
            this.btnOrganize.Location = new System.Drawing.Point(245, 4);
            this.btnOrganize.Name = "btnOrganize";
            this.btnOrganize.Size = new System.Drawing.Size(95, 25);
            this.btnOrganize.TabIndex = 3;
            this.btnOrganize.Text = "Organize  \u25BC";
            this.btnOrganize.UseVisualStyleBackColor = true;
            this.btnOrganize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOrganize_MouseClick);
            // 
            // btnRecordPayment
            // 
            this.btnRecordPayment.Location = new System.Drawing.Point(345, 4);
            this.btnRecordPayment.Name = "btnRecordPayment";
            this.btnRecordPayment.Size = new System.Drawing.Size(105, 25);
            this.btnRecordPayment.TabIndex = 6;
            this.btnRecordPayment.Text = "Record Payment";
            this.btnRecordPayment.UseVisualStyleBackColor = true;
            this.btnRecordPayment.Visible = false;
            this.btnRecordPayment.Click += new System.EventHandler(this.btnRecordPayment_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(345, 4);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(105, 25);
            this.btnConvert.TabIndex = 5;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Visible = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnMoreActions
            // 
            this.btnMoreActions.Location = new System.Drawing.Point(145, 4);
            this.btnMoreActions.Name = "btnMoreActions";
            this.btnMoreActions.Size = new System.Drawing.Size(95, 25);
            this.btnMoreActions.TabIndex = 2;
            this.btnMoreActions.Text = "More Actions \u25BC";
            this.btnMoreActions.UseVisualStyleBackColor = true;
            this.btnMoreActions.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMoreActions_MouseClick);
            // 
            // btnClone
            // 
            this.btnClone.Location = new System.Drawing.Point(455, 4);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(70, 25);
            this.btnClone.TabIndex = 8;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = true;
            this.btnClone.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(74, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(66, 25);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(66, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "Edit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // flpTop
            // 
            this.flpTop.AutoSize = true;
            this.flpTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpTop.Controls.Add(this.tabControl1);
            this.flpTop.Controls.Add(this.btnAttachReceipt);
            this.flpTop.Controls.Add(this.pnlReceipt);
            this.flpTop.Controls.Add(this.lblCustomFields);
            this.flpTop.Controls.Add(this.flpCustomFields);
            this.flpTop.Controls.Add(this.pnlRun);
            this.flpTop.Controls.Add(this.dgvCampaignStats);
            this.flpTop.Controls.Add(this.lblRecurringRange);
            this.flpTop.Controls.Add(this.btnFullModule);
            this.flpTop.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpTop.Location = new System.Drawing.Point(3, 41);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new System.Drawing.Size(953, 1060);
            this.flpTop.TabIndex = 1;
            this.flpTop.WrapContents = false;
            this.flpTop.MouseHover += new System.EventHandler(this.flpTop_MouseHover);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabOverview);
            this.tabControl1.Controls.Add(this.tabTransactions);
            this.tabControl1.Controls.Add(this.tabRecentInvoiceActivities);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(947, 330);
            this.tabControl1.TabIndex = 0;
            // 
            // tabOverview
            // 
            this.tabOverview.AutoScroll = true;
            this.tabOverview.Controls.Add(this.lblMessage);
            this.tabOverview.Controls.Add(this.flpReceivablesCreditsInvoiceActivities);
            this.tabOverview.Controls.Add(this.lblName);
            this.tabOverview.Controls.Add(this.tlpHeader);
            this.tabOverview.Location = new System.Drawing.Point(4, 22);
            this.tabOverview.Name = "tabOverview";
            this.tabOverview.Padding = new System.Windows.Forms.Padding(3);
            this.tabOverview.Size = new System.Drawing.Size(939, 304);
            this.tabOverview.TabIndex = 0;
            this.tabOverview.Text = "Overview";
            this.tabOverview.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(450, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 15);
            this.lblMessage.TabIndex = 3;
            // 
            // flpReceivablesCreditsInvoiceActivities
            // 
            this.flpReceivablesCreditsInvoiceActivities.AutoSize = true;
            this.flpReceivablesCreditsInvoiceActivities.Controls.Add(this.pnlReceivableCredits);
            this.flpReceivablesCreditsInvoiceActivities.Controls.Add(this.pnlCreditsAvailable);
            this.flpReceivablesCreditsInvoiceActivities.Controls.Add(this.flpInvoiceActivities);
            this.flpReceivablesCreditsInvoiceActivities.Controls.Add(this.btnAddComments);
            this.flpReceivablesCreditsInvoiceActivities.Location = new System.Drawing.Point(6, 180);
            this.flpReceivablesCreditsInvoiceActivities.Name = "flpReceivablesCreditsInvoiceActivities";
            this.flpReceivablesCreditsInvoiceActivities.Size = new System.Drawing.Size(925, 118);
            this.flpReceivablesCreditsInvoiceActivities.TabIndex = 2;
            // 
            // pnlReceivableCredits
            // 
            this.pnlReceivableCredits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReceivableCredits.Controls.Add(this.lblReceivablesValue);
            this.pnlReceivableCredits.Controls.Add(this.lblUnusedCreditsValue);
            this.pnlReceivableCredits.Controls.Add(this.lblReceivables);
            this.pnlReceivableCredits.Controls.Add(this.lblUnusedCredits);
            this.pnlReceivableCredits.Location = new System.Drawing.Point(3, 3);
            this.pnlReceivableCredits.Name = "pnlReceivableCredits";
            this.pnlReceivableCredits.Size = new System.Drawing.Size(250, 75);
            this.pnlReceivableCredits.TabIndex = 0;
            this.pnlReceivableCredits.Visible = false;
            // 
            // lblReceivablesValue
            // 
            this.lblReceivablesValue.AutoSize = true;
            this.lblReceivablesValue.Location = new System.Drawing.Point(120, 12);
            this.lblReceivablesValue.Name = "lblReceivablesValue";
            this.lblReceivablesValue.Size = new System.Drawing.Size(13, 13);
            this.lblReceivablesValue.TabIndex = 3;
            this.lblReceivablesValue.Text = "0";
            // 
            // lblUnusedCreditsValue
            // 
            this.lblUnusedCreditsValue.AutoSize = true;
            this.lblUnusedCreditsValue.Location = new System.Drawing.Point(120, 42);
            this.lblUnusedCreditsValue.Name = "lblUnusedCreditsValue";
            this.lblUnusedCreditsValue.Size = new System.Drawing.Size(13, 13);
            this.lblUnusedCreditsValue.TabIndex = 2;
            this.lblUnusedCreditsValue.Text = "0";
            // 
            // lblReceivables
            // 
            this.lblReceivables.AutoSize = true;
            this.lblReceivables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceivables.Location = new System.Drawing.Point(8, 12);
            this.lblReceivables.Name = "lblReceivables";
            this.lblReceivables.Size = new System.Drawing.Size(78, 13);
            this.lblReceivables.TabIndex = 1;
            this.lblReceivables.Text = "Receivables:";
            // 
            // lblUnusedCredits
            // 
            this.lblUnusedCredits.AutoSize = true;
            this.lblUnusedCredits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnusedCredits.Location = new System.Drawing.Point(8, 42);
            this.lblUnusedCredits.Name = "lblUnusedCredits";
            this.lblUnusedCredits.Size = new System.Drawing.Size(96, 13);
            this.lblUnusedCredits.TabIndex = 0;
            this.lblUnusedCredits.Text = "Unused Credits:";
            // 
            // pnlCreditsAvailable
            // 
            this.pnlCreditsAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCreditsAvailable.Controls.Add(this.lblCreditsAvailableValue2);
            this.pnlCreditsAvailable.Controls.Add(this.linkClickHere);
            this.pnlCreditsAvailable.Controls.Add(this.lblCreditsAvailableValue);
            this.pnlCreditsAvailable.Controls.Add(this.lblCreditsAvailable);
            this.pnlCreditsAvailable.Location = new System.Drawing.Point(259, 3);
            this.pnlCreditsAvailable.Name = "pnlCreditsAvailable";
            this.pnlCreditsAvailable.Size = new System.Drawing.Size(250, 75);
            this.pnlCreditsAvailable.TabIndex = 1;
            this.pnlCreditsAvailable.Visible = false;
            // 
            // lblCreditsAvailableValue2
            // 
            this.lblCreditsAvailableValue2.AutoSize = true;
            this.lblCreditsAvailableValue2.Location = new System.Drawing.Point(64, 42);
            this.lblCreditsAvailableValue2.Name = "lblCreditsAvailableValue2";
            this.lblCreditsAvailableValue2.Size = new System.Drawing.Size(150, 13);
            this.lblCreditsAvailableValue2.TabIndex = 3;
            this.lblCreditsAvailableValue2.Text = "to apply credits to an invoice.";
            // 
            // linkClickHere
            // 
            this.linkClickHere.AutoSize = true;
            this.linkClickHere.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkClickHere.Location = new System.Drawing.Point(8, 42);
            this.linkClickHere.Name = "linkClickHere";
            this.linkClickHere.Size = new System.Drawing.Size(55, 13);
            this.linkClickHere.TabIndex = 2;
            this.linkClickHere.TabStop = true;
            this.linkClickHere.Text = "Click here";
            this.linkClickHere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClickHere_LinkClicked);
            // 
            // lblCreditsAvailableValue
            // 
            this.lblCreditsAvailableValue.AutoSize = true;
            this.lblCreditsAvailableValue.Location = new System.Drawing.Point(120, 12);
            this.lblCreditsAvailableValue.Name = "lblCreditsAvailableValue";
            this.lblCreditsAvailableValue.Size = new System.Drawing.Size(0, 13);
            this.lblCreditsAvailableValue.TabIndex = 1;
            // 
            // lblCreditsAvailable
            // 
            this.lblCreditsAvailable.AutoSize = true;
            this.lblCreditsAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditsAvailable.Location = new System.Drawing.Point(8, 12);
            this.lblCreditsAvailable.Name = "lblCreditsAvailable";
            this.lblCreditsAvailable.Size = new System.Drawing.Size(106, 13);
            this.lblCreditsAvailable.TabIndex = 0;
            this.lblCreditsAvailable.Text = "Credits Available:";
            // 
            // flpInvoiceActivities
            // 
            this.flpInvoiceActivities.AutoScroll = true;
            this.flpInvoiceActivities.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpInvoiceActivities.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpInvoiceActivities.Location = new System.Drawing.Point(515, 3);
            this.flpInvoiceActivities.Name = "flpInvoiceActivities";
            this.flpInvoiceActivities.Size = new System.Drawing.Size(520, 110);
            this.flpInvoiceActivities.TabIndex = 2;
            this.flpInvoiceActivities.Visible = false;
            this.flpInvoiceActivities.WrapContents = false;
            // 
            // btnAddComments
            // 
            this.btnAddComments.Location = new System.Drawing.Point(3, 119);
            this.btnAddComments.Name = "btnAddComments";
            this.btnAddComments.Size = new System.Drawing.Size(100, 25);
            this.btnAddComments.TabIndex = 3;
            this.btnAddComments.Text = "Add Comments";
            this.btnAddComments.UseVisualStyleBackColor = true;
            this.btnAddComments.Visible = false;
            this.btnAddComments.Click += new System.EventHandler(this.btnAddComments_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(6, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 24);
            this.lblName.TabIndex = 0;
            // 
            // tlpHeader
            // 
            this.tlpHeader.AutoSize = true;
            this.tlpHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpHeader.ColumnCount = 4;
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpHeader.Location = new System.Drawing.Point(6, 36);
            this.tlpHeader.Name = "tlpHeader";
            this.tlpHeader.Size = new System.Drawing.Size(0, 0);
            this.tlpHeader.TabIndex = 1;
            this.tlpHeader.MouseHover += new System.EventHandler(this.tlpHeader_MouseHover);
            // 
            // tabTransactions
            // 
            this.tabTransactions.Controls.Add(this.dgvTransactions);
            this.tabTransactions.Location = new System.Drawing.Point(4, 22);
            this.tabTransactions.Name = "tabTransactions";
            this.tabTransactions.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransactions.Size = new System.Drawing.Size(939, 304);
            this.tabTransactions.TabIndex = 1;
            this.tabTransactions.UseVisualStyleBackColor = true;
            // 
            // dgvTransactions
            // 
            this.dgvTransactions.AllowUserToAddRows = false;
            this.dgvTransactions.AllowUserToDeleteRows = false;
            this.dgvTransactions.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTransactions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTransactions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn127,
            this.dataGridViewTextBoxColumn128,
            this.dataGridViewTextBoxColumn131,
            this.dataGridViewTextBoxColumn132,
            this.columnStatus});
            this.dgvTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTransactions.Location = new System.Drawing.Point(3, 3);
            this.dgvTransactions.Name = "dgvTransactions";
            this.dgvTransactions.ReadOnly = true;
            this.dgvTransactions.RowHeadersVisible = false;
            this.dgvTransactions.Size = new System.Drawing.Size(933, 298);
            this.dgvTransactions.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn127
            // 
            this.dataGridViewTextBoxColumn127.HeaderText = "Date";
            this.dataGridViewTextBoxColumn127.Name = "dataGridViewTextBoxColumn127";
            this.dataGridViewTextBoxColumn127.Width = 150;
            // 
            // dataGridViewTextBoxColumn128
            // 
            this.dataGridViewTextBoxColumn128.HeaderText = "Invoice Number";
            this.dataGridViewTextBoxColumn128.Name = "dataGridViewTextBoxColumn128";
            this.dataGridViewTextBoxColumn128.Width = 150;
            // 
            // dataGridViewTextBoxColumn131
            // 
            this.dataGridViewTextBoxColumn131.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn131.Name = "dataGridViewTextBoxColumn131";
            this.dataGridViewTextBoxColumn131.Width = 150;
            // 
            // dataGridViewTextBoxColumn132
            // 
            this.dataGridViewTextBoxColumn132.HeaderText = "Balance Due";
            this.dataGridViewTextBoxColumn132.Name = "dataGridViewTextBoxColumn132";
            this.dataGridViewTextBoxColumn132.Width = 150;
            // 
            // columnStatus
            // 
            this.columnStatus.HeaderText = "Status";
            this.columnStatus.Name = "columnStatus";
            this.columnStatus.Width = 150;
            // 
            // tabRecentInvoiceActivities
            // 
            this.tabRecentInvoiceActivities.Controls.Add(this.dgvRecentInvoiceActivities);
            this.tabRecentInvoiceActivities.Location = new System.Drawing.Point(4, 22);
            this.tabRecentInvoiceActivities.Name = "tabRecentInvoiceActivities";
            this.tabRecentInvoiceActivities.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecentInvoiceActivities.Size = new System.Drawing.Size(939, 304);
            this.tabRecentInvoiceActivities.TabIndex = 2;
            this.tabRecentInvoiceActivities.UseVisualStyleBackColor = true;
            // 
            // dgvRecentInvoiceActivities
            // 
            this.dgvRecentInvoiceActivities.AllowUserToAddRows = false;
            this.dgvRecentInvoiceActivities.AllowUserToDeleteRows = false;
            this.dgvRecentInvoiceActivities.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRecentInvoiceActivities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRecentInvoiceActivities.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn129,
            this.dataGridViewTextBoxColumn133,
            this.dataGridViewTextBoxColumn134});
            this.dgvRecentInvoiceActivities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecentInvoiceActivities.Location = new System.Drawing.Point(3, 3);
            this.dgvRecentInvoiceActivities.Name = "dgvRecentInvoiceActivities";
            this.dgvRecentInvoiceActivities.ReadOnly = true;
            this.dgvRecentInvoiceActivities.RowHeadersVisible = false;
            this.dgvRecentInvoiceActivities.Size = new System.Drawing.Size(933, 298);
            this.dgvRecentInvoiceActivities.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn129
            // 
            this.dataGridViewTextBoxColumn129.HeaderText = "Invoice Number";
            this.dataGridViewTextBoxColumn129.Name = "dataGridViewTextBoxColumn129";
            this.dataGridViewTextBoxColumn129.Width = 120;
            // 
            // dataGridViewTextBoxColumn133
            // 
            this.dataGridViewTextBoxColumn133.HeaderText = "Date";
            this.dataGridViewTextBoxColumn133.Name = "dataGridViewTextBoxColumn133";
            this.dataGridViewTextBoxColumn133.Width = 150;
            // 
            // dataGridViewTextBoxColumn134
            // 
            this.dataGridViewTextBoxColumn134.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn134.HeaderText = "Details";
            this.dataGridViewTextBoxColumn134.Name = "dataGridViewTextBoxColumn134";
            // 
            // btnAttachReceipt
            // 
            this.btnAttachReceipt.Location = new System.Drawing.Point(3, 339);
            this.btnAttachReceipt.Name = "btnAttachReceipt";
            this.btnAttachReceipt.Size = new System.Drawing.Size(110, 25);
            this.btnAttachReceipt.TabIndex = 1;
            this.btnAttachReceipt.Text = "Attach Receipt";
            this.btnAttachReceipt.UseVisualStyleBackColor = true;
            this.btnAttachReceipt.Visible = false;
            this.btnAttachReceipt.Click += new System.EventHandler(this.btnAttachReceipt_Click);
            // 
            // pnlReceipt
            // 
            this.pnlReceipt.AutoScroll = true;
            this.pnlReceipt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReceipt.Controls.Add(this.picReceipt);
            this.pnlReceipt.Location = new System.Drawing.Point(3, 370);
            this.pnlReceipt.Name = "pnlReceipt";
            this.pnlReceipt.Size = new System.Drawing.Size(450, 320);
            this.pnlReceipt.TabIndex = 2;
            this.pnlReceipt.Visible = false;
            // 
            // picReceipt
            // 
            this.picReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picReceipt.Location = new System.Drawing.Point(0, 0);
            this.picReceipt.Name = "picReceipt";
            this.picReceipt.Size = new System.Drawing.Size(448, 318);
            this.picReceipt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picReceipt.TabIndex = 0;
            this.picReceipt.TabStop = false;
            // 
            // lblCustomFields
            // 
            this.lblCustomFields.AutoSize = true;
            this.lblCustomFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomFields.Location = new System.Drawing.Point(3, 693);
            this.lblCustomFields.Name = "lblCustomFields";
            this.lblCustomFields.Size = new System.Drawing.Size(112, 18);
            this.lblCustomFields.TabIndex = 3;
            this.lblCustomFields.Text = "Custom Fields";
            this.lblCustomFields.Visible = false;
            // 
            // flpCustomFields
            // 
            this.flpCustomFields.AutoSize = true;
            this.flpCustomFields.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpCustomFields.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpCustomFields.Location = new System.Drawing.Point(3, 714);
            this.flpCustomFields.MinimumSize = new System.Drawing.Size(947, 30);
            this.flpCustomFields.Name = "flpCustomFields";
            this.flpCustomFields.Size = new System.Drawing.Size(947, 30);
            this.flpCustomFields.TabIndex = 4;
            this.flpCustomFields.Visible = false;
            // 
            // pnlRun
            // 
            this.pnlRun.Controls.Add(this.lblProgressPercentage);
            this.pnlRun.Controls.Add(this.progressBar1);
            this.pnlRun.Controls.Add(this.pictureBoxTemplate);
            this.pnlRun.Controls.Add(this.linkTemplateName);
            this.pnlRun.Controls.Add(this.btnAttachTemplate);
            this.pnlRun.Controls.Add(this.btnRun);
            this.pnlRun.Location = new System.Drawing.Point(3, 750);
            this.pnlRun.Name = "pnlRun";
            this.pnlRun.Size = new System.Drawing.Size(947, 36);
            this.pnlRun.TabIndex = 5;
            this.pnlRun.Visible = false;
            // 
            // lblProgressPercentage
            // 
            this.lblProgressPercentage.AutoSize = true;
            this.lblProgressPercentage.Location = new System.Drawing.Point(845, 11);
            this.lblProgressPercentage.Name = "lblProgressPercentage";
            this.lblProgressPercentage.Size = new System.Drawing.Size(0, 13);
            this.lblProgressPercentage.TabIndex = 5;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(535, 7);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 22);
            this.progressBar1.TabIndex = 4;
            // 
            // pictureBoxTemplate
            // 
            this.pictureBoxTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxTemplate.Location = new System.Drawing.Point(125, 7);
            this.pictureBoxTemplate.Name = "pictureBoxTemplate";
            this.pictureBoxTemplate.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxTemplate.TabIndex = 3;
            this.pictureBoxTemplate.TabStop = false;
            this.pictureBoxTemplate.Visible = false;
            // 
            // linkTemplateName
            // 
            this.linkTemplateName.AutoSize = true;
            this.linkTemplateName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkTemplateName.Location = new System.Drawing.Point(153, 11);
            this.linkTemplateName.Name = "linkTemplateName";
            this.linkTemplateName.Size = new System.Drawing.Size(0, 13);
            this.linkTemplateName.TabIndex = 2;
            this.linkTemplateName.Visible = false;
            this.linkTemplateName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTemplateName_LinkClicked);
            // 
            // btnAttachTemplate
            // 
            this.btnAttachTemplate.Location = new System.Drawing.Point(3, 5);
            this.btnAttachTemplate.Name = "btnAttachTemplate";
            this.btnAttachTemplate.Size = new System.Drawing.Size(115, 25);
            this.btnAttachTemplate.TabIndex = 0;
            this.btnAttachTemplate.Text = "Attach Template";
            this.btnAttachTemplate.UseVisualStyleBackColor = true;
            this.btnAttachTemplate.Click += new System.EventHandler(this.btnAttachTemplate_Click);
            // 
            // btnRun
            // 
            this.btnRun.Enabled = false;
            this.btnRun.Location = new System.Drawing.Point(425, 5);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(100, 25);
            this.btnRun.TabIndex = 1;
            this.btnRun.Text = "Run Campaign";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // dgvCampaignStats
            // 
            this.dgvCampaignStats.AllowUserToAddRows = false;
            this.dgvCampaignStats.AllowUserToDeleteRows = false;
            this.dgvCampaignStats.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCampaignStats.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCampaignStats.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRunDate,
            this.colDelivered,
            this.colBounces,
            this.colUnsent,
            this.colTotalEmails});
            this.dgvCampaignStats.Location = new System.Drawing.Point(3, 792);
            this.dgvCampaignStats.Name = "dgvCampaignStats";
            this.dgvCampaignStats.ReadOnly = true;
            this.dgvCampaignStats.RowHeadersVisible = false;
            this.dgvCampaignStats.Size = new System.Drawing.Size(947, 60);
            this.dgvCampaignStats.TabIndex = 6;
            this.dgvCampaignStats.Visible = false;
            // 
            // colRunDate
            // 
            this.colRunDate.HeaderText = "Last Run Date";
            this.colRunDate.Name = "colRunDate";
            this.colRunDate.Width = 180;
            // 
            // colDelivered
            // 
            this.colDelivered.HeaderText = "Delivered";
            this.colDelivered.Name = "colDelivered";
            this.colDelivered.Width = 150;
            // 
            // colBounces
            // 
            this.colBounces.HeaderText = "Bounces";
            this.colBounces.Name = "colBounces";
            this.colBounces.Width = 150;
            // 
            // colUnsent
            // 
            this.colUnsent.HeaderText = "Unsent";
            this.colUnsent.Name = "colUnsent";
            this.colUnsent.Width = 150;
            // 
            // colTotalEmails
            // 
            this.colTotalEmails.HeaderText = "Total Emails";
            this.colTotalEmails.Name = "colTotalEmails";
            this.colTotalEmails.Width = 150;
            // 
            // lblRecurringRange
            // 
            this.lblRecurringRange.AutoSize = true;
            this.lblRecurringRange.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblRecurringRange.Location = new System.Drawing.Point(3, 858);
            this.lblRecurringRange.Name = "lblRecurringRange";
            this.lblRecurringRange.Size = new System.Drawing.Size(0, 13);
            this.lblRecurringRange.TabIndex = 7;
            this.lblRecurringRange.Visible = false;
            // 
            // btnFullModule
            // 
            this.btnFullModule.Location = new System.Drawing.Point(3, 874);
            this.btnFullModule.Name = "btnFullModule";
            this.btnFullModule.Size = new System.Drawing.Size(160, 25);
            this.btnFullModule.TabIndex = 8;
            this.btnFullModule.Text = "Show / Hide Full Details";
            this.btnFullModule.UseVisualStyleBackColor = true;
            this.btnFullModule.Click += new System.EventHandler(this.btnFullModule_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblModule);
            this.flowLayoutPanel2.Controls.Add(this.tlpModuleInfo);
            this.flowLayoutPanel2.Controls.Add(this.lblAddress);
            this.flowLayoutPanel2.Controls.Add(this.tlpAddressInfo);
            this.flowLayoutPanel2.Controls.Add(this.lblDescription);
            this.flowLayoutPanel2.Controls.Add(this.tlpDescriptionInfo);
            this.flowLayoutPanel2.Controls.Add(this.lblPriceInfo);
            this.flowLayoutPanel2.Controls.Add(this.tlpPriceInfo);
            this.flowLayoutPanel2.Controls.Add(this.lblStockInfo);
            this.flowLayoutPanel2.Controls.Add(this.tlpStockInfo);
            this.flowLayoutPanel2.Controls.Add(this.lblProductDetails);
            this.flowLayoutPanel2.Controls.Add(this.flpProductDetails);
            this.flowLayoutPanel2.Controls.Add(this.lblRefundItems);
            this.flowLayoutPanel2.Controls.Add(this.flpRefundItems);
            this.flowLayoutPanel2.Controls.Add(this.pnlTotals);
            this.flowLayoutPanel2.Controls.Add(this.lblTermsAndConditions);
            this.flowLayoutPanel2.Controls.Add(this.tlpTermsAndConditions);
            this.flowLayoutPanel2.Controls.Add(this.lblSolutionInfo);
            this.flowLayoutPanel2.Controls.Add(this.tlpSolutionInfo);
            this.flowLayoutPanel2.Controls.Add(this.lblCommentInfo);
            this.flowLayoutPanel2.Controls.Add(this.tlpCommentInfo);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 1107);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(953, 1763);
            this.flowLayoutPanel2.TabIndex = 2;
            this.flowLayoutPanel2.Visible = false;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // lblModule
            // 
            this.lblModule.AutoSize = true;
            this.lblModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModule.Location = new System.Drawing.Point(3, 0);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(147, 18);
            this.lblModule.TabIndex = 0;
            this.lblModule.Text = "Module Information";
            // 
            // tlpModuleInfo
            // 
            this.tlpModuleInfo.AutoSize = true;
            this.tlpModuleInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpModuleInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpModuleInfo.ColumnCount = 4;
            this.tlpModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpModuleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpModuleInfo.Location = new System.Drawing.Point(3, 21);
            this.tlpModuleInfo.Name = "tlpModuleInfo";
            this.tlpModuleInfo.Size = new System.Drawing.Size(0, 0);
            this.tlpModuleInfo.TabIndex = 1;
            this.tlpModuleInfo.Leave += new System.EventHandler(this.tlpModuleInfo_Leave);
            this.tlpModuleInfo.MouseLeave += new System.EventHandler(this.tlpModuleInfo_MouseLeave);
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(3, 24);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(155, 18);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address Information";
            // 
            // tlpAddressInfo
            // 
            this.tlpAddressInfo.AutoSize = true;
            this.tlpAddressInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpAddressInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpAddressInfo.ColumnCount = 4;
            this.tlpAddressInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAddressInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAddressInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAddressInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpAddressInfo.Location = new System.Drawing.Point(3, 45);
            this.tlpAddressInfo.Name = "tlpAddressInfo";
            this.tlpAddressInfo.Size = new System.Drawing.Size(0, 0);
            this.tlpAddressInfo.TabIndex = 3;
            this.tlpAddressInfo.MouseLeave += new System.EventHandler(this.tlpAddressInfo_MouseLeave);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(3, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(178, 18);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Description Information";
            // 
            // tlpDescriptionInfo
            // 
            this.tlpDescriptionInfo.AutoSize = true;
            this.tlpDescriptionInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpDescriptionInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpDescriptionInfo.ColumnCount = 2;
            this.tlpDescriptionInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDescriptionInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpDescriptionInfo.Location = new System.Drawing.Point(3, 69);
            this.tlpDescriptionInfo.Name = "tlpDescriptionInfo";
            this.tlpDescriptionInfo.Size = new System.Drawing.Size(0, 0);
            this.tlpDescriptionInfo.TabIndex = 5;
            this.tlpDescriptionInfo.MouseLeave += new System.EventHandler(this.tlpDescriptionInfo_MouseLeave);
            // 
            // lblPriceInfo
            // 
            this.lblPriceInfo.AutoSize = true;
            this.lblPriceInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriceInfo.Location = new System.Drawing.Point(3, 72);
            this.lblPriceInfo.Name = "lblPriceInfo";
            this.lblPriceInfo.Size = new System.Drawing.Size(140, 18);
            this.lblPriceInfo.TabIndex = 6;
            this.lblPriceInfo.Text = "Price Information";
            // 
            // tlpPriceInfo
            // 
            this.tlpPriceInfo.AutoSize = true;
            this.tlpPriceInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPriceInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpPriceInfo.ColumnCount = 4;
            this.tlpPriceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPriceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPriceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPriceInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPriceInfo.Location = new System.Drawing.Point(3, 93);
            this.tlpPriceInfo.Name = "tlpPriceInfo";
            this.tlpPriceInfo.Size = new System.Drawing.Size(0, 0);
            this.tlpPriceInfo.TabIndex = 7;
            // 
            // lblStockInfo
            // 
            this.lblStockInfo.AutoSize = true;
            this.lblStockInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStockInfo.Location = new System.Drawing.Point(3, 96);
            this.lblStockInfo.Name = "lblStockInfo";
            this.lblStockInfo.Size = new System.Drawing.Size(144, 18);
            this.lblStockInfo.TabIndex = 8;
            this.lblStockInfo.Text = "Stock Information";
            // 
            // tlpStockInfo
            // 
            this.tlpStockInfo.AutoSize = true;
            this.tlpStockInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpStockInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpStockInfo.ColumnCount = 4;
            this.tlpStockInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStockInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStockInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStockInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpStockInfo.Location = new System.Drawing.Point(3, 117);
            this.tlpStockInfo.Name = "tlpStockInfo";
            this.tlpStockInfo.Size = new System.Drawing.Size(0, 0);
            this.tlpStockInfo.TabIndex = 9;
            // 
            // lblProductDetails
            // 
            this.lblProductDetails.AutoSize = true;
            this.lblProductDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductDetails.Location = new System.Drawing.Point(3, 120);
            this.lblProductDetails.Name = "lblProductDetails";
            this.lblProductDetails.Size = new System.Drawing.Size(124, 18);
            this.lblProductDetails.TabIndex = 10;
            this.lblProductDetails.Text = "Product Details";
            // 
            // flpProductDetails
            // 
            this.flpProductDetails.AutoSize = true;
            this.flpProductDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpProductDetails.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpProductDetails.Location = new System.Drawing.Point(3, 141);
            this.flpProductDetails.Name = "flpProductDetails";
            this.flpProductDetails.Size = new System.Drawing.Size(0, 0);
            this.flpProductDetails.TabIndex = 11;
            this.flpProductDetails.WrapContents = false;
            this.flpProductDetails.MouseLeave += new System.EventHandler(this.tlpProductDetails_MouseLeave);
            // 
            // lblRefundItems
            // 
            this.lblRefundItems.AutoSize = true;
            this.lblRefundItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefundItems.Location = new System.Drawing.Point(3, 144);
            this.lblRefundItems.Name = "lblRefundItems";
            this.lblRefundItems.Size = new System.Drawing.Size(108, 18);
            this.lblRefundItems.TabIndex = 12;
            this.lblRefundItems.Text = "Refund Items";
            // 
            // flpRefundItems
            // 
            this.flpRefundItems.AutoSize = true;
            this.flpRefundItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpRefundItems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpRefundItems.Location = new System.Drawing.Point(3, 165);
            this.flpRefundItems.Name = "flpRefundItems";
            this.flpRefundItems.Size = new System.Drawing.Size(0, 0);
            this.flpRefundItems.TabIndex = 13;
            this.flpRefundItems.WrapContents = false;
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(this.linkIssueRefundAmount);
            this.pnlTotals.Controls.Add(this.lblRefundAmountMinus);
            this.pnlTotals.Controls.Add(this.lblTotalPaymetsMinus);
            this.pnlTotals.Controls.Add(this.lblLastPaymentMinus);
            this.pnlTotals.Controls.Add(this.txtRefundAmount);
            this.pnlTotals.Controls.Add(this.label4);
            this.pnlTotals.Controls.Add(this.txtBalanceDue);
            this.pnlTotals.Controls.Add(this.lblBalanceDue);
            this.pnlTotals.Controls.Add(this.txtTotalPaymentsMade);
            this.pnlTotals.Controls.Add(this.lblTotalPaymentsMade);
            this.pnlTotals.Controls.Add(this.txtLastPaymentMade);
            this.pnlTotals.Controls.Add(this.lblLastPaymentMade);
            this.pnlTotals.Controls.Add(this.txtGrandTotal);
            this.pnlTotals.Controls.Add(this.lblGrandTotal);
            this.pnlTotals.Controls.Add(this.txtAdjustment);
            this.pnlTotals.Controls.Add(this.lblAdjustment);
            this.pnlTotals.Controls.Add(this.txtTax);
            this.pnlTotals.Controls.Add(this.lblTax);
            this.pnlTotals.Controls.Add(this.txtDiscount);
            this.pnlTotals.Controls.Add(this.lblDiscount);
            this.pnlTotals.Controls.Add(this.txtSubTotal);
            this.pnlTotals.Controls.Add(this.lblSubTotal);
            this.pnlTotals.Location = new System.Drawing.Point(3, 168);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(947, 216);
            this.pnlTotals.TabIndex = 14;
            // 
            // linkIssueRefundAmount
            // 
            this.linkIssueRefundAmount.AutoSize = true;
            this.linkIssueRefundAmount.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkIssueRefundAmount.Location = new System.Drawing.Point(490, 169);
            this.linkIssueRefundAmount.Name = "linkIssueRefundAmount";
            this.linkIssueRefundAmount.Size = new System.Drawing.Size(70, 13);
            this.linkIssueRefundAmount.TabIndex = 21;
            this.linkIssueRefundAmount.TabStop = true;
            this.linkIssueRefundAmount.Text = "Issue Refund";
            this.linkIssueRefundAmount.Visible = false;
            this.linkIssueRefundAmount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIssueRefundAmount_LinkClicked);
            // 
            // lblRefundAmountMinus
            // 
            this.lblRefundAmountMinus.AutoSize = true;
            this.lblRefundAmountMinus.Location = new System.Drawing.Point(714, 167);
            this.lblRefundAmountMinus.Name = "lblRefundAmountMinus";
            this.lblRefundAmountMinus.Size = new System.Drawing.Size(23, 17);
            this.lblRefundAmountMinus.TabIndex = 20;
            this.lblRefundAmountMinus.Text = "(-)";
            // 
            // lblTotalPaymetsMinus
            // 
            this.lblTotalPaymetsMinus.AutoSize = true;
            this.lblTotalPaymetsMinus.Location = new System.Drawing.Point(714, 143);
            this.lblTotalPaymetsMinus.Name = "lblTotalPaymetsMinus";
            this.lblTotalPaymetsMinus.Size = new System.Drawing.Size(23, 17);
            this.lblTotalPaymetsMinus.TabIndex = 19;
            this.lblTotalPaymetsMinus.Text = "(-)";
            // 
            // lblLastPaymentMinus
            // 
            this.lblLastPaymentMinus.AutoSize = true;
            // 
            // Tools > Alerts: the alert manager (frmAlertManager)
            // 
            System.Windows.Forms.ToolStripMenuItem alertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            alertsToolStripMenuItem.Name = "alertsToolStripMenuItem";
            alertsToolStripMenuItem.Text = "Alerts";
            alertsToolStripMenuItem.Click += new System.EventHandler(this.alertsToolStripMenuItem_Click);
            this.toolStripMenuItem1.DropDownItems.Add(alertsToolStripMenuItem);
        }

        private void alertsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            new frmAlertManager().ShowDialog();
        }
    }
}
