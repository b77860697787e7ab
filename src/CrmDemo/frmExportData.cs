/*
 * Exports every record of one module chosen from nine radio buttons by calling the matching
 * ImportExportDAO method; the dialog itself writes no files.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// File > Import/Export > Export Data: writes all records of the chosen module, with its lookup tables, to a
    /// spreadsheet in the Export Data Path (ImportExportDAO.exportAll*).
    /// </summary>
    public partial class frmExportData : Form
    {
        public frmExportData()
        {
            InitializeComponent();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The wait cursor is restored in finally, even when an export throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // All nine buttons share groupBox1 and Leads starts checked, so exactly one branch
                // runs per click.
                if (rdoLeads.Checked) ImportExportDAO.exportAllLeads();
                else if (rdoContacts.Checked) ImportExportDAO.exportAllContacts();
                else if (rdoAccounts.Checked) ImportExportDAO.exportAllAccounts();
                else if (rdoOpportunities.Checked) ImportExportDAO.exportAllOpportunities();
                else if (rdoProducts.Checked) ImportExportDAO.exportAllProducts();
                else if (rdoVendors.Checked) ImportExportDAO.exportAllVendors();
                else if (rdoCases.Checked) ImportExportDAO.exportAllCases();
                else if (rdoSolutions.Checked) ImportExportDAO.exportAllSolutions();
                else if (rdoExpenses.Checked) ImportExportDAO.exportAllExpenses();
            }
            catch (Exception ex)
            {
                // Errors are shown and the dialog stays open, so the export can be retried or
                // another module chosen.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
