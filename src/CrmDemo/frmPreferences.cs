/*
 * Implements the Preferences dialog, which shows the application's `Properties.Settings.Default`
 * values in tabbed controls and writes them back on Apply or OK. `frmPreferences_Load` copies each
 * setting into its control. The Browse handlers share one folder dialog to fill the read-only path
 * boxes. `savePreferences` copies every control back into the in-memory settings and updates
 * `Constants.EXCEL_EXTENSION`. It then writes the settings to disk with `Save` only when
 * `isDaysValid` and `isDaysValid_Alert` both accept the day fields. `InitializeComponent` must run
 * before Load, because every handler reads and writes the controls it creates.
 */
using System;
using System.Windows.Forms;
using CrmDemo;

namespace CrmDemo
{
	public class frmPreferences : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabPreferences;
		private System.Windows.Forms.TabPage tabPageEmail;
		private System.Windows.Forms.TabPage tabPageFolders;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnLogoPathBrowse;
		private System.Windows.Forms.TextBox txtLogoPath;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnPurchaseOrderBrowse;
		private System.Windows.Forms.TextBox txtPurchaseOrderPath;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnSalesOrderBrowse;
		private System.Windows.Forms.TextBox txtSalesOrderPath;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnInvoiceBrowse;
		private System.Windows.Forms.TextBox txtInvoicePath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnQuoteBrowse;
		private System.Windows.Forms.TextBox txtQuotePath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageModuleAttachments;
		private System.Windows.Forms.Button btnEmailAttachmentBrowse;
		private System.Windows.Forms.TextBox txtEmailAttachmentPath;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnModuleAttachmentBrowse;
		private System.Windows.Forms.TextBox txtModuleAttachmentPath;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// One dialog instance is shared by every Browse button, so its `SelectedPath` carries over
		/// from one Browse click to the next unless the handler overwrites it.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.TabPage tabPageTax;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtTax;
		private System.Windows.Forms.TabPage tabPageCalendar;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtSalesOrderDaysAfter;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtInvoiceDaysAfter;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtTaskDaysAfter;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtEventDaysAfter;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtSalesOrderDaysBefore;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtInvoiceDaysBefore;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtTaskDaysBefore;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtEventDaysBefore;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabPage tabTermsAndConditions;
		private System.Windows.Forms.TextBox txtTermsAndConditions;
		private System.Windows.Forms.Label label18;
		/// <summary>
		/// Docked to fill the form with `AutoScroll` on, so the tab control and the OK, Cancel and
		/// Apply buttons scroll together when the window is smaller than its contents.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabPage tabSearch;
		private System.Windows.Forms.TextBox txtRecordsPerPage;
		private System.Windows.Forms.Label label19;
        /// <summary>
        /// The Alert tab's checkboxes, labels and day boxes are all made invisible in
        /// `InitializeComponent`. Their values are still loaded, saved and validated like the
        /// visible fields.
        /// </summary>
        private System.Windows.Forms.TabPage tabAlert;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtSalesOrderAlertDaysBefore;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtInvoiceAlertDaysBefore;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtTaskAlertDaysBefore;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtEventAlertDaysBefore;
        private System.Windows.Forms.CheckBox chkSalesOrderAlerts;
        private System.Windows.Forms.CheckBox chkInvoiceAlerts;
        private System.Windows.Forms.CheckBox chkTaskAlerts;
        private System.Windows.Forms.CheckBox chkEventAlerts;
        private System.Windows.Forms.CheckBox chkAllAlerts;
        private System.Windows.Forms.Button btnExportData;
        private System.Windows.Forms.TextBox txtExportDataPath;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TabPage tabExportData;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Both radio buttons sit in `groupBox1`, so checking one unchecks the other. `.xlsx`
        /// starts checked here, but Load replaces that choice with the stored `Xlsx` setting.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoXls;
        private System.Windows.Forms.RadioButton rdoXlsx;
        private System.Windows.Forms.Button btnImportData;
        private System.Windows.Forms.TextBox txtImportData;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnImportTemplate;
        private System.Windows.Forms.TextBox txtImportTemplatesPath;
        private System.Windows.Forms.Label label26;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not during
			// finalization. The base Form then releases the controls and the window handle.
			if( disposing )
			{
				// `components` is never assigned in `InitializeComponent`, so this null check is
				// what keeps Dispose from throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		/// <summary>
		/// Builds every control and places it on its tab page, with layout suspended until the
		/// whole tree is built. It wires the Click, CheckedChanged and Load handlers. The order of
		/// the `tabPreferences.Controls.Add` calls sets the order of the tabs.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabPreferences = new System.Windows.Forms.TabControl();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.btnEmailAttachmentBrowse = new System.Windows.Forms.Button();
            this.txtEmailAttachmentPath = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPageFolders = new System.Windows.Forms.TabPage();
            this.btnImportData = new System.Windows.Forms.Button();
            this.txtImportData = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnExportData = new System.Windows.Forms.Button();
            this.txtExportDataPath = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnLogoPathBrowse = new System.Windows.Forms.Button();
            this.txtLogoPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPurchaseOrderBrowse = new System.Windows.Forms.Button();
            this.txtPurchaseOrderPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSalesOrderBrowse = new System.Windows.Forms.Button();
            this.txtSalesOrderPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnInvoiceBrowse = new System.Windows.Forms.Button();
            this.txtInvoicePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnQuoteBrowse = new System.Windows.Forms.Button();
            this.txtQuotePath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageModuleAttachments = new System.Windows.Forms.TabPage();
            this.btnModuleAttachmentBrowse = new System.Windows.Forms.Button();
            this.txtModuleAttachmentPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageTax = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.tabPageCalendar = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSalesOrderDaysAfter = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtInvoiceDaysAfter = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTaskDaysAfter = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEventDaysAfter = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSalesOrderDaysBefore = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtInvoiceDaysBefore = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTaskDaysBefore = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtEventDaysBefore = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tabTermsAndConditions = new System.Windows.Forms.TabPage();
            this.txtTermsAndConditions = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabSearch = new System.Windows.Forms.TabPage();
            this.txtRecordsPerPage = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabAlert = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSalesOrderAlertDaysBefore = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtInvoiceAlertDaysBefore = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTaskAlertDaysBefore = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtEventAlertDaysBefore = new System.Windows.Forms.TextBox();
            this.chkSalesOrderAlerts = new System.Windows.Forms.CheckBox();
            this.chkInvoiceAlerts = new System.Windows.Forms.CheckBox();
            this.chkTaskAlerts = new System.Windows.Forms.CheckBox();
            this.chkEventAlerts = new System.Windows.Forms.CheckBox();
            this.chkAllAlerts = new System.Windows.Forms.CheckBox();
            this.tabExportData = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoXls = new System.Windows.Forms.RadioButton();
            this.rdoXlsx = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnImportTemplate = new System.Windows.Forms.Button();
            this.txtImportTemplatesPath = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPreferences.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.tabPageFolders.SuspendLayout();
            this.tabPageModuleAttachments.SuspendLayout();
            this.tabPageTax.SuspendLayout();
            this.tabPageCalendar.SuspendLayout();
            this.tabTermsAndConditions.SuspendLayout();
            this.tabSearch.SuspendLayout();
            this.tabAlert.SuspendLayout();
            this.tabExportData.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPreferences
            // 
            this.tabPreferences.Controls.Add(this.tabPageEmail);
            this.tabPreferences.Controls.Add(this.tabPageFolders);
            this.tabPreferences.Controls.Add(this.tabPageModuleAttachments);
            this.tabPreferences.Controls.Add(this.tabPageTax);
            this.tabPreferences.Controls.Add(this.tabPageCalendar);
            this.tabPreferences.Controls.Add(this.tabTermsAndConditions);
            this.tabPreferences.Controls.Add(this.tabSearch);
            this.tabPreferences.Controls.Add(this.tabAlert);
            this.tabPreferences.Controls.Add(this.tabExportData);
            this.tabPreferences.Location = new System.Drawing.Point(12, 11);
            this.tabPreferences.Name = "tabPreferences";
            this.tabPreferences.SelectedIndex = 0;
            this.tabPreferences.Size = new System.Drawing.Size(576, 524);
            this.tabPreferences.TabIndex = 0;
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.Controls.Add(this.btnEmailAttachmentBrowse);
            this.tabPageEmail.Controls.Add(this.txtEmailAttachmentPath);
            this.tabPageEmail.Controls.Add(this.label6);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 22);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.Size = new System.Drawing.Size(568, 498);
            this.tabPageEmail.TabIndex = 0;
            this.tabPageEmail.Text = "Email";
            this.tabPageEmail.UseVisualStyleBackColor = true;
            // 
            // btnEmailAttachmentBrowse
            // 
            this.btnEmailAttachmentBrowse.Location = new System.Drawing.Point(373, 83);
            this.btnEmailAttachmentBrowse.Name = "btnEmailAttachmentBrowse";
            this.btnEmailAttachmentBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnEmailAttachmentBrowse.TabIndex = 1;
            this.btnEmailAttachmentBrowse.Text = "Browse";
            this.btnEmailAttachmentBrowse.UseVisualStyleBackColor = true;
            this.btnEmailAttachmentBrowse.Click += new System.EventHandler(this.btnEmailAttachmentBrowse_Click);
            // 
            // txtEmailAttachmentPath
            // 
            this.txtEmailAttachmentPath.Location = new System.Drawing.Point(18, 83);
            this.txtEmailAttachmentPath.Name = "txtEmailAttachmentPath";
            this.txtEmailAttachmentPath.ReadOnly = true;
            this.txtEmailAttachmentPath.Size = new System.Drawing.Size(330, 20);
            this.txtEmailAttachmentPath.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Email Attachment Download Path:";
            // 
            // tabPageFolders
            // 
            this.tabPageFolders.Controls.Add(this.btnImportTemplate);
            this.tabPageFolders.Controls.Add(this.txtImportTemplatesPath);
            this.tabPageFolders.Controls.Add(this.label26);
            this.tabPageFolders.Controls.Add(this.btnImportData);
            this.tabPageFolders.Controls.Add(this.txtImportData);
            this.tabPageFolders.Controls.Add(this.label25);
            this.tabPageFolders.Controls.Add(this.btnExportData);
            this.tabPageFolders.Controls.Add(this.txtExportDataPath);
            this.tabPageFolders.Controls.Add(this.label24);
            this.tabPageFolders.Controls.Add(this.btnLogoPathBrowse);
            this.tabPageFolders.Controls.Add(this.txtLogoPath);
            this.tabPageFolders.Controls.Add(this.label5);
            this.tabPageFolders.Controls.Add(this.btnPurchaseOrderBrowse);
            this.tabPageFolders.Controls.Add(this.txtPurchaseOrderPath);
            this.tabPageFolders.Controls.Add(this.label4);
            this.tabPageFolders.Controls.Add(this.btnSalesOrderBrowse);
            this.tabPageFolders.Controls.Add(this.txtSalesOrderPath);
            this.tabPageFolders.Controls.Add(this.label3);
            this.tabPageFolders.Controls.Add(this.btnInvoiceBrowse);
            this.tabPageFolders.Controls.Add(this.txtInvoicePath);
            this.tabPageFolders.Controls.Add(this.label2);
            this.tabPageFolders.Controls.Add(this.btnQuoteBrowse);
            this.tabPageFolders.Controls.Add(this.txtQuotePath);
            this.tabPageFolders.Controls.Add(this.label1);
            this.tabPageFolders.Location = new System.Drawing.Point(4, 22);
            this.tabPageFolders.Name = "tabPageFolders";
            this.tabPageFolders.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFolders.Size = new System.Drawing.Size(568, 498);
            this.tabPageFolders.TabIndex = 1;
            this.tabPageFolders.Text = "Folders";
            this.tabPageFolders.UseVisualStyleBackColor = true;
            // 
            // btnImportData
            // 
            this.btnImportData.Location = new System.Drawing.Point(482, 304);
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Size = new System.Drawing.Size(75, 23);
            this.btnImportData.TabIndex = 17;
            this.btnImportData.Text = "Browse";
            this.btnImportData.UseVisualStyleBackColor = true;
            this.btnImportData.Click += new System.EventHandler(this.btnImportData_Click);
            // 
            // txtImportData
            // 
            this.txtImportData.Location = new System.Drawing.Point(129, 307);
            this.txtImportData.Name = "txtImportData";
            this.txtImportData.ReadOnly = true;
            this.txtImportData.Size = new System.Drawing.Size(330, 20);
            this.txtImportData.TabIndex = 16;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(17, 310);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 13);
            this.label25.TabIndex = 18;
            this.label25.Text = "Import Data Path:";
            // 
            // btnExportData
            // 
            this.btnExportData.Location = new System.Drawing.Point(482, 265);
            this.btnExportData.Name = "btnExportData";
            this.btnExportData.Size = new System.Drawing.Size(75, 23);
            this.btnExportData.TabIndex = 14;
            this.btnExportData.Text = "Browse";
            this.btnExportData.UseVisualStyleBackColor = true;
            this.btnExportData.Click += new System.EventHandler(this.btnExportData_Click);
            // 
            // txtExportDataPath
            // 
            this.txtExportDataPath.Location = new System.Drawing.Point(129, 268);
            this.txtExportDataPath.Name = "txtExportDataPath";
            this.txtExportDataPath.ReadOnly = true;
            this.txtExportDataPath.Size = new System.Drawing.Size(330, 20);
            this.txtExportDataPath.TabIndex = 13;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(17, 271);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(91, 13);
            this.label24.TabIndex = 15;
            this.label24.Text = "Export Data Path:";
            // 
            // btnLogoPathBrowse
            // 
            this.btnLogoPathBrowse.Location = new System.Drawing.Point(482, 227);
            this.btnLogoPathBrowse.Name = "btnLogoPathBrowse";
            this.btnLogoPathBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnLogoPathBrowse.TabIndex = 10;
            this.btnLogoPathBrowse.Text = "Browse";
            this.btnLogoPathBrowse.UseVisualStyleBackColor = true;
            this.btnLogoPathBrowse.Click += new System.EventHandler(this.btnLogoPathBrowse_Click);
            // 
            // txtLogoPath
            // 
            this.txtLogoPath.Location = new System.Drawing.Point(129, 230);
            this.txtLogoPath.Name = "txtLogoPath";
            this.txtLogoPath.ReadOnly = true;
            this.txtLogoPath.Size = new System.Drawing.Size(330, 20);
            this.txtLogoPath.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 233);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Logo Path:";
            // 
            // btnPurchaseOrderBrowse
            // 
            this.btnPurchaseOrderBrowse.Location = new System.Drawing.Point(482, 184);
            this.btnPurchaseOrderBrowse.Name = "btnPurchaseOrderBrowse";
            this.btnPurchaseOrderBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnPurchaseOrderBrowse.TabIndex = 8;
            this.btnPurchaseOrderBrowse.Text = "Browse";
            this.btnPurchaseOrderBrowse.UseVisualStyleBackColor = true;
            this.btnPurchaseOrderBrowse.Click += new System.EventHandler(this.btnPurchaseOrderBrowse_Click);
            // 
            // txtPurchaseOrderPath
            // 
            this.txtPurchaseOrderPath.Location = new System.Drawing.Point(129, 187);
            this.txtPurchaseOrderPath.Name = "txtPurchaseOrderPath";
            this.txtPurchaseOrderPath.ReadOnly = true;
            this.txtPurchaseOrderPath.Size = new System.Drawing.Size(330, 20);
            this.txtPurchaseOrderPath.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Purchase Order Path:";
            // 
            // btnSalesOrderBrowse
            // 
            this.btnSalesOrderBrowse.Location = new System.Drawing.Point(482, 145);
            this.btnSalesOrderBrowse.Name = "btnSalesOrderBrowse";
            this.btnSalesOrderBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnSalesOrderBrowse.TabIndex = 6;
            this.btnSalesOrderBrowse.Text = "Browse";
            this.btnSalesOrderBrowse.UseVisualStyleBackColor = true;
            this.btnSalesOrderBrowse.Click += new System.EventHandler(this.btnSalesOrderBrowse_Click);
            // 
            // txtSalesOrderPath
            // 
            this.txtSalesOrderPath.Location = new System.Drawing.Point(129, 149);
            this.txtSalesOrderPath.Name = "txtSalesOrderPath";
            this.txtSalesOrderPath.ReadOnly = true;
            this.txtSalesOrderPath.Size = new System.Drawing.Size(330, 20);
            this.txtSalesOrderPath.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sales Order Path:";
            // 
            // btnInvoiceBrowse
            // 
            this.btnInvoiceBrowse.Location = new System.Drawing.Point(482, 107);
            this.btnInvoiceBrowse.Name = "btnInvoiceBrowse";
            this.btnInvoiceBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnInvoiceBrowse.TabIndex = 4;
            this.btnInvoiceBrowse.Text = "Browse";
            this.btnInvoiceBrowse.UseVisualStyleBackColor = true;
            this.btnInvoiceBrowse.Click += new System.EventHandler(this.btnInvoiceBrowse_Click);
            // 
            // txtInvoicePath
            // 
            this.txtInvoicePath.Location = new System.Drawing.Point(129, 110);
            this.txtInvoicePath.Name = "txtInvoicePath";
            this.txtInvoicePath.ReadOnly = true;
            this.txtInvoicePath.Size = new System.Drawing.Size(330, 20);
            this.txtInvoicePath.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Invoice Path:";
            // 
            // btnQuoteBrowse
            // 
            this.btnQuoteBrowse.Location = new System.Drawing.Point(482, 65);
            this.btnQuoteBrowse.Name = "btnQuoteBrowse";
            this.btnQuoteBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnQuoteBrowse.TabIndex = 2;
            this.btnQuoteBrowse.Text = "Browse";
            this.btnQuoteBrowse.UseVisualStyleBackColor = true;
            this.btnQuoteBrowse.Click += new System.EventHandler(this.btnQuoteBrowse_Click);
            // 
            // txtQuotePath
            // 
            this.txtQuotePath.Location = new System.Drawing.Point(129, 68);
            this.txtQuotePath.Name = "txtQuotePath";
            this.txtQuotePath.ReadOnly = true;
            this.txtQuotePath.Size = new System.Drawing.Size(330, 20);
            this.txtQuotePath.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Quote Path:";
            // 
            // tabPageModuleAttachments
            // 
            this.tabPageModuleAttachments.Controls.Add(this.btnModuleAttachmentBrowse);
            this.tabPageModuleAttachments.Controls.Add(this.txtModuleAttachmentPath);
            this.tabPageModuleAttachments.Controls.Add(this.label7);
            this.tabPageModuleAttachments.Location = new System.Drawing.Point(4, 22);
            this.tabPageModuleAttachments.Name = "tabPageModuleAttachments";
            this.tabPageModuleAttachments.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModuleAttachments.Size = new System.Drawing.Size(568, 498);
            this.tabPageModuleAttachments.TabIndex = 2;
            this.tabPageModuleAttachments.Text = "Module Attachments";
            this.tabPageModuleAttachments.UseVisualStyleBackColor = true;
            // 
            // btnModuleAttachmentBrowse
            // 
            this.btnModuleAttachmentBrowse.Location = new System.Drawing.Point(381, 79);
            this.btnModuleAttachmentBrowse.Name = "btnModuleAttachmentBrowse";
            this.btnModuleAttachmentBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnModuleAttachmentBrowse.TabIndex = 8;
            this.btnModuleAttachmentBrowse.Text = "Browse";
            this.btnModuleAttachmentBrowse.UseVisualStyleBackColor = true;
            this.btnModuleAttachmentBrowse.Click += new System.EventHandler(this.btnModuleAttachmentBrowse_Click);
            // 
            // txtModuleAttachmentPath
            // 
            this.txtModuleAttachmentPath.Location = new System.Drawing.Point(26, 79);
            this.txtModuleAttachmentPath.Name = "txtModuleAttachmentPath";
            this.txtModuleAttachmentPath.ReadOnly = true;
            this.txtModuleAttachmentPath.Size = new System.Drawing.Size(330, 20);
            this.txtModuleAttachmentPath.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(178, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Module Attachment Download Path:";
            // 
            // tabPageTax
            // 
            this.tabPageTax.Controls.Add(this.label8);
            this.tabPageTax.Controls.Add(this.txtTax);
            this.tabPageTax.Location = new System.Drawing.Point(4, 22);
            this.tabPageTax.Name = "tabPageTax";
            this.tabPageTax.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTax.Size = new System.Drawing.Size(568, 498);
            this.tabPageTax.TabIndex = 3;
            this.tabPageTax.Text = "Tax";
            this.tabPageTax.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Tax Rate (%):";
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(124, 58);
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(165, 20);
            this.txtTax.TabIndex = 0;
            // 
            // tabPageCalendar
            // 
            this.tabPageCalendar.Controls.Add(this.label17);
            this.tabPageCalendar.Controls.Add(this.txtSalesOrderDaysAfter);
            this.tabPageCalendar.Controls.Add(this.label13);
            this.tabPageCalendar.Controls.Add(this.txtInvoiceDaysAfter);
            this.tabPageCalendar.Controls.Add(this.label14);
            this.tabPageCalendar.Controls.Add(this.txtTaskDaysAfter);
            this.tabPageCalendar.Controls.Add(this.label15);
            this.tabPageCalendar.Controls.Add(this.txtEventDaysAfter);
            this.tabPageCalendar.Controls.Add(this.label16);
            this.tabPageCalendar.Controls.Add(this.txtSalesOrderDaysBefore);
            this.tabPageCalendar.Controls.Add(this.label9);
            this.tabPageCalendar.Controls.Add(this.txtInvoiceDaysBefore);
            this.tabPageCalendar.Controls.Add(this.label10);
            this.tabPageCalendar.Controls.Add(this.txtTaskDaysBefore);
            this.tabPageCalendar.Controls.Add(this.label11);
            this.tabPageCalendar.Controls.Add(this.txtEventDaysBefore);
            this.tabPageCalendar.Controls.Add(this.label12);
            this.tabPageCalendar.Location = new System.Drawing.Point(4, 22);
            this.tabPageCalendar.Name = "tabPageCalendar";
            this.tabPageCalendar.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCalendar.Size = new System.Drawing.Size(568, 498);
            this.tabPageCalendar.TabIndex = 4;
            this.tabPageCalendar.Text = "Calendar";
            this.tabPageCalendar.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, 
												System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(28, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(397, 15);
            this.label17.TabIndex = 26;
            this.label17.Text = "Show the calendar enteries before and after the current date:";
            // 
            // txtSalesOrderDaysAfter
            // 
            this.txtSalesOrderDaysAfter.Location = new System.Drawing.Point(436, 185);
            this.txtSalesOrderDaysAfter.Name = "txtSalesOrderDaysAfter";
            this.txtSalesOrderDaysAfter.Size = new System.Drawing.Size(123, 20);
            this.txtSalesOrderDaysAfter.TabIndex = 24;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(307, 188);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(114, 13);
            this.label13.TabIndex = 25;
            this.label13.Text = "Sales Order Days After";
            // 
            // txtInvoiceDaysAfter
            // 
            this.txtInvoiceDaysAfter.Location = new System.Drawing.Point(436, 147);
            this.txtInvoiceDaysAfter.Name = "txtInvoiceDaysAfter";
            this.txtInvoiceDaysAfter.Size = new System.Drawing.Size(123, 20);
            this.txtInvoiceDaysAfter.TabIndex = 22;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(308, 150);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 13);
            this.label14.TabIndex = 23;
            this.label14.Text = "Invoice Days After";
            // 
            // txtTaskDaysAfter
            // 
            this.txtTaskDaysAfter.Location = new System.Drawing.Point(436, 108);
            this.txtTaskDaysAfter.Name = "txtTaskDaysAfter";
            this.txtTaskDaysAfter.Size = new System.Drawing.Size(123, 20);
            this.txtTaskDaysAfter.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(311, 111);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "Task Days After";
            // 
            // txtEventDaysAfter
            // 
            this.txtEventDaysAfter.Location = new System.Drawing.Point(436, 66);
            this.txtEventDaysAfter.Name = "txtEventDaysAfter";
            this.txtEventDaysAfter.Size = new System.Drawing.Size(123, 20);
            this.txtEventDaysAfter.TabIndex = 19;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(311, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 13);
            this.label16.TabIndex = 18;
            this.label16.Text = "Event Days After";
            // 
            // txtSalesOrderDaysBefore
            // 
            this.txtSalesOrderDaysBefore.Location = new System.Drawing.Point(150, 185);
            this.txtSalesOrderDaysBefore.Name = "txtSalesOrderDaysBefore";
            this.txtSalesOrderDaysBefore.Size = new System.Drawing.Size(123, 20);
            this.txtSalesOrderDaysBefore.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Sales Order Days Before";
            // 
            // txtInvoiceDaysBefore
            // 
            this.txtInvoiceDaysBefore.Location = new System.Drawing.Point(150, 147);
            this.txtInvoiceDaysBefore.Name = "txtInvoiceDaysBefore";
            this.txtInvoiceDaysBefore.Size = new System.Drawing.Size(123, 20);
            this.txtInvoiceDaysBefore.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 150);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Invoice Days Before";
            // 
            // txtTaskDaysBefore
            // 
            this.txtTaskDaysBefore.Location = new System.Drawing.Point(150, 108);
            this.txtTaskDaysBefore.Name = "txtTaskDaysBefore";
            this.txtTaskDaysBefore.Size = new System.Drawing.Size(123, 20);
            this.txtTaskDaysBefore.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(25, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Task Days Before";
            // 
            // txtEventDaysBefore
            // 
            this.txtEventDaysBefore.Location = new System.Drawing.Point(150, 66);
            this.txtEventDaysBefore.Name = "txtEventDaysBefore";
            this.txtEventDaysBefore.Size = new System.Drawing.Size(123, 20);
            this.txtEventDaysBefore.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(25, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Event Days Before";
            // 
            // tabTermsAndConditions
            // 
            this.tabTermsAndConditions.Controls.Add(this.txtTermsAndConditions);
            this.tabTermsAndConditions.Controls.Add(this.label18);
            this.tabTermsAndConditions.Location = new System.Drawing.Point(4, 22);
            this.tabTermsAndConditions.Name = "tabTermsAndConditions";
            this.tabTermsAndConditions.Padding = new System.Windows.Forms.Padding(3);
            this.tabTermsAndConditions.Size = new System.Drawing.Size(568, 498);
            this.tabTermsAndConditions.TabIndex = 5;
            this.tabTermsAndConditions.Text = "TermsAndConditions";
            this.tabTermsAndConditions.UseVisualStyleBackColor = true;
            // 
            // txtTermsAndConditions
            // 
            this.txtTermsAndConditions.Location = new System.Drawing.Point(160, 72);
            this.txtTermsAndConditions.Multiline = true;
            this.txtTermsAndConditions.Name = "txtTermsAndConditions";
            this.txtTermsAndConditions.Size = new System.Drawing.Size(367, 116);
            this.txtTermsAndConditions.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(31, 66);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(113, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Terms And Conditions:";
            // 
            // tabSearch
            // 
            this.tabSearch.Controls.Add(this.txtRecordsPerPage);
            this.tabSearch.Controls.Add(this.label19);
            this.tabSearch.Location = new System.Drawing.Point(4, 22);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabSearch.Size = new System.Drawing.Size(568, 498);
            this.tabSearch.TabIndex = 6;
            this.tabSearch.Text = "Search";
            this.tabSearch.UseVisualStyleBackColor = true;
            // 
            // txtRecordsPerPage
            // 
            this.txtRecordsPerPage.Location = new System.Drawing.Point(156, 41);
            this.txtRecordsPerPage.Name = "txtRecordsPerPage";
            this.txtRecordsPerPage.Size = new System.Drawing.Size(121, 20);
            this.txtRecordsPerPage.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(23, 43);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Records Per Page:";
            // 
            // tabAlert
            // 
            this.tabAlert.Controls.Add(this.label23);
            this.tabAlert.Controls.Add(this.txtSalesOrderAlertDaysBefore);
            this.tabAlert.Controls.Add(this.label22);
            this.tabAlert.Controls.Add(this.txtInvoiceAlertDaysBefore);
            this.tabAlert.Controls.Add(this.label21);
            this.tabAlert.Controls.Add(this.txtTaskAlertDaysBefore);
            this.tabAlert.Controls.Add(this.label20);
            this.tabAlert.Controls.Add(this.txtEventAlertDaysBefore);
            this.tabAlert.Controls.Add(this.chkSalesOrderAlerts);
            this.tabAlert.Controls.Add(this.chkInvoiceAlerts);
            this.tabAlert.Controls.Add(this.chkTaskAlerts);
            this.tabAlert.Controls.Add(this.chkEventAlerts);
            this.tabAlert.Controls.Add(this.chkAllAlerts);
            this.tabAlert.Location = new System.Drawing.Point(4, 22);
            this.tabAlert.Name = "tabAlert";
            this.tabAlert.Padding = new System.Windows.Forms.Padding(3);
            this.tabAlert.Size = new System.Drawing.Size(568, 498);
            this.tabAlert.TabIndex = 7;
            this.tabAlert.Text = "Alert";
            this.tabAlert.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(263, 171);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(68, 13);
            this.label23.TabIndex = 12;
            this.label23.Text = "Days Before:";
            this.label23.Visible = false;
            // 
            // txtSalesOrderAlertDaysBefore
            // 
            this.txtSalesOrderAlertDaysBefore.Location = new System.Drawing.Point(341, 169);
            this.txtSalesOrderAlertDaysBefore.Name = "txtSalesOrderAlertDaysBefore";
            this.txtSalesOrderAlertDaysBefore.Size = new System.Drawing.Size(152, 20);
            this.txtSalesOrderAlertDaysBefore.TabIndex = 11;
            this.txtSalesOrderAlertDaysBefore.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(263, 134);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(68, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Days Before:";
            this.label22.Visible = false;
            // 
            // txtInvoiceAlertDaysBefore
            // 
            this.txtInvoiceAlertDaysBefore.Location = new System.Drawing.Point(341, 132);
            this.txtInvoiceAlertDaysBefore.Name = "txtInvoiceAlertDaysBefore";
            this.txtInvoiceAlertDaysBefore.Size = new System.Drawing.Size(152, 20);
            this.txtInvoiceAlertDaysBefore.TabIndex = 9;
            this.txtInvoiceAlertDaysBefore.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(263, 101);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = "Days Before:";
            this.label21.Visible = false;
            // 
            // txtTaskAlertDaysBefore
            // 
            this.txtTaskAlertDaysBefore.Location = new System.Drawing.Point(341, 99);
            this.txtTaskAlertDaysBefore.Name = "txtTaskAlertDaysBefore";
            this.txtTaskAlertDaysBefore.Size = new System.Drawing.Size(152, 20);
            this.txtTaskAlertDaysBefore.TabIndex = 7;
            this.txtTaskAlertDaysBefore.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(263, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Days Before:";
            this.label20.Visible = false;
            // 
            // txtEventAlertDaysBefore
            // 
            this.txtEventAlertDaysBefore.Location = new System.Drawing.Point(341, 64);
            this.txtEventAlertDaysBefore.Name = "txtEventAlertDaysBefore";
            this.txtEventAlertDaysBefore.Size = new System.Drawing.Size(152, 20);
            this.txtEventAlertDaysBefore.TabIndex = 5;
            this.txtEventAlertDaysBefore.Visible = false;
            // 
            // chkSalesOrderAlerts
            // 
            this.chkSalesOrderAlerts.AutoSize = true;
            this.chkSalesOrderAlerts.Location = new System.Drawing.Point(44, 169);
            this.chkSalesOrderAlerts.Name = "chkSalesOrderAlerts";
            this.chkSalesOrderAlerts.Size = new System.Drawing.Size(146, 17);
            this.chkSalesOrderAlerts.TabIndex = 4;
            this.chkSalesOrderAlerts.Text = "Enable Sales Order Alerts";
            this.chkSalesOrderAlerts.UseVisualStyleBackColor = true;
            this.chkSalesOrderAlerts.Visible = false;
            // 
            // chkInvoiceAlerts
            // 
            this.chkInvoiceAlerts.AutoSize = true;
            this.chkInvoiceAlerts.Location = new System.Drawing.Point(44, 134);
            this.chkInvoiceAlerts.Name = "chkInvoiceAlerts";
            this.chkInvoiceAlerts.Size = new System.Drawing.Size(126, 17);
            this.chkInvoiceAlerts.TabIndex = 3;
            this.chkInvoiceAlerts.Text = "Enable Invoice Alerts";
            this.chkInvoiceAlerts.UseVisualStyleBackColor = true;
            this.chkInvoiceAlerts.Visible = false;
            // 
            // chkTaskAlerts
            // 
            this.chkTaskAlerts.AutoSize = true;
            this.chkTaskAlerts.Location = new System.Drawing.Point(44, 99);
            this.chkTaskAlerts.Name = "chkTaskAlerts";
            this.chkTaskAlerts.Size = new System.Drawing.Size(115, 17);
            this.chkTaskAlerts.TabIndex = 2;
            this.chkTaskAlerts.Text = "Enable Task Alerts";
            this.chkTaskAlerts.UseVisualStyleBackColor = true;
            this.chkTaskAlerts.Visible = false;
            // 
            // chkEventAlerts
            // 
            this.chkEventAlerts.AutoSize = true;
            this.chkEventAlerts.Location = new System.Drawing.Point(44, 64);
            this.chkEventAlerts.Name = "chkEventAlerts";
            this.chkEventAlerts.Size = new System.Drawing.Size(119, 17);
            this.chkEventAlerts.TabIndex = 1;
            this.chkEventAlerts.Text = "Enable Event Alerts";
            this.chkEventAlerts.UseVisualStyleBackColor = true;
            this.chkEventAlerts.Visible = false;
            // 
            // chkAllAlerts
            // 
            this.chkAllAlerts.AutoSize = true;
            this.chkAllAlerts.Location = new System.Drawing.Point(25, 33);
            this.chkAllAlerts.Name = "chkAllAlerts";
            this.chkAllAlerts.Size = new System.Drawing.Size(102, 17);
            this.chkAllAlerts.TabIndex = 0;
            this.chkAllAlerts.Text = "Enable All Alerts";
            this.chkAllAlerts.UseVisualStyleBackColor = true;
            this.chkAllAlerts.Visible = false;
            this.chkAllAlerts.CheckedChanged += new System.EventHandler(this.chkAllAlerts_CheckedChanged);
            // 
            // tabExportData
            // 
            this.tabExportData.Controls.Add(this.groupBox1);
            this.tabExportData.Location = new System.Drawing.Point(4, 22);
            this.tabExportData.Name = "tabExportData";
            this.tabExportData.Padding = new System.Windows.Forms.Padding(3);
            this.tabExportData.Size = new System.Drawing.Size(568, 498);
            this.tabExportData.TabIndex = 8;
            this.tabExportData.Text = "Export Data";
            this.tabExportData.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoXls);
            this.groupBox1.Controls.Add(this.rdoXlsx);
            this.groupBox1.Location = new System.Drawing.Point(16, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(274, 113);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Choose Excel File Extension";
            // 
            // rdoXls
            // 
            this.rdoXls.AutoSize = true;
            this.rdoXls.Location = new System.Drawing.Point(15, 60);
            this.rdoXls.Name = "rdoXls";
            this.rdoXls.Size = new System.Drawing.Size(40, 17);
            this.rdoXls.TabIndex = 1;
            this.rdoXls.Text = ".xls";
            this.rdoXls.UseVisualStyleBackColor = true;
            // 
            // rdoXlsx
            // 
            this.rdoXlsx.AutoSize = true;
            this.rdoXlsx.Checked = true;
            this.rdoXlsx.Location = new System.Drawing.Point(15, 28);
            this.rdoXlsx.Name = "rdoXlsx";
            this.rdoXlsx.Size = new System.Drawing.Size(45, 17);
            this.rdoXlsx.TabIndex = 0;
            this.rdoXlsx.TabStop = true;
            this.rdoXlsx.Text = ".xlsx";
            this.rdoXlsx.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(321, 541);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(420, 541);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(513, 541);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.tabPreferences);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 573);
            this.panel1.TabIndex = 5;
            // 
            // btnImportTemplate
            // 
            this.btnImportTemplate.Location = new System.Drawing.Point(482, 345);
            this.btnImportTemplate.Name = "btnImportTemplate";
            this.btnImportTemplate.Size = new System.Drawing.Size(75, 23);
            this.btnImportTemplate.TabIndex = 20;
            this.btnImportTemplate.Text = "Browse";
            this.btnImportTemplate.UseVisualStyleBackColor = true;
            this.btnImportTemplate.Click += new System.EventHandler(this.btnImportTemplate_Click);
            // 
            // txtImportTemplatesPath
            // 
            this.txtImportTemplatesPath.Location = new System.Drawing.Point(129, 348);
            this.txtImportTemplatesPath.Name = "txtImportTemplatesPath";
            this.txtImportTemplatesPath.ReadOnly = true;
            this.txtImportTemplatesPath.Size = new System.Drawing.Size(330, 20);
            this.txtImportTemplatesPath.TabIndex = 19;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 351);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(116, 13);
            this.label26.TabIndex = 21;
            this.label26.Text = "Import Templates Path:";
            // 
            // frmPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(597, 573);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreferences";
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.frmPreferences_Load);
            this.tabPreferences.ResumeLayout(false);
            this.tabPageEmail.ResumeLayout(false);
            this.tabPageEmail.PerformLayout();
            this.tabPageFolders.ResumeLayout(false);
            this.tabPageFolders.PerformLayout();
            this.tabPageModuleAttachments.ResumeLayout(false);
            this.tabPageModuleAttachments.PerformLayout();
            this.tabPageTax.ResumeLayout(false);
            this.tabPageTax.PerformLayout();
            this.tabPageCalendar.ResumeLayout(false);
            this.tabPageCalendar.PerformLayout();
            this.tabTermsAndConditions.ResumeLayout(false);
            this.tabTermsAndConditions.PerformLayout();
            this.tabSearch.ResumeLayout(false);
            this.tabSearch.PerformLayout();
            this.tabAlert.ResumeLayout(false);
            this.tabAlert.PerformLayout();
            this.tabExportData.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Designer component container. It stays null here because no component in this form needs
        /// one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only. Stored values are not shown until the Load event fires.
		/// </summary>
		public frmPreferences()
		{
            InitializeComponent();
        }

		/// <summary>
		/// Copies each stored setting straight into its control: string settings into `Text`,
		/// boolean settings into `Checked`. No validation happens here, so whatever is stored is
		/// shown as-is.
		/// </summary>
		private void frmPreferences_Load(object sender, System.EventArgs e)
		{

			txtModuleAttachmentPath.Text = Properties.Settings.Default.ModuleAttachmentPath;
			txtEmailAttachmentPath.Text = Properties.Settings.Default.EmailAttachmentPath;
			txtQuotePath.Text = Properties.Settings.Default.QuotePath;
			txtInvoicePath.Text = Properties.Settings.Default.InvoicePath;
			txtSalesOrderPath.Text = Properties.Settings.Default.SalesOrderPath;
			txtPurchaseOrderPath.Text = Properties.Settings.Default.PurchaseOrderPath;
			txtLogoPath.Text = Properties.Settings.Default.LogoPath;
			txtTax.Text = Properties.Settings.Default.TaxRate;
			txtEventDaysBefore.Text = Properties.Settings.Default.EventCalendarDaysBefore;
			txtEventDaysAfter.Text = Properties.Settings.Default.EventCalendarDaysAfter;
			txtTaskDaysBefore.Text = Properties.Settings.Default.TaskCalendarDaysBefore;
			txtTaskDaysAfter.Text = Properties.Settings.Default.TaskCalendarDaysAfter;
			txtInvoiceDaysBefore.Text = Properties.Settings.Default.InvoiceCalendarDaysBefore;
			txtInvoiceDaysAfter.Text = Properties.Settings.Default.InvoiceCalendarDaysAfter;
			txtSalesOrderDaysBefore.Text = Properties.Settings.Default.SalesOrderCalendarDaysBefore;
			txtSalesOrderDaysAfter.Text = Properties.Settings.Default.SalesOrderCalendarDaysAfter;
            txtTermsAndConditions.Text = Properties.Settings.Default.TermsAndConditions;
            txtRecordsPerPage.Text = Properties.Settings.Default.RecordsPerPage;

            // Setting this can raise `chkAllAlerts_CheckedChanged`, which overwrites the four
            // per-type checkboxes. The four lines after it must stay below this one to restore the
            // stored individual flags. For example, with AllAlerts true and TaskAlerts false, the
            // handler first checks Task, then the next lines uncheck it again.
            chkAllAlerts.Checked = Properties.Settings.Default.AllAlerts;
            chkEventAlerts.Checked = Properties.Settings.Default.EventAlerts;
            chkTaskAlerts.Checked = Properties.Settings.Default.TaskAlerts;
            chkInvoiceAlerts.Checked = Properties.Settings.Default.InvoiceAlerts;
            chkSalesOrderAlerts.Checked = Properties.Settings.Default.SalesOrderAlerts;

            txtEventAlertDaysBefore.Text = Properties.Settings.Default.EventAlertsDaysBefore;
            txtTaskAlertDaysBefore.Text = Properties.Settings.Default.TaskAlertsDaysBefore;
            txtInvoiceAlertDaysBefore.Text = Properties.Settings.Default.InvoiceAlertsDaysBefore;
            txtSalesOrderAlertDaysBefore.Text = Properties.Settings.Default.SalesOrderAlertsDaysBefore;

            txtExportDataPath.Text = Properties.Settings.Default.ExportDataPath;
            txtImportData.Text = Properties.Settings.Default.ImportDataPath;
            txtImportTemplatesPath.Text = Properties.Settings.Default.ImportTemplatePath;
            // The single `Xlsx` flag selects which radio button is checked. The group box then
            // clears the other one.
            if (Properties.Settings.Default.Xlsx)
                rdoXlsx.Checked = true;
            else
                rdoXls.Checked = true;

		}

		/// <summary>
		/// Lets the user pick the module attachment folder. If the box already holds a path, the
		/// dialog opens there. On OK, the chosen folder plus a trailing backslash goes into the
		/// box, so choosing `C:\Files` stores `C:\Files\`. Cancel leaves the box unchanged.
		/// </summary>
		private void btnModuleAttachmentBrowse_Click(object sender, System.EventArgs e)
		{
			// When the box is empty, the dialog opens at whatever folder the shared dialog last
			// held.
			if(!txtModuleAttachmentPath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtModuleAttachmentPath.Text;
			}

			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				// The appended separator lets the stored path be joined directly with a file name.
				// It also means a second Browse passes the path back to the dialog with the
				// backslash included.
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtModuleAttachmentPath.Text = path;
			}
		}

		/// <summary>
		/// Same pick-and-append-backslash flow as the module attachment Browse, applied to the
		/// email attachment download folder.
		/// </summary>
		private void btnEmailAttachmentBrowse_Click(object sender, System.EventArgs e)
		{
			if(!txtEmailAttachmentPath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtEmailAttachmentPath.Text;
			}
			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtEmailAttachmentPath.Text = path;
			}
		}

		/// <summary>
		/// Same flow for the quote folder on the Folders tab.
		/// </summary>
		private void btnQuoteBrowse_Click(object sender, System.EventArgs e)
		{
			if(!txtQuotePath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtQuotePath.Text;
			}
			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtQuotePath.Text = path;
			}
		}

		/// <summary>
		/// Same flow for the invoice folder.
		/// </summary>
		private void btnInvoiceBrowse_Click(object sender, System.EventArgs e)
		{
			if(!txtInvoicePath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtInvoicePath.Text;
			}
			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtInvoicePath.Text = path;
			}
		}

		/// <summary>
		/// Same flow for the sales order folder.
		/// </summary>
		private void btnSalesOrderBrowse_Click(object sender, System.EventArgs e)
		{
			if(!txtSalesOrderPath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtSalesOrderPath.Text;
			}
			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtSalesOrderPath.Text = path;
			}
		}

		/// <summary>
		/// Same flow for the purchase order folder.
		/// </summary>
		private void btnPurchaseOrderBrowse_Click(object sender, System.EventArgs e)
		{
			if(!txtPurchaseOrderPath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtPurchaseOrderPath.Text;
			}
			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtPurchaseOrderPath.Text = path;
			}
		}

		/// <summary>
		/// Same flow for the logo entry. It uses the folder dialog, so a folder is stored, not a
		/// file.
		/// </summary>
		private void btnLogoPathBrowse_Click(object sender, System.EventArgs e)
		{
			if(!txtLogoPath.Text.Equals(""))
			{
				folderBrowserDialog1.SelectedPath = txtLogoPath.Text;
			}
			DialogResult result = folderBrowserDialog1.ShowDialog();

			string path = "";
			if (result == DialogResult.OK) 
			{
				path = folderBrowserDialog1.SelectedPath + "\\";
				txtLogoPath.Text = path;
			}
		}

		/// <summary>
		/// Saves without closing, so the dialog stays open for further edits.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			savePreferences();
		}

		/// <summary>
		/// Copies every control into the in-memory settings first, then validates, then persists.
		/// Because validation comes last, rejected values still stay in
		/// `Properties.Settings.Default` for the rest of the session; only the `Save` to disk is
		/// skipped.
		/// </summary>
		private void savePreferences()
		{
            // Settings are set through the string indexer, so each key must match a defined
            // setting name exactly. An unknown key throws instead of creating a new setting.
            Properties.Settings.Default["ModuleAttachmentPath"] = txtModuleAttachmentPath.Text;
            Properties.Settings.Default["EmailAttachmentPath"] = txtEmailAttachmentPath.Text;
            Properties.Settings.Default["QuotePath"] = txtQuotePath.Text;
            Properties.Settings.Default["InvoicePath"] = txtInvoicePath.Text;
            Properties.Settings.Default["SalesOrderPath"] = txtSalesOrderPath.Text;
            Properties.Settings.Default["PurchaseOrderPath"] = txtPurchaseOrderPath.Text;
            Properties.Settings.Default["LogoPath"] = txtLogoPath.Text;

            Properties.Settings.Default["TaxRate"] = txtTax.Text;
            Properties.Settings.Default["EventCalendarDaysBefore"] = txtEventDaysBefore.Text;
            Properties.Settings.Default["EventCalendarDaysAfter"] = txtEventDaysAfter.Text;
            Properties.Settings.Default["TaskCalendarDaysBefore"] = txtTaskDaysBefore.Text;
            Properties.Settings.Default["TaskCalendarDaysAfter"] = txtTaskDaysAfter.Text;
            Properties.Settings.Default["InvoiceCalendarDaysBefore"] = txtInvoiceDaysBefore.Text;
            Properties.Settings.Default["InvoiceCalendarDaysAfter"] = txtInvoiceDaysAfter.Text;
            Properties.Settings.Default["SalesOrderCalendarDaysBefore"] = txtSalesOrderDaysBefore.Text;
            Properties.Settings.Default["SalesOrderCalendarDaysAfter"] = txtSalesOrderDaysAfter.Text;
            Properties.Settings.Default["TermsAndConditions"] = txtTermsAndConditions.Text;
            Properties.Settings.Default["RecordsPerPage"] = txtRecordsPerPage.Text;

            // The alert flags are stored as booleans, matching how Load reads them back into
            // `Checked`.
            Properties.Settings.Default["AllAlerts"] = chkAllAlerts.Checked;
            Properties.Settings.Default["EventAlerts"] = chkEventAlerts.Checked;
            Properties.Settings.Default["TaskAlerts"] = chkTaskAlerts.Checked;
            Properties.Settings.Default["InvoiceAlerts"] = chkInvoiceAlerts.Checked;
            Properties.Settings.Default["SalesOrderAlerts"] = chkSalesOrderAlerts.Checked;

            Properties.Settings.Default["EventAlertsDaysBefore"] = txtEventAlertDaysBefore.Text;
            Properties.Settings.Default["TaskAlertsDaysBefore"] = txtTaskAlertDaysBefore.Text;
            Properties.Settings.Default["InvoiceAlertsDaysBefore"] = txtInvoiceAlertDaysBefore.Text;
            Properties.Settings.Default["SalesOrderAlertsDaysBefore"] = txtSalesOrderAlertDaysBefore.Text;

            Properties.Settings.Default["ExportDataPath"] = txtExportDataPath.Text;
            Properties.Settings.Default["ImportDataPath"] = txtImportData.Text;

            Properties.Settings.Default["ImportTemplatePath"] = txtImportTemplatesPath.Text;
            // The extension constant is updated right away for code that reads it, whether or not
            // the save below succeeds. If neither radio button were checked, both the `Xlsx`
            // setting and the extension would keep their previous values.
            if (rdoXlsx.Checked)
            {
                Properties.Settings.Default["Xlsx"] = true;
                Constants.EXCEL_EXTENSION = ".xlsx";
            }
            else if (rdoXls.Checked)
            {
                Properties.Settings.Default["Xlsx"] = false;
                Constants.EXCEL_EXTENSION = ".xls";
            }
		    // Both checks must pass before `Save` writes the settings. On failure, the user gets
		    // only a message box and no field is highlighted.
		    if(isDaysValid() && isDaysValid_Alert())
			{
				Properties.Settings.Default.Save();
			}
			else
			{
				MessageBox.Show("Calender/Alert before and after days should be valid numbers. The preferences not saved");
			}
		}

		/// <summary>
		/// Returns true only when all eight calendar day boxes pass `StringUtils.IsNumber` with
		/// `false` as its second argument. A single failing box makes the whole result false.
		/// </summary>
		private bool isDaysValid()
		{
			bool days = false;
			bool eventCalendarDaysBefore = StringUtils.IsNumber(txtEventDaysBefore.Text, false);
			bool eventCalendarDaysAfter = StringUtils.IsNumber(txtEventDaysAfter.Text, false);
			bool taskCalendarDaysBefore = StringUtils.IsNumber(txtTaskDaysBefore.Text, false);
			bool taskCalendarDaysAfter = StringUtils.IsNumber(txtTaskDaysAfter.Text, false);
			bool invoiceCalendarDaysBefore = StringUtils.IsNumber(txtInvoiceDaysBefore.Text, false);
			bool invoiceCalendarDaysAfter = StringUtils.IsNumber(txtInvoiceDaysAfter.Text, false);
			bool saleOrderCalendarDaysBefore = StringUtils.IsNumber(txtSalesOrderDaysBefore.Text, false);
			bool saleOrderCalendarDaysAfter = StringUtils.IsNumber(txtSalesOrderDaysAfter.Text, false);

			if(eventCalendarDaysBefore && eventCalendarDaysAfter && taskCalendarDaysBefore &&
				taskCalendarDaysAfter && invoiceCalendarDaysBefore && invoiceCalendarDaysAfter &&
				saleOrderCalendarDaysBefore && saleOrderCalendarDaysAfter)
			{
				days = true;
			}
			return days;
		}

        /// <summary>
        /// Applies the same numeric check to the four alert day boxes. All four must pass for the
        /// result to be true.
        /// </summary>
        private bool isDaysValid_Alert()
        {
            bool days = false;
            bool eventCalendarDaysBefore = StringUtils.IsNumber(txtEventAlertDaysBefore.Text, false);
            bool taskCalendarDaysBefore = StringUtils.IsNumber(txtTaskAlertDaysBefore.Text, false);
            bool invoiceCalendarDaysBefore = StringUtils.IsNumber(txtInvoiceAlertDaysBefore.Text, false);
            bool saleOrderCalendarDaysBefore = StringUtils.IsNumber(txtSalesOrderAlertDaysBefore.Text, false);

            if (eventCalendarDaysBefore && taskCalendarDaysBefore &&
                invoiceCalendarDaysBefore && saleOrderCalendarDaysBefore)
            {
                days = true;
            }
            return days;
        }

		/// <summary>
		/// Saves and then closes in every case. If validation fails, the message box appears first
		/// and the form still closes, leaving the new values in memory but not on disk.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			savePreferences();
			this.Close();
		}

		/// <summary>
		/// Closes without copying any control values back. Anything already applied with Apply
		/// stays in effect.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Copies the master checkbox state onto all four per-type alert checkboxes. The link is
		/// one-way: changing a single checkbox never updates the master.
		/// </summary>
		private void chkAllAlerts_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkAllAlerts.Checked)
			{
				chkEventAlerts.Checked = true;
				chkTaskAlerts.Checked = true;
				chkInvoiceAlerts.Checked = true;
				chkSalesOrderAlerts.Checked = true;
			}
			else
			{
				chkEventAlerts.Checked = false;
				chkTaskAlerts.Checked = false;
				chkInvoiceAlerts.Checked = false;
				chkSalesOrderAlerts.Checked = false;
			}
		}

        /// <summary>
        /// Same folder pick-and-append-backslash flow as the other Browse buttons, for the export
        /// data folder.
        /// </summary>
        private void btnExportData_Click(object sender, System.EventArgs e)
        {
            if (!txtExportDataPath.Text.Equals(""))
            {
                folderBrowserDialog1.SelectedPath = txtExportDataPath.Text;
            }

            DialogResult result = folderBrowserDialog1.ShowDialog();

            string path = "";
            if (result == DialogResult.OK)
            {
                path = folderBrowserDialog1.SelectedPath + "\\";
                txtExportDataPath.Text = path;
            }
        }

        /// <summary>
        /// Same flow for the import data folder. Its box is `txtImportData`, saved under the key
        /// `ImportDataPath`.
        /// </summary>
        private void btnImportData_Click(object sender, System.EventArgs e)
        {
            if (!txtImportData.Text.Equals(""))
            {
                folderBrowserDialog1.SelectedPath = txtImportData.Text;
            }

            DialogResult result = folderBrowserDialog1.ShowDialog();

            string path = "";
            if (result == DialogResult.OK)
            {
                path = folderBrowserDialog1.SelectedPath + "\\";
                txtImportData.Text = path;
            }
        }

        /// <summary>
        /// Same flow for the import templates folder, saved under the key `ImportTemplatePath`.
        /// </summary>
        private void btnImportTemplate_Click(object sender, System.EventArgs e)
        {
            if (!txtImportTemplatesPath.Text.Equals(""))
            {
                folderBrowserDialog1.SelectedPath = txtImportTemplatesPath.Text;
            }
            DialogResult result = folderBrowserDialog1.ShowDialog();

            string path = "";
            if (result == DialogResult.OK)
            {
                path = folderBrowserDialog1.SelectedPath + "\\";
                txtImportTemplatesPath.Text = path;
            }
        }
	}
}
