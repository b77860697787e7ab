/*
 * Two vendor report forms pass a title, the ReportsResource query and table-name constants, and
 * ReportFilter.DateField to frmReport. They hold no state or logic beyond that base-constructor
 * call.
 */
namespace CrmDemo.ReportForms.Vendors
{
    // Vendor reports (Reports ▸ Vendor).

    public class frmAmountByVendor : frmReport
    {
        public frmAmountByVendor()
            : base("Amount By Vendor", ReportsResource.REPORT_AMOUNT_BY_VENDOR_QUERY, ReportsResource.REPORT_AMOUNT_BY_VENDOR_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmVendorsVsPurchases : frmReport
    {
        public frmVendorsVsPurchases()
            : base("Vendors Vs Purchases", ReportsResource.REPORT_VENDORS_VS_PURCHASES_QUERY, ReportsResource.REPORT_VENDORS_VS_PURCHASES_DATATABLE, ReportFilter.DateField)
        { }
    }
}
