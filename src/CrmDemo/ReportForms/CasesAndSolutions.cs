/*
 * Three case report forms, identical except for the title and the ReportsResource query and table
 * constants they pass to frmReport, all with ReportFilter.DateField. The dsRapidCRM tables
 * dtCasesByOrigin, dtCasesByPriority and dtCasesByStatus differ only in their first column,
 * followed by CaseSubject, CaseOwnner and Created.
 */
namespace CrmDemo.ReportForms.CasesAndSolutions
{
    // Case reports (Reports ▸ Case and Solution).

    public class frmCasesByOrigin : frmReport
    {
        public frmCasesByOrigin()
            : base("Cases By Origin", ReportsResource.REPORT_CASES_BY_ORIGIN_QUERY, ReportsResource.REPORT_CASES_BY_ORIGIN_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmCasesByPriority : frmReport
    {
        public frmCasesByPriority()
            : base("Cases By Priority", ReportsResource.REPORT_CASES_BY_PRIORITY_QUERY, ReportsResource.REPORT_CASES_BY_PRIORITY_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmCasesByStatus : frmReport
    {
        public frmCasesByStatus()
            : base("Cases By Status", ReportsResource.REPORT_CASES_BY_STATUS_QUERY, ReportsResource.REPORT_CASES_BY_STATUS_DATATABLE, ReportFilter.DateField)
        { }
    }
}
