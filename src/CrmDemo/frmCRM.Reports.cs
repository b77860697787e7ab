/*
 * Opens each Sales, Invoice/Receivables, Payments Received and Expenses report as a modal dialog.
 * Every handler builds a new report form and blocks on ShowDialog until the user closes it, so
 * each click gets a fresh instance that loads its own data.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Reports menu handlers of the Sales, Invoice/Receivables, Payments Received and Expenses
    /// submenus (wired in frmCRM.MenuAndToolbar.Designer.cs).
    /// </summary>
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Three sales views (by account, by product, by salesperson), each backed by its own form
        /// in ReportForms.Sales.
        /// </summary>
        private void salesByAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Sales.frmSalesByAccount().ShowDialog();
        }

        private void salesByProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Sales.frmSalesByProduct().ShowDialog();
        }

        private void salesBySalesPersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Sales.frmSalesBySalesPerson().ShowDialog();
        }

        /// <summary>
        /// The receivables and payment handlers from here to creditHistory all open forms from
        /// ReportForms.Accounts, though they sit under different submenus.
        /// </summary>
        private void accountBalancesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmAccountBalances().ShowDialog();
        }

        private void invoiceAgingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmInvoiceAging().ShowDialog();
        }

        /// <summary>
        /// By Due Date and By Invoice Date are two separate forms showing invoice details in
        /// different orders; they are not one form with a sort switch.
        /// </summary>
        private void byDueDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmInvoiceDetailsByDueDate().ShowDialog();
        }

        private void byInvoiceDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmInvoiceDetailsByInvoiceDate().ShowDialog();
        }

        private void bankChargesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmBankCharges().ShowDialog();
        }

        private void paymentsReceivedToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmPaymentsReceived().ShowDialog();
        }

        private void timeToGetPaidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmTimeToGetPaid().ShowDialog();
        }

        private void refundHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmRefundHistory().ShowDialog();
        }

        private void creditHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Accounts.frmCreditHistory().ShowDialog();
        }

        /// <summary>
        /// The Expenses submenu has a single report here, taken from ReportForms.Expenses.
        /// </summary>
        private void expensesByCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ReportForms.Expenses.frmExpensesByCategory().ShowDialog();
        }

        /// <summary>
        /// Invoice/Receivables ▸ Invoice By Status opens the invoices-by-status report.
        /// </summary>
        private void invoiceByStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards sender and arguments unchanged to the invoicesByStatus handler of this same
            // form, so both menu entries open the report through one code path.
            invoicesByStatusToolStripMenuItem_Click(sender, e);
        }
    }
}
