/*
 * Holds the SQL for every dashboard source report as string constants, each a single SELECT that
 * joins one base table (Lead, Account, Opportunity, Quote, SalesOrder, PurchaseOrder, Case or
 * Product) to a lookup or owner table, groups on it and orders by the label. Every join is an
 * inner join, so a record whose foreign key is null or matches no row is left out of that chart
 * rather than shown under an empty label. Where two groups could share a display name, such as two
 * people or two accounts with the same name, the query also groups by the key column so they stay
 * separate rows.
 */
namespace CrmDemo
{
    /// <summary>
    /// The query of each dashboard source report. Each is run as it is, both to fill a table
    /// component and to draw a chart, so each returns (label, value) rows: column 0 is the
    /// category, column 1 the count or amount for it. Leads counts leave converted leads out,
    /// as the lead reports do; the pipeline counts only opportunities not yet closed.
    /// </summary>
    static class DashboardQueries
    {
        #region Leads
        /// <summary>
        /// A lead with no IndustryId drops out of the inner join, so these counts can add up to
        /// fewer than the number of unconverted leads.
        /// </summary>
        public const string DASHBOARD_LEAD_BY_INDUSTRY_QUERY = @"select i.Industry As Industry, COUNT(*) As Leads
from Lead l inner join Industry i on l.IndustryId = i.Id
where l.Converted = 0 group by i.Industry order by i.Industry";

        public const string DASHBOARD_LEAD_BY_SOURCE_QUERY = @"select ls.Source As LeadSource, COUNT(*) As Leads
from Lead l inner join LeadSource ls on l.LeadSourceId = ls.Id
where l.Converted = 0 group by ls.Source order by ls.Source";

        /// <summary>
        /// COALESCE turns a missing name part into an empty string, so an owner with only a last
        /// name gets a label that starts with a space. Grouping by UserId as well keeps two owners
        /// with the same full name as two rows, and ORDER BY may use the LeadOwner alias.
        /// </summary>
        public const string DASHBOARD_LEAD_BY_OWNERSHIP_QUERY = @"select CONCAT(COALESCE(ua.FirstName, ''), ' ', COALESCE(ua.LastName, '')) As LeadOwner, COUNT(*) As Leads
from Lead l inner join UserAccount ua on l.LeadOwnerId = ua.UserId
where l.Converted = 0 group by ua.UserId, ua.FirstName, ua.LastName order by LeadOwner";

        public const string DASHBOARD_LEAD_BY_STATUS_QUERY = @"select lst.Status As LeadStatus, COUNT(*) As Leads
from Lead l inner join LeadStatus lst on l.LeadStatusId = lst.Id
where l.Converted = 0 group by lst.Status order by lst.Status";
        #endregion

        #region Accounts and opportunities
        /// <summary>
        /// Unlike the lead queries there is no filter here, so every account with a matching
        /// industry is counted.
        /// </summary>
        public const string DASHBOARD_ACCOUNT_BY_INDUSTRY_QUERY = @"select i.Industry As Industry, COUNT(*) As Accounts
from Account a inner join Industry i on a.IndustryId = i.Id
group by i.Industry order by i.Industry";

        /// <summary>
        /// The value column is a SUM of Amount, not a count. Rows with a null Amount add nothing,
        /// and a probability whose amounts are all null gets a null total. NOT LIKE drops every
        /// stage whose name begins with Closed, whatever follows.
        /// </summary>
        public const string DASHBOARD_PIPILINE_BY_PROBABILITY_QUERY = @"select o.ProbabilityPercentage As Probability, SUM(o.Amount) As Amount
from Opportunity o inner join Stage s on o.StageId = s.Id
where s.Stage not like 'Closed%' group by o.ProbabilityPercentage order by o.ProbabilityPercentage";

        /// <summary>
        /// Grouping on s.Id lets the rows be ordered by stage id instead of by name, so stages come
        /// out in the order of their ids. Ordering by a column that is not in the GROUP BY would be
        /// rejected.
        /// </summary>
        public const string DASHBOARD_PIPILINE_BY_STAGE_QUERY = @"select s.Stage As Stage, SUM(o.Amount) As Amount
from Opportunity o inner join Stage s on o.StageId = s.Id
where s.Stage not like 'Closed%' group by s.Id, s.Stage order by s.Id";

        public const string DASHBOARD_OPPORTUNITIES_BY_TYPE_QUERY = @"select ot.Type As OpportunityType, COUNT(*) As Opportunities
from Opportunity o inner join OpportunityType ot on o.OpportunityTypeId = ot.Id
group by ot.Type order by ot.Type";
        #endregion

        #region Quotes and sales orders
        /// <summary>
        /// Sums quote GrandTotal per account, and grouping on AccountId keeps accounts with the
        /// same name apart.
        /// </summary>
        public const string DASHBOARD_QUOTES_BY_ACCOUNTS_QUERY = @"select a.AccountName As AccountName, SUM(q.GrandTotal) As GrandTotal
from Quote q inner join Account a on q.AccountId = a.AccountId
group by a.AccountId, a.AccountName order by a.AccountName";

        public const string DASHBOARD_QUOTES_BY_STAGE_QUERY = @"select qs.Stage As QuoteStage, COUNT(*) As Quotes
from Quote q inner join QuoteStage qs on q.QuoteStageId = qs.Id
group by qs.Stage order by qs.Stage";

        public const string DASHBOARD_SALESORDERS_BY_ACCOUNTS_QUERY = @"select a.AccountName As AccountName, SUM(so.GrandTotal) As GrandTotal
from SalesOrder so inner join Account a on so.AccountId = a.AccountId
group by a.AccountId, a.AccountName order by a.AccountName";

        public const string DASHBOARD_SALESORDERS_BY_STATUS_QUERY = @"select sos.Status As SalesOrderStatus, COUNT(*) As SalesOrders
from SalesOrder so inner join SalesOrderStatus sos on so.StatusId = sos.Id
group by sos.Status order by sos.Status";

        /// <summary>
        /// Builds the name and groups the same way as the lead owner query, but joins on
        /// SalesOrderOwnerId and sums GrandTotal.
        /// </summary>
        public const string DASHBOARD_SALESORDERS_BY_OWNER_QUERY = @"select CONCAT(COALESCE(ua.FirstName, ''), ' ', COALESCE(ua.LastName, '')) As SalesOrderOwner, SUM(so.GrandTotal) As GrandTotal
from SalesOrder so inner join UserAccount ua on so.SalesOrderOwnerId = ua.UserId
group by ua.UserId, ua.FirstName, ua.LastName order by SalesOrderOwner";
        #endregion

        #region Purchases
        /// <summary>
        /// Rows start from PurchaseOrder, so contacts with no purchase orders never appear and
        /// orders with no matching contact are not counted.
        /// </summary>
        public const string DASHBOARD_CONTACTS_VS_PURCHASES_QUERY = @"select CONCAT(COALESCE(c.FirstName, ''), ' ', COALESCE(c.LastName, '')) As ContactName, COUNT(*) As PurchaseOrders
from PurchaseOrder po inner join Contact c on po.ContactId = c.ContactId
group by c.ContactId, c.FirstName, c.LastName order by ContactName";

        public const string DASHBOARD_PURCHASEORDERS_BY_STATUS_QUERY = @"select pos.Status As PurchaseOrderStatus, COUNT(*) As PurchaseOrders
from PurchaseOrder po inner join PurchaseOrderStatus pos on po.StatusId = pos.Id
group by pos.Status order by pos.Status";

        /// <summary>
        /// Uses the same join and grouping as DASHBOARD_VENDORS_VS_PURCHASES_QUERY; this one sums
        /// GrandTotal where that one counts orders.
        /// </summary>
        public const string DASHBOARD_AMOUNT_BY_VENDOR = @"select v.VendorName As VendorName, SUM(po.GrandTotal) As GrandTotal
from PurchaseOrder po inner join Vendor v on po.VendorId = v.VendorId
group by v.VendorId, v.VendorName order by v.VendorName";

        public const string DASHBOARD_VENDORS_VS_PURCHASES_QUERY = @"select v.VendorName As VendorName, COUNT(*) As PurchaseOrders
from PurchaseOrder po inner join Vendor v on po.VendorId = v.VendorId
group by v.VendorId, v.VendorName order by v.VendorName";
        #endregion

        #region Products and cases
        /// <summary>
        /// Case is bracketed because CASE is a reserved word in T-SQL. Rows start from the Case
        /// table, so products with no cases do not appear.
        /// </summary>
        public const string DASHBOARD_PRODUCTS_BY_CASE_QUERY = @"select p.ProductName As ProductName, COUNT(*) As Cases
from [Case] c inner join Product p on c.ProductId = p.ProductId
group by p.ProductId, p.ProductName order by p.ProductName";

        public const string DASHBOARD_PRODUCTS_BY_CATEGORY_QUERY = @"select pc.Category As ProductCategory, COUNT(*) As Products
from Product p inner join ProductCategory pc on p.ProductCategoryId = pc.Id
group by pc.Category order by pc.Category";

        public const string DASHBOARD_CASES_BY_ORIGIN_QUERY = @"select co.Origin As CaseOrigin, COUNT(*) As Cases
from [Case] c inner join CaseOrigin co on c.CaseOriginId = co.Id
group by co.Origin order by co.Origin";

        public const string DASHBOARD_CASES_BY_PRIORITY_QUERY = @"select cp.Priority As CasePriority, COUNT(*) As Cases
from [Case] c inner join CasePriority cp on c.CasePriorityId = cp.Id
group by cp.Priority order by cp.Priority";

        public const string DASHBOARD_CASES_BY_STATUS_QUERY = @"select cs.Status As CaseStatus, COUNT(*) As Cases
from [Case] c inner join CaseStatus cs on c.CaseStatusId = cs.Id
group by cs.Status order by cs.Status";
        #endregion
    }
}
