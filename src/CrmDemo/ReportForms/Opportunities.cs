/*
 * Six opportunity report forms, each a single constructor passing a title, the ReportsResource
 * query and table-name constants, and ReportFilter.DateField to frmReport. They differ in nothing
 * else. Changing what a report shows therefore means changing its query together with the matching
 * dsRapidCRM table, whose column names must equal the names the query selects.
 */
namespace CrmDemo.ReportForms.Opportunities
{
    // Opportunity reports (Reports ▸ Opportunity).

    public class frmLostOpportunities : frmReport
    {
        public frmLostOpportunities()
            : base("Lost Opportunities", ReportsResource.REPORT_LOST_OPPORTUNITIES_QUERY, ReportsResource.REPORT_LOST_OPPORTUNITIES_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmOpenOpportunities : frmReport
    {
        public frmOpenOpportunities()
            : base("Open Opportunities", ReportsResource.REPORT_OPEN_OPPORTUNITIES_QUERY, ReportsResource.REPORT_OPEN_OPPORTUNITIES_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmPipelineByProbability : frmReport
    {
        /// <summary>
        /// Its dsRapidCRM table, dtPipelineByProbability, has the int column ProbabilityPercentage
        /// as its first column.
        /// </summary>
        public frmPipelineByProbability()
            : base("Pipeline by Probability", ReportsResource.REPORT_PIPELINE_BY_PROBABILITY_QUERY, ReportsResource.REPORT_PIPELINE_BY_PROBABILITY_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmPipelineByStage : frmReport
    {
        public frmPipelineByStage()
            : base("Pipeline by Stage", ReportsResource.REPORT_PIPELINE_BY_STAGE_QUERY, ReportsResource.REPORT_PIPELINE_BY_STAGE_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmOpportunitiesByType : frmReport
    {
        public frmOpportunitiesByType()
            : base("Opportunities by Type", ReportsResource.REPORT_OPPORTUNITIES_BY_TYPE_QUERY, ReportsResource.REPORT_OPPORTUNITIES_BY_TYPE_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmOpportunitiesClosingByThisMonth : frmReport
    {
        /// <summary>
        /// There is no setRange call here, unlike frmTodaysLeads and frmTodaysCalls, so this
        /// constructor leaves the date range exactly as frmReport sets it.
        /// </summary>
        public frmOpportunitiesClosingByThisMonth()
            : base("Opportunities Closing by this Month", ReportsResource.REPORT_OPPORTUNITIES_CLOSING_BY_THIS_MONTH_QUERY, ReportsResource.REPORT_OPPORTUNITIES_CLOSING_BY_THIS_MONTH_DATATABLE, ReportFilter.DateField)
        { }
    }
}
