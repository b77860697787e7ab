/*
 * Two invoice report forms built entirely from their frmReport base-constructor arguments.
 * frmInvoicesByStatus alone combines DateField with the Status filter, while frmInvoicesByAccounts
 * filters on the date field only.
 */
namespace CrmDemo.ReportForms.Invoices
{
    // Invoice reports (Reports ▸ Invoice/Receivables ▸ Invoice By Status, and frmCRM's invoices-by-accounts handler).

    public class frmInvoicesByAccounts : frmReport
    {
        public frmInvoicesByAccounts()
            : base("Invoices By Accounts", ReportsResource.REPORT_INVOICES_BY_ACCOUNTS_QUERY, ReportsResource.REPORT_INVOICES_BY_ACCOUNTS_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmInvoicesByStatus : frmReport
    {
        public frmInvoicesByStatus()
            : base("Invoice By Status", ReportsResource.REPORT_INVOICES_BY_STATUS_QUERY, ReportsResource.REPORT_INVOICES_BY_STATUS_DATATABLE, ReportFilter.DateField | ReportFilter.Status)
        { }
    }
}
