/*
 * Two purchase order report forms, each defined entirely by its frmReport base-constructor call
 * with ReportsResource constants and the DateField filter. dtContactsVsPurchases and
 * dtPurchaseOrdersByStatus both end in a decimal GrandTotal column.
 */
namespace CrmDemo.ReportForms.PurchaseOrders
{
    // Purchase order reports (Reports ▸ Purchase Order).

    public class frmContactsVsPurchases : frmReport
    {
        public frmContactsVsPurchases()
            : base("Contacts Vs Purchases", ReportsResource.REPORT_CONTACTS_VS_PURCHASES_QUERY, ReportsResource.REPORT_CONTACTS_VS_PURCHASES_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmPurchaseOrdersByStatus : frmReport
    {
        public frmPurchaseOrdersByStatus()
            : base("Purchase Orders By Status", ReportsResource.REPORT_PURCHASEORDERS_BY_STATUS_QUERY, ReportsResource.REPORT_PURCHASEORDERS_BY_STATUS_DATATABLE, ReportFilter.DateField)
        { }
    }
}
