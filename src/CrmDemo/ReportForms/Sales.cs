/*
 * Four sales report forms over frmReport. The account, product and salesperson forms each pass one
 * query, a literal dsRapidCRM table name and ReportFilter.DateRange. frmZReport instead passes
 * three parallel arrays, holding six queries, six table names and six captions, with a single-date
 * filter.
 */
namespace CrmDemo.ReportForms.Sales
{
    // Sales reports (Reports ▸ Sales), the Z-Report included.

    public class frmSalesByAccount : frmReport
    {
        public frmSalesByAccount()
            : base("Sales By Account", ReportsResource.REPORT_SALES_BY_ACCOUNT_QUERY, "dtSalesByAccount", ReportFilter.DateRange)
        { }
    }

    public class frmSalesByProduct : frmReport
    {
        public frmSalesByProduct()
            : base("Sales By Product", ReportsResource.REPORT_SALES_BY_PRODUCT_QUERY, "dtSalesByProduct", ReportFilter.DateRange)
        { }
    }

    public class frmSalesBySalesPerson : frmReport
    {
        public frmSalesBySalesPerson()
            : base("Sales By Sales Person", ReportsResource.REPORT_SALES_BY_SALESPERSON_QUERY, "dtSalesBySalesPerson", ReportFilter.DateRange)
        { }
    }

    /// <summary>
    /// The day's totals: invoices billed, paid (by method), pending, refunds and credits issued and
    /// products sold, one table each.
    /// </summary>
    public class frmZReport : frmReport
    {
        /// <summary>
        /// The three arrays are listed in the same order. Index 0 pairs the billed-invoices query
        /// with dtZReportTotalInvoicesBilled and "Invoices Billed", and index 5 pairs the
        /// products-sold query with dtZReportProductsSold and "Products Sold". To keep that
        /// pairing, add or remove a section at the same position in all three arrays.
        /// </summary>
        public frmZReport()
            : base("Z-Report",
                new string[] { ReportsResource.REPORT_Z_REPORT_TOTAL_INVOICES_BILLED_QUERY, ReportsResource.REPORT_Z_REPORT_TOTAL_INVOICES_PAID_QUERY,
                    ReportsResource.REPORT_Z_REPORT_TOTAL_INVOICES_PENDING_QUERY, ReportsResource.REPORT_Z_REPORT_TOTAL_REFUNDS_ISSUED_QUERY,
                    ReportsResource.REPORT_Z_REPORT_TOTAL_CREDITS_ISSUED_QUERY, ReportsResource.REPORT_Z_REPORT_TOTAL_PRODUCTS_SOLD_QUERY },
                new string[] { "dtZReportTotalInvoicesBilled", "dtZReportTotalInvoicesPaid", "dtZReportTotalInvoicesPending",
                    "dtZReportTotalRefundsIssued", "dtZReportTotalCreditsIssued", "dtZReportProductsSold" },
                new string[] { "Invoices Billed", "Invoices Paid", "Invoices Pending", "Refunds Issued", "Credits Issued", "Products Sold" },
                ReportFilter.Date)
        { }
    }
}
