/*
 * Two product report forms pass a title, the ReportsResource query and table-name constants, and
 * ReportFilter.DateField to frmReport. The dtProductsByCases and dtProductsByCategory tables both
 * hold ProductActive as a bool column.
 */
namespace CrmDemo.ReportForms.Products
{
    // Product reports (Reports ▸ Product; By Support Termination Date uses frmReport itself).

    public class frmProductsByCases : frmReport
    {
        public frmProductsByCases()
            : base("Products By Cases", ReportsResource.REPORT_PRODUCTS_BY_CASES_QUERY, ReportsResource.REPORT_PRODUCTS_BY_CASES_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmProductsByCategory : frmReport
    {
        public frmProductsByCategory()
            : base("Products By Category", ReportsResource.REPORT_PRODUCTS_BY_CATEGORY_QUERY, ReportsResource.REPORT_PRODUCTS_BY_CATEGORY_DATATABLE, ReportFilter.DateField)
        { }
    }
}
