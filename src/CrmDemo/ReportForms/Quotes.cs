/*
 * Two quote report forms pass ReportsResource constants for the query and table name to frmReport.
 * Only frmQuotesByAccounts combines ReportFilter.Account with DateField; frmQuotesByStage passes
 * DateField alone.
 */
namespace CrmDemo.ReportForms.Quotes
{
    // Quote reports (Reports ▸ Quote).

    public class frmQuotesByAccounts : frmReport
    {
        public frmQuotesByAccounts()
            : base("Quotes By Accounts", ReportsResource.REPORT_QUOTES_BY_ACCOUNTS_QUERY, ReportsResource.REPORT_QUOTES_BY_ACCOUNTS_DATATABLE, ReportFilter.DateField | ReportFilter.Account)
        { }
    }

    public class frmQuotesByStage : frmReport
    {
        public frmQuotesByStage()
            : base("Quotes By Stage", ReportsResource.REPORT_QUOTES_BY_STAGE_QUERY, ReportsResource.REPORT_QUOTES_BY_STAGE_DATATABLE, ReportFilter.DateField)
        { }
    }
}
