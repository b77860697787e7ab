/*
 * Seven lead report forms. Each chooses only a title, the ReportsResource query and table-name
 * constants, and ReportFilter.DateField for its frmReport base. None adds members or holds state
 * of its own. The matching dsRapidCRM lead tables all carry LeadName, Email, Phone, Company and a
 * DateTime Created column, so a changed lead query has to keep selecting those names.
 */
namespace CrmDemo.ReportForms.Leads
{
    // Lead reports (Reports ▸ Lead).

    public class frmLeadsByIndustry : frmReport
    {
        public frmLeadsByIndustry()
            : base("Leads By Industry", ReportsResource.REPORT_LEAD_BY_INDUSTRY_QUERY, ReportsResource.REPORT_LEAD_BY_INDUSTRY_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmLeadsBySource : frmReport
    {
        public frmLeadsBySource()
            : base("Leads By Source", ReportsResource.REPORT_LEAD_BY_SOURCE_QUERY, ReportsResource.REPORT_LEAD_BY_SOURCE_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmLeadsByOwnership : frmReport
    {
        public frmLeadsByOwnership()
            : base("Leads By Ownership", ReportsResource.REPORT_LEAD_BY_OWNERSHIP_QUERY, ReportsResource.REPORT_LEAD_BY_OWNERSHIP_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmLeadsByStatus : frmReport
    {
        public frmLeadsByStatus()
            : base("Leads By Status", ReportsResource.REPORT_LEAD_BY_STATUS_QUERY, ReportsResource.REPORT_LEAD_BY_STATUS_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmTodaysLeads : frmReport
    {
        /// <summary>
        /// The only lead form that calls setRange, passing "Today"; because the call sits in the
        /// constructor body, it runs after the frmReport constructor has finished, while the other
        /// six leave the range as the base sets it.
        /// </summary>
        public frmTodaysLeads()
            : base("Todays Leads", ReportsResource.REPORT_TODAYS_LEADS_QUERY, ReportsResource.REPORT_TODAYS_LEADS_DATATABLE, ReportFilter.DateField)
        { setRange("Today"); }
    }

    public class frmConvertedLeads : frmReport
    {
        public frmConvertedLeads()
            : base("Converted Leads", ReportsResource.REPORT_CONVERTED_LEADS_QUERY, ReportsResource.REPORT_CONVERTED_LEADS_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmLeadsByEmailOptOut : frmReport
    {
        public frmLeadsByEmailOptOut()
            : base("Leads By Email Opt Out", ReportsResource.REPORT_LEADS_BY_EMAIL_OPTOUT_QUERY, ReportsResource.REPORT_LEADS_BY_EMAIL_OPTOUT_DATATABLE, ReportFilter.DateField)
        { }
    }
}
