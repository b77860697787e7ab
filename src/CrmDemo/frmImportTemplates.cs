/*
 * Writes one module's import template. Create checks the radio buttons in a fixed order and calls
 * the matching ImportExportDAO method for the first checked one. All nine buttons share one group
 * box, and the designer checks Leads at start, so one choice is always set when Create runs.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// File > Import/Export > Import Templates: writes the chosen module's import template (header row, lookup
    /// sheets and a sheet describing each column) to the Import Templates Path (ImportExportDAO.create*Template).
    /// </summary>
    public partial class frmImportTemplates : Form
    {
        public frmImportTemplates()
        {
            InitializeComponent();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // The wait cursor is set before the try so that the finally block restores it even
            // when template creation throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The chain stops at the first checked button.
                if (rdoLeads.Checked) ImportExportDAO.createLeadsTemplate();
                else if (rdoContacts.Checked) ImportExportDAO.createContactsTemplate();
                else if (rdoAccounts.Checked) ImportExportDAO.createAccountsTemplate();
                else if (rdoOpportunities.Checked) ImportExportDAO.createOpportunitiesTemplate();
                else if (rdoProducts.Checked) ImportExportDAO.createProductsTemplate();
                else if (rdoVendors.Checked) ImportExportDAO.createVendorsTemplate();
                else if (rdoCases.Checked) ImportExportDAO.createCasesTemplate();
                else if (rdoSolutions.Checked) ImportExportDAO.createSolutionsTemplate();
                else if (rdoExpenses.Checked) ImportExportDAO.createExpensesTemplate();
            }
            catch (Exception ex)
            {
                // A failure shows only its message and leaves the dialog open for another choice.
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
