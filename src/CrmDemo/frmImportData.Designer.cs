using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Designer part of the import dialog (its fields are in frmImportDataOld.cs) and the Import
    /// click: pick a spreadsheet, check its header row, then import the chosen module's rows.
    /// </summary>
    public partial class frmImportData : Form
    {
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
            this.btnImport = new System.Windows.Forms.Button();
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
            this.label1.Text = "Choose the data to import, click Import and select its spreadsheet (made from the import template).";
            // 
            // groupBox1 with the module radio buttons, three to a row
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
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(216, 176);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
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
            // frmImportData
            // 
            this.AcceptButton = this.btnImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Data";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Asks for the spreadsheet; a cancelled dialog imports nothing. The module's sheet check
        /// (column count and header order) shows its own message and stops a bad sheet; Contacts
        /// have no check, so their rows go straight to the import, which reports each bad row.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            importFileLocation = null;
            browseExcelFile();
            if (importFileLocation == null)
            {
                return;
            }
            string file = importFileLocation;
            Cursor = Cursors.WaitCursor;
            try
            {
                if (rdoLeads.Checked) { if (isValidLeadExcelSheet(file)) ImportExportDAO.importLeads(file); }
                else if (rdoContacts.Checked) ImportExportDAO.importContacts(file);
                else if (rdoAccounts.Checked) { if (isValidAccountExcelSheet(file)) ImportExportDAO.importAccounts(file); }
                else if (rdoOpportunities.Checked) { if (isValidOpportunityExcelSheet(file)) ImportExportDAO.importOpportunities(file); }
                else if (rdoProducts.Checked) { if (isValidProductExcelSheet(file)) ImportExportDAO.importProducts(file); }
                else if (rdoVendors.Checked) { if (isValidVendorExcelSheet(file)) ImportExportDAO.importVendors(file); }
                else if (rdoCases.Checked) { if (isValidCaseExcelSheet(file)) ImportExportDAO.importCases(file); }
                else if (rdoSolutions.Checked) { if (isValidSolutionExcelSheet(file)) ImportExportDAO.importSolutions(file); }
                else if (rdoExpenses.Checked) { if (isValidExpenseExcelSheet(file)) ImportExportDAO.importExpenses(file); }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
