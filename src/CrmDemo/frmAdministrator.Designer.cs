using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using CrmDemo;

namespace CrmDemo
{
    public class frmAdministrator : Form
    {
       
        /*#####################################################################################
            States
        #####################################################################################*/
        private IContainer components = null;

        private DataTable dtUsers = null;

        private static SqlConnection conn = null;

        private Button btnCancel;
        private DataGridView dataGridView1;
        private Button btnAddUser;
        private Button btnEditUser;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabUsers;
        private TabPage tabPermissions;
        private DataGridView dgvPermissions;
        private Button btnSave;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewTextBoxColumn FirstName;
        private DataGridViewTextBoxColumn LastName;
        private DataGridViewCheckBoxColumn Dashboard;
        private DataGridViewCheckBoxColumn LeadReport;
        private DataGridViewCheckBoxColumn AccountAndContactReport;
        private DataGridViewCheckBoxColumn OpportunityReport;
        private DataGridViewCheckBoxColumn QuoteReport;
        private DataGridViewCheckBoxColumn SalesOrderReport;
        private DataGridViewCheckBoxColumn PurchaseOrderReport;
        private DataGridViewCheckBoxColumn ProductReport;
        private DataGridViewCheckBoxColumn VendorReport;
        private DataGridViewCheckBoxColumn CaseAndSolutionReport;
        private DataGridViewCheckBoxColumn ActivityReport;
        private DataGridViewCheckBoxColumn SalesReport;
        private DataGridViewCheckBoxColumn InvoiceReceivablesReport;
        private DataGridViewCheckBoxColumn PaymentReceivedReport;
        private DataGridViewCheckBoxColumn ExpensesReport;
        private DataGridViewCheckBoxColumn CustomizeMenu;
        private DataGridViewCheckBoxColumn PreferencesMenu;
        private DataGridViewCheckBoxColumn TemplateManagerMenu;
        private DataGridViewCheckBoxColumn ActivitiesModule;
        private DataGridViewCheckBoxColumn CalendarModule;
        private DataGridViewCheckBoxColumn LeadsModule;
        private DataGridViewCheckBoxColumn ContactsModule;
        private DataGridViewCheckBoxColumn AccountsModule;
        private DataGridViewCheckBoxColumn OpportunitiesModule;
        private DataGridViewCheckBoxColumn QuotesModule;
        private DataGridViewCheckBoxColumn SalesOrdersModule;
        private DataGridViewCheckBoxColumn InvoicesModule;
        private DataGridViewCheckBoxColumn PurchaseOrdersModule;
        private DataGridViewCheckBoxColumn ProductsModule;
        private DataGridViewCheckBoxColumn VendorsModule;
        private DataGridViewCheckBoxColumn CampaignsModule;
        private DataGridViewCheckBoxColumn CasesModule;
        private DataGridViewCheckBoxColumn SolutionsModule;
        private DataGridViewCheckBoxColumn ExpensesModule;
        private Button btnActivateUser;
        private Button button1;
        private Button btnConvertToUser;
        private Button btnPIN;
        private TextBox txtPIN;
        private LinkLabel linkEdit;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.btnEditUser = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkEdit = new System.Windows.Forms.LinkLabel();
            this.btnPIN = new System.Windows.Forms.Button();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.btnConvertToUser = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnActivateUser = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabUsers = new System.Windows.Forms.TabPage();
            this.tabPermissions = new System.Windows.Forms.TabPage();
            this.dgvPermissions = new System.Windows.Forms.DataGridView();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dashboard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LeadReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AccountAndContactReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OpportunityReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.QuoteReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalesOrderReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PurchaseOrderReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ProductReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VendorReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CaseAndSolutionReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ActivityReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalesReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InvoiceReceivablesReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PaymentReceivedReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ExpensesReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CustomizeMenu = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PreferencesMenu = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TemplateManagerMenu = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ActivitiesModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CalendarModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LeadsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ContactsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AccountsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OpportunitiesModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.QuotesModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SalesOrdersModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InvoicesModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PurchaseOrdersModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ProductsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VendorsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CampaignsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CasesModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SolutionsModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ExpensesModule = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabUsers.SuspendLayout();
            this.tabPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPermissions)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(635, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(707, 414);
            this.dataGridView1.TabIndex = 0;
            // 
            // btnAddUser
            // 
            this.btnAddUser.Location = new System.Drawing.Point(96, 468);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(97, 23);
            this.btnAddUser.TabIndex = 1;
            this.btnAddUser.Text = "Add User";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnEditUser
            // 
            this.btnEditUser.Location = new System.Drawing.Point(522, 468);
            this.btnEditUser.Name = "btnEditUser";
            this.btnEditUser.Size = new System.Drawing.Size(97, 23);
            this.btnEditUser.TabIndex = 2;
            this.btnEditUser.Text = "Deactivate User";
            this.btnEditUser.UseVisualStyleBackColor = true;
            this.btnEditUser.Click += new System.EventHandler(this.btnEditUser_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.linkEdit);
            this.panel1.Controls.Add(this.btnPIN);
            this.panel1.Controls.Add(this.txtPIN);
            this.panel1.Controls.Add(this.btnConvertToUser);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnActivateUser);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.btnEditUser);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnAddUser);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(746, 543);
            this.panel1.TabIndex = 7;
            // 
            // linkEdit
            // 
            this.linkEdit.AutoSize = true;
            this.linkEdit.Location = new System.Drawing.Point(264, 509);
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Size = new System.Drawing.Size(25, 13);
            this.linkEdit.TabIndex = 14;
            this.linkEdit.TabStop = true;
            this.linkEdit.Text = "Edit";
            this.linkEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            // 
            // btnPIN
            // 
            this.btnPIN.Location = new System.Drawing.Point(12, 506);
            this.btnPIN.Name = "btnPIN";
            this.btnPIN.Size = new System.Drawing.Size(72, 23);
            this.btnPIN.TabIndex = 13;
            this.btnPIN.Text = "Show PIN:";
            this.btnPIN.UseVisualStyleBackColor = true;
            this.btnPIN.Click += new System.EventHandler(this.btnPIN_Click);
            // 
            // txtPIN
            // 
            this.txtPIN.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtPIN.Location = new System.Drawing.Point(96, 508);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.ReadOnly = true;
            this.txtPIN.Size = new System.Drawing.Size(144, 20);
            this.txtPIN.TabIndex = 12;
            // 
            // btnConvertToUser
            // 
            this.btnConvertToUser.Location = new System.Drawing.Point(204, 468);
            this.btnConvertToUser.Name = "btnConvertToUser";
            this.btnConvertToUser.Size = new System.Drawing.Size(97, 23);
            this.btnConvertToUser.TabIndex = 11;
            this.btnConvertToUser.Text = "Convert to User";
            this.btnConvertToUser.UseVisualStyleBackColor = true;
            this.btnConvertToUser.Click += new System.EventHandler(this.btnConvertToUser_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(311, 468);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "Convert to Admin";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnActivateUser
            // 
            this.btnActivateUser.Location = new System.Drawing.Point(414, 468);
            this.btnActivateUser.Name = "btnActivateUser";
            this.btnActivateUser.Size = new System.Drawing.Size(97, 23);
            this.btnActivateUser.TabIndex = 9;
            this.btnActivateUser.Text = "Activate User";
            this.btnActivateUser.UseVisualStyleBackColor = true;
            this.btnActivateUser.Click += new System.EventHandler(this.btnActivateUser_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(9, 468);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabUsers);
            this.tabControl1.Controls.Add(this.tabPermissions);
            this.tabControl1.Location = new System.Drawing.Point(11, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(721, 446);
            this.tabControl1.TabIndex = 7;
            // 
            // tabUsers
            // 
            this.tabUsers.Controls.Add(this.dataGridView1);
            this.tabUsers.Location = new System.Drawing.Point(4, 22);
            this.tabUsers.Name = "tabUsers";
            this.tabUsers.Padding = new System.Windows.Forms.Padding(3);
            this.tabUsers.Size = new System.Drawing.Size(713, 420);
            this.tabUsers.TabIndex = 0;
            this.tabUsers.Text = "Users";
            this.tabUsers.UseVisualStyleBackColor = true;
            // 
            // tabPermissions
            // 
            this.tabPermissions.Controls.Add(this.dgvPermissions);
            this.tabPermissions.Location = new System.Drawing.Point(4, 22);
            this.tabPermissions.Name = "tabPermissions";
            this.tabPermissions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPermissions.Size = new System.Drawing.Size(713, 451);
            this.tabPermissions.TabIndex = 1;
            this.tabPermissions.Text = "Permissions";
            this.tabPermissions.UseVisualStyleBackColor = true;
            // 
            // dgvPermissions
            // 
            this.dgvPermissions.AllowUserToAddRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPermissions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvPermissions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPermissions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Username,
            this.FirstName,
            this.LastName,
            this.Dashboard,
            this.LeadReport,
            this.AccountAndContactReport,
            this.OpportunityReport,
            this.QuoteReport,
            this.SalesOrderReport,
            this.PurchaseOrderReport,
            this.ProductReport,
            this.VendorReport,
            this.CaseAndSolutionReport,
            this.ActivityReport,
            this.SalesReport,
            this.InvoiceReceivablesReport,
            this.PaymentReceivedReport,
            this.ExpensesReport,
            this.CustomizeMenu,
            this.PreferencesMenu,
            this.TemplateManagerMenu,
            this.ActivitiesModule,
            this.CalendarModule,
            this.LeadsModule,
            this.ContactsModule,
            this.AccountsModule,
            this.OpportunitiesModule,
            this.QuotesModule,
            this.SalesOrdersModule,
            this.InvoicesModule,
            this.PurchaseOrdersModule,
            this.ProductsModule,
            this.VendorsModule,
            this.CampaignsModule,
            this.CasesModule,
            this.SolutionsModule,
            this.ExpensesModule});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPermissions.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPermissions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPermissions.Location = new System.Drawing.Point(3, 3);
            this.dgvPermissions.Name = "dgvPermissions";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPermissions.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvPermissions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPermissions.Size = new System.Drawing.Size(707, 445);
            this.dgvPermissions.TabIndex = 1;
            // 
            // Username
            // 
            this.Username.HeaderText = "Username";
            this.Username.Name = "Username";
            // 
            // FirstName
            // 
            this.FirstName.HeaderText = "First Name";
            this.FirstName.Name = "FirstName";
            this.FirstName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // LastName
            // 
            this.LastName.HeaderText = "Last Name";
            this.LastName.Name = "LastName";
            this.LastName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LastName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Dashboard
            // 
            this.Dashboard.HeaderText = "Dashboard";
            this.Dashboard.Name = "Dashboard";
            this.Dashboard.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Dashboard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // LeadReport
            // 
            this.LeadReport.HeaderText = "Lead Report";
            this.LeadReport.Name = "LeadReport";
            // 
            // AccountAndContactReport
            // 
            this.AccountAndContactReport.HeaderText = "Account And Contact Report";
            this.AccountAndContactReport.Name = "AccountAndContactReport";
            this.AccountAndContactReport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.AccountAndContactReport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // OpportunityReport
            // 
            this.OpportunityReport.HeaderText = "Opportunity Report";
            this.OpportunityReport.Name = "OpportunityReport";
            this.OpportunityReport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OpportunityReport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // QuoteReport
            // 
            this.QuoteReport.HeaderText = "Quote Report";
            this.QuoteReport.Name = "QuoteReport";
            this.QuoteReport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.QuoteReport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // SalesOrderReport
            // 
            this.SalesOrderReport.HeaderText = "Sales Order Report";
            this.SalesOrderReport.Name = "SalesOrderReport";
            // 
            // PurchaseOrderReport
            // 
            this.PurchaseOrderReport.HeaderText = "Purchase Order Report";
            this.PurchaseOrderReport.Name = "PurchaseOrderReport";
            // 
            // ProductReport
            // 
            this.ProductReport.HeaderText = "Product Report";
            this.ProductReport.Name = "ProductReport";
            // 
            // VendorReport
            // 
            this.VendorReport.HeaderText = "Vendor Report";
            this.VendorReport.Name = "VendorReport";
            // 
            // CaseAndSolutionReport
            // 
            this.CaseAndSolutionReport.HeaderText = "Case And Solution Report";
            this.CaseAndSolutionReport.Name = "CaseAndSolutionReport";
            // 
            // ActivityReport
            // 
            this.ActivityReport.HeaderText = "Activity Report";
            this.ActivityReport.Name = "ActivityReport";
            // 
            // SalesReport
            // 
            this.SalesReport.HeaderText = "Sales Report";
            this.SalesReport.Name = "SalesReport";
            // 
            // InvoiceReceivablesReport
            // 
            this.InvoiceReceivablesReport.HeaderText = "Invoice Receivables Report";
            this.InvoiceReceivablesReport.Name = "InvoiceReceivablesReport";
            // 
            // PaymentReceivedReport
            // 
            this.PaymentReceivedReport.HeaderText = "Payment Received Report";
            this.PaymentReceivedReport.Name = "PaymentReceivedReport";
            // 
            // ExpensesReport
            // 
            this.ExpensesReport.HeaderText = "Expenses Report";
            this.ExpensesReport.Name = "ExpensesReport";
            // 
            // CustomizeMenu
            // 
            this.CustomizeMenu.HeaderText = "Customize Menu";
            this.CustomizeMenu.Name = "CustomizeMenu";
            // 
            // PreferencesMenu
            // 
            this.PreferencesMenu.HeaderText = "Preferences Menu";
            this.PreferencesMenu.Name = "PreferencesMenu";
            // 
            // TemplateManagerMenu
            // 
            this.TemplateManagerMenu.HeaderText = "Template Manager Menu";
            this.TemplateManagerMenu.Name = "TemplateManagerMenu";
            // 
            // ActivitiesModule
            // 
            this.ActivitiesModule.HeaderText = "Activities Module";
            this.ActivitiesModule.Name = "ActivitiesModule";
            // 
            // CalendarModule
            // 
            this.CalendarModule.HeaderText = "Calendar Module";
            this.CalendarModule.Name = "CalendarModule";
            // 
            // LeadsModule
            // 
            this.LeadsModule.HeaderText = "Leads Module";
            this.LeadsModule.Name = "LeadsModule";
            // 
            // ContactsModule
            // 
            this.ContactsModule.HeaderText = "Contacts Module";
            this.ContactsModule.Name = "ContactsModule";
            // 
            // AccountsModule
            // 
            this.AccountsModule.HeaderText = "Accounts Module";
            this.AccountsModule.Name = "AccountsModule";
            // 
            // OpportunitiesModule
            // 
            this.OpportunitiesModule.HeaderText = "Opportunities Module";
            this.OpportunitiesModule.Name = "OpportunitiesModule";
            // 
            // QuotesModule
            // 
            this.QuotesModule.HeaderText = "Quotes Module";
            this.QuotesModule.Name = "QuotesModule";
            // 
            // SalesOrdersModule
            // 
            this.SalesOrdersModule.HeaderText = "Sales Orders Module";
            this.SalesOrdersModule.Name = "SalesOrdersModule";
            // 
            // InvoicesModule
            // 
            this.InvoicesModule.HeaderText = "Invoices Module";
            this.InvoicesModule.Name = "InvoicesModule";
            // 
            // PurchaseOrdersModule
            // 
            this.PurchaseOrdersModule.HeaderText = "Purchase Orders Module";
            this.PurchaseOrdersModule.Name = "PurchaseOrdersModule";
            // 
            // ProductsModule
            // 
            this.ProductsModule.HeaderText = "Products Module";
            this.ProductsModule.Name = "ProductsModule";
            // 
            // VendorsModule
            // 
            this.VendorsModule.HeaderText = "Vendors Module";
            this.VendorsModule.Name = "VendorsModule";
            // 
            // CampaignsModule
            // 
            this.CampaignsModule.HeaderText = "Campaigns Module";
            this.CampaignsModule.Name = "CampaignsModule";
            // 
            // CasesModule
            // 
            this.CasesModule.HeaderText = "Cases Module";
            this.CasesModule.Name = "CasesModule";
            // 
            // SolutionsModule
            // 
            this.SolutionsModule.HeaderText = "Solutions Module";
            this.SolutionsModule.Name = "SolutionsModule";
            // 
            // ExpensesModule
            // 
            this.ExpensesModule.HeaderText = "Expenses Module";
            this.ExpensesModule.Name = "ExpensesModule";
            // 
            // frmAdministrator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(746, 543);
            this.Controls.Add(this.panel1);
            this.Name = "frmAdministrator";
            this.Text = "Administrator";
            this.Load += new System.EventHandler(this.frmAdministrator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabUsers.ResumeLayout(false);
            this.tabPermissions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPermissions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /*#####################################################################################
            Constructor
        #####################################################################################*/
        public frmAdministrator()
        {         //Constructor, do startup stuff here
            InitializeComponent();
        }

        //Load the users, permissions and PIN on form load
        private void frmAdministrator_Load(object sender, EventArgs e)
        {
            populateUserHeaders();
            populateUserData();
            populateUserPermissionsData();
            populateDeletePIN();
            dgvPermissions.Columns[0].Frozen= true;
            dgvPermissions.Columns[1].Frozen = true;
            dgvPermissions.Columns[2].Frozen = true;
        }

        private int populateDeletePIN()
        {
            string sql = " select DeletePIN from PIN where Id = 1";

            int pin = 0;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlDataReader objReader;
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                objReader = cmd.ExecuteReader();

                if (objReader.HasRows)
                {
                    objReader.Read();
                    pin = DataReaderUtils.GetInt32OrNull(objReader, 0);
                    txtPIN.Text = pin.ToString(); ;
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
                pin = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                pin = 0;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return pin;
        }

        // create the columns of the user table
        private void populateUserHeaders()
        {
            dtUsers = new DataTable("UserId");
            dtUsers.Columns.Add(new DataColumn("UserId", typeof(int)));
            dtUsers.Columns.Add(new DataColumn("Username/Email", typeof(string)));
            dtUsers.Columns.Add(new DataColumn("First Name", typeof(string)));
            dtUsers.Columns.Add(new DataColumn("Last Name", typeof(string)));
            dtUsers.Columns.Add(new DataColumn("Active", typeof(string)));
            dtUsers.Columns.Add(new DataColumn("Admin", typeof(string)));
            dtUsers.Columns.Add(new DataColumn("Created", typeof(string)));
        }

        // populate the user table with information from the UserAccount table
        private void populateUserData()
        {
            string sql = "select * from UserAccount";
            
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(sql, conn);

                conn.Open();
                cmd.CommandType = CommandType.Text;

                SqlDataReader objReader = cmd.ExecuteReader();

                dtUsers.Clear();
                if (objReader.HasRows)
                {

                    while (objReader.Read())
                    {
                        int UserId = DataReaderUtils.GetInt32OrNull(objReader, 0);
                        string Username = DataReaderUtils.GetStringOrNull(objReader, 1);
                        string firstname = DataReaderUtils.GetStringOrNull(objReader, 3);
                        string lastname = DataReaderUtils.GetStringOrNull(objReader, 4);
                        string active = StringUtils.toYesNo(objReader.GetBoolean(13));
                        string admin = StringUtils.toYesNo(objReader.GetBoolean(6));
                        string CreationTime = DataReaderUtils.GetDateTimeOrNull(objReader, 10);

                        dtUsers.Rows.Add(new object[] {UserId, Username, firstname, lastname, active, admin, CreationTime });
                    }
                }

            }
            catch (SqlException ex)
	        {
                MessageBox.Show(ex.Message);
	        }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            dataGridView1.DataSource = dtUsers;
        }


        // update the user permissions
        private void updateUserPermissions(string username,
            bool Dashboard, bool LeadReport, bool AccountAndContactReport, bool OpportunityReport, bool QuoteReport, bool SalesOrderReport, bool PurchaseOrderReport, bool ProductReport, bool VendorReport, bool CaseAndSolutionReport, bool ActivityReport, bool SalesReport, bool InvoiceReceivablesReport, bool PaymentReceivedReport, bool ExpensesReport,
            bool CustomizeMenu, bool PreferencesMenu, bool TemplateManagerMenu,
            bool ActivitiesModule, bool CalendarModule, bool LeadsModule, bool ContactsModule, bool AccountsModule, bool OpportunitiesModule, bool QuotesModule, bool SalesOrdersModule, bool InvoicesModule, bool PurchaseOrdersModule, bool ProductsModule, bool VendorsModule, bool CampaignsModule, bool CasesModule, bool SolutionsModule, bool ExpensesModule)
        {
            string sql = "update UserAccount set "
                        + "Dashboard = @Dashboard, "
                        + "LeadReport = @LeadReport , "
                        + "AccountAndContactReport= @AccountAndContactReport , "
                        + "OpportunityReport = @OpportunityReport, "
                        + "QuoteReport = @QuoteReport, "
                        + "SalesOrderReport= @SalesOrderReport , "
                        + "PurchaseOrderReport= @PurchaseOrderReport , "
                        + "ProductReport = @ProductReport, "
                        + "VendorReport = @VendorReport, "
                        + "CaseAndSolutionReport= @CaseAndSolutionReport , "
                        + "ActivityReport = @ActivityReport, "
                        + "SalesReport = @SalesReport, "
                        + "InvoiceReceivablesReport = @InvoiceReceivablesReport, "
                        + "PaymentReceivedReport = @PaymentReceivedReport, "
                        + "ExpensesReport = @ExpensesReport, "
                        + "CustomizeMenu = @CustomizeMenu, "
                        + "PreferencesMenu = @PreferencesMenu, "
                        + "TemplateManagerMenu = @TemplateManagerMenu, "
                        + "ActivitiesModule = @ActivitiesModule, "
                        + "CalendarModule = @CalendarModule, "
                        + "LeadsModule = @LeadsModule, "
                        + "ContactsModule = @ContactsModule, "
                        + "AccountsModule = @AccountsModule, "
                        + "OpportunitiesModule= @OpportunitiesModule , "
                        + "QuotesModule = @QuotesModule, "
                        + "SalesOrdersModule= @SalesOrdersModule , "
                        + "InvoicesModule = @InvoicesModule, "
                        + "PurchaseOrdersModule= @PurchaseOrdersModule , "
                        + "ProductsModule = @ProductsModule, "
                        + "VendorsModule = @VendorsModule, "
                        + "CampaignsModule = @CampaignsModule, "
                        + "CasesModule = @CasesModule, "
                        + "SolutionsModule= @SolutionsModule , "
                        + "ExpensesModule = @ExpensesModule "
                        + "Where username = @Username";
            
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(sql, conn);

                cmd.Parameters.Add("@Dashboard", SqlDbType.Bit).Value = Dashboard;
                cmd.Parameters.Add("@LeadReport", SqlDbType.Bit).Value = LeadReport;
                cmd.Parameters.Add("@AccountAndContactReport", SqlDbType.Bit).Value = AccountAndContactReport;
                cmd.Parameters.Add("@OpportunityReport", SqlDbType.Bit).Value = OpportunityReport;
                cmd.Parameters.Add("@QuoteReport", SqlDbType.Bit).Value = QuoteReport;
                cmd.Parameters.Add("@SalesOrderReport", SqlDbType.Bit).Value = SalesOrderReport;
                cmd.Parameters.Add("@PurchaseOrderReport", SqlDbType.Bit).Value = PurchaseOrderReport;
                cmd.Parameters.Add("@ProductReport", SqlDbType.Bit).Value = ProductReport;
                cmd.Parameters.Add("@VendorReport", SqlDbType.Bit).Value = VendorReport;
                cmd.Parameters.Add("@CaseAndSolutionReport", SqlDbType.Bit).Value = CaseAndSolutionReport;
                cmd.Parameters.Add("@ActivityReport", SqlDbType.Bit).Value = ActivityReport;
                cmd.Parameters.Add("@SalesReport", SqlDbType.Bit).Value = SalesReport;
                cmd.Parameters.Add("@InvoiceReceivablesReport", SqlDbType.Bit).Value = InvoiceReceivablesReport;
                cmd.Parameters.Add("@PaymentReceivedReport", SqlDbType.Bit).Value = PaymentReceivedReport;
                cmd.Parameters.Add("@ExpensesReport", SqlDbType.Bit).Value = ExpensesReport;
                cmd.Parameters.Add("@CustomizeMenu", SqlDbType.Bit).Value = CustomizeMenu;
                cmd.Parameters.Add("@PreferencesMenu", SqlDbType.Bit).Value = PreferencesMenu;
                cmd.Parameters.Add("@TemplateManagerMenu", SqlDbType.Bit).Value = TemplateManagerMenu;
                cmd.Parameters.Add("@ActivitiesModule", SqlDbType.Bit).Value = ActivitiesModule;
                cmd.Parameters.Add("@CalendarModule", SqlDbType.Bit).Value = CalendarModule;
                cmd.Parameters.Add("@LeadsModule", SqlDbType.Bit).Value = LeadsModule;
                cmd.Parameters.Add("@ContactsModule", SqlDbType.Bit).Value = ContactsModule;
                cmd.Parameters.Add("@AccountsModule", SqlDbType.Bit).Value = AccountsModule;
                cmd.Parameters.Add("@OpportunitiesModule", SqlDbType.Bit).Value = OpportunitiesModule;
                cmd.Parameters.Add("@QuotesModule", SqlDbType.Bit).Value = QuotesModule;
                cmd.Parameters.Add("@SalesOrdersModule", SqlDbType.Bit).Value = SalesOrdersModule;
                cmd.Parameters.Add("@InvoicesModule", SqlDbType.Bit).Value = InvoicesModule;
                cmd.Parameters.Add("@PurchaseOrdersModule", SqlDbType.Bit).Value = PurchaseOrdersModule;
                cmd.Parameters.Add("@ProductsModule", SqlDbType.Bit).Value = ProductsModule;
                cmd.Parameters.Add("@VendorsModule", SqlDbType.Bit).Value = VendorsModule;
                cmd.Parameters.Add("@CampaignsModule", SqlDbType.Bit).Value = CampaignsModule;
                cmd.Parameters.Add("@CasesModule", SqlDbType.Bit).Value = CasesModule;
                cmd.Parameters.Add("@SolutionsModule", SqlDbType.Bit).Value = SolutionsModule;
                cmd.Parameters.Add("@ExpensesModule", SqlDbType.Bit).Value = ExpensesModule;
                cmd.Parameters.Add("@Username", SqlDbType.VarChar, 100).Value = username;
                
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

        }

        // RETRIEVE USER PERMISSIONS DATA FROM DATABASE
        private void populateUserPermissionsData()
        {
            string sql = "select * from UserAccount";
            
            try
            {
                conn = CrmDatabase.GetConnection();

                SqlDataAdapter dataadap = new SqlDataAdapter(sql, conn);
                DataTable dt = new DataTable();
                dataadap.Fill(dt);

                conn.Open();
                dgvPermissions.Rows.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // fill the column based on data
                    dgvPermissions.Rows.Add(new object[] {
                        dr[1],                                                                                                  //Username
                        dr[3],                                                                                                  //FirstName
                        dr[4],                                                                                                  //LastName
                        dr[18], dr[19], dr[20], dr[21], dr[22], dr[23], dr[24], dr[25], dr[26], dr[27], dr[28], dr[29], dr[30], dr[31], dr[32], dr[33],   //Dashboard permissions
                        dr[34], dr[35], dr[36],                                                                                                             //Main menu bar and setting submenu bar
                        dr[37], dr[38], dr[39], dr[40], dr[41], dr[42], dr[43], dr[44], dr[45], dr[46], dr[47], dr[48], dr[49], dr[50], dr[51] });          // module permissions
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }


        // bring up a new window allowing to create a user
        private void btnAddUser_Click(object sender, EventArgs e)
        {
            frmUser edialog = new frmUser();
            edialog.CreateUserClicked += new frmUser.CreateUserClickHandler(HandleCreateUser_Clicked);
            edialog.ShowDialog();
        }

        private void HandleCreateUser_Clicked()
        {
            populateUserData();
            populateUserPermissionsData();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string username = "";
            
            bool Dashboard, LeadReport, AccountAndContactReport, OpportunityReport, QuoteReport, SalesOrderReport, PurchaseOrderReport, ProductReport, VendorReport, CaseAndSolutionReport, ActivityReport, SalesReport, InvoiceReceivablesReport, PaymentReceivedReport, ExpensesReport,
                 CustomizeMenu, PreferencesMenu, TemplateManagerMenu,
                 ActivitiesModule, CalendarModule, LeadsModule, ContactsModule, AccountsModule, OpportunitiesModule, QuotesModule, SalesOrdersModule, InvoicesModule, PurchaseOrdersModule, ProductsModule, VendorsModule, CampaignsModule, CasesModule, SolutionsModule, ExpensesModule;
            
            foreach (DataGridViewRow row in dgvPermissions.Rows)
            {
                username = row.Cells[0].Value.ToString();
                
                Dashboard = (bool)row.Cells[3].Value;
                LeadReport = (bool)row.Cells[4].Value;
                AccountAndContactReport = (bool)row.Cells[5].Value;
                OpportunityReport = (bool)row.Cells[6].Value;
                QuoteReport = (bool)row.Cells[7].Value;
                SalesOrderReport = (bool)row.Cells[8].Value;
                PurchaseOrderReport = (bool)row.Cells[9].Value;
                ProductReport = (bool)row.Cells[10].Value;
                VendorReport = (bool)row.Cells[11].Value;
                CaseAndSolutionReport = (bool)row.Cells[12].Value;
                ActivityReport = (bool)row.Cells[13].Value;
                SalesReport = (bool)row.Cells[14].Value;
                InvoiceReceivablesReport = (bool)row.Cells[15].Value;
                PaymentReceivedReport = (bool)row.Cells[16].Value;
                ExpensesReport = (bool)row.Cells[17].Value;
                CustomizeMenu = (bool)row.Cells[18].Value;
                PreferencesMenu = (bool)row.Cells[19].Value;
                TemplateManagerMenu = (bool)row.Cells[20].Value;
                ActivitiesModule = (bool)row.Cells[21].Value;
                CalendarModule = (bool)row.Cells[22].Value;
                LeadsModule = (bool)row.Cells[23].Value;
                ContactsModule = (bool)row.Cells[24].Value;
                AccountsModule = (bool)row.Cells[25].Value;
                OpportunitiesModule = (bool)row.Cells[26].Value;
                QuotesModule = (bool)row.Cells[27].Value;
                SalesOrdersModule = (bool)row.Cells[28].Value;
                InvoicesModule = (bool)row.Cells[29].Value;
                PurchaseOrdersModule = (bool)row.Cells[30].Value;
                ProductsModule = (bool)row.Cells[31].Value;
                VendorsModule = (bool)row.Cells[32].Value;
                CampaignsModule = (bool)row.Cells[33].Value;
                CasesModule = (bool)row.Cells[34].Value;
                SolutionsModule = (bool)row.Cells[35].Value;
                ExpensesModule = (bool)row.Cells[36].Value;

                updateUserPermissions(username
                    , Dashboard, LeadReport, AccountAndContactReport, OpportunityReport, QuoteReport, SalesOrderReport, PurchaseOrderReport, ProductReport, VendorReport, CaseAndSolutionReport, ActivityReport, SalesReport, InvoiceReceivablesReport, PaymentReceivedReport, ExpensesReport
                    , CustomizeMenu, PreferencesMenu, TemplateManagerMenu
                    , ActivitiesModule, CalendarModule, LeadsModule, ContactsModule, AccountsModule, OpportunitiesModule, QuotesModule, SalesOrdersModule, InvoicesModule, PurchaseOrdersModule, ProductsModule, VendorsModule, CampaignsModule, CasesModule, SolutionsModule, ExpensesModule);
            }
            this.Close();
        }

        private void btnActivateUser_Click(object sender, EventArgs e)
        {
            int userId;
            string username = ""; string firstName = ""; string lastName = "";

            if (dataGridView1.SelectedRows.Count > 0)
            {
                string active = dataGridView1.SelectedRows[0].Cells[4].Value.ToString();
                username = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();

                // check if the username is the name as the owner, cannot activate it
                if (!EditTableUtils.isPrimaryUser(username))
                {
                    if (active.Equals("No"))
                    {
                        DialogResult dr = MessageBox.Show("Are you sure you want to activate the user", "Confirm", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            userId = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value.ToString());
                            firstName = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                            lastName = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
                            EditTableUtils.activateUser(userId);
                            populateUserData();

                            long accNumber = EditTableUtils.getPrimaryUsernameAccountNumber_UserprofileDB();
                            //update the UserProfileDB
                            EditTableUtils.activateSubUser_UserprofileDB(accNumber, username);
                            CrmDemo.DataModel.CompanyProfile comProfile = EditTableUtils.getCompanyProfile_UserprofileDB();
                            EditTableUtils.sendUserActivatedToExistingClientEmail_ToRT(username, firstName, lastName, comProfile.getAccountNumber(), comProfile.getCompanyName(), comProfile.getStreet(), comProfile.getCity(), comProfile.getState(), comProfile.getPhone(), DateTime.Today, "", "");
                        } // end if yes selected

                    }
                    else
                    {
                        MessageBox.Show("The user is already activated");
                    }
                }
                else
                {
                    MessageBox.Show("You cannot activate/deactivate primary user");
                }
            }
            else
            {
                MessageBox.Show("Please select at least one row in the user grid");
            }

        }

        private void btnEditUser_Click(object sender, EventArgs e)
        {
            int userId;
            string username = ""; string firstName = ""; string lastName = "";

            if (dataGridView1.SelectedRows.Count > 0)
            {
                string active = dataGridView1.SelectedRows[0].Cells[4].Value.ToString();
                username = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();

                // check if the username is the name as the owner, cannot deactivate it
                if (!EditTableUtils.isPrimaryUser(username))
                {
                    if (active.Equals("Yes"))
                    {
                        DialogResult dr = MessageBox.Show("Are you sure you want to deactivate the user", "Confirm", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            String id = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
                            userId = Convert.ToInt32(id);
                            firstName = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
                            lastName = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
                            EditTableUtils.deactivateUser(userId);
                            populateUserData();

                            long accNumber = EditTableUtils.getPrimaryUsernameAccountNumber_UserprofileDB();
                            //update the UserProfileDB
                            EditTableUtils.deactivateSubUser_UserprofileDB(accNumber, username);
                            CrmDemo.DataModel.CompanyProfile comProfile = EditTableUtils.getCompanyProfile_UserprofileDB();
                            EditTableUtils.sendUserDeactivatedToExistingClientEmail_ToRT(username, firstName, lastName, comProfile.getAccountNumber(), comProfile.getCompanyName(), comProfile.getStreet(), comProfile.getCity(), comProfile.getState(), comProfile.getPhone(), DateTime.Today, "", "");
                        }
                    }
                    else
                    {
                        MessageBox.Show("The user is already deactivated");
                    }
                }
                else
                {
                    MessageBox.Show("You cannot activate/deactivate the primary user");
                }
            }
            else
            {
                MessageBox.Show("Please select at least one row in the user grid");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int userId;

            if (dataGridView1.SelectedRows.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to convert it to an admin", "Confirm", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    userId = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value.ToString());
                    EditTableUtils.convertToAdmin(userId);
                    populateUserData();
                }
            }
            else
            {
                MessageBox.Show("Please select at least one row in the user grid");
            }
        }

        private void btnConvertToUser_Click(object sender, EventArgs e)
        {
            int userId;

            if (dataGridView1.SelectedRows.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to convert it to a user", "Confirm", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    userId = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value.ToString());
                    EditTableUtils.convertToUser(userId);
                    populateUserData();
                }
            }
            else
            {
                MessageBox.Show("Please select at least one row in the user grid");
            }
        }

        private void btnPIN_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The PIN is " + this.txtPIN.Text);

        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmChangePIN edialog = new frmChangePIN();
            int pin = Convert.ToInt32(txtPIN.Text);

            edialog.setPIN(pin);
            edialog.SaveClicked += new frmChangePIN.SaveClickHandler(HandleSaveClicked);
            edialog.ShowDialog();
        }
        private void HandleSaveClicked()
        {
            populateDeletePIN();
        }
  
    }
}
