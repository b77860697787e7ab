/*
 * Three sales order report forms, each configured entirely by its frmReport base-constructor
 * arguments: a title, the ReportsResource query and table-name constants, and ReportFilter flags.
 * frmSalesOrdersByAccounts alone adds the Account flag to DateField; the status and owner forms
 * use DateField only.
 */
namespace CrmDemo.ReportForms.SalesOrders
{
    // Sales order reports (Reports ▸ Sales Order).

    public class frmSalesOrdersByAccounts : frmReport
    {
        public frmSalesOrdersByAccounts()
            : base("Sales Orders By Accounts", ReportsResource.REPORT_SALESORDERS_BY_ACCOUNT_QUERY, ReportsResource.REPORT_SALESORDERS_BY_ACCOUNT_DATATABLE, ReportFilter.DateField | ReportFilter.Account)
        { }
    }

    public class frmSalesOrdersByStatus : frmReport
    {
        public frmSalesOrdersByStatus()
            : base("Sales Orders By Status", ReportsResource.REPORT_SALESORDERS_BY_STATUS_QUERY, ReportsResource.REPORT_SALESORDERS_BY_STATUS_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmSalesOrdersByOwner : frmReport
    {
        public frmSalesOrdersByOwner()
            : base("Sales Orders By Owner", ReportsResource.REPORT_SALESORDERS_BY_OWNER_QUERY, ReportsResource.REPORT_SALESORDERS_BY_OWNER_DATATABLE, ReportFilter.DateField)
        { }
    }
}
