/*
 * One expense report form: the REPORT_EXPENSE_BY_CATEGORY_HISTORY query over a date range, filling
 * dtExpenseByCategory.
 */
namespace CrmDemo.ReportForms.Expenses
{
    // Expense reports (Reports ▸ Expenses).

    public class frmExpensesByCategory : frmReport
    {
        public frmExpensesByCategory()
            : base("Expenses By Category", ReportsResource.REPORT_EXPENSE_BY_CATEGORY_HISTORY, "dtExpenseByCategory", ReportFilter.DateRange)
        { }
    }
}
