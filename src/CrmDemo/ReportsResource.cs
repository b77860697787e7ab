/*
 * Holds the SQL text for each report together with the name of its RDLC report definition and its
 * data table, grouped by area: leads, accounts and contacts, opportunities, activities, cases,
 * products, vendors, quotes, orders, invoices and finance summaries. Most queries carry
 * placeholders in .NET composite format syntax: {0} is spliced in after a table alias as the
 * column to filter on, and {1} and {2} land inside single quotes as the inclusive bounds of a SQL
 * BETWEEN. A few add {3} as an extra WHERE fragment or a status list. The finance queries near the
 * end take only a date range as {0} and {1} and have no PATH or DATATABLE companion. Nothing here
 * runs a query; the class only supplies text for callers to format and execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace CrmDemo
{
    /// <summary>
    /// Static and made up only of fields, so every value is read as ReportsResource.NAME. Most
    /// reports have three fields that share a prefix and differ only in the suffix _QUERY, _PATH or
    /// _DATATABLE.
    /// </summary>
    static class ReportsResource
    {
        #region Lead Reports

        #region Leads By Industry

        /// <summary>
        /// Lists unconverted leads ordered by industry. Converted = 0 drops leads that are already
        /// converted, and the inner joins to LeadSource and Industry drop any lead whose source or
        /// industry Id has no matching row. With {0} = Created and bounds A and B, the filter reads
        /// l.Created between 'A' and 'B', which includes both ends.
        /// </summary>
        public static string REPORT_LEAD_BY_INDUSTRY_QUERY = "select ls.Source As LeadSource,i.Industry, l.FirstName + ' ' + l.LastName As LeadName, l.Email, l.Phone, l.Company, l.Created  from Lead l inner join LeadSource ls on l.LeadSourceId = ls.Id inner join Industry i on l.IndustryId = i.Id where l.{0} between '{1}' and '{2}' and l.Converted = 0 order by i.Industry";
        /// <summary>
        /// A dotted name in the form of an embedded resource name: the root namespace, then the
        /// folder path, then the .rdlc file name.
        /// </summary>
        public static string REPORT_LEAD_BY_INDUSTRY_PATH = "CrmDemo.Reports.Leads.rptLeadByIndustry.rdlc";
        /// <summary>
        /// Data table name paired with this report's query and definition.
        /// </summary>
        public static string REPORT_LEAD_BY_INDUSTRY_DATATABLE = "dtLeadByIndustry";

        #endregion

        #region Leads By Source

        /// <summary>
        /// Applies the same unconverted-lead filter but orders by source. Industry is joined even
        /// though none of its columns is selected, and that inner join still removes leads whose
        /// IndustryId has no Industry row, so this report and the industry report work from the
        /// same set of leads.
        /// </summary>
        public static string REPORT_LEAD_BY_SOURCE_QUERY = "select ls.Source As LeadSource,l.FirstName + ' ' + l.LastName As LeadName, l.Email, l.Phone, l.Company, l.Created  from Lead l inner join LeadSource ls on l.LeadSourceId = ls.Id inner join Industry i on l.IndustryId = i.Id where l.{0} between '{1}' and '{2}'  and l.Converted = 0 order by ls.Source";


        public static string REPORT_LEAD_BY_SOURCE_PATH = "CrmDemo.Reports.Leads.rptLeadBySource.rdlc";
        public static string REPORT_LEAD_BY_SOURCE_DATATABLE = "dtLeadBySource";

        #endregion

        #region Leads By Ownership

        /// <summary>
        /// The owner name is built by joining first and last name with a space. The inner join on
        /// LeadOwnerId = UserId keeps only leads whose owner Id matches a user account. ORDER BY
        /// can use the LeadOwner alias because SQL Server evaluates ORDER BY after SELECT.
        /// </summary>
        public static string REPORT_LEAD_BY_OWNERSHIP_QUERY = "select ua.FirstName + ' ' + ua.LastName As LeadOwner, l.FirstName + ' ' + l.LastName As LeadName, l.Email, l.Phone, l.Company, l.Created from Lead l inner join UserAccount ua on l.LeadOwnerId = ua.UserId where l.{0} between '{1}' and '{2}'  and l.Converted = 0  order by LeadOwner ";

        
        public static string REPORT_LEAD_BY_OWNERSHIP_PATH = "CrmDemo.Reports.Leads.rptLeadByOwnership.rdlc";
        public static string REPORT_LEAD_BY_OWNERSHIP_DATATABLE = "dtLeadByOwnership";

        #endregion

        #region Leads By Status

        /// <summary>
        /// Adds AnnualRevenue and returns both status and source. The inner joins to LeadStatus and
        /// LeadSource leave out any lead that lacks either match. Rows sort alphabetically by
        /// status text, not by status Id.
        /// </summary>
        public static string REPORT_LEAD_BY_STATUS_QUERY = "select lst.Status As LeadStatus,l.FirstName + ' ' + l.LastName As LeadName,ls.Source as LeadSource, l.Email, l.Phone, l.Company, l.Created, l.AnnualRevenue  from Lead l inner join LeadStatus lst on l.LeadStatusId = lst.Id inner join LeadSource ls on l.LeadSourceId = ls.Id where l.{0} between '{1}' and '{2}'  and l.Converted = 0 order by lst.Status";


        public static string REPORT_LEAD_BY_STATUS_PATH = "CrmDemo.Reports.Leads.rptLeadByStatus.rdlc";
        public static string REPORT_LEAD_BY_STATUS_DATATABLE = "dtLeadByStatus";

        #endregion

        #region Leads Created Today

        /// <summary>
        /// The date window comes only from {0}, {1} and {2}, so to get a single day the caller
        /// passes that day's start and end as the bounds. Created desc puts the newest leads first.
        /// </summary>
        public static string REPORT_TODAYS_LEADS_QUERY = "select l.FirstName + ' ' + l.LastName As LeadName, l.Email, l.Phone,ls.Source As LeadSource,lst.Status As LeadStatus, l.Company, l.Created  from Lead l inner join LeadSource ls on l.LeadSourceId = ls.Id inner join LeadStatus lst on l.LeadStatusId = lst.Id where l.{0} between '{1}' and '{2}'  and l.Converted = 0 order by Created desc";


        public static string REPORT_TODAYS_LEADS_PATH = "CrmDemo.Reports.Leads.rptTodaysLeads.rdlc";
        public static string REPORT_TODAYS_LEADS_DATATABLE = "dtTodaysLeads";

        #endregion

        #region Leads Converted Today

        /// <summary>
        /// Matches the previous query except for Converted = 1. Together the two split the leads in
        /// the window into unconverted and converted sets, each sorted with the newest Created
        /// first.
        /// </summary>
        public static string REPORT_CONVERTED_LEADS_QUERY = "select l.FirstName + ' ' + l.LastName As LeadName, l.Email, l.Phone,ls.Source As LeadSource,lst.Status As LeadStatus, l.Company, l.Created  from Lead l inner join LeadSource ls on l.LeadSourceId = ls.Id inner join LeadStatus lst on l.LeadStatusId = lst.Id where l.{0} between '{1}' and '{2}'  and l.Converted = 1 order by Created desc";


        public static string REPORT_CONVERTED_LEADS_PATH = "CrmDemo.Reports.Leads.rptConvertedLeads.rdlc";
        public static string REPORT_CONVERTED_LEADS_DATATABLE = "dtConvertedLeads";


        #endregion

        #region Leads by Email-OptOut

        /// <summary>
        /// Narrows to unconverted leads with EmailOptOut = 1, sorted newest first, and also returns
        /// Modified.
        /// </summary>
        public static string REPORT_LEADS_BY_EMAIL_OPTOUT_QUERY = "select l.FirstName + ' ' + l.LastName As LeadName, l.Email, l.Phone,ls.Source As LeadSource,lst.Status As LeadStatus, l.Company, l.Created, l.Modified  from Lead l inner join LeadSource ls on l.LeadSourceId = ls.Id inner join LeadStatus lst on l.LeadStatusId = lst.Id where l.{0} between '{1}' and '{2}'  and l.Converted = 0 and EmailOptOut = 1order by Created desc";


        public static string REPORT_LEADS_BY_EMAIL_OPTOUT_PATH = "CrmDemo.Reports.Leads.rptLeadsByEmailOptOut.rdlc";
        public static string REPORT_LEADS_BY_EMAIL_OPTOUT_DATATABLE = "dtLeadsByEmailOptOut";


        #endregion

        #endregion

        #region Account and Contact Reports

        #region Accounts By Industry

        /// <summary>
        /// The left outer joins keep accounts whose IndustryId or RatingId has no match. Those rows
        /// carry a null Industry or Rating, and under SQL Server's ascending order the rows with a
        /// null Industry come first.
        /// </summary>
        public static string REPORT_ACCOUNTS_BY_INDUSTRY_QUERY = "select i.Industry, a.AccountName, r.Rating, a.AnnualRevenue from Account a left outer join Industry i on a.IndustryId = i.Id left outer join Rating r on a.RatingId = r.Id where a.{0} between '{1}' and '{2}' order by i.Industry";


        public static string REPORT_ACCOUNTS_BY_INDUSTRY_PATH = "CrmDemo.Reports.AccountAndContact.rptAccountsByIndustry.rdlc";
        public static string REPORT_ACCOUNTS_BY_INDUSTRY_DATATABLE = "dtAccountsByIndustry";

        #endregion

        #region Contacts Mailing List

        /// <summary>
        /// Returns each contact with its account name and full mailing address. The inner join
        /// drops contacts whose AccountId matches no account. There is no ORDER BY, so the rows
        /// come back in whatever order the server returns them.
        /// </summary>
        public static string REPORT_CONTACT_MAILING_LIST_QUERY = "select c.FirstName + ' ' + c.LastName As ContactName,c.Phone, c.Email, a.AccountName, c.Created, c.MailingStreet, c.MailingCity, c.MailingState, c.MailingZip, c.MailingCountry  from Contact c inner join Account a on c.AccountId = a.AccountId where c.{0} between '{1}' and '{2}' ";


        public static string REPORT_CONTACT_MAILING_LIST_PATH = "CrmDemo.Reports.AccountAndContact.rptContactMailingList.rdlc";
        public static string REPORT_CONTACT_MAILING_LIST_DATATABLE = "dtContactMailingList";
        #endregion

        #region Contacts By EmailOptOut

        /// <summary>
        /// Uses the same contact-to-account join, narrowed to EmailOptOut = 1 and with Modified
        /// added. These rows are also unordered.
        /// </summary>
        public static string REPORT_CONTACTS_BY_EMAIL_OPTOUT_QUERY = "select c.FirstName + ' ' + c.LastName As ContactName,c.Phone, c.Email, a.AccountName, c.Created,c.Modified from Contact c inner join Account a on c.AccountId = a.AccountId where c.{0} between '{1}' and '{2}' and c.EmailOptOut = 1";

        public static string REPORT_CONTACTS_BY_EMAIL_OPTOUT_PATH = "CrmDemo.Reports.AccountAndContact.rptContactsByEmailOptOut.rdlc";
        public static string REPORT_CONTACTS_BY_EMAIL_OPTOUT_DATATABLE = "dtContactsByEmailOptOut";

        #endregion

        #endregion

        #region Opportunities Reports

        #region Lost Opportunities

        /// <summary>
        /// Keeps only opportunities whose stage Id is 8 or 9. That WHERE test is false for a null
        /// s.Id, so opportunities with no matching Stage row are removed too, and the left outer
        /// join to Stage acts like an inner join here. LeadSource remains a true outer join and
        /// gives a null Source when there is no match.
        /// </summary>
        public static string REPORT_LOST_OPPORTUNITIES_QUERY = "select a.AccountName, o.OpportunityName, ua.FirstName + ' ' + ua.LastName As OpportunityOwner, ls.Source, o.Created  from Opportunity o inner join Account a on o.AccountId = a.AccountId inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId left outer join Stage s on o.StageId = s.Id left outer join LeadSource ls on o.LeadSourceId = ls.Id where s.Id in (8,9) and o.{0} between '{1}' and '{2}' ";

        public static string REPORT_LOST_OPPORTUNITIES_PATH = "CrmDemo.Reports.Opportunities.rptLostOpportunities.rdlc";
        public static string REPORT_LOST_OPPORTUNITIES_DATATABLE = "dtLostOpportunities";

        #endregion

        #region Open Opportunities

        /// <summary>
        /// Uses the same account and owner joins, but the stage Id must be between 1 and 6. As in
        /// the query above, an opportunity with no stage match fails the IN test and is dropped.
        /// </summary>
        public static string REPORT_OPEN_OPPORTUNITIES_QUERY = "select a.AccountName, o.OpportunityName, ua.FirstName + ' ' + ua.LastName As OpportunityOwner, o.ClosingDate,s.Stage, o.Amount  from Opportunity o inner join Account a on o.AccountId = a.AccountId inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId left outer join Stage s on o.StageId = s.Id where s.Id in (1,2,3,4,5,6)  and o.{0} between '{1}' and '{2}' ";


        public static string REPORT_OPEN_OPPORTUNITIES_PATH = "CrmDemo.Reports.Opportunities.rptOpenOpportunities.rdlc";
        public static string REPORT_OPEN_OPPORTUNITIES_DATATABLE = "dtOpenOpportunities";

        #endregion

        #region Pipeline By Probability

        /// <summary>
        /// Returns pipeline rows (stage Id 1 to 6) sorted by ProbabilityPercentage, lowest first.
        /// The UserAccount join adds no column but still removes opportunities whose owner Id
        /// matches no user.
        /// </summary>
        public static string REPORT_PIPELINE_BY_PROBABILITY_QUERY = "select o.ProbabilityPercentage, o.OpportunityName,a.AccountName,  o.ClosingDate,s.Stage, ls.Source  from Opportunity o inner join Account a on o.AccountId = a.AccountId inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId left outer join Stage s on o.StageId = s.Id left outer join LeadSource ls on o.LeadSourceId = ls.Id where s.Id in (1,2,3,4,5,6)  and o.{0} between '{1}' and '{2}' order by o.ProbabilityPercentage asc ";


        public static string REPORT_PIPELINE_BY_PROBABILITY_PATH = "CrmDemo.Reports.Opportunities.rptPipelineByProbability.rdlc";
        public static string REPORT_PIPELINE_BY_PROBABILITY_DATATABLE = "dtPipelineByProbability";

        #endregion

        #region Pipeline By Stage

        /// <summary>
        /// Uses the same stage range and joins as the probability query but sorts alphabetically by
        /// stage text, which need not follow stage Id order.
        /// </summary>
        public static string REPORT_PIPELINE_BY_STAGE_QUERY = "select s.Stage,o.OpportunityName,a.AccountName,  o.ClosingDate, o.ProbabilityPercentage, o.Amount from Opportunity o inner join Account a on o.AccountId = a.AccountId inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId left outer join Stage s on o.StageId = s.Id left outer join LeadSource ls on o.LeadSourceId = ls.Id where s.Id in (1,2,3,4,5,6)  and o.{0} between '{1}' and '{2}' order by s.Stage ";


        public static string REPORT_PIPELINE_BY_STAGE_PATH = "CrmDemo.Reports.Opportunities.rptPipelineByStage.rdlc";
        public static string REPORT_PIPELINE_BY_STAGE_DATATABLE = "dtPipelineByStage";

        #endregion

        #region Opportunities By Type

        /// <summary>
        /// The only opportunity query here with no stage filter, so it lists every stage. Type
        /// comes through a left outer join, so opportunities with no matching type get a null Type
        /// and appear first in ascending order.
        /// </summary>
        public static string REPORT_OPPORTUNITIES_BY_TYPE_QUERY = "select ot.Type, o.OpportunityName,a.AccountName,ua.FirstName + ' ' + ua.LastName As OpportunityOwner,  o.ClosingDate,s.Stage, o.ProbabilityPercentage, o.Amount from Opportunity o inner join Account a on o.AccountId = a.AccountId inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId left outer join Stage s on o.StageId = s.Id left outer join LeadSource ls on o.LeadSourceId = ls.Id left outer join OpportunityType ot on o.OpportunityTypeId = ot.Id where  o.{0} between '{1}' and '{2}' order by ot.Type  ";


        public static string REPORT_OPPORTUNITIES_BY_TYPE_PATH = "CrmDemo.Reports.Opportunities.rptOpportunitiesByType.rdlc";
        public static string REPORT_OPPORTUNITIES_BY_TYPE_DATATABLE = "dtOpportunitiesByType";

        #endregion

        #region Opportunities Closing ByThisMonth

        /// <summary>
        /// Comparing both YEAR and MONTH of ClosingDate with GetDate() limits rows to the server's
        /// current calendar month; comparing the month alone would also take in the same month of
        /// other years. The {0} range applies on top of this, so a row must pass both tests. Here
        /// Account is a left outer join, so an opportunity with no matching account still appears,
        /// with a null AccountName.
        /// </summary>
        public static string REPORT_OPPORTUNITIES_CLOSING_BY_THIS_MONTH_QUERY = "select o.OpportunityName,a.AccountName,ua.FirstName + ' ' + ua.LastName As OpportunityOwner,  o.ClosingDate,s.Stage, o.ProbabilityPercentage, o.Amount from Opportunity o left outer join Account a on o.AccountId = a.AccountId inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId left outer join Stage s on o.StageId = s.Id where YEAR(o.ClosingDate) = YEAR(GetDate()) AND MONTH(o.ClosingDate)  = MONTH(GetDate())  and o.{0} between '{1}' and '{2}' ";


        public static string REPORT_OPPORTUNITIES_CLOSING_BY_THIS_MONTH_PATH = "CrmDemo.Reports.Opportunities.rptOpportunitiesClosingByThisMonth.rdlc";
        public static string REPORT_OPPORTUNITIES_CLOSING_BY_THIS_MONTH_DATATABLE = "dtOpportunitiesClosingByThisMonth";

        #endregion

        #region Sales by lead source

        public static string REPORT_SALES_BY_LEAD_SOURCE_QUERY = "select c.FirstName + ' ' + c.LastName As ContactName,c.Phone, c.Email, a.AccountName, c.Created, c.MailingStreet, c.MailingCity, c.MailingState, c.MailingZip, c.MailingCountry  from Contact c inner join Account a on c.AccountId = a.AccountId ";


        public static string REPORT_SALES_BY_LEAD_SOURCE_PATH = "CrmDemo.Reports.Opportunities.rptSalesByLeadSource.rdlc";
        public static string REPORT_SALES_BY_LEAD_SOURCE_DATATABLE = "dtSalesByLeadSource";


        #endregion

        

        #endregion

        #region  Activities Reports

        #region Todays Calls

        /// <summary>
        /// CallDuration joins minutes and seconds as text with no padding. For example, 5 minutes
        /// and 7 seconds becomes 5:7, and 12 minutes and 30 seconds becomes 12:30. Calls with no
        /// matching purpose keep a null Purpose through the left outer join.
        /// </summary>
        public static string REPORT_TODAYS_CALLS_QUERY = "select c.Subject, c.CallType, cp.Purpose, c.CallStartDateTime, Convert(varchar(25),c.CallDurationMinutes) + ':' + Convert(varchar(25),c.CallDurationSeconds) As CallDuration from Call c left outer join CallPurpose cp on c.CallPurposeId = cp.Id where  c.{0} between '{1}' and '{2}' ";

        public static string REPORT_TODAYS_CALLS_PATH = "CrmDemo.Reports.Activities.rptTodaysCalls.rdlc";
        public static string REPORT_TODAYS_CALLS_DATATABLE = "dtTodaysCalls";

        #endregion

        #region Tasks and Events

        /// <summary>
        /// Composite formatting replaces every occurrence of a placeholder, so the same column name
        /// and bounds filter both halves, and Task and Event must both have the column named by
        /// {0}. The Event half fills DueDate and Status with null so that its three columns line up
        /// with the Task half. UNION, unlike UNION ALL, removes rows that are duplicated across the
        /// halves.
        /// </summary>
        public static string REPORT_TASKS_AND_EVENTS_QUERY = "select t.Subject, t.DueDate, s.Status from Task t left outer join Status s on t.StatusId = s.Id where  t.{0} between '{1}' and '{2}' UNION select e.Subject, null as DueDate, null as Status from Event e  where  e.{0} between '{1}' and '{2}' ";

        public static string REPORT_TASKS_AND_EVENTS_PATH = "CrmDemo.Reports.Activities.rptTasksAndEvents.rdlc";
        public static string REPORT_TASKS_AND_EVENTS_DATATABLE = "dtTasksAndEvents";

        #endregion

        #endregion

        #region Cases by Comments

        public static string REPORT_CASES_BY_COMMENTS_QUERY = "select t.Subject, t.DueDate, s.Status from Task t left outer join Status s on t.StatusId = s.Id UNION select e.Subject, null as DueDate, null as Status from Event e  ";

        public static string REPORT_CASES_BY_COMMENTS_PATH = "CrmDemo.Reports.CasesAndSolutions.rptCasesByComments.rdlc";
        public static string REPORT_CASES_BY_COMMENTS_DATATABLE = "dtCasesByComments";


        #endregion

        #region Cases By Origin

        /// <summary>
        /// [Case] is bracketed because CASE is a reserved word in T-SQL. The owner comes from an
        /// inner join, so cases without a matching user account are left out, while a missing
        /// origin only gives a null CaseOrigin. No ORDER BY is given.
        /// </summary>
        public static string REPORT_CASES_BY_ORIGIN_QUERY = "select co.Origin As CaseOrigin, cs.Subject as CaseSubject, ua.FirstName + ' ' + ua.LastName As CaseOwnner, cs.Created From [Case] cs  inner join UserAccount ua on cs.CaseOwnerId = ua.UserId left outer join CaseOrigin co on cs.CaseOriginId = co.Id where  cs.{0} between '{1}' and '{2}' ";


        public static string REPORT_CASES_BY_ORIGIN_PATH = "CrmDemo.Reports.CasesAndSolutions.rptCasesByOrigin.rdlc";
        public static string REPORT_CASES_BY_ORIGIN_DATATABLE = "dtCasesByOrigin";

        #endregion

        #region Cases By Priority

        /// <summary>
        /// Has the same shape as the origin query, with CasePriority in place of CaseOrigin.
        /// </summary>
        public static string REPORT_CASES_BY_PRIORITY_QUERY = "select cp.Priority , cs.Subject as CaseSubject, ua.FirstName + ' ' + ua.LastName As CaseOwnner, cs.Created From [Case] cs   inner join UserAccount ua on cs.CaseOwnerId = ua.UserId  left outer join CasePriority cp on cs.CasePriorityId = cp.Id where  cs.{0} between '{1}' and '{2}' ";


        public static string REPORT_CASES_BY_PRIORITY_PATH = "CrmDemo.Reports.CasesAndSolutions.rptCasesByPriority.rdlc";
        public static string REPORT_CASES_BY_PRIORITY_DATATABLE = "dtCasesByPriority";

        #endregion

        #region Cases By Status

        /// <summary>
        /// Here the alias cs names CaseStatus and c names the case itself, the reverse of the
        /// origin and priority queries. The {0} range is therefore applied to the case row through
        /// c.
        /// </summary>
        public static string REPORT_CASES_BY_STATUS_QUERY = "select cs.Status , c.Subject as CaseSubject, ua.FirstName + ' ' + ua.LastName As CaseOwnner, c.Created From [Case] c inner join UserAccount ua on c.CaseOwnerId = ua.UserId  left outer join CaseStatus cs on c.CaseStatusId = cs.Id where  c.{0} between '{1}' and '{2}' ";


        public static string REPORT_CASES_BY_STATUS_PATH = "CrmDemo.Reports.CasesAndSolutions.rptCasesByStatus.rdlc";
        public static string REPORT_CASES_BY_STATUS_DATATABLE = "dtCasesByStatus";

        #endregion

        #region Products By Cases

        /// <summary>
        /// The inner join from Product to [Case] means only products with at least one case appear,
        /// and a product with several cases appears once per case. The {0} range is tested on the
        /// product, not on the case.
        /// </summary>
        public static string REPORT_PRODUCTS_BY_CASES_QUERY = "select p.ProductName, p.ProductCode, p.ProductActive, pc.Category as ProductCategory, p.SupportExpiryDate, c.Subject As CaseSubject, cr.Reason As CaseReason,co.Origin as CaseOrigin,p.Created    from Product p inner join [Case] c on c.ProductId = p.ProductId left outer join ProductCategory pc on p.ProductCategoryId = pc.Id left outer join CaseReason cr on c.CaseReasonId = cr.Id left outer join CaseOrigin co on c.CaseOriginId = co.Id where p.{0} between '{1}' and '{2}' ";


        public static string REPORT_PRODUCTS_BY_CASES_PATH = "CrmDemo.Reports.Products.rptProductsByCases.rdlc";
        public static string REPORT_PRODUCTS_BY_CASES_DATATABLE = "dtProductsByCases";

        #endregion

        #region Products By Category

        /// <summary>
        /// Lists products with their category through a left outer join, so products without a
        /// category appear with a null ProductCategory. No ORDER BY is given.
        /// </summary>
        public static string REPORT_PRODUCTS_BY_CATEGORY_QUERY = "select  pc.Category as ProductCategory, p.ProductName, p.ProductCode, p.ProductActive, p.UnitPrice from Product p left outer join ProductCategory pc on p.ProductCategoryId = pc.Id where p.{0} between '{1}' and '{2}' ";


        public static string REPORT_PRODUCTS_BY_CATEGORY_PATH = "CrmDemo.Reports.Products.rptProductsByCategory.rdlc";
        public static string REPORT_PRODUCTS_BY_CATEGORY_DATATABLE = "dtProductsByCategory";

        #endregion

        #region Products By Support Termination

        /// <summary>
        /// Takes no placeholders and returns every product, with the latest SupportExpiryDate
        /// first. Under SQL Server's descending order, rows with a null expiry sort after all the
        /// dated ones.
        /// </summary>
        public static string REPORT_PRODUCTS_BY_SUPPORT_TERMINATION_DATE_QUERY = "select p.SupportExpiryDate, p.ProductName, p.ProductCode, p.ProductActive, pc.Category as ProductCategory,p.UnitPrice, p.SupportStartDate from Product p left outer join ProductCategory pc on p.ProductCategoryId = pc.Id order by p.SupportExpiryDate desc";


        public static string REPORT_PRODUCTS_BY_SUPPORT_TERMINATION_DATE_PATH = "CrmDemo.Reports.Products.rptProductsBySupportTerminationDate.rdlc";
        public static string REPORT_PRODUCTS_BY_SUPPORT_TERMINATION_DATE_DATATABLE = "dtProductsBySupportTerminationDate";


        #endregion

        #region Amount By Vendor

        /// <summary>
        /// Sums GrandTotal over all purchase orders of each vendor; a vendor with orders of 100 and
        /// 250 shows 350. The range is tested on the vendor's column, not the order's, so a vendor
        /// inside the range contributes all of its orders whatever their dates. Grouping is by
        /// name, phone and email, so vendor rows that share all three are merged into one total.
        /// </summary>
        public static string REPORT_AMOUNT_BY_VENDOR_QUERY = "select v.VendorName,v.Phone, v.Email, SUM(po.GrandTotal) As GrandTotal  from PurchaseOrder po inner join Vendor v on po.VendorId = v.VendorId where v.{0} between '{1}' and '{2}' group by v.VendorName, v.Phone, v.Email ";


        public static string REPORT_AMOUNT_BY_VENDOR_PATH = "CrmDemo.Reports.Vendors.rptAmountByVendor.rdlc";
        public static string REPORT_AMOUNT_BY_VENDOR_DATATABLE = "dtAmountByVendor";
        #endregion

        #region Vendors VS Purchase

        /// <summary>
        /// Returns one row per purchase order, sorted by vendor name. The range is again tested on
        /// the vendor row.
        /// </summary>
        public static string REPORT_VENDORS_VS_PURCHASES_QUERY = "select v.VendorName, po.Subject, po.DueDate, pos.Status, v.Phone, v.Email from Vendor v inner join PurchaseOrder po on v.VendorId = po.VendorId left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id where v.{0} between '{1}' and '{2}' order by v.VendorName ";


        public static string REPORT_VENDORS_VS_PURCHASES_PATH = "CrmDemo.Reports.Vendors.rptVendorsVsPurchases.rdlc";
        public static string REPORT_VENDORS_VS_PURCHASES_DATATABLE = "dtVendorsVsPurchases";
        #endregion
        #region Quotes by Accounts

        /// <summary>
        /// {3} sits between the date range and GROUP BY, so whatever fills it must continue the
        /// WHERE clause or be empty. Totals are summed per combination of account name, phone and
        /// website.
        /// </summary>
        public static string REPORT_QUOTES_BY_ACCOUNTS_QUERY = "select a.AccountName,a.Phone, a.Website, SUM(q.GrandTotal) As GrandTotal  from Quote q inner join Account a on q.AccountId = a.AccountId where q.{0} between '{1}' and '{2}'  {3} group by a.AccountName, a.Phone, a.Website ";


        public static string REPORT_QUOTES_BY_ACCOUNTS_PATH = "CrmDemo.Reports.Quotes.rptQuotesByAccounts.rdlc";
        public static string REPORT_QUOTES_BY_ACCOUNTS_DATATABLE = "dtQuotesByAccounts";
        #endregion

        #region Quotes By Stage

        /// <summary>
        /// Quote stage and carrier are both outer-joined, so quotes missing either one still
        /// appear, and rows with a null stage sort first.
        /// </summary>
        public static string REPORT_QUOTES_BY_STAGE_QUERY = "select qs.Stage As QuoteStage, q.Subject, q.ValidTill, c.Carrier, q.GrandTotal from Quote q left outer join QuoteStage qs on q.QuoteStageId = qs.Id left outer join Carrier c on q.CarrierId = c.Id where q.{0} between '{1}' and '{2}' order by qs.Stage  ";


        public static string REPORT_QUOTES_BY_STAGE_PATH = "CrmDemo.Reports.Quotes.rptQuotesByStage.rdlc";
        public static string REPORT_QUOTES_BY_STAGE_DATATABLE = "dtQuotesByStage";
        #endregion

        #region Sales Orders By Account

        /// <summary>
        /// Computes the same per-account total as the quotes query, but over sales orders. {3} is
        /// written directly against group, so a non-empty fill needs trailing whitespace, while an
        /// empty fill leaves the existing space before it.
        /// </summary>
        public static string REPORT_SALESORDERS_BY_ACCOUNT_QUERY = "select a.AccountName,a.Phone, a.Website, SUM(so.GrandTotal) As GrandTotal  from SalesOrder so inner join Account a on so.AccountId = a.AccountId where so.{0} between '{1}' and '{2}' {3}group by a.AccountName, a.Phone, a.Website";


        public static string REPORT_SALESORDERS_BY_ACCOUNT_PATH = "CrmDemo.Reports.SalesOrders.rptSalesOrderByAccounts.rdlc";
        public static string REPORT_SALESORDERS_BY_ACCOUNT_DATATABLE = "dtSalesOrderByAccounts";
        #endregion

        #region Sales Order By Owner

        /// <summary>
        /// Returns one row per sales order with its owner's name. Owner and account are inner
        /// joins, so both must match; status is optional.
        /// </summary>
        public static string REPORT_SALESORDERS_BY_OWNER_QUERY = "select ua.FirstName + ' ' + ua.LastName As SalesOrderOwner, so.Subject, a.AccountName, so.DueDate, sos.Status, so.GrandTotal  from SalesOrder so inner join UserAccount ua on so.SalesOrderOwnerId = ua.UserId inner join Account a on so.AccountId = a.AccountId left outer join SalesOrderStatus sos on so.StatusId = sos.Id where so.{0} between '{1}' and '{2}' ";


        public static string REPORT_SALESORDERS_BY_OWNER_PATH = "CrmDemo.Reports.SalesOrders.rptSalesOrdersByOwner.rdlc";
        public static string REPORT_SALESORDERS_BY_OWNER_DATATABLE = "dtSalesOrderByOwner";
        #endregion
        #region Sales Orders By Status

        /// <summary>
        /// Owner and account are joined only to require a match and add no columns. Carrier and
        /// status may be null, and rows with a null status sort first.
        /// </summary>
        public static string REPORT_SALESORDERS_BY_STATUS_QUERY = "select sos.Status, so.Subject, so.DueDate,c.Carrier,so.ExciseDuty, so.GrandTotal  from SalesOrder so inner join UserAccount ua on so.SalesOrderOwnerId = ua.UserId inner join Account a on so.AccountId = a.AccountId left outer join SalesOrderStatus sos on so.StatusId = sos.Id left outer join Carrier c on so.CarrierId = c.Id where so.{0} between '{1}' and '{2}' order by sos.Status";


        public static string REPORT_SALESORDERS_BY_STATUS_PATH = "CrmDemo.Reports.SalesOrders.rptSalesOrderByStatus.rdlc";
        public static string REPORT_SALESORDERS_BY_STATUS_DATATABLE = "dtSalesOrderByStatus";

        #endregion

        #region Invoices By Accounts

        /// <summary>
        /// Sums invoice totals per account, with the range tested on the invoice's column.
        /// </summary>
        public static string REPORT_INVOICES_BY_ACCOUNTS_QUERY = "select a.AccountName,a.Phone, a.Website, SUM(inv.GrandTotal) As GrandTotal  from Invoice inv inner join Account a on inv.AccountId = a.AccountId where inv.{0} between '{1}' and '{2}' group by a.AccountName, a.Phone, a.Website";

        public static string REPORT_INVOICES_BY_ACCOUNTS_PATH = "CrmDemo.Reports.Invoices.rptInvoicesByAccounts.rdlc";
        public static string REPORT_INVOICES_BY_ACCOUNTS_DATATABLE = "dtInvoicesByAccounts";

        #endregion

        #region Invoices By Status

        /// <summary>
        /// {3} goes inside IN ( ), so it must be a non-empty comma-separated list of status Ids
        /// such as 1,3; an empty fill leaves IN (), which SQL Server rejects. The owner and account
        /// joins only filter rows.
        /// </summary>
        public static string REPORT_INVOICES_BY_STATUS_QUERY = "select invs.Status, inv.Subject, inv.DueDate,inv.ExciseDuty, inv.GrandTotal  from Invoice inv inner join UserAccount ua on inv.InvoiceOwnerId = ua.UserId inner join Account a on inv.AccountId = a.AccountId left outer join InvoiceStatus invs on inv.StatusId = invs.Id where inv.{0} between '{1}' and '{2}' and inv.StatusId in ({3}) order by invs.Status";

        public static string REPORT_INVOICES_BY_STATUS_PATH = "CrmDemo.Reports.Invoices.rptInvoicesByStatus.rdlc";
        public static string REPORT_INVOICES_BY_STATUS_DATATABLE = "dtInvoicesByStatus";

        #endregion

        #region Contacts VS Purchase

        /// <summary>
        /// Contact is outer-joined, so an order with no contact gets a null ContactName, because
        /// concatenating null gives null under SQL Server's default setting. Those rows sort first.
        /// </summary>
        public static string REPORT_CONTACTS_VS_PURCHASES_QUERY = "select c.FirstName + ' ' + c.LastName As ContactName,po.Subject, po.DueDate,pos.Status, c.Email, c.Phone, po.GrandTotal  from PurchaseOrder po left outer join Contact c on po.ContactId = c.ContactId left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id where po.{0} between '{1}' and '{2}' order by ContactName";


        public static string REPORT_CONTACTS_VS_PURCHASES_PATH = "CrmDemo.Reports.PurchaseOrders.rptContactsVsPurchases.rdlc";
        public static string REPORT_CONTACTS_VS_PURCHASES_DATATABLE = "dtContactsVsPurchases";

        #endregion

        #region Purchase Orders By Status

        /// <summary>
        /// Contact is joined but not used. The rows are the purchase orders themselves, sorted by
        /// status text.
        /// </summary>
        public static string REPORT_PURCHASEORDERS_BY_STATUS_QUERY = "select pos.Status,po.Subject, po.DueDate,  po.GrandTotal  from PurchaseOrder po left outer join Contact c on po.ContactId = c.ContactId left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id where po.{0} between '{1}' and '{2}' order by pos.Status";


        public static string REPORT_PURCHASEORDERS_BY_STATUS_PATH = "CrmDemo.Reports.PurchaseOrders.rptPurchaseOrdersByStatus.rdlc";
        public static string REPORT_PURCHASEORDERS_BY_STATUS_DATATABLE = "dtPurchaseOrdersByStatus";

        #endregion

        #region Sales By Account

        /// <summary>
        /// Takes only a date range: {0} and {1} are the inclusive InvoiceDate bounds.
        /// COUNT(inv.AccountId) counts invoices per account, since the inner join means the Id is
        /// not null. Grouping by AccountId as well as name keeps apart two accounts with the same
        /// name. For example, invoices with subtotals of 100 and 200 and grand totals of 110 and
        /// 220 give InvoiceCount 2, Sales 300 and SalesWithTax 330.
        /// </summary>
        public static string REPORT_SALES_BY_ACCOUNT_QUERY = "select a.AccountName , COUNT(inv.AccountId) As InvoiceCount, SUM(inv.SubTotal) As Sales,SUM(inv.GrandTotal) As SalesWithTax   from Invoice inv inner join Account a on inv.AccountId = a.AccountId where inv.InvoiceDate between '{0}' and '{1}' group by a.AccountId, a.AccountName";

        #endregion

        #region Sales By Product

        /// <summary>
        /// Joins line items to their invoice for the date test and groups per product Id.
        /// AveragePrice is total net divided by total quantity, not the mean of line prices: lines
        /// of 2 units for 30 and 1 unit for 15 give 45 / 3 = 15.
        /// </summary>
        public static string REPORT_SALES_BY_PRODUCT_QUERY = "select  p.ProductName As ProductName, SUM(ili.Quantity) As QuantitySold, SUM(ili.NetTotal) As Amount, SUM(ili.NetTotal) / SUM(ili.Quantity) As AveragePrice from Product p inner join InvoiceLineItem ili on p.ProductId = ili.ProductId inner join Invoice inv on inv.InvoiceNumber = ili.InvoiceNumber where inv.InvoiceDate between '{0}' and '{1}' group by p.ProductId, p.ProductName";

        #endregion

        #region Sales By Sales Person

        /// <summary>
        /// A plain join is an inner join. Grouping by UserId keeps two owners with the same name
        /// separate. SalesWithTax has no As keyword but still names the column, and
        /// COUNT(inv.AccountId) counts invoices that carry an account Id.
        /// </summary>
        public static string REPORT_SALES_BY_SALESPERSON_QUERY = "select ua.FirstName + ' ' + ua.LastName As Name, COUNT(inv.AccountId) As InvoiceCount, SUM(inv.SubTotal) As Sales,SUM(inv.GrandTotal) SalesWithTax   from Invoice inv join UserAccount ua on inv.InvoiceOwnerId = ua.UserId where inv.InvoiceDate between '{0}' and '{1}' group by ua.UserId, ua.FirstName, ua.LastName";

        #endregion

        #region Account Balances

        /// <summary>
        /// Has no date filter and sums BalanceDue over every invoice of each account. Credits must
        /// appear in GROUP BY because it is selected without an aggregate. As long as AccountId
        /// identifies one account row, Credits has a single value per group and does not split
        /// rows.
        /// </summary>
        public static string REPORT_ACCOUNT_BALANCES_QUERY = "select a.AccountName As AccountName, sum(inv.BalanceDue) as InvoiceBalances, a.Credits  from Invoice inv inner join Account a on inv.AccountId = a.AccountId group by inv.AccountId , a.Credits, a.AccountName";

        #endregion

        #region Bank Charges

        /// <summary>
        /// BankCharges and PaymentDate are grouped on along with AccountName, so SUM only merges
        /// payments of one account on the same date with the same charge. Two payments on one day,
        /// each charged 5, give one row of 10, while charges of 5 and 7 stay as two rows.
        /// </summary>
        public static string REPORT_BANK_CHARGES_QUERY = "select a.AccountName, SUM(p.BankCharges) As BankCharges, p.PaymentDate  from Invoice inv inner join Payments p on inv.InvoiceNumber = p.InvoiceNumber inner join Account a on inv.AccountId = a.AccountId where p.PaymentDate between '{0}' and '{1}'  group by a.AccountName, p.BankCharges, p.PaymentDate";

        #endregion

        #region Invoice Aging Summary

        /// <summary>
        /// DATEDIFF(day, duedate, now) gives the days past due, and each invoice falls into exactly
        /// one bucket: below 1 is current, then 1 to 30, 31 to 60, 61 to 90, and above 90 in the
        /// Days120 column. An invoice 45 days overdue with a balance of 200 adds 200 to Days60, so
        /// Total equals the summed balances. Only invoices with a non-zero balance and a DueDate on
        /// or before {0} are counted. The outer grouping is by AccountName alone.
        /// </summary>
        public static string REPORT_INVOICE_AGING_QUERY = "SELECT temptable.AccountName, Sum(temptable.[current]) As [Current], Sum(temptable.days30) As Days30, Sum(temptable.days60) As Days60, Sum(temptable.days90) As Days90, Sum(temptable.days120) As Days120, SUM(temptable.[current]+temptable.days30+temptable.days60+temptable.days90+temptable.days120) As Total  From (SELECT a.AccountId, a.AccountName , case when DATEDIFF(day, inv.duedate, CURRENT_TIMESTAMP) <1 then inv.balancedue else 0 end as [current] , case when DATEDIFF(day, inv.duedate, CURRENT_TIMESTAMP) between 1 and 30 then inv.balancedue else 0 end as days30 , case when DATEDIFF(day, inv.duedate, CURRENT_TIMESTAMP) between 31 and 60 then inv.balancedue else 0 end as days60 , case when DATEDIFF(day, inv.duedate, CURRENT_TIMESTAMP) between 61 and 90 then inv.balancedue else 0 end as days90 , case when DATEDIFF(day, inv.duedate, CURRENT_TIMESTAMP) >90 then inv.balancedue else 0 end as days120 FROM Invoice  inv inner join Account a on inv.AccountId = a.AccountId where inv.balancedue <> 0 and inv.DueDate <= '{0}') AS temptable group by  temptable.AccountName ";

        #endregion

        #region Invoice Details

        /// <summary>
        /// {0} and {1} bound DueDate, {2} is the status Id list for IN and must not be empty, and
        /// {3} is an extra WHERE fragment placed before GROUP BY. Because InvoiceNumber is one of
        /// the grouped columns, each row covers a single invoice number.
        /// </summary>
        public static string REPORT_INVOICE_DETAILS_BY_DUEDATE_QUERY = "select invs.Status, inv.InvoiceDate,inv.DueDate,inv.InvoiceNumber,  inv.PurchaseOrder, a.AccountName,SUM(inv.GrandTotal) As Amount,SUM( inv.BalanceDue) As BalanceDue  from Invoice inv inner join Account a on inv.AccountId = a.AccountId left outer join InvoiceStatus invs on inv.StatusId = invs.Id where inv.DueDate between '{0}' and '{1}' and inv.StatusId in ({2}) {3} group by  invs.Status, inv.InvoiceDate,inv.DueDate,inv.InvoiceNumber,  inv.PurchaseOrder, a.AccountName";


        /// <summary>
        /// Matches the due-date variant except that the range applies to InvoiceDate. Keep the two
        /// queries in step when either one changes.
        /// </summary>
        public static string REPORT_INVOICE_DETAILS_BY_INVOICEDATE_QUERY = "select invs.Status, inv.InvoiceDate,inv.DueDate,inv.InvoiceNumber,  inv.PurchaseOrder, a.AccountName,SUM(inv.GrandTotal) As Amount,SUM( inv.BalanceDue) As BalanceDue  from Invoice inv inner join Account a on inv.AccountId = a.AccountId left outer join InvoiceStatus invs on inv.StatusId = invs.Id where inv.InvoiceDate between '{0}' and '{1}' and inv.StatusId in ({2}) {3} group by  invs.Status, inv.InvoiceDate,inv.DueDate,inv.InvoiceNumber,  inv.PurchaseOrder, a.AccountName";
        #endregion
        #region Payments Received

        /// <summary>
        /// Returns one row per payment. RefundHistory is outer-joined on the invoice, so SUM gives
        /// that invoice's total refunds (null when there are none) and repeats the total on every
        /// payment row of the invoice. For example, an invoice with two payments and refunds of 10
        /// and 15 shows RefundAmount 25 on both rows.
        /// </summary>
        public static string REPORT_PAYMENTS_RECEIVED_QUERY = "select p.PaymentId, p.PaymentDate, p.ReferenceNumber, a.AccountName, pm.Method, inv.GrandTotal As InvoiceAmount, p.AmountReceived As AmountApplied, inv.InvoiceNumber, SUM( rh.RefundAmount) As RefundAmount, a.Credits   from Invoice inv inner join Payments p on inv.InvoiceNumber = p.InvoiceNumber inner join Account a on inv.AccountId = a.AccountId inner join PaymentMethod pm on p.PaymentMethodId = pm.Id left outer join RefundHistory rh on inv.InvoiceNumber = rh.InvoiceNumber where p.PaymentDate between '{0}' and '{1}' group by p.PaymentId, p.PaymentDate, p.ReferenceNumber, a.AccountName, pm.Method, inv.GrandTotal, p.AmountReceived, inv.InvoiceNumber, a.Credits";

        #endregion

        #region Time to Get Paid

        /// <summary>
        /// Looks forward rather than back: DATEDIFF(day, now, duedate) counts days until the due
        /// date, and only invoices not yet due that have a non-zero balance are kept. DATEDIFF
        /// counts day boundaries, so an invoice due later today gives 0 and lands in Days0_15. One
        /// due in 20 days lands in Days16_30, and one due in 50 days lands in Above45Days. This
        /// query takes no placeholders.
        /// </summary>
        public static string REPORT_TIME_TO_GET_PAID_QUERY = "SELECT temptable.AccountName,Sum(temptable.Days0_15) As Days0_15, Sum(temptable.Days16_30) As Days16_30, Sum(temptable.Days31_45) As Days31_45, Sum(temptable.Above45Days) As Above45Days From (SELECT a.AccountId, a.AccountName , case when DATEDIFF(day, CURRENT_TIMESTAMP, inv.duedate) between 0 and 15 then inv.balancedue else 0 end as Days0_15 , case when DATEDIFF(day, CURRENT_TIMESTAMP, inv.duedate) between 16 and 30 then inv.balancedue else 0 end as Days16_30 , case when DATEDIFF(day, CURRENT_TIMESTAMP, inv.duedate) between 31 and 45 then inv.balancedue else 0 end as Days31_45 , case when DATEDIFF(day, CURRENT_TIMESTAMP, inv.duedate) >45 then inv.balancedue else 0 end as Above45Days FROM Invoice  inv inner join Account a on inv.AccountId = a.AccountId where inv.balancedue <> 0 and inv.DueDate > CURRENT_TIMESTAMP) AS temptable group by  temptable.AccountName ";

        #endregion

        #region Credit History

        /// <summary>
        /// Returns credits issued in the DateCredited range, each with its invoice, account and
        /// source. The inner joins drop any credit that lacks one of those matches.
        /// </summary>
        public static string REPORT_CREDIT_HISTORY = "select ch.CreditNumber,ch.DateCredited,  inv.InvoiceNumber, a.AccountName,cs.Source, ch.CreditAmount, inv.BalanceDue from Invoice inv inner join CreditHistory ch on inv.InvoiceNumber = ch.InvoiceNumber inner join CreditSource cs on ch.CreditSourceId = cs.Id inner join Account a on a.AccountId = inv.AccountId where ch.DateCredited between '{0}' and '{1}' ";

        #endregion

        #region Refund History
        /// <summary>
        /// Returns refunds in the DateRefunded range with the invoice's account and the refund's
        /// payment method. A refund whose method Id has no match is left out.
        /// </summary>
        public static string REPORT_REFUND_HISTORY = "select rh.DateRefunded, rh.RefundNumber, inv.InvoiceNumber, a.AccountName, pm.Method, rh.RefundAmount from RefundHistory rh inner join Invoice inv on inv.InvoiceNumber = rh.InvoiceNumber inner join Account a on a.AccountId = inv.AccountId inner join PaymentMethod pm on pm.Id = rh.PaymentMethodId where rh.DateRefunded between '{0}' and '{1}'";
        #endregion

        #region Expense By Category

        /// <summary>
        /// Gives one row per category per ExpenseDate: amounts in the range are summed and counted
        /// within each pair, so three expenses in one category on one day give a single row with
        /// ExpenseCount 3.
        /// </summary>
        public static string REPORT_EXPENSE_BY_CATEGORY_HISTORY = "select e.ExpenseDate, ec.Category, SUM(e.Amount) As ExpenseAmount, COUNT(e.ExpenseNumber) As ExpenseCount from Expense e inner join ExpenseCategory ec on e.CategoryNameId = ec.Id where e.ExpenseDate between '{0}' and '{1}' group by ec.Category, e.ExpenseDate";

        #endregion

        #region Z-Report

        /// <summary>
        /// InvoiceDate must equal '{0}' exactly, so only values matching that literal are counted;
        /// unlike the payment query below, there is no whole-day span.
        /// </summary>
        public static string REPORT_Z_REPORT_TOTAL_INVOICES_BILLED_QUERY = "select COUNT(*) As TotalInvoices, SUM(inv.GrandTotal) As GrandTotal  from Invoice inv where inv.InvoiceDate = '{0}' ";

        /// <summary>
        /// Payments are bounded by '{0} 00:00:00.000' and '{1} 23:59:59.000', so {0} and {1} are
        /// date-only text, and passing the same date twice covers that one day. Rows are split by
        /// payment method, and payments with no matching method are grouped under a null Method.
        /// </summary>
        public static string REPORT_Z_REPORT_TOTAL_INVOICES_PAID_QUERY = "select COUNT(*) As TotalInvoices,pm.Method, SUM(p.AmountReceived) As TotalPaymentReceived  from Payments p left outer join PaymentMethod pm on p.PaymentMethodId = pm.Id where p.PaymentDate between '{0} 00:00:00.000' and '{1} 23:59:59.000' group by pm.Method ";

        /// <summary>
        /// invs.Id &lt;&gt; 5 is not true for a null Id, so invoices with no matching status are
        /// excluded along with status 5, even though the join is outer.
        /// </summary>
        public static string REPORT_Z_REPORT_TOTAL_INVOICES_PENDING_QUERY ="select COUNT(*) As TotalInvoices, SUM(inv.GrandTotal) As GrandTotal  from Invoice inv left outer join InvoiceStatus invs on inv.StatusId = invs.Id where  invs.Id <> 5 and inv.InvoiceDate = '{0}' ";

        /// <summary>
        /// TotalInvoices here counts refund rows in the window, not distinct invoices.
        /// </summary>
        public static string REPORT_Z_REPORT_TOTAL_REFUNDS_ISSUED_QUERY = "select COUNT(*) As TotalInvoices, SUM(rh.RefundAmount) As TotalRefund from RefundHistory rh where rh.DateRefunded between '{0} 00:00:00.000' and '{1} 23:59:59.000' ";

        /// <summary>
        /// In the same way, TotalInvoices counts credit rows in the window.
        /// </summary>
        public static string REPORT_Z_REPORT_TOTAL_CREDITS_ISSUED_QUERY = "select COUNT(*) As TotalInvoices, SUM(ch.CreditAmount) As TotalCredit from CreditHistory ch where ch.DateCredited between '{0} 00:00:00.000' and '{1} 23:59:59.000' ";

        /// <summary>
        /// COUNT(*) counts line items on invoices dated exactly '{0}', not units, because Quantity
        /// is not summed.
        /// </summary>
        public static string REPORT_Z_REPORT_TOTAL_PRODUCTS_SOLD_QUERY = "select COUNT(*) As ProductsSold, SUM(il.NetTotal) As NetTotal from Invoice inv inner join InvoiceLineItem il on inv.InvoiceNumber = il.InvoiceNumber where inv.InvoiceDate = '{0}' ";

        #endregion

    }
}
