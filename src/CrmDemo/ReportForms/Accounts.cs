/*
 * Declares one form class per receivables report. Each class only chooses the four arguments it
 * passes to the frmReport base constructor: a window title, a query from ReportsResource, the name
 * of the dsRapidCRM table the result belongs to, and the filter controls as ReportFilter flags
 * combined with |. The forms add no members and share no state, so every difference between two
 * reports lives in those four arguments.
 */
namespace CrmDemo.ReportForms.Accounts
{
    // Receivables reports (Reports ▸ Invoice/Receivables and ▸ Payments Received).

    public class frmAccountBalances : frmReport
    {
        /// <summary>
        /// ReportFilter.None here and in frmTimeToGetPaid means these two reports ask for no date,
        /// status or account choice, unlike the other forms in this namespace.
        /// </summary>
        public frmAccountBalances()
            : base("Account Balances", ReportsResource.REPORT_ACCOUNT_BALANCES_QUERY, "dtAccountBalances", ReportFilter.None)
        { }
    }

    public class frmInvoiceAging : frmReport
    {
        public frmInvoiceAging()
            : base("Invoice Aging", ReportsResource.REPORT_INVOICE_AGING_QUERY, "dtInvoiceAging", ReportFilter.Date)
        { }
    }

    public class frmInvoiceDetailsByDueDate : frmReport
    {
        public frmInvoiceDetailsByDueDate()
            : base("Invoice Details By Due Date", ReportsResource.REPORT_INVOICE_DETAILS_BY_DUEDATE_QUERY, "dtInvoiceDetails", ReportFilter.DateRange | ReportFilter.Status | ReportFilter.Account)
        { }
    }

    public class frmInvoiceDetailsByInvoiceDate : frmReport
    {
        /// <summary>
        /// Names the same dtInvoiceDetails table as frmInvoiceDetailsByDueDate; only the title and
        /// query differ, so both queries must fit that one set of columns.
        /// </summary>
        public frmInvoiceDetailsByInvoiceDate()
            : base("Invoice Details By Invoice Date", ReportsResource.REPORT_INVOICE_DETAILS_BY_INVOICEDATE_QUERY, "dtInvoiceDetails", ReportFilter.DateRange | ReportFilter.Status | ReportFilter.Account)
        { }
    }

    public class frmBankCharges : frmReport
    {
        public frmBankCharges()
            : base("Bank Charges", ReportsResource.REPORT_BANK_CHARGES_QUERY, "dtBankCharges", ReportFilter.DateRange)
        { }
    }

    public class frmPaymentsReceived : frmReport
    {
        public frmPaymentsReceived()
            : base("Payments Received", ReportsResource.REPORT_PAYMENTS_RECEIVED_QUERY, "dtPaymentsReceived", ReportFilter.DateRange)
        { }
    }

    public class frmTimeToGetPaid : frmReport
    {
        public frmTimeToGetPaid()
            : base("Time To Get Paid", ReportsResource.REPORT_TIME_TO_GET_PAID_QUERY, "dtTimeToGetPaid", ReportFilter.None)
        { }
    }

    public class frmRefundHistory : frmReport
    {
        public frmRefundHistory()
            : base("Refund History", ReportsResource.REPORT_REFUND_HISTORY, "dtRefundHistory", ReportFilter.DateRange)
        { }
    }

    public class frmCreditHistory : frmReport
    {
        public frmCreditHistory()
            : base("Credit History", ReportsResource.REPORT_CREDIT_HISTORY, "dtCreditHistory", ReportFilter.DateRange)
        { }
    }
}
