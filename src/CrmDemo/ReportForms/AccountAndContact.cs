/*
 * Declares three report forms that add no logic of their own: each only hands its title, a query
 * resource, a matching data table resource and the date-field filter to the frmReport base
 * constructor.
 */
namespace CrmDemo.ReportForms.AccountAndContact
{
    // Account and contact reports (Reports ▸ Account and Contact).

    public class frmAccountsByIndustry : frmReport
    {
        public frmAccountsByIndustry()
            : base("Accounts By Industry", ReportsResource.REPORT_ACCOUNTS_BY_INDUSTRY_QUERY, ReportsResource.REPORT_ACCOUNTS_BY_INDUSTRY_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmContactMailingList : frmReport
    {
        public frmContactMailingList()
            : base("Contact Mailing List", ReportsResource.REPORT_CONTACT_MAILING_LIST_QUERY, ReportsResource.REPORT_CONTACT_MAILING_LIST_DATATABLE, ReportFilter.DateField)
        { }
    }

    public class frmContactsByEmailOptOut : frmReport
    {
        /// <summary>
        /// The title string is passed apart from the resources, so changing it does not change
        /// which query or data table is used.
        /// </summary>
        public frmContactsByEmailOptOut()
            : base("Contacts By Email Opt Out", ReportsResource.REPORT_CONTACTS_BY_EMAIL_OPTOUT_QUERY, ReportsResource.REPORT_CONTACTS_BY_EMAIL_OPTOUT_DATATABLE, ReportFilter.DateField)
        { }
    }
}
