/*
 * Holds the SQL Server query text used to read single CRM records, their line items, notes and
 * activity lists; the class has no methods and shares no state. Most constants end in an equality
 * test such as "where l.LeadId = ", so the caller must append the key value before running the
 * query. A few constants take their values another way instead: the dashboard component query has
 * {0} and {1} slots for string.Format, and the open and closed activity queries use a @LeadId
 * parameter that the command must supply. The single-record queries mostly turn owner and modifier
 * user ids into display names by joining UserAccount twice.
 */
using System;
using System.Linq;

namespace CrmDemo
{
    /// <summary>
    /// Contains all string constants for building database queries.
    /// </summary>
    static class DbQueries
    {
        #region Lead
        /// <summary>
        /// Returns one lead row once the caller appends the id, e.g. QUERY_GET_LEAD + 42 ends in
        /// "where l.LeadId = 42". Every lookup join is a left outer join, so a lead whose source,
        /// status, industry, rating or owner id matches nothing still comes back, with nulls in
        /// those columns. FullName is the owner's name and ModifiedBy the last editor's. The final
        /// two columns are both named UserId (owner, then modifier), so a reader can only tell them
        /// apart by position.
        /// </summary>
        public const string QUERY_GET_LEAD = @"select l.LeadId, ua.FirstName + ' ' + ua.LastName As FullName, l.Company,
l.FirstName, l.LastName, l.Title, l.Email,l.Phone, l.Fax, l.Cell,
l.Website, ls.Source, lst.Status, i.industry,
l.NoOfEmployees, l.AnnualRevenue, r.Rating,
l.EmailOptOut,l.SkypeId, l.SecondaryEmail,
l.Street, l.City, l.State, l.Zip, l.Country, l.Description, 
l.Created,l.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
from Lead l left outer join UserAccount ua on l.LeadOwnerId = ua.UserId
left outer join LeadSource ls on l.LeadSourceId = ls.Id
left outer join LeadStatus lst on l.LeadStatusId = lst.Id
left outer join Industry i on l.IndustryId = i.Id
left outer join Rating r on l.RatingId = r.Id
left outer join UserAccount ua2 on l.ModifiedBy = ua2.UserId
where l.LeadId = ";
        #endregion

        #region Expense
        /// <summary>
        /// Returns one expense row for the appended ExpenseNumber, joining UserAccount twice: once
        /// for the owner name and once for the modifier name. Under SQL Server's default null
        /// handling, "+" gives NULL if either name part is NULL, so a missing owner or modifier
        /// yields a NULL name, not a partial one.
        /// </summary>
        public const string QUERY_GET_EXPENSE = @"select e.ExpenseNumber, ua.FirstName + ' ' + ua.LastName As ExpenseOwner, e.ExpenseDate, ec.Category As CategoryName,e.Amount, 
e.ReferenceNumber, e.Notes, e.Created, e.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy,
e.ReceiptAttachmentId, ua.UserId, ua2.UserId  
from Expense e 
left outer join UserAccount ua on ua.UserId = e.ExpenseOwnerId
left outer join ExpenseCategory ec on ec.Id = e.CategoryNameId
left outer join UserAccount ua2 on ua2.UserId = e.ModifiedBy
where e.ExpenseNumber = ";

        /// <summary>
        /// Reads one expense category by the appended Id, with its Active flag and no joins.
        /// </summary>
        public const string QUERY_GET_EXPENSE_CATEGORY = "select Id, Category, Description, Active From ExpenseCategory Where Id = ";

        #endregion

        #region Dashboard
        /// <summary>
        /// Filled by string.Format: the first argument replaces {0} and the second replaces {1},
        /// both inside quotes. For example, ("Sales", "Chart") produces where dn.DashboardName =
        /// 'Sales' and ct.ComponentType = 'Chart'. Because the WHERE clause tests columns from the
        /// joined tables, rows with no matching DashboardName or ComponentType are filtered out,
        /// even though those joins are outer joins.
        /// </summary>
        public const string QUERY_GET_DASHBOARD_COMPONENT = @"select d.DashboardId,ct.ComponentType, dn.DashboardName,d.ComponentName ,rn.ReportName
 from Dashboard d            
left outer join DashboardName dn on d.DashboardNameId = dn.Id           
left outer join ComponentType ct on d.ComponentTypeId = ct.Id
left outer join ReportName rn on d.SourceReportId = rn.Id
where dn.DashboardName = '{0}' and ct.ComponentType = '{1}'";

        /// <summary>
        /// Returns the same columns as the component query, but looks up a single dashboard row by
        /// the appended DashboardId. Its left joins keep the row even when its name, type or source
        /// report lookup is missing.
        /// </summary>
        public const string QUERY_GET_DASHBOARD = @"select d.DashboardId,ct.ComponentType, dn.DashboardName,d.ComponentName, rn.ReportName 
 from Dashboard d            
left outer join DashboardName dn on d.DashboardNameId = dn.Id            
left outer join ComponentType ct on d.ComponentTypeId = ct.Id
left outer join ReportName rn on d.SourceReportId = rn.Id
where d.DashboardId = ";
        #endregion

        #region Account
        /// <summary>
        /// Joins Account to itself (alias pa) to fetch the parent account's name next to
        /// ParentAccountId. An account with no parent gets NULL in both columns and still comes
        /// back. The address columns are ordered billing first, then shipping, and the two trailing
        /// UserId columns are owner and then modifier.
        /// </summary>
        public const string QUERY_GET_ACCOUNT = @"select a.AccountId,ua.FirstName + ' ' + ua.LastName As FullName,r.Rating,
a.AccountName, a.AccountSite,a.Phone,a.Fax,
a.ParentAccountId,pa.AccountName as ParentAccountName,
a.Website,a.AccountNumber, a.TickerSymbol,
at.Type, o.Ownership, i.Industry, a.Employees, a.AnnualRevenue,
a.BillingStreet,a.BillingCity, a.BillingState, a.BillingZip, a.BillingCountry,
a.ShippingStreet,a.ShippingCity,  a.ShippingState, a.ShippingZip, a.ShippingCountry,
a.Description, a.Created, a.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy ,
a.SICCode , a.Credits, ua.UserId, ua2.UserId
from Account a 
 left outer join UserAccount ua on a.AccountOwnerId = ua.UserId
 left outer join Rating r on a.RatingId = r.Id
 left outer join AccountType at on a.AccountTypeId = at.Id
 left outer join Ownership o on a.OwnershipId = o.Id
 left outer join Industry i on a.IndustryId = i.Id
 left outer join Account pa on a.ParentAccountId = pa.AccountId
 left outer join UserAccount ua2 on a.ModifiedBy = ua2.UserId
where a.AccountId = ";
        #endregion

        #region Contact
        /// <summary>
        /// Differs from the other record queries because the owner join is an inner join: a contact
        /// whose ContactOwnerId matches no user returns no row at all. FullName appears twice,
        /// first built from the contact's own names and later from the owner's names, so readers
        /// must go by position. The linked account's shipping and billing address columns come
        /// after ModifiedBy.
        /// </summary>
        public const string QUERY_GET_CONTACT = @"select c.contactId, c.FirstName + ' ' + c.LastName As FullName,ls.Source, 
c.Prefix, c.FirstName, c.LastName, 
c. AccountId,a.AccountName , v.VendorId, v.VendorName,c.Title, c.Email, c.department, c.Phone,
c.HomePhone, c.OtherPhone, c.Fax,c.Cell, 
c.DateOfBirth, c.Assistant, c.AsstPhone, c.ReportsTo,
c.EmailOptOut, c.SkypeId,
c.AddToQuickBooks, c.SecondaryEmail,
c.MailingStreet, c.MailingCity, c.MailingState, c.MailingZip, c.MailingCountry,
c.OtherStreet, c.OtherCity, c.OtherState, 
c.OtherZip, c.OtherCountry, c.Description , 
c.Created, ua.FirstName + ' ' + ua.LastName As FullName, c.Modified,
ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, a.ShippingStreet, a.ShippingCity, a.ShippingState, a.ShippingZip,
a.ShippingCountry, a.BillingStreet, a.BillingCity, a.BillingState, a.BillingZip, a.BillingCountry, 
ua.UserId, ua2.UserId 
from Contact c 
inner join UserAccount ua on c.ContactOwnerId = ua.UserId
left outer join Account a on c.AccountId = a.AccountId
left outer join Vendor v on c.VendorId = v.VendorId
left outer join LeadSource ls on c.LeadSourceId = ls.Id
left outer join UserAccount ua2 on c.ModifiedBy = ua2.UserId
where c.ContactId =  ";
        #endregion

        #region Opportunity
        /// <summary>
        /// Returns one opportunity with its owner (inner join, so an owner is required) and its
        /// default-role contact's name and mailing and other addresses. The last three columns are
        /// the owner UserId, the modifier UserId and then c.ContactId, so code reading by ordinal
        /// must keep this order.
        /// </summary>
        public const string QUERY_GET_OPPORTUNITY = @"select o.OpportunityId, ua.FirstName + ' ' + ua.LastName As FullName, o.OpportunityName, o.AccountId, a.AccountName,
o.DefaultRoleContactId,c.FirstName + ' ' + c.LastName As ContactName , ot.type, o.NextStep, ls.Source, 
o.Amount, o.ClosingDate, s.Stage, o.ProbabilityPercentage, 
 o.ExpectedRevenue, o.Description,c.MailingStreet, c.MailingCity, c.MailingState, c.MailingZip, c.MailingCountry,
c.OtherStreet, c.OtherCity, c.OtherState, 
c.OtherZip, c.OtherCountry, o.Created, o.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId, c.ContactId 
From Opportunity o  
 inner join UserAccount ua on o.OpportunityOwnerId = ua.UserId
 left outer join OpportunityType ot on o.OpportunityTypeId = ot.id
 left outer join LeadSource ls on o.LeadSourceId = ls.Id 
 left outer join Stage s on o.StageId = s.id 
 left outer join Account a on a.AccountId = o.AccountId
left outer join Contact c on o.DefaultRoleContactId = c.ContactId
left outer join UserAccount ua2 on o.ModifiedBy = ua2.UserId
where o.OpportunityId = ";

        /// <summary>
        /// select * means the column order follows the OpportunityCompetitor table definition, so
        /// adding or reordering table columns changes what this query returns.
        /// </summary>
        public const string QUERY_GET_COMPETITOR = "select * from OpportunityCompetitor where CompetitorId = ";

        #endregion 

        #region Case
        /// <summary>
        /// The table name is bracketed because CASE is a reserved word in T-SQL and would not parse
        /// bare. The owner join is inner and every other lookup is outer, so a case needs a valid
        /// owner but may lack a product, contact, account, opportunity, status, type, origin,
        /// priority or reason.
        /// </summary>
        public const string QUERY_GET_CASE = @"select cs.CaseNumber, ua.FirstName + ' ' + ua.LastName As FullName, p.ProductId, p.ProductName, ct.Type, cst.Status,co.Origin,cp.Priority,cr.Reason, c.ContactId, 
c.FirstName + ' ' + c.LastName As ContactName, cs.AccountId, a.AccountName,o.OpportunityId, o.OpportunityName,cs.Subject, cs.ReportedBy, cs.Phone, cs.Email, 
 cs.Description, cs.InternalComments, cs.Created, cs.Modified, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId 
 From [Case] cs 
 inner join UserAccount ua on cs.CaseOwnerId = ua.UserId
left outer join CaseStatus cst on cs.CaseStatusId = cst.Id
left outer join CaseType ct on cs.CaseTypeId = ct.Id
left outer join CaseOrigin co on cs.CaseOriginId = co.Id
left outer join CasePriority cp on cs.CasePriorityId = cp.Id
left outer join CaseReason cr on cs.CaseReasonId = cr.Id
left outer join Contact c on cs.RelatedToContactId = c.ContactId
left outer join Account a on cs.AccountId = a.AccountId
left outer join Opportunity o on cs.OpportunityId = o.OpportunityId
left outer join Product p on cs.ProductId = p.ProductId
left outer join UserAccount ua2 on cs.ModifiedBy = ua2.UserId
where cs.CaseNumber = ";

        /// <summary>
        /// Looks up a solution by the appended SolutionNumber and requires a matching owner through
        /// the inner join. The product and status stay nullable through left joins.
        /// </summary>
        public const string QUERY_GET_SOLUTION = @"select s.SolutionNumber, s.SolutionTitle, ua.FirstName + ' ' + ua.LastName As FullName, ss.Status, p.ProductId, p.ProductName, s.Question, s.Answer,
s.Created, s.Modified, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId  
 From Solution s
inner join UserAccount ua on s.SolutionOwnerId = ua.UserId
left outer join Product p on s.ProductId = p.ProductId
left outer join SolutionStatus ss on s.StatusId = ss.Id
left outer join UserAccount ua2 on s.ModifiedBy = ua2.UserId
where s.SolutionNumber = ";

        #endregion

        #region Activity

        /// <summary>
        /// Combines tasks, events and calls into one list. UNION takes its column names from the
        /// first SELECT, so call start times appear under StartDate, and the event branch's "null
        /// as StatusId" fills the Status column. UNION also drops exact duplicate rows. The ORDER
        /// BY applies to the whole combined result, and calls always have a NULL DueDate. Tasks use
        /// inner joins, so a task without a matching Status or Priority row is left out.
        /// </summary>
        public const string QUERY_GET_ACTIVITY = @"select t.TaskId as Id, t.Subject As Subject,'Task' as ActivityType, t.StartDate, t.DueDate,s.Status, p.Priority
from task t 
inner join Status s on t.StatusId = s.id
inner join Priority p on t.priorityId = p.id
UNION
select EventId as Id,Subject,'Event' as ActivityType, StartDate, EndDateTime as DueDate,null as StatusId, null as PriorityId
from event
UNION
select CallId as Id, Subject, 'Call' as ActivityType, CallStartDateTime, null as DueDate, null as Status, null as PriorityId
from Call 
order by DueDate ";

        public const string QUERY_GET_OPEN_ACTIVITIES = @"select t.TaskId as Id,t.Module1 As Module,t.ModuleId1 as ModuleId, t.Subject,'Task' as ActivityType, s.Status,t.DueDate, t.StartDate, t.EndDate,t.TaskOwner As OwnerName 
from task t 
inner join Status s on t.StatusId = s.id
where s.Status <> 'Closed' and t.Module1 = 'Lead' and t.ModuleId1 = @LeadId
UNION
select e.EventId as Id,e.Module1 As Module,e.ModuleId1 as ModuleId, e.Subject,'Event' as ActivityType, null as Status,null as DueDate, e.StartDate, e.EndDateTime as EndDate, e.EventOwner As OwnerName
from event e
where e.Module1 = 'Lead' and e.ModuleId1 = @LeadId 
UNION 
select c.CallId as Id, c.CallFromToModule As Module,c.CallFromToModuleId as ModuleId, c.Subject, 'Call' as ActivityType, s.Status,null as DueDate,c.CallStartDateTime, null as EndDate,  null As OwnerName
from Call c 
left outer join Status s on c.StatusId = s.id
where s.Status <> 'Completed' and c.CallFromToModule = 'Lead' and c.CallFromToModuleId = @LeadId 
order by DueDate desc";

        /// <summary>
        /// Mirror of the open-activities query with the tests reversed: 'Closed' tasks and
        /// 'Completed' calls only. Events have no status, so they never appear here. The leading
        /// space inside the string does not change the SQL.
        /// </summary>
        public const string QUERY_GET_CLOSED_ACTIVITIES = @" select t.TaskId as Id,t.Module1 As Module,t.ModuleId1 as ModuleId, t.Subject,'Task' as ActivityType, s.Status,t.DueDate, t.StartDate, t.EndDate,t.TaskOwner As OwnerName 
from task t 
inner join Status s on t.StatusId = s.id
where s.Status = 'Closed' and t.Module1 = 'Lead' and t.ModuleId1 = @LeadId
UNION 
select c.CallId as Id, c.CallFromToModule As Module,c.CallFromToModuleId as ModuleId, c.Subject, 'Call' as ActivityType, s.Status,null as DueDate,c.CallStartDateTime, null as EndDate,  null As OwnerName
from Call c
left outer join Status s on c.StatusId = s.id
where s.Status = 'Completed' and c.CallFromToModule = 'Lead' and c.CallFromToModuleId = @LeadId
order by DueDate desc ";

        /// <summary>
        /// Joins Task to itself (alias pt) to return the parent task's start and end dates as
        /// ParentStartDate and ParentEndDate. These are NULL when ParentTaskId is empty. Status and
        /// owner are inner joins and must match, while priority and modifier are optional.
        /// </summary>
        public const string QUERY_GET_TASK = @"select t.TaskId, ua.FirstName + ' ' + ua.LastName As FullName, t.Subject, t.DueDate, t.Module1, t.ModuleId1, t.Module2, t.ModuleId2, 
s.status, p.priority,t.SendNotificationEmail, t.RecurringActivity, t.Description, 
t.Created, t.Modified, ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, t.ParentTaskId, t.StartDate, t.EndDate, pt.StartDate As ParentStartDate, 
pt.EndDate As ParentEndDate, ua.UserId, ua2.UserId 
From task t 
 inner join status s on t.statusId = s.id
  inner join UserAccount ua on t.TaskOwnerId = ua.UserId
 left outer join UserAccount ua2 on t.ModifiedBy = ua2.UserId
 left outer join priority p on t.priorityId = p.id
 left outer join Task pt on t.ParentTaskId = pt.TaskId
where t.taskId = ";

        /// <summary>
        /// Same shape as the task query: a self-join on Event adds the parent event's dates, the
        /// owner must exist, and the modifier is optional. The query also returns alert settings
        /// and both module links (Module1/ModuleId1 and Module2/ModuleId2).
        /// </summary>
        public const string QUERY_GET_EVENT = @"select e.EventId, ua.FirstName + ' ' + ua.LastName As FullName, e.Subject, e.StartDateTime, e.EndDateTime, e.Venue, e.Module1, e.ModuleId1, e.Module2, e.ModuleId2, 
e.SendNotificationEmail,e.RecurringActivity, e.Description, 
e.Created, e.Modified, 
ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, e.ParentEventId, e.StartDate, e.EndDate, pe.StartDate As ParentStartDate, 
pe.EndDate As ParentEndDate, e.Alert, e.AlertTime, ua.UserId, ua2.UserId
 from event e
inner join UserAccount ua on e.EventOwnerId = ua.UserId
 left outer join UserAccount ua2 on e.ModifiedBy = ua2.UserId
left outer join Event pe on e.ParentEventId = pe.EventId
where e.EventId = ";

        /// <summary>
        /// Returns one call with its duration as separate minute and second columns, its
        /// call-from/to and related-to module links, and its purpose name. The owner must exist;
        /// the purpose and modifier may be missing.
        /// </summary>
        public const string QUERY_GET_CALL = @"select c.callId, ua.FirstName + ' ' + ua.LastName As FullName, c.subject,c.CallType, cp.Purpose, c.CallFromToModule, c.CallFromToModuleId, 
c.RelatedToModule, c.RelatedToModuleId,c.CallStartDateTime,c.CallDurationMinutes, 
c.CallDurationSeconds,c.Description, c.Billable, c.CallResult,
c.Created, c.Modified, 
ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
  from call c
inner join UserAccount ua on c.CallOwnerId = ua.UserId
 left outer join UserAccount ua2 on c.ModifiedBy = ua2.UserId
left outer join CallPurpose cp on c.CallPurposeId = cp.Id
where c.CallId = ";

        #endregion 

        #region Campaign

        /// <summary>
        /// Unlike most record queries here, the owner join is outer, so a campaign with no matching
        /// owner still returns, with a NULL FullName.
        /// </summary>
        public const string QUERY_GET_CAMPAIGN = @"select c.CampaignId, ua.FirstName + ' ' + ua.LastName As FullName, c.CampaignName, t.Type, s.Status, 
c.StartDate, c.EndDate, c.ExpectedRevenue,c.BudgetedCost,c.ActualCost,
 c.ExpectedResponse,c.NumSent, c.Description ,c.Created, c.Modified, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId 
 from Campaign c
left outer join UserAccount ua on c.CampaignOwnerId = ua.UserId
 left outer join CampaignType t on c.TypeId = t.Id
left outer join CampaignStatus s on c.StatusID = s.Id
 left outer join UserAccount ua2 on c.ModifiedBy = ua2.UserId
where c.CampaignId = ";

        /// <summary>
        /// The inner join on EmailTemplate means a campaign without a matching TemplateId returns
        /// no stats row at all. The template type name stays optional through the left join.
        /// </summary>
        public const string QUERY_GET_CAMPAIGN_STATS = @"select  c.CampaignId, et.TemplateId, et.TemplateName, tt.TemplateType,
 c.Delivered, c.Bounces, c.Unsent, c.LastRunDate, c.TotalEmails
 From Campaign c 
inner join EmailTemplate et on c.TemplateId = et.TemplateId
left outer join TemplateType tt on et.TemplateTypeId = tt.Id
where c.CampaignId = ";

        #endregion 

        #region Product

        /// <summary>
        /// Returns one product with vendor, manufacturer, category and usage-unit names, all
        /// resolved through left joins so they may be NULL, while the product owner must exist. The
        /// stock fields (QuantityOrdered, QuantityInStock, ReorderLevel, QuantityInDemand) come
        /// straight from the Product row.
        /// </summary>
        public const string QUERY_GET_PRODUCT = @"select p.ProductId,ua.FirstName + ' ' + ua.LastName As FullName,
p.ProductName, p.ProductCode, p.ProductActive,p.VendorId, v.VendorName, m.Manufacturer,pc.Category,
p.SalesStartDate, p.SalesEndDate,p.SupportStartDate, p.SupportExpiryDate,p.UnitPrice, p.CommissionRate,
p.Tax, p.Taxable, uu.Unit,p.QuantityOrdered,p.QuantityInStock, p.ReorderLevel,
p.Handler, p.QuantityInDemand, p.Description,p.Created, p.Modified, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy,
p.BarCode, ua.UserId, ua2.UserId 
 from Product p
inner join UserAccount ua on p.ProductOwnerId = ua.UserId
left outer join Vendor v on p.VendorId = v.VendorId
left outer join Manufacturer m on p.ManufacturerId = m.Id
left outer join ProductCategory pc on p.ProductCategoryId = pc.Id
left outer join UsageUnit uu on p.UsageUnitId = uu.Id
 left outer join UserAccount ua2 on p.ModifiedBy = ua2.UserId
where p.ProductId = ";


        #endregion

        #region Vendor
        /// <summary>
        /// Resolves the vendor's GL account name through GLAccount and requires a matching owner,
        /// with the two UserId columns last.
        /// </summary>
        public const string QUERY_GET_VENDOR = @"select v.VendorId, ua.FirstName + ' ' + ua.LastName As FullName, v.VendorName, v.Phone,v.Email, v.Website,
gla.Account, v.Category, v.Street, v.City, v.State, v.Zip, v.Country,v.Description,v.Created, v.Modified, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
from Vendor v
inner join UserAccount ua on v.VendorOwnerId = ua.UserId
left outer join GLAccount gla on v.GLAccountId = gla.Id
left outer join UserAccount ua2 on v.ModifiedBy = ua2.UserId
where v.VendorId = ";
        #endregion

        #region Quote
        /// <summary>
        /// Looks up a quote by the appended QuoteNumber. The contact's Email and Fax are included
        /// next to the totals block (SubTotal, Discount, Tax, the adjustment columns, GrandTotal).
        /// The owner must exist; the opportunity, contact, account, stage and carrier may be
        /// missing.
        /// </summary>
        public const string QUERY_GET_QUOTE = @"select q.QuoteNumber, ua.FirstName + ' ' + ua.LastName As FullName, q.Subject, qs.Stage, q.Team, cr.Carrier,o.OpportunityId,
o.OpportunityName, q.ValidTill,c.ContactId, c.FirstName + ' ' + c.LastName As ContactName,a.AccountId,a.AccountName,
q.BillingStreet, q.BillingCity, q.BillingState, 
q.BillingZip, q.BillingCountry, q.ShippingStreet, q.ShippingCity, q.ShippingState, 
q.ShippingZip, q.ShippingCountry, q.SubTotal, q.Discount,q.Tax,q.AdjustmentPlusOrMinus,
q.Adjustment,q.GrandTotal, 
q.TermsAndConditions, 
q.Description,q.Created, q.Modified, c.Email, c.Fax, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
  from Quote q  
 inner join UserAccount ua on q.QuoteOwnerId = ua.UserId
left outer join Opportunity o on q.OpportunityId = o.OpportunityId 
left outer join Contact c on q.ContactId = c.ContactId
left outer join Account a on q.AccountId = a.AccountId
left outer join QuoteStage qs on q.QuoteStageId = qs.Id
left outer join Carrier cr on q.CarrierId = cr.Id 
 left outer join UserAccount ua2 on q.ModifiedBy = ua2.UserId
where q.QuoteNumber = ";

        /// <summary>
        /// Returns every line of one quote. UnitPrice and QuantityInStock come live from Product,
        /// while ListPrice and the totals are the values stored on the line. The inner join drops
        /// any line whose ProductId has no Product row.
        /// </summary>
        public const string QUERY_GET_QUOTE_LINE_ITEM = @"select qli.LineItemId, qli.ProductId, p.ProductName, p.QuantityInStock, qli.Quantity, p.UnitPrice,
qli.ListPrice,p.Description, qli.LineTotal, qli.Discount, qli.TotalAfterDiscount, qli.Tax, qli.NetTotal 
from QuoteLineItem qli
inner join Product p on qli.ProductId = p.ProductId
where qli.QuoteNumber = ";
        #endregion

        #region Invoice
        /// <summary>
        /// Joins SalesOrder but selects none of its columns. PaymentTerm's Term is returned as
        /// PaymentTerm, and the linked account's Credits are returned next to BalanceDue.
        /// </summary>
        public const string QUERY_GET_INVOICE = @"select inv.InvoiceNumber, ua.FirstName + ' ' + ua.LastName As FullName, inv.Subject, inv.SONumber, inv.PurchaseOrder,
inv.InvoiceDate, inv.DueDate, inv.ExciseDuty, ins.Status, inv.SalesCommission, 
c.ContactId,c.FirstName + ' ' + c.LastName As ContactName, a.AccountId, a.AccountName,
   inv.BillingStreet, inv.BillingCity, inv.BillingState,
inv.BillingZip, inv.BillingCountry, inv.ShippingStreet, inv.ShippingCity, inv.ShippingState, 
inv.ShippingZip,  inv.ShippingCountry, inv.SubTotal, inv.Discount,inv.Tax,inv.AdjustmentPlusOrMinus,
inv.Adjustment,inv.GrandTotal, 
inv.TermsAndConditions, inv.Description, inv.Created, 
inv.Modified, c.Email, c.Fax, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, inv.BalanceDue, pt.Term As PaymentTerm, a.Credits ,
 ua.UserId, ua2.UserId
from Invoice inv  
 inner join UserAccount ua on inv.InvoiceOwnerId = ua.UserId 
 left outer join SalesOrder so on inv.SONumber = so.SONumber  
 left outer join Contact c on inv.ContactId = c.ContactId    
left outer join Account a on inv.AccountId = a.AccountId   
left outer join InvoiceStatus ins on inv.StatusId = ins.Id   
 left outer join UserAccount ua2 on inv.ModifiedBy = ua2.UserId 
left outer join PaymentTerm pt on inv.PaymentTermId = pt.Id
where inv.InvoiceNumber =  ";

        /// <summary>
        /// Same shape as the quote line query, plus QuantityAvailableForRefund taken from each
        /// invoice line.
        /// </summary>
        public const string QUERY_GET_INVOICE_LINE_ITEM = @"select ili.LineItemId, ili.ProductId, p.ProductName, p.QuantityInStock, ili.Quantity, p.UnitPrice,
ili.ListPrice,p.Description, ili.LineTotal, ili.Discount, ili.TotalAfterDiscount, ili.Tax, ili.NetTotal,
ili.QuantityAvailableForRefund 
from InvoiceLineItem ili 
inner join Product p on ili.ProductId = p.ProductId 
where ili.InvoiceNumber = ";

        /// <summary>
        /// ProductName and ListPrice come from the refund line itself, while only UnitPrice is read
        /// from Product. Lines without a matching product are still dropped by the inner join.
        /// </summary>
        public const string QUERY_GET_REFUND_LINE_ITEM = @"select rli.LineItemId, rli.ProductId, rli.ProductName, 
rli.QuantityToRefund, p.UnitPrice, rli.ListPrice, rli.LineTotal, rli.Tax, rli.IsRefundIssued
from RefundLineItem rli  
inner join Product p on rli.ProductId = p.ProductId 
where rli.InvoiceNumber = ";
        #endregion

        #region PurchaseOrder
        /// <summary>
        /// Keyed by PurchaseOrderId (the appended value), not PONumber. The select list carries
        /// Email and Fax twice, first the contact's and then the vendor's, so the duplicate names
        /// can only be told apart by position.
        /// </summary>
        public const string QUERY_GET_PURCHASE_ORDER = @"select po.PurchaseOrderId, ua.FirstName + ' ' + ua.LastName As FullName, po.PONumber, po.Subject, 
v.VendorId, v.VendorName, po.RequisitionNum, po.TrackingNumber,
c.ContactId,c.FirstName + ' ' + c.LastName As ContactName,
po.PODate, po.DueDate, cr.Carrier, po.ExciseDuty, po.SalesCommission, pos.Status, 
po.BillingStreet, po.BillingCity, po.BillingState,
po.BillingZip, po.BillingCountry, po.ShippingStreet, po.ShippingCity, po.ShippingState, 
po.ShippingZip, po.ShippingCountry, po.SubTotal, po.Discount,po.Tax,po.AdjustmentPlusorMinus,
po.Adjustment,po.GrandTotal, 
po.TermsAndConditions, po.Description, po.Created, 
po.Modified,c.Email, c.Fax, v.Email, v.Fax, 
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
From PurchaseOrder po 
 inner join UserAccount ua on po.PurchaseOrderOwnerId = ua.UserId
left outer join Vendor v on po.VendorId = v.VendorId
left outer join Contact c on po.ContactId = c.ContactId
left outer join Carrier cr on po.CarrierId = cr.Id
left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id
left outer join UserAccount ua2 on po.ModifiedBy = ua2.UserId
where po.PurchaseOrderId = ";

        /// <summary>
        /// Returns the lines of one purchase order, matched on PurchaseOrderId, with live product
        /// stock and unit price from Product.
        /// </summary>
        public const string QUERY_GET_PURCHASE_ORDER_LINE_ITEM = @"select poli.LineItemId, poli.ProductId, p.ProductName, p.QuantityInStock, poli.Quantity, p.UnitPrice,
poli.ListPrice,p.Description, poli.LineTotal, poli.Discount, poli.TotalAfterDiscount, poli.Tax, poli.NetTotal 
from PurchaseOrderLineItem poli 
inner join Product p on poli.ProductId = p.ProductId 
where poli.PurchaseOrderId = ";
        #endregion

        #region SalesOrder
        /// <summary>
        /// Keyed by the appended SONumber. The linked quote is joined only to return its
        /// QuoteNumber, so that column is NULL when the stored number matches no quote.
        /// </summary>
        public const string QUERY_GET_SALES_ORDER = @"select so.SONumber, ua.FirstName + ' ' + ua.LastName As FullName, o.OpportunityId, o.OpportunityName,so.subject, so.PurchaseOrder,
so.CustomerNum, so.DueDate, q.QuoteNumber, 
c.ContactId, c.FirstName + ' ' + c.LastName As ContactName,a.AccountId,a.AccountName, so.Pending, so.ExciseDuty, cr.Carrier, ss.Status, so.SalesCommission,
so.BillingStreet, so.BillingCity, so.BillingState,
so.BillingZip, so.BillingCountry, so.ShippingStreet, so.ShippingCity, so.ShippingState, 
so.ShippingZip,  so.ShippingCountry, so.SubTotal, so.Discount,so.Tax,so.AdjustmentPlusOrMinus,
so.Adjustment,so.GrandTotal, 
so.TermsAndConditions, so.Description, 
so.Created, so.Modified, c.Email, c.Fax,
 ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
 from SalesOrder so
 inner join UserAccount ua on so.SalesOrderOwnerId = ua.UserId
left outer join Opportunity o on so.OpportunityId = o.OpportunityId  
 left outer join Quote q on so.QuoteNumber = q.QuoteNumber
left outer join Contact c on so.ContactId = c.ContactId  
 left outer join Account a on so.AccountId = a.AccountId 
left outer join Carrier cr on so.CarrierId = cr.Id   
 left outer join SalesOrderStatus ss on so.StatusId = ss.Id
left outer join UserAccount ua2 on so.ModifiedBy = ua2.UserId
where so.SONumber = ";

        /// <summary>
        /// Returns the lines of one sales order, using the same column order as the quote and
        /// purchase order line queries.
        /// </summary>
        public const string QUERY_GET_SALES_ORDER_LINE_ITEM = @"select soli.LineItemId, soli.ProductId, p.ProductName, p.QuantityInStock, soli.Quantity, p.UnitPrice,
soli.ListPrice,p.Description, soli.LineTotal, soli.Discount, soli.TotalAfterDiscount, soli.Tax, soli.NetTotal 
from SalesOrderLineItem soli
inner join Product p on soli.ProductId = p.ProductId 
where soli.SONumber =  ";
        #endregion

        #region Price Book

        /// <summary>
        /// Returns the price book header with its owner (required) and modifier (optional); its
        /// pricing rows come from the query below.
        /// </summary>
        public const string QUERY_GET_PRICE_BOOK = @"select pb.PriceBookId, ua.FirstName + ' ' + ua.LastName as FullName, pb.PriceBookName, pb.Active,
pb.PricingModel, pb.Description, pb.Created, pb.Modified,
ua2.FirstName + ' ' + ua2.LastName As ModifiedBy, ua.UserId, ua2.UserId
from PriceBook pb
inner join UserAccount ua on pb.PriceBookOwnerId = ua.UserId
left outer join UserAccount ua2 on pb.ModifiedBy = ua2.UserId
where pb.PriceBookId = ";

        /// <summary>
        /// Returns all pricing rows of one price book, in table-definition column order because of
        /// select *.
        /// </summary>
        public const string QUERY_GET_PRICING_DETAILS = "select * from PricingDetails where PriceBookId = ";

        #endregion

        #region Payment
        /// <summary>
        /// Reads from the Payments table by the appended PaymentId; the payment method name is NULL
        /// when PaymentMethodId matches nothing.
        /// </summary>
        public const string QUERY_GET_PAYMENT = @"select p.PaymentId,p.AmountReceived, p.BankCharges, p.TaxDeducted,p.PaymentDate, 
pm.Method, p.ReferenceNumber, p.Notes, p.SendThankYou 
from Payments p
 left outer join PaymentMethod pm on p.PaymentMethodId = pm.Id
where p.PaymentId = ";
        #endregion

        #region Note
        #region Module Notes
        /// <summary>
        /// Returns every note for the appended lead id, with columns in this order: note id, owning
        /// key, author name, title, content, created, modified. The author join is outer, so a note
        /// whose writer is missing still appears with WrittenBy NULL. All the note queries below
        /// follow this same column pattern.
        /// </summary>
        public const string QUERY_GET_LEADNOTE = @"select ln.NoteId, ln.LeadId, ua.FirstName + ' ' + ua.LastName As WrittenBy, ln.NoteTitle,
ln.NoteContent, ln.Created, ln.Modified
from LeadNote ln
left outer join UserAccount ua on ln.WrittenBy = ua.UserId
where ln.LeadId = ";

        /// <summary>
        /// Account notes, filtered by AccountId.
        /// </summary>
        public const string QUERY_GET_ACCOUNTNOTE = @"select an.NoteId, an.AccountId, ua.FirstName + ' ' + ua.LastName As WrittenBy, an.NoteTitle,
an.NoteContent, an.Created, an.Modified
from AccountNote an
left outer join UserAccount ua on an.WrittenBy = ua.UserId
where an.AccountId = ";

        /// <summary>
        /// Contact notes; the extra space after "=" does not change the SQL once the id is
        /// appended.
        /// </summary>
        public const string QUERY_GET_CONTACTNOTE = @"select cn.NoteId, cn.ContactId, ua.FirstName + ' ' + ua.LastName As WrittenBy, cn.NoteTitle,
cn.NoteContent, cn.Created, cn.Modified
from ContactNote cn
left outer join UserAccount ua on cn.WrittenBy = ua.UserId
where cn.ContactId =  ";

        /// <summary>
        /// Campaign notes, filtered by CampaignId.
        /// </summary>
        public const string QUERY_GET_CAMPAIGNNOTE = @"select n.NoteId, n.CampaignId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from CampaignNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.CampaignId = ";

        /// <summary>
        /// Opportunity notes, filtered by OpportunityId.
        /// </summary>
        public const string QUERY_GET_OPPORTUNITYNOTE = @"select n.NoteId, n.OpportunityId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from OpportunityNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.OpportunityId = ";

        /// <summary>
        /// Vendor notes, filtered by VendorId.
        /// </summary>
        public const string QUERY_GET_VENDORNOTE = @"select n.NoteId, n.VendorId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from VendorNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.VendorId = ";

        /// <summary>
        /// Product notes, filtered by ProductId.
        /// </summary>
        public const string QUERY_GET_PRODUCTNOTE = @"select n.NoteId, n.ProductId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from ProductNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.ProductId = ";

        /// <summary>
        /// Solution notes, keyed by SolutionNumber instead of an Id column.
        /// </summary>
        public const string QUERY_GET_SOLUTIONNOTE = @"select n.NoteId, n.SolutionNumber, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from SolutionNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.SolutionNumber = ";

        /// <summary>
        /// Case notes, keyed by CaseNumber; the CaseNote table name needs no brackets.
        /// </summary>
        public const string QUERY_GET_CASENOTE = @"select n.NoteId, n.CaseNumber, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from CaseNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.CaseNumber = ";

        /// <summary>
        /// Price book notes, filtered by PriceBookId.
        /// </summary>
        public const string QUERY_GET_PRICEBOOKNOTE = @"select n.NoteId, n.PriceBookId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from PriceBookNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.PriceBookId = ";

        /// <summary>
        /// Quote notes, keyed by QuoteNumber.
        /// </summary>
        public const string QUERY_GET_QUOTENOTE = @"select n.NoteId, n.QuoteNumber, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from QuoteNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.QuoteNumber = ";

        /// <summary>
        /// Sales order notes, keyed by SONumber.
        /// </summary>
        public const string QUERY_GET_SALESORDERNOTE = @"select n.NoteId, n.SONumber, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from SalesOrderNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.SONumber = ";

        /// <summary>
        /// Invoice notes, keyed by InvoiceNumber.
        /// </summary>
        public const string QUERY_GET_INVOICENOTE = @"select n.NoteId, n.InvoiceNumber, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from InvoiceNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.InvoiceNumber = ";

        /// <summary>
        /// Purchase order notes, keyed by PurchaseOrderId, as the purchase order query itself is.
        /// </summary>
        public const string QUERY_GET_PURCHASEORDERNOTE = @"select n.NoteId, n.PurchaseOrderId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from PurchaseOrderNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.PurchaseOrderId = ";
        #endregion

        #region Activity Notes
        /// <summary>
        /// Task notes, filtered by TaskId, with the same column order as the module notes.
        /// </summary>
        public const string QUERY_GET_TASKNOTE = @"select n.NoteId, n.TaskId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from TaskNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.TaskId = ";

        /// <summary>
        /// Event notes, filtered by EventId.
        /// </summary>
        public const string QUERY_GET_EVENTNOTE = @"select n.NoteId, n.EventId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from EventNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.EventId = ";

        /// <summary>
        /// Call notes, filtered by CallId.
        /// </summary>
        public const string QUERY_GET_CALLNOTE = @"select n.NoteId, n.CallId, ua.FirstName + ' ' + ua.LastName As WrittenBy, n.NoteTitle,
n.NoteContent, n.Created, n.Modified
from CallNote n
left outer join UserAccount ua on n.WrittenBy = ua.UserId
where n.CallId = ";
        #endregion

        #endregion

        #region  Misc
        /// <summary>
        /// Has no ORDER BY, so which ten leads come back is not defined. The trailing space lets a
        /// caller append further clauses directly.
        /// </summary>
        public const string QUERY_MAIN_LEADS = "select top 10 * from Lead ";

        #endregion

    }
}
