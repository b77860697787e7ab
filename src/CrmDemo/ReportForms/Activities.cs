/*
 * Two activity report forms pass ReportsResource's query and table-name constants to frmReport
 * with the DateField filter. frmTodaysCalls then calls setRange("Today") in its constructor body,
 * which runs after the base constructor has finished.
 */
namespace CrmDemo.ReportForms.Activities
{
    // Activity reports (Reports ▸ Activity).

    public class frmTodaysCalls : frmReport
    {
        public frmTodaysCalls()
            : base("Today's Calls", ReportsResource.REPORT_TODAYS_CALLS_QUERY, ReportsResource.REPORT_TODAYS_CALLS_DATATABLE, ReportFilter.DateField)
        { setRange("Today"); }
    }

    public class frmTasksAndEvents : frmReport
    {
        public frmTasksAndEvents()
            : base("Tasks and Events", ReportsResource.REPORT_TASKS_AND_EVENTS_QUERY, ReportsResource.REPORT_TASKS_AND_EVENTS_DATATABLE, ReportFilter.DateField)
        { }
    }
}
