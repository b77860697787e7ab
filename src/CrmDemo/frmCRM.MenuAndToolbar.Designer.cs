namespace CrmDemo {
    public partial class frmCRM {
        private void InitializeComponentPart2() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCRM));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flowLayoutPanel13.SuspendLayout();
            this.flpInvitees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvitees)).BeginInit();
            this.flowLayoutPanel24.SuspendLayout();
            this.flpContactRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContactRoles)).BeginInit();
            this.flowLayoutPanel21.SuspendLayout();
            this.flpInvoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoices)).BeginInit();
            this.flowLayoutPanel14.SuspendLayout();
            this.flpEmails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmails)).BeginInit();
            this.flowLayoutPanel10.SuspendLayout();
            this.flpPurchaseOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPurchaseOrders)).BeginInit();
            this.flowLayoutPanel15.SuspendLayout();
            this.flpCampaigns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCampaigns)).BeginInit();
            this.flowLayoutPanel11.SuspendLayout();
            this.flpMemberAccounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberAccounts)).BeginInit();
            this.flowLayoutPanel17.SuspendLayout();
            this.flpCases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCases)).BeginInit();
            this.flowLayoutPanel16.SuspendLayout();
            this.flpSolutions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolutions)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.panelFilterHeader.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelFooterFilter.SuspendLayout();
            this.contextMenuAttachment.SuspendLayout();
            this.contextMenuMoreActions.SuspendLayout();
            this.contextMenuOrganize.SuspendLayout();
            this.contextMenuCalendar.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customersToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1276, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // customersToolStripMenuItem
            // 
            this.customersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customerInformationFileToolStripMenuItem,
            this.importDataToolStripMenuItem,
            this.logoffToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.customersToolStripMenuItem.Name = "customersToolStripMenuItem";
            this.customersToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.customersToolStripMenuItem.Text = "File";
            // 
            // customerInformationFileToolStripMenuItem
            // 
            this.customerInformationFileToolStripMenuItem.Name = "customerInformationFileToolStripMenuItem";
            this.customerInformationFileToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.customerInformationFileToolStripMenuItem.Text = "Company's Profile";
            this.customerInformationFileToolStripMenuItem.Click += new System.EventHandler(this.customerInformationFileToolStripMenuItem_Click);
            // 
            // importDataToolStripMenuItem
            // 
            this.importDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importDataToolStripMenuItem1,
            this.importTemplatesToolStripMenuItem,
            this.exportDataToolStripMenuItem});
            this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
            this.importDataToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.importDataToolStripMenuItem.Text = "Import/Export";
            this.importDataToolStripMenuItem.Click += new System.EventHandler(this.importDataToolStripMenuItem_Click);
            // 
            // importDataToolStripMenuItem1
            // 
            this.importDataToolStripMenuItem1.Name = "importDataToolStripMenuItem1";
            this.importDataToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
            this.importDataToolStripMenuItem1.Text = "Import Data";
            this.importDataToolStripMenuItem1.Click += new System.EventHandler(this.importDataToolStripMenuItem1_Click);
            // 
            // importTemplatesToolStripMenuItem
            // 
            this.importTemplatesToolStripMenuItem.Name = "importTemplatesToolStripMenuItem";
            this.importTemplatesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.importTemplatesToolStripMenuItem.Text = "Import Templates";
            this.importTemplatesToolStripMenuItem.Click += new System.EventHandler(this.importTemplatesToolStripMenuItem_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exportDataToolStripMenuItem.Text = "Export Data";
            this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripMenuItem_Click);
            // 
            // logoffToolStripMenuItem
            // 
            this.logoffToolStripMenuItem.Name = "logoffToolStripMenuItem";
            this.logoffToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.logoffToolStripMenuItem.Text = "Logoff";
            this.logoffToolStripMenuItem.Click += new System.EventHandler(this.logoffToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dashboardsToolStripMenuItem,
            this.leadToolStripMenuItem,
            this.accountsToolStripMenuItem,
            this.opportunitiesToolStripMenuItem,
            this.quotesToolStripMenuItem,
            this.salesOrderToolStripMenuItem,
            this.purchaseOrderToolStripMenuItem,
            this.productsToolStripMenuItem,
            this.vendorsToolStripMenuItem,
            this.casesToolStripMenuItem,
            this.activityToolStripMenuItem,
            this.salesToolStripMenuItem,
            this.receivablesToolStripMenuItem,
            this.paymentsReceivedToolStripMenuItem,
            this.expensesToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // dashboardsToolStripMenuItem
            // 
            this.dashboardsToolStripMenuItem.Name = "dashboardsToolStripMenuItem";
            this.dashboardsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.dashboardsToolStripMenuItem.Text = "Dashboards";
            this.dashboardsToolStripMenuItem.Click += new System.EventHandler(this.dashboardsToolStripMenuItem_Click);
            // 
            // leadToolStripMenuItem
            // 
            this.leadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertedLeadsToolStripMenuItem,
            this.leadByIndustryToolStripMenuItem,
            this.leadBySourceToolStripMenuItem,
            this.leadByOwnershipToolStripMenuItem,
            this.leadByStatusToolStripMenuItem,
            this.todaysLeadToolStripMenuItem,
            this.leadsByEmailOptOutToolStripMenuItem});
            this.leadToolStripMenuItem.Name = "leadToolStripMenuItem";
            this.leadToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.leadToolStripMenuItem.Text = "Lead";
            // 
            // convertedLeadsToolStripMenuItem
            // 
            this.convertedLeadsToolStripMenuItem.Name = "convertedLeadsToolStripMenuItem";
            this.convertedLeadsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.convertedLeadsToolStripMenuItem.Text = "Converted Leads";
            this.convertedLeadsToolStripMenuItem.Click += new System.EventHandler(this.convertedLeadsToolStripMenuItem_Click);
            // 
            // leadByIndustryToolStripMenuItem
            // 
            this.leadByIndustryToolStripMenuItem.Name = "leadByIndustryToolStripMenuItem";
            this.leadByIndustryToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.leadByIndustryToolStripMenuItem.Text = "Leads By Industry";
            this.leadByIndustryToolStripMenuItem.Click += new System.EventHandler(this.leadByIndustryToolStripMenuItem_Click);
            // 
            // leadBySourceToolStripMenuItem
            // 
            this.leadBySourceToolStripMenuItem.Name = "leadBySourceToolStripMenuItem";
            this.leadBySourceToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.leadBySourceToolStripMenuItem.Text = "Leads By Source";
            this.leadBySourceToolStripMenuItem.Click += new System.EventHandler(this.leadBySourceToolStripMenuItem_Click);
            // 
            // leadByOwnershipToolStripMenuItem
            // 
            this.leadByOwnershipToolStripMenuItem.Name = "leadByOwnershipToolStripMenuItem";
            this.leadByOwnershipToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.leadByOwnershipToolStripMenuItem.Text = "Leads By Ownership";
            this.leadByOwnershipToolStripMenuItem.Click += new System.EventHandler(this.leadByOwnershipToolStripMenuItem_Click);
            // 
            // leadByStatusToolStripMenuItem
            // 
            this.leadByStatusToolStripMenuItem.Name = "leadByStatusToolStripMenuItem";
            this.leadByStatusToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.leadByStatusToolStripMenuItem.Text = "Leads By Status";
            this.leadByStatusToolStripMenuItem.Click += new System.EventHandler(this.leadByStatusToolStripMenuItem_Click);
            // 
            // todaysLeadToolStripMenuItem
            // 
            this.todaysLeadToolStripMenuItem.Name = "todaysLeadToolStripMenuItem";
            this.todaysLeadToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.todaysLeadToolStripMenuItem.Text = "Todays Leads";
            this.todaysLeadToolStripMenuItem.Click += new System.EventHandler(this.todaysLeadToolStripMenuItem_Click);
            // 
            // leadsByEmailOptOutToolStripMenuItem
            // 
            this.leadsByEmailOptOutToolStripMenuItem.Name = "leadsByEmailOptOutToolStripMenuItem";
            this.leadsByEmailOptOutToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.leadsByEmailOptOutToolStripMenuItem.Text = "Leads By Email Opt Out";
            this.leadsByEmailOptOutToolStripMenuItem.Click += new System.EventHandler(this.leadsByEmailOptOutToolStripMenuItem_Click);
            // 
            // accountsToolStripMenuItem
            // 
            this.accountsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountsByIndustryToolStripMenuItem,
            this.contactMailingListToolStripMenuItem,
            this.contactsByEmailOptOutToolStripMenuItem});
            this.accountsToolStripMenuItem.Name = "accountsToolStripMenuItem";
            this.accountsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.accountsToolStripMenuItem.Text = "Account and Contact";
            // 
            // accountsByIndustryToolStripMenuItem
            // 
            this.accountsByIndustryToolStripMenuItem.Name = "accountsByIndustryToolStripMenuItem";
            this.accountsByIndustryToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.accountsByIndustryToolStripMenuItem.Text = "Accounts By Industry";
            this.accountsByIndustryToolStripMenuItem.Click += new System.EventHandler(this.accountsByIndustryToolStripMenuItem_Click);
            // 
            // contactMailingListToolStripMenuItem
            // 
            this.contactMailingListToolStripMenuItem.Name = "contactMailingListToolStripMenuItem";
            this.contactMailingListToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.contactMailingListToolStripMenuItem.Text = "Contact Mailing List";
            this.contactMailingListToolStripMenuItem.Click += new System.EventHandler(this.contactMailingListToolStripMenuItem_Click);
            // 
            // contactsByEmailOptOutToolStripMenuItem
            // 
            this.contactsByEmailOptOutToolStripMenuItem.Name = "contactsByEmailOptOutToolStripMenuItem";
            this.contactsByEmailOptOutToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.contactsByEmailOptOutToolStripMenuItem.Text = "Contacts By Email Opt Out";
            this.contactsByEmailOptOutToolStripMenuItem.Click += new System.EventHandler(this.contactsByEmailOptOutToolStripMenuItem_Click);
            // 
            // opportunitiesToolStripMenuItem
            // 
            this.opportunitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lostOpportunitiesToolStripMenuItem,
            this.openOpportunitiesToolStripMenuItem,
            this.pipelineByProbabilityToolStripMenuItem,
            this.pipelineByStageToolStripMenuItem,
            this.opportunitiesByTypeToolStripMenuItem,
            this.opportunitiesClosingByThisMonthToolStripMenuItem});
            this.opportunitiesToolStripMenuItem.Name = "opportunitiesToolStripMenuItem";
            this.opportunitiesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.opportunitiesToolStripMenuItem.Text = "Opportunity";
            // 
            // lostOpportunitiesToolStripMenuItem
            // 
            this.lostOpportunitiesToolStripMenuItem.Name = "lostOpportunitiesToolStripMenuItem";
            this.lostOpportunitiesToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.lostOpportunitiesToolStripMenuItem.Text = "Lost Opportunities";
            this.lostOpportunitiesToolStripMenuItem.Click += new System.EventHandler(this.lostOpportunitiesToolStripMenuItem_Click);
            // 
            // openOpportunitiesToolStripMenuItem
            // 
            this.openOpportunitiesToolStripMenuItem.Name = "openOpportunitiesToolStripMenuItem";
            this.openOpportunitiesToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.openOpportunitiesToolStripMenuItem.Text = "Open Opportunities";
            this.openOpportunitiesToolStripMenuItem.Click += new System.EventHandler(this.openOpportunitiesToolStripMenuItem_Click);
            // 
            // pipelineByProbabilityToolStripMenuItem
            // 
            this.pipelineByProbabilityToolStripMenuItem.Name = "pipelineByProbabilityToolStripMenuItem";
            this.pipelineByProbabilityToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.pipelineByProbabilityToolStripMenuItem.Text = "Pipeline by Probability";
            this.pipelineByProbabilityToolStripMenuItem.Click += new System.EventHandler(this.pipelineByProbabilityToolStripMenuItem_Click);
            // 
            // pipelineByStageToolStripMenuItem
            // 
            this.pipelineByStageToolStripMenuItem.Name = "pipelineByStageToolStripMenuItem";
            this.pipelineByStageToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.pipelineByStageToolStripMenuItem.Text = "Pipeline by Stage";
            this.pipelineByStageToolStripMenuItem.Click += new System.EventHandler(this.pipelineByStageToolStripMenuItem_Click);
            // 
            // opportunitiesByTypeToolStripMenuItem
            // 
            this.opportunitiesByTypeToolStripMenuItem.Name = "opportunitiesByTypeToolStripMenuItem";
            this.opportunitiesByTypeToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.opportunitiesByTypeToolStripMenuItem.Text = "Opportunities by Type";
            this.opportunitiesByTypeToolStripMenuItem.Click += new System.EventHandler(this.opportunitiesByTypeToolStripMenuItem_Click);
            // 
            // opportunitiesClosingByThisMonthToolStripMenuItem
            // 
            this.opportunitiesClosingByThisMonthToolStripMenuItem.Name = "opportunitiesClosingByThisMonthToolStripMenuItem";
            this.opportunitiesClosingByThisMonthToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.opportunitiesClosingByThisMonthToolStripMenuItem.Text = "Opportunities Closing by this Month";
            this.opportunitiesClosingByThisMonthToolStripMenuItem.Click += new System.EventHandler(this.opportunitiesClosingByThisMonthToolStripMenuItem_Click);
            // 
            // quotesToolStripMenuItem
            // 
            this.quotesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quotesByAccountsToolStripMenuItem,
            this.quotesByStageToolStripMenuItem});
            this.quotesToolStripMenuItem.Name = "quotesToolStripMenuItem";
            this.quotesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.quotesToolStripMenuItem.Text = "Quote";
            // 
            // quotesByAccountsToolStripMenuItem
            // 
            this.quotesByAccountsToolStripMenuItem.Name = "quotesByAccountsToolStripMenuItem";
            this.quotesByAccountsToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.quotesByAccountsToolStripMenuItem.Text = "Quotes By Accounts";
            this.quotesByAccountsToolStripMenuItem.Click += new System.EventHandler(this.quotesByAccountsToolStripMenuItem_Click);
            // 
            // quotesByStageToolStripMenuItem
            // 
            this.quotesByStageToolStripMenuItem.Name = "quotesByStageToolStripMenuItem";
            this.quotesByStageToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.quotesByStageToolStripMenuItem.Text = "Quotes By Stage";
            this.quotesByStageToolStripMenuItem.Click += new System.EventHandler(this.quotesByStageToolStripMenuItem_Click);
            // 
            // salesOrderToolStripMenuItem
            // 
            this.salesOrderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesOrderByAccountsToolStripMenuItem,
            this.salesOrderByStatusToolStripMenuItem,
            this.salesOrderByOwnerToolStripMenuItem});
            this.salesOrderToolStripMenuItem.Name = "salesOrderToolStripMenuItem";
            this.salesOrderToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.salesOrderToolStripMenuItem.Text = "Sales Order";
            // 
            // salesOrderByAccountsToolStripMenuItem
            // 
            this.salesOrderByAccountsToolStripMenuItem.Name = "salesOrderByAccountsToolStripMenuItem";
            this.salesOrderByAccountsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.salesOrderByAccountsToolStripMenuItem.Text = "Sales Orders By Accounts";
            this.salesOrderByAccountsToolStripMenuItem.Click += new System.EventHandler(this.salesOrderByAccountsToolStripMenuItem_Click);
            // 
            // salesOrderByStatusToolStripMenuItem
            // 
            this.salesOrderByStatusToolStripMenuItem.Name = "salesOrderByStatusToolStripMenuItem";
            this.salesOrderByStatusToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.salesOrderByStatusToolStripMenuItem.Text = "Sales Orders By Status";
            this.salesOrderByStatusToolStripMenuItem.Click += new System.EventHandler(this.salesOrderByStatusToolStripMenuItem_Click);
            // 
            // salesOrderByOwnerToolStripMenuItem
            // 
            this.salesOrderByOwnerToolStripMenuItem.Name = "salesOrderByOwnerToolStripMenuItem";
            this.salesOrderByOwnerToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.salesOrderByOwnerToolStripMenuItem.Text = "Sales Orders By Owner";
            this.salesOrderByOwnerToolStripMenuItem.Click += new System.EventHandler(this.salesOrderByOwnerToolStripMenuItem_Click);
            // 
            // purchaseOrderToolStripMenuItem
            // 
            this.purchaseOrderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contactsVsPurchasesToolStripMenuItem,
            this.purchaseOrdersByStatusToolStripMenuItem});
            this.purchaseOrderToolStripMenuItem.Name = "purchaseOrderToolStripMenuItem";
            this.purchaseOrderToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.purchaseOrderToolStripMenuItem.Text = "Purchase Order";
            // 
            // contactsVsPurchasesToolStripMenuItem
            // 
            this.contactsVsPurchasesToolStripMenuItem.Name = "contactsVsPurchasesToolStripMenuItem";
            this.contactsVsPurchasesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.contactsVsPurchasesToolStripMenuItem.Text = "Contacts Vs Purchases";
            this.contactsVsPurchasesToolStripMenuItem.Click += new System.EventHandler(this.contactsVsPurchasesToolStripMenuItem_Click);
            // 
            // purchaseOrdersByStatusToolStripMenuItem
            // 
            this.purchaseOrdersByStatusToolStripMenuItem.Name = "purchaseOrdersByStatusToolStripMenuItem";
            this.purchaseOrdersByStatusToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.purchaseOrdersByStatusToolStripMenuItem.Text = "Purchase Orders By Status";
            this.purchaseOrdersByStatusToolStripMenuItem.Click += new System.EventHandler(this.purchaseOrdersByStatusToolStripMenuItem_Click);
            // 
            // productsToolStripMenuItem
            // 
            this.productsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productsByCasesToolStripMenuItem,
            this.productsByCategoryToolStripMenuItem,
            this.productsBySupportTerminationDateToolStripMenuItem});
            this.productsToolStripMenuItem.Name = "productsToolStripMenuItem";
            this.productsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.productsToolStripMenuItem.Text = "Product";
            // 
            // productsByCasesToolStripMenuItem
            // 
            this.productsByCasesToolStripMenuItem.Name = "productsByCasesToolStripMenuItem";
            this.productsByCasesToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.productsByCasesToolStripMenuItem.Text = "Products By Cases";
            this.productsByCasesToolStripMenuItem.Click += new System.EventHandler(this.productsByCasesToolStripMenuItem_Click);
            // 
            // productsByCategoryToolStripMenuItem
            // 
            this.productsByCategoryToolStripMenuItem.Name = "productsByCategoryToolStripMenuItem";
            this.productsByCategoryToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.productsByCategoryToolStripMenuItem.Text = "Products By Category";
            this.productsByCategoryToolStripMenuItem.Click += new System.EventHandler(this.productsByCategoryToolStripMenuItem_Click);
            // 
            // productsBySupportTerminationDateToolStripMenuItem
            // 
            this.productsBySupportTerminationDateToolStripMenuItem.Name = "productsBySupportTerminationDateToolStripMenuItem";
            this.productsBySupportTerminationDateToolStripMenuItem.Size = new System.Drawing.Size(277, 22);
            this.productsBySupportTerminationDateToolStripMenuItem.Text = "Products By Support Termination Date";
            this.productsBySupportTerminationDateToolStripMenuItem.Visible = false;
            this.productsBySupportTerminationDateToolStripMenuItem.Click += new System.EventHandler(this.productsBySupportTerminationDateToolStripMenuItem_Click);
            // 
            // vendorsToolStripMenuItem
            // 
            this.vendorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.amountByVendorToolStripMenuItem,
            this.vendorsVsPurchasesToolStripMenuItem});
            this.vendorsToolStripMenuItem.Name = "vendorsToolStripMenuItem";
            this.vendorsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.vendorsToolStripMenuItem.Text = "Vendor";
            // 
            // amountByVendorToolStripMenuItem
            // 
            this.amountByVendorToolStripMenuItem.Name = "amountByVendorToolStripMenuItem";
            this.amountByVendorToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.amountByVendorToolStripMenuItem.Text = "Amount By Vendor";
            this.amountByVendorToolStripMenuItem.Click += new System.EventHandler(this.amountByVendorToolStripMenuItem_Click);
            // 
            // vendorsVsPurchasesToolStripMenuItem
            // 
            this.vendorsVsPurchasesToolStripMenuItem.Name = "vendorsVsPurchasesToolStripMenuItem";
            this.vendorsVsPurchasesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.vendorsVsPurchasesToolStripMenuItem.Text = "Vendors Vs Purchases";
            this.vendorsVsPurchasesToolStripMenuItem.Click += new System.EventHandler(this.vendorsVsPurchasesToolStripMenuItem_Click);
            // 
            // casesToolStripMenuItem
            // 
            this.casesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.casesByOriginToolStripMenuItem,
            this.casesByPriorityToolStripMenuItem,
            this.casesByStatusToolStripMenuItem});
            this.casesToolStripMenuItem.Name = "casesToolStripMenuItem";
            this.casesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.casesToolStripMenuItem.Text = "Case and Solution";
            // 
            // casesByOriginToolStripMenuItem
            // 
            this.casesByOriginToolStripMenuItem.Name = "casesByOriginToolStripMenuItem";
            this.casesByOriginToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.casesByOriginToolStripMenuItem.Text = "Cases By Origin";
            this.casesByOriginToolStripMenuItem.Click += new System.EventHandler(this.casesByOriginToolStripMenuItem_Click);
            // 
            // casesByPriorityToolStripMenuItem
            // 
            this.casesByPriorityToolStripMenuItem.Name = "casesByPriorityToolStripMenuItem";
            this.casesByPriorityToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.casesByPriorityToolStripMenuItem.Text = "Cases By Priority";
            this.casesByPriorityToolStripMenuItem.Click += new System.EventHandler(this.casesByPriorityToolStripMenuItem_Click);
            // 
            // casesByStatusToolStripMenuItem
            // 
            this.casesByStatusToolStripMenuItem.Name = "casesByStatusToolStripMenuItem";
            this.casesByStatusToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.casesByStatusToolStripMenuItem.Text = "Cases By Status";
            this.casesByStatusToolStripMenuItem.Click += new System.EventHandler(this.casesByStatusToolStripMenuItem_Click);
            // 
            // activityToolStripMenuItem
            // 
            this.activityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.todaysCallsToolStripMenuItem,
            this.tasksAndEventsToolStripMenuItem});
            this.activityToolStripMenuItem.Name = "activityToolStripMenuItem";
            this.activityToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.activityToolStripMenuItem.Text = "Activity";
            // 
            // todaysCallsToolStripMenuItem
            // 
            this.todaysCallsToolStripMenuItem.Name = "todaysCallsToolStripMenuItem";
            this.todaysCallsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.todaysCallsToolStripMenuItem.Text = "Today\'s Calls";
            this.todaysCallsToolStripMenuItem.Click += new System.EventHandler(this.todaysCallsToolStripMenuItem_Click);
            // 
            // tasksAndEventsToolStripMenuItem
            // 
            this.tasksAndEventsToolStripMenuItem.Name = "tasksAndEventsToolStripMenuItem";
            this.tasksAndEventsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.tasksAndEventsToolStripMenuItem.Text = "Tasks and Events";
            this.tasksAndEventsToolStripMenuItem.Click += new System.EventHandler(this.tasksAndEventsToolStripMenuItem_Click);
            // 
            // salesToolStripMenuItem
            // 
            this.salesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesByAccountToolStripMenuItem,
            this.salesByProductToolStripMenuItem,
            this.salesBySalesPersonToolStripMenuItem,
            this.zReportToolStripMenuItem});
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.salesToolStripMenuItem.Text = "Sales";
            // 
            // salesByAccountToolStripMenuItem
            // 
            this.salesByAccountToolStripMenuItem.Name = "salesByAccountToolStripMenuItem";
            this.salesByAccountToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.salesByAccountToolStripMenuItem.Text = "Sales By Account";
            this.salesByAccountToolStripMenuItem.Click += new System.EventHandler(this.salesByAccountToolStripMenuItem_Click);
            // 
            // salesByProductToolStripMenuItem
            // 
            this.salesByProductToolStripMenuItem.Name = "salesByProductToolStripMenuItem";
            this.salesByProductToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.salesByProductToolStripMenuItem.Text = "Sales By Product";
            this.salesByProductToolStripMenuItem.Click += new System.EventHandler(this.salesByProductToolStripMenuItem_Click);
            // 
            // salesBySalesPersonToolStripMenuItem
            // 
            this.salesBySalesPersonToolStripMenuItem.Name = "salesBySalesPersonToolStripMenuItem";
            this.salesBySalesPersonToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.salesBySalesPersonToolStripMenuItem.Text = "Sales By Sales Person";
            this.salesBySalesPersonToolStripMenuItem.Click += new System.EventHandler(this.salesBySalesPersonToolStripMenuItem_Click);
            // 
            // receivablesToolStripMenuItem
            // 
            this.receivablesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountBalancesToolStripMenuItem,
            this.invoiceAgingToolStripMenuItem,
            this.invoiceDetailsToolStripMenuItem,
            this.bankChargesToolStripMenuItem,
            this.invoiceByStatusToolStripMenuItem});
            this.receivablesToolStripMenuItem.Name = "receivablesToolStripMenuItem";
            this.receivablesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.receivablesToolStripMenuItem.Text = "Invoice/Receivables";
            // 
            // accountBalancesToolStripMenuItem
            // 
            this.accountBalancesToolStripMenuItem.Name = "accountBalancesToolStripMenuItem";
            this.accountBalancesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.accountBalancesToolStripMenuItem.Text = "Account Balances";
            this.accountBalancesToolStripMenuItem.Click += new System.EventHandler(this.accountBalancesToolStripMenuItem_Click);
            // 
            // invoiceAgingToolStripMenuItem
            // 
            this.invoiceAgingToolStripMenuItem.Name = "invoiceAgingToolStripMenuItem";
            this.invoiceAgingToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.invoiceAgingToolStripMenuItem.Text = "Invoice Aging";
            this.invoiceAgingToolStripMenuItem.Click += new System.EventHandler(this.invoiceAgingToolStripMenuItem_Click);
            // 
            // invoiceDetailsToolStripMenuItem
            // 
            this.invoiceDetailsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.byDueDateToolStripMenuItem,
            this.byInvoiceDateToolStripMenuItem});
            this.invoiceDetailsToolStripMenuItem.Name = "invoiceDetailsToolStripMenuItem";
            this.invoiceDetailsToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.invoiceDetailsToolStripMenuItem.Text = "Invoice Details";
            // 
            // byDueDateToolStripMenuItem
            // 
            this.byDueDateToolStripMenuItem.Name = "byDueDateToolStripMenuItem";
            this.byDueDateToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.byDueDateToolStripMenuItem.Text = "By Due Date";
            this.byDueDateToolStripMenuItem.Click += new System.EventHandler(this.byDueDateToolStripMenuItem_Click);
            // 
            // byInvoiceDateToolStripMenuItem
            // 
            this.byInvoiceDateToolStripMenuItem.Name = "byInvoiceDateToolStripMenuItem";
            this.byInvoiceDateToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.byInvoiceDateToolStripMenuItem.Text = "By Invoice Date";
            this.byInvoiceDateToolStripMenuItem.Click += new System.EventHandler(this.byInvoiceDateToolStripMenuItem_Click);
            // 
            // bankChargesToolStripMenuItem
            // 
            this.bankChargesToolStripMenuItem.Name = "bankChargesToolStripMenuItem";
            this.bankChargesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.bankChargesToolStripMenuItem.Text = "Bank Charges";
            this.bankChargesToolStripMenuItem.Click += new System.EventHandler(this.bankChargesToolStripMenuItem_Click);
            // 
            // invoiceByStatusToolStripMenuItem
            // 
            this.invoiceByStatusToolStripMenuItem.Name = "invoiceByStatusToolStripMenuItem";
            this.invoiceByStatusToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.invoiceByStatusToolStripMenuItem.Text = "Invoice By Status";
            this.invoiceByStatusToolStripMenuItem.Click += new System.EventHandler(this.invoiceByStatusToolStripMenuItem_Click);
            // 
            // paymentsReceivedToolStripMenuItem
            // 
            this.paymentsReceivedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paymentsReceivedToolStripMenuItem1,
            this.timeToGetPaidToolStripMenuItem,
            this.refundHistoryToolStripMenuItem,
            this.creditHistoryToolStripMenuItem});
            this.paymentsReceivedToolStripMenuItem.Name = "paymentsReceivedToolStripMenuItem";
            this.paymentsReceivedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.paymentsReceivedToolStripMenuItem.Text = "Payments Received";
            // 
            // paymentsReceivedToolStripMenuItem1
            // 
            this.paymentsReceivedToolStripMenuItem1.Name = "paymentsReceivedToolStripMenuItem1";
            this.paymentsReceivedToolStripMenuItem1.Size = new System.Drawing.Size(176, 22);
            this.paymentsReceivedToolStripMenuItem1.Text = "Payments Received";
            this.paymentsReceivedToolStripMenuItem1.Click += new System.EventHandler(this.paymentsReceivedToolStripMenuItem1_Click);
            // 
            // timeToGetPaidToolStripMenuItem
            // 
            this.timeToGetPaidToolStripMenuItem.Name = "timeToGetPaidToolStripMenuItem";
            this.timeToGetPaidToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.timeToGetPaidToolStripMenuItem.Text = "Time To Get Paid";
            this.timeToGetPaidToolStripMenuItem.Click += new System.EventHandler(this.timeToGetPaidToolStripMenuItem_Click);
            // 
            // refundHistoryToolStripMenuItem
            // 
            this.refundHistoryToolStripMenuItem.Name = "refundHistoryToolStripMenuItem";
            this.refundHistoryToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.refundHistoryToolStripMenuItem.Text = "Refund History";
            this.refundHistoryToolStripMenuItem.Click += new System.EventHandler(this.refundHistoryToolStripMenuItem_Click);
            // 
            // creditHistoryToolStripMenuItem
            // 
            this.creditHistoryToolStripMenuItem.Name = "creditHistoryToolStripMenuItem";
            this.creditHistoryToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.creditHistoryToolStripMenuItem.Text = "Credit History";
            this.creditHistoryToolStripMenuItem.Click += new System.EventHandler(this.creditHistoryToolStripMenuItem_Click);
            // 
            // expensesToolStripMenuItem
            // 
            this.expensesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expensesByCategoryToolStripMenuItem});
            this.expensesToolStripMenuItem.Name = "expensesToolStripMenuItem";
            this.expensesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.expensesToolStripMenuItem.Text = "Expenses";
            // 
            // expensesByCategoryToolStripMenuItem
            // 
            this.expensesByCategoryToolStripMenuItem.Name = "expensesByCategoryToolStripMenuItem";
            this.expensesByCategoryToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.expensesByCategoryToolStripMenuItem.Text = "Expenses By Category";
            this.expensesByCategoryToolStripMenuItem.Click += new System.EventHandler(this.expensesByCategoryToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeToolStripMenuItem,
            this.preferencesToolStripMenuItem,
            this.syncEmailToolStripMenuItem,
            this.administratorToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.templateManagerToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(48, 20);
            this.toolStripMenuItem1.Text = "Tools";
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.customizeToolStripMenuItem.Text = "Customize";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(104, 22);
            this.toolStripMenuItem2.Text = "Fields";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // syncEmailToolStripMenuItem
            // 
            this.syncEmailToolStripMenuItem.Name = "syncEmailToolStripMenuItem";
            this.syncEmailToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.syncEmailToolStripMenuItem.Text = "Sync Email";
            this.syncEmailToolStripMenuItem.Click += new System.EventHandler(this.syncEmailToolStripMenuItem_Click);
            // 
            // administratorToolStripMenuItem
            // 
            this.administratorToolStripMenuItem.Name = "administratorToolStripMenuItem";
            this.administratorToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.administratorToolStripMenuItem.Text = "Administrator";
            this.administratorToolStripMenuItem.Click += new System.EventHandler(this.administratorToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // templateManagerToolStripMenuItem
            // 
            this.templateManagerToolStripMenuItem.Name = "templateManagerToolStripMenuItem";
            this.templateManagerToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.templateManagerToolStripMenuItem.Text = "Template Manager";
            this.templateManagerToolStripMenuItem.Click += new System.EventHandler(this.templateManagerToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualsToolStripMenuItem,
            this.reportAnIssueBugToolStripMenuItem,
            this.aboutRapidCRMToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // manualsToolStripMenuItem
            // 
            this.manualsToolStripMenuItem.Name = "manualsToolStripMenuItem";
            this.manualsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.manualsToolStripMenuItem.Text = "Documentation";
            this.manualsToolStripMenuItem.Visible = false;
            // 
            // reportAnIssueBugToolStripMenuItem
            // 
            this.reportAnIssueBugToolStripMenuItem.Name = "reportAnIssueBugToolStripMenuItem";
            this.reportAnIssueBugToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.reportAnIssueBugToolStripMenuItem.Text = "Report an Issue/Bug";
            this.reportAnIssueBugToolStripMenuItem.Click += new System.EventHandler(this.reportAnIssueBugToolStripMenuItem_Click);
            // 
            // aboutRapidCRMToolStripMenuItem
            // 
            this.aboutRapidCRMToolStripMenuItem.Name = "aboutRapidCRMToolStripMenuItem";
            this.aboutRapidCRMToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutRapidCRMToolStripMenuItem.Text = "About Rapid CRM";
            this.aboutRapidCRMToolStripMenuItem.Click += new System.EventHandler(this.aboutRapidCRMToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbActivities,
            this.tsbCalendar,
            this.tsbLeads,
            this.tsbContacts,
            this.tsbAccounts,
            this.tsbOpportunities,
            this.tsbQuotes,
            this.tsbSalesOrders,
            this.tsbInvoices,
            this.tsbPurchaseOrders,
            this.tsbProducts,
            this.tsbVendors,
            this.tsbCampaigns,
            this.tsbCases,
            this.tsbSolutions,
            this.tsbPriceBooks,
            this.toolStripButtonExpense});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1276, 32);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked_1);
            // 
            // tsbActivities
            // 
            this.tsbActivities.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbActivities.Image = ((System.Drawing.Image)(resources.GetObject("tsbActivities.Image")));
            this.tsbActivities.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbActivities.Name = "tsbActivities";
            this.tsbActivities.Size = new System.Drawing.Size(81, 29);
            this.tsbActivities.Text = "Activities";
            this.tsbActivities.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // tsbCalendar
            // 
            this.tsbCalendar.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbCalendar.Image = ((System.Drawing.Image)(resources.GetObject("tsbCalendar.Image")));
            this.tsbCalendar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCalendar.Name = "tsbCalendar";
            this.tsbCalendar.Size = new System.Drawing.Size(82, 29);
            this.tsbCalendar.Text = "Calendar";
            this.tsbCalendar.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // tsbLeads
            // 
            this.tsbLeads.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbLeads.Image = ((System.Drawing.Image)(resources.GetObject("tsbLeads.Image")));
            this.tsbLeads.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLeads.Name = "tsbLeads";
            this.tsbLeads.Size = new System.Drawing.Size(65, 29);
            this.tsbLeads.Text = "Leads";
            this.tsbLeads.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbContacts
            // 
            this.tsbContacts.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbContacts.Image = ((System.Drawing.Image)(resources.GetObject("tsbContacts.Image")));
            this.tsbContacts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbContacts.Name = "tsbContacts";
            this.tsbContacts.Size = new System.Drawing.Size(81, 29);
            this.tsbContacts.Text = "Contacts";
            this.tsbContacts.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // tsbAccounts
            // 
            this.tsbAccounts.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbAccounts.Image = ((System.Drawing.Image)(resources.GetObject("tsbAccounts.Image")));
            this.tsbAccounts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAccounts.Name = "tsbAccounts";
            this.tsbAccounts.Size = new System.Drawing.Size(83, 29);
            this.tsbAccounts.Text = "Accounts";
            this.tsbAccounts.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tsbOpportunities
            // 
            this.tsbOpportunities.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbOpportunities.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpportunities.Image")));
            this.tsbOpportunities.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpportunities.Name = "tsbOpportunities";
            this.tsbOpportunities.Size = new System.Drawing.Size(109, 29);
            this.tsbOpportunities.Text = "Opportunities";
            this.tsbOpportunities.Click += new System.EventHandler(this.tsbOpportunities_Click);
            // 
            // tsbQuotes
            // 
            this.tsbQuotes.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbQuotes.Image = ((System.Drawing.Image)(resources.GetObject("tsbQuotes.Image")));
            this.tsbQuotes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuotes.Name = "tsbQuotes";
            this.tsbQuotes.Size = new System.Drawing.Size(74, 29);
            this.tsbQuotes.Text = "Quotes";
            this.tsbQuotes.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // tsbSalesOrders
            // 
            this.tsbSalesOrders.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbSalesOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsbSalesOrders.Image")));
            this.tsbSalesOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSalesOrders.Name = "tsbSalesOrders";
            this.tsbSalesOrders.Size = new System.Drawing.Size(100, 29);
            this.tsbSalesOrders.Text = "Sales Orders";
            this.tsbSalesOrders.Click += new System.EventHandler(this.tsbSalesOrders_Click);
            // 
            // tsbInvoices
            // 
            this.tsbInvoices.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbInvoices.Image = ((System.Drawing.Image)(resources.GetObject("tsbInvoices.Image")));
            this.tsbInvoices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInvoices.Name = "tsbInvoices";
            this.tsbInvoices.Size = new System.Drawing.Size(77, 29);
            this.tsbInvoices.Text = "Invoices";
            this.tsbInvoices.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // tsbPurchaseOrders
            // 
            this.tsbPurchaseOrders.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbPurchaseOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsbPurchaseOrders.Image")));
            this.tsbPurchaseOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPurchaseOrders.Name = "tsbPurchaseOrders";
            this.tsbPurchaseOrders.Size = new System.Drawing.Size(120, 29);
            this.tsbPurchaseOrders.Text = "Purchase Orders";
            this.tsbPurchaseOrders.Click += new System.EventHandler(this.tsbPurchaseOrders_Click);
            // 
            // tsbProducts
            // 
            this.tsbProducts.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbProducts.Image = ((System.Drawing.Image)(resources.GetObject("tsbProducts.Image")));
            this.tsbProducts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProducts.Name = "tsbProducts";
            this.tsbProducts.Size = new System.Drawing.Size(81, 29);
            this.tsbProducts.Text = "Products";
            this.tsbProducts.Click += new System.EventHandler(this.tsbProducts_Click);
            // 
            // tsbVendors
            // 
            this.tsbVendors.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbVendors.Image = ((System.Drawing.Image)(resources.GetObject("tsbVendors.Image")));
            this.tsbVendors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVendors.Name = "tsbVendors";
            this.tsbVendors.Size = new System.Drawing.Size(79, 29);
            this.tsbVendors.Text = "Vendors";
            this.tsbVendors.Click += new System.EventHandler(this.tsbVendors_Click);
            // 
            // tsbCampaigns
            // 
            this.tsbCampaigns.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbCampaigns.Image = ((System.Drawing.Image)(resources.GetObject("tsbCampaigns.Image")));
            this.tsbCampaigns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCampaigns.Name = "tsbCampaigns";
            this.tsbCampaigns.Size = new System.Drawing.Size(93, 29);
            this.tsbCampaigns.Text = "Campaigns";
            this.tsbCampaigns.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // tsbCases
            // 
            this.tsbCases.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbCases.Image = ((System.Drawing.Image)(resources.GetObject("tsbCases.Image")));
            this.tsbCases.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCases.Name = "tsbCases";
            this.tsbCases.Size = new System.Drawing.Size(65, 29);
            this.tsbCases.Text = "Cases";
            this.tsbCases.Click += new System.EventHandler(this.tsbCases_Click);
            // 
            // tsbSolutions
            // 
            this.tsbSolutions.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.tsbSolutions.Image = ((System.Drawing.Image)(resources.GetObject("tsbSolutions.Image")));
            this.tsbSolutions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSolutions.Name = "tsbSolutions";
            this.tsbSolutions.Size = new System.Drawing.Size(85, 29);
            this.tsbSolutions.Text = "Solutions";
            this.tsbSolutions.Click += new System.EventHandler(this.tsbSolutions_Click);
            // 
            // tsbPriceBooks
            // 
            this.tsbPriceBooks.Image = ((System.Drawing.Image)(resources.GetObject("tsbPriceBooks.Image")));
            this.tsbPriceBooks.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPriceBooks.Name = "tsbPriceBooks";
            this.tsbPriceBooks.Size = new System.Drawing.Size(97, 29);
            this.tsbPriceBooks.Text = "Price Books";
            this.tsbPriceBooks.Visible = false;
            this.tsbPriceBooks.Click += new System.EventHandler(this.tsbPriceBooks_Click);
            // 
            // toolStripButtonExpense
            // 
            this.toolStripButtonExpense.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExpense.Image")));
            this.toolStripButtonExpense.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExpense.Name = "toolStripButtonExpense";
            this.toolStripButtonExpense.Size = new System.Drawing.Size(83, 29);
            this.toolStripButtonExpense.Text = "Expenses";
            this.toolStripButtonExpense.Click += new System.EventHandler(this.toolStripButtonExpense_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExpense);
            this.panel1.Controls.Add(this.btnCalendar);
            this.panel1.Controls.Add(this.btnSolution);
            this.panel1.Controls.Add(this.btnCase);
            this.panel1.Controls.Add(this.btnSalesOrder);
            this.panel1.Controls.Add(this.paginationPanel);
            this.panel1.Controls.Add(this.btnPurchaseOrder);
            this.panel1.Controls.Add(this.btnPriceBook);
            this.panel1.Controls.Add(this.btnVendors);
            this.panel1.Controls.Add(this.btnProducts);
            this.panel1.Controls.Add(this.btnOpportunity);
            this.panel1.Controls.Add(this.btnCampaigns);
            this.panel1.Controls.Add(this.btnContacts);
            this.panel1.Controls.Add(this.btnActivity);
            this.panel1.Controls.Add(this.btnInvoices);
            this.panel1.Controls.Add(this.btnAccounts);
            this.panel1.Controls.Add(this.btnQuotes);
            this.panel1.Controls.Add(this.btnLeads);
            this.panel1.Controls.Add(this.labelLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(98, 694);
            this.panel1.TabIndex = 12;
            // 
            // btnExpense
            // 
            this.btnExpense.Location = new System.Drawing.Point(1, 487);
            this.btnExpense.Name = "btnExpense";
            this.btnExpense.Size = new System.Drawing.Size(95, 32);
            this.btnExpense.TabIndex = 40;
            this.btnExpense.Text = "Expenses";
            this.btnExpense.UseVisualStyleBackColor = true;
            this.btnExpense.Click += new System.EventHandler(this.btnExpense_Click);
            // 
            // btnCalendar
            // 
            this.btnCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalendar.Location = new System.Drawing.Point(0, 53);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(95, 32);
            this.btnCalendar.TabIndex = 39;
            this.btnCalendar.Text = "Calendar";
            this.btnCalendar.UseVisualStyleBackColor = true;
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            // 
            // btnSolution
            // 
            this.btnSolution.Location = new System.Drawing.Point(1, 456);
            this.btnSolution.Name = "btnSolution";
            this.btnSolution.Size = new System.Drawing.Size(95, 32);
            this.btnSolution.TabIndex = 38;
            this.btnSolution.Text = "Solutions";
            this.btnSolution.UseVisualStyleBackColor = true;
            this.btnSolution.Click += new System.EventHandler(this.btnSolution_Click);
            // 
            // btnCase
            // 
            this.btnCase.Location = new System.Drawing.Point(1, 425);
            this.btnCase.Name = "btnCase";
            this.btnCase.Size = new System.Drawing.Size(95, 32);
            this.btnCase.TabIndex = 37;
            this.btnCase.Text = "Cases";
            this.btnCase.UseVisualStyleBackColor = true;
            this.btnCase.Click += new System.EventHandler(this.btnCase_Click);
            // 
            // btnSalesOrder
            // 
            this.btnSalesOrder.Location = new System.Drawing.Point(1, 239);
            this.btnSalesOrder.Name = "btnSalesOrder";
            this.btnSalesOrder.Size = new System.Drawing.Size(95, 32);
            this.btnSalesOrder.TabIndex = 36;
            this.btnSalesOrder.Text = "Sales Orders";
            this.btnSalesOrder.UseVisualStyleBackColor = true;
            this.btnSalesOrder.Click += new System.EventHandler(this.btnSalesOrder_Click);
            // 
            // paginationPanel
            // 
            this.paginationPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.paginationPanel.ForeColor = System.Drawing.SystemColors.Highlight;
            this.paginationPanel.Location = new System.Drawing.Point(200, 663);
            this.paginationPanel.Name = "paginationPanel";
            this.paginationPanel.Size = new System.Drawing.Size(946, 33);
            this.paginationPanel.TabIndex = 2;
            // 
            // btnPurchaseOrder
            // 
            this.btnPurchaseOrder.Location = new System.Drawing.Point(1, 301);
            this.btnPurchaseOrder.Name = "btnPurchaseOrder";
            this.btnPurchaseOrder.Size = new System.Drawing.Size(95, 32);
            this.btnPurchaseOrder.TabIndex = 35;
            this.btnPurchaseOrder.Text = "Purchase Orders";
            this.btnPurchaseOrder.UseVisualStyleBackColor = true;
            this.btnPurchaseOrder.Click += new System.EventHandler(this.btnPurchaseOrder_Click);
            // 
            // btnPriceBook
            // 
            this.btnPriceBook.Location = new System.Drawing.Point(1, 518);
            this.btnPriceBook.Name = "btnPriceBook";
            this.btnPriceBook.Size = new System.Drawing.Size(95, 32);
            this.btnPriceBook.TabIndex = 34;
            this.btnPriceBook.Text = "Price Books";
            this.btnPriceBook.UseVisualStyleBackColor = true;
            this.btnPriceBook.Visible = false;
            this.btnPriceBook.Click += new System.EventHandler(this.btnPriceBook_Click);
            // 
            // btnVendors
            // 
            this.btnVendors.Location = new System.Drawing.Point(1, 363);
            this.btnVendors.Name = "btnVendors";
            this.btnVendors.Size = new System.Drawing.Size(95, 32);
            this.btnVendors.TabIndex = 33;
            this.btnVendors.Text = "Vendors";
            this.btnVendors.UseVisualStyleBackColor = true;
            this.btnVendors.Click += new System.EventHandler(this.btnVendors_Click);
            // 
            // btnProducts
            // 
            this.btnProducts.Location = new System.Drawing.Point(1, 332);
            this.btnProducts.Name = "btnProducts";
            this.btnProducts.Size = new System.Drawing.Size(95, 32);
            this.btnProducts.TabIndex = 32;
            this.btnProducts.Text = "Products";
            this.btnProducts.UseVisualStyleBackColor = true;
            this.btnProducts.Click += new System.EventHandler(this.btnProducts_Click);
            // 
            // btnOpportunity
            // 
            this.btnOpportunity.Location = new System.Drawing.Point(0, 177);
            this.btnOpportunity.Name = "btnOpportunity";
            this.btnOpportunity.Size = new System.Drawing.Size(95, 32);
            this.btnOpportunity.TabIndex = 31;
            this.btnOpportunity.Text = "Opportunities";
            this.btnOpportunity.UseVisualStyleBackColor = true;
            this.btnOpportunity.Click += new System.EventHandler(this.btnOpportunity_Click);
            // 
            // btnCampaigns
            // 
            this.btnCampaigns.Location = new System.Drawing.Point(1, 394);
            this.btnCampaigns.Name = "btnCampaigns";
            this.btnCampaigns.Size = new System.Drawing.Size(95, 32);
            this.btnCampaigns.TabIndex = 30;
            this.btnCampaigns.Text = "Campaigns";
            this.btnCampaigns.UseVisualStyleBackColor = true;
            this.btnCampaigns.Click += new System.EventHandler(this.btnCampaigns_Click);
            // 
            // btnContacts
            // 
            this.btnContacts.Location = new System.Drawing.Point(0, 115);
            this.btnContacts.Name = "btnContacts";
            this.btnContacts.Size = new System.Drawing.Size(95, 32);
            this.btnContacts.TabIndex = 26;
            this.btnContacts.Text = "Contacts";
            this.btnContacts.UseVisualStyleBackColor = true;
            this.btnContacts.Click += new System.EventHandler(this.btnContacts_Click);
            // 
            // btnActivity
            // 
            this.btnActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivity.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnActivity.Location = new System.Drawing.Point(0, 22);
            this.btnActivity.Name = "btnActivity";
            this.btnActivity.Size = new System.Drawing.Size(95, 32);
            this.btnActivity.TabIndex = 29;
            this.btnActivity.Text = "Activities";
            this.btnActivity.UseVisualStyleBackColor = true;
            this.btnActivity.Click += new System.EventHandler(this.btnActivity_Click);
            // 
            // btnInvoices
            // 
            this.btnInvoices.Location = new System.Drawing.Point(1, 270);
            this.btnInvoices.Name = "btnInvoices";
            this.btnInvoices.Size = new System.Drawing.Size(95, 32);
            this.btnInvoices.TabIndex = 28;
            this.btnInvoices.Text = "Invoices";
            this.btnInvoices.UseVisualStyleBackColor = true;
            this.btnInvoices.Click += new System.EventHandler(this.btnInvoices_Click);
            // 
            // btnAccounts
            // 
            this.btnAccounts.Location = new System.Drawing.Point(0, 146);
            this.btnAccounts.Name = "btnAccounts";
            this.btnAccounts.Size = new System.Drawing.Size(95, 32);
            this.btnAccounts.TabIndex = 27;
            this.btnAccounts.Text = "Accounts";
            this.btnAccounts.UseVisualStyleBackColor = true;
            this.btnAccounts.Click += new System.EventHandler(this.btnAccounts_Click);
            // 
            // btnQuotes
            // 
            this.btnQuotes.Location = new System.Drawing.Point(1, 208);
            this.btnQuotes.Name = "btnQuotes";
            this.btnQuotes.Size = new System.Drawing.Size(95, 32);
            this.btnQuotes.TabIndex = 26;
            this.btnQuotes.Text = "Quotes";
            this.btnQuotes.UseVisualStyleBackColor = true;
            this.btnQuotes.Click += new System.EventHandler(this.btnQuotes_Click);
            // 
            // btnLeads
            // 
            this.btnLeads.Location = new System.Drawing.Point(0, 84);
            this.btnLeads.Name = "btnLeads";
            this.btnLeads.Size = new System.Drawing.Size(95, 32);
            this.btnLeads.TabIndex = 25;
            this.btnLeads.Text = "Leads";
            this.btnLeads.UseVisualStyleBackColor = true;
            this.btnLeads.Click += new System.EventHandler(this.btnLeads_Click);
            // 
            // labelLeft
            // 
            this.labelLeft.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.labelLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeft.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelLeft.Location = new System.Drawing.Point(0, 0);
            this.labelLeft.Name = "labelLeft";
            this.labelLeft.Size = new System.Drawing.Size(98, 22);
            this.labelLeft.TabIndex = 24;
            this.labelLeft.Text = "Workplace";
            this.labelLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridMain
            // 
            this.dataGridMain.AllowUserToAddRows = false;
            this.dataGridMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            this.dataGridMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridMain.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c1,
            this.c2});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridMain.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridMain.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridMain.Location = new System.Drawing.Point(0, 65);
            this.dataGridMain.Name = "dataGridMain";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMain.Size = new System.Drawing.Size(975, 510);
            this.dataGridMain.TabIndex = 13;
            this.dataGridMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMain_CellClick);
            this.dataGridMain.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMain_CellContentClick);
            this.dataGridMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMain_CellDoubleClick);
            // 
            // c1
            // 
            this.c1.HeaderText = "";
            this.c1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.c1.Name = "c1";
            this.c1.Text = "Edit";
            this.c1.UseColumnTextForLinkValue = true;
            this.c1.Width = 35;
            // 
            // c2
            // 
            this.c2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        }
    }
}
