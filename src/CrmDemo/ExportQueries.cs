/*
 * Holds the SQL text for exporting CRM data as compile-time string constants. Entity queries name
 * their columns explicitly, so the column order in each result set is the order written here.
 * Lookup queries select every column of a reference table, ordered by Id. Several entity queries
 * return raw Id columns, such as LeadSourceId, IndustryId or StageId, and matching lookup queries
 * let those Ids be paired with their rows.
 */
namespace CrmDemo
{
    /// <summary>
    /// This class holds all the queries necessary for exporting crm data.
    /// </summary>
    static class ExportQueries
    {
        /// <summary>
        /// Adjacent literals join with no added separator, so each fragment must end in a comma or
        /// space. Here "RatingId," runs straight into "EmailOptOut". The extra spaces only pad the
        /// SQL.
        /// </summary>
        public const string QUERY_EXPORT_LEADS = "select Company, FirstName, LastName, Title, Email, Phone, Fax, Cell, Website, LeadSourceId, LeadStatusId, IndustryId, NoOfEmployees, AnnualRevenue, RatingId," +
                                                "EmailOptOut,SkypeId, SecondaryEmail,   " +
                                                "Street, City, State, Zip, Country, Description from Lead";

        /// <summary>
        /// AccountId, VendorId and ReportsTo come back as stored values with no join. A consumer
        /// needing names must look them up separately.
        /// </summary>
        public const string QUERY_EXPORT_CONTACTS = "select LeadSourceId, AccountId, VendorId,Prefix, FirstName, LastName, Title, Email, Department, Phone, HomePhone, OtherPhone, Cell, " +
                                                    "Fax, DateOfBirth, Assistant, AsstPhone, ReportsTo, EmailOptOut, SkypeId, AddToQuickBooks, SecondaryEmail,  " +
                                                    "MailingStreet, MailingCity, MailingState, MailingZip, MailingCountry," +
                                                    "OtherStreet, OtherCity, OtherState, OtherZip, OtherCountry, Description from Contact";

        /// <summary>
        /// RatingId, AccountTypeId, OwnershipId and IndustryId can be resolved through the Rating,
        /// AccountType, Ownership and Industry queries below.
        /// </summary>
        public const string QUERY_EXPORT_ACCOUNTS = "select RatingId, AccountName, AccountSite, Phone, Fax, ParentAccountId, Website, AccountNumber, TickerSymbol, AccountTypeId, " +
                                                    "OwnershipId, IndustryId, Employees, AnnualRevenue, SICCode, BillingStreet, BillingCity, BillingState, BillingZip, BillingCountry, ShippingStreet, ShippingCity, " +
                                                    "ShippingState, ShippingZip, ShippingCountry, Description from Account";

        /// <summary>
        /// None of the entity queries has an ORDER BY, so their row order is whatever the database
        /// returns. Only the lookup queries fix an order.
        /// </summary>
        public const string QUERY_EXPORT_OPPORTUNITIES = "select OpportunityName, AccountId, DefaultRoleContactId, OpportunityTypeId, NextStep, LeadSourceId, Amount, ClosingDate, StageId, " +
                                                        "ProbabilityPercentage, ExpectedRevenue, Description from Opportunity ";

        /// <summary>
        /// Unlike the other queries this uses "Select" and has no spaces after commas. SQL keywords
        /// and separators are case- and whitespace-insensitive, so the result is the same.
        /// </summary>
        public const string QUERY_EXPORT_PRODUCTS = "Select ProductName,ProductCode,ProductActive,VendorId,ManufacturerId,ProductCategoryId,SalesStartDate,SalesEndDate,SupportStartDate, " +
                                                    "SupportExpiryDate,UnitPrice,CommissionRate,Tax,Taxable,UsageUnitId,QuantityOrdered,QuantityInStock,ReorderLevel,Handler,QuantityInDemand, " +
                                                    "Description,BarCode from Product";

        public const string QUERY_EXPORT_VENDORS = "select VendorName,Phone,Email,Website,Category,GLAccountId,Street,City, State,Zip,Country,Description,Fax from Vendor ";

        /// <summary>
        /// Case is wrapped in square brackets because CASE is a reserved SQL keyword. In SQL Server
        /// brackets quote it as a table name.
        /// </summary>
        public const string QUERY_EXPORT_CASES = "Select ProductId,CaseTypeId,CaseStatusId,CaseOriginId,CasePriorityId,CaseReasonId,Subject,RelatedToContactId, " +
                                                "AccountId,OpportunityId,ReportedBy,Phone,Email,Description,InternalComments From [Case] ";

        /// <summary>
        /// StatusId here pairs with the SolutionStatus lookup query.
        /// </summary>
        public const string QUERY_EXPORT_SOLUTIONS = "Select SolutionTitle,StatusId,ProductId,Published,Question,Answer From Solution";

        public const string QUERY_EXPORT_EXPENSES = "Select ExpenseDate,CategoryNameId,Amount,ReferenceNumber,Notes From Expense";


        //Generic Queries
        public const string QUERY_EXPORT_LEAD_SOURCE = "select * from LeadSource order by Id";

        /// <summary>
        /// With select *, the exported columns follow the table schema, so adding a column to a
        /// lookup table changes the export. Ordering by Id keeps rows stable between runs.
        /// </summary>
        public const string QUERY_EXPORT_LEAD_STATUS = "select * from LeadStatus order by Id";

        public const string QUERY_EXPORT_INDUSTRY = "select * from Industry order by Id";

        public const string QUERY_EXPORT_RATING = "select * from Rating order by Id";

        public const string QUERY_EXPORT_ACCOUNT_TYPE = "select * from AccountType order by Id";

        public const string QUERY_EXPORT_OWNERSHIP = "select * from Ownership order by Id";

        public const string QUERY_EXPORT_OPPORTUNITY_TYPE = "select * from OpportunityType order by Id";

        /// <summary>
        /// The table is named Stage, matching the StageId column returned by the opportunity query.
        /// </summary>
        public const string QUERY_EXPORT_OPPORTUNITY_STAGE = "select * from Stage order by Id";

        public const string QUERY_EXPORT_MANUFACTURER = "select * from Manufacturer order by Id";

        public const string QUERY_EXPORT_PRODUCT_CATEGORY = "select * from ProductCategory order by Id";

        public const string QUERY_EXPORT_USAGE_UNIT = "select * from UsageUnit order by Id";

        /// <summary>
        /// Pairs with the GLAccountId column in the vendor query.
        /// </summary>
        public const string QUERY_EXPORT_GL_ACCOUNT = "select * from GLAccount order by Id";

        public const string QUERY_EXPORT_CASE_TYPE = "select * from CaseType order by Id";

        public const string QUERY_EXPORT_CASE_STATUS = "select * from CaseStatus order by Id";

        public const string QUERY_EXPORT_CASE_ORIGIN = "select * from CaseOrigin order by Id";

        public const string QUERY_EXPORT_CASE_PRIORITY = "select * from CasePriority order by Id";

        public const string QUERY_EXPORT_CASE_REASON = "select * from CaseReason order by Id";

        public const string QUERY_EXPORT_SOLUTION_STATUS = "select * from SolutionStatus order by Id";

        public const string QUERY_EXPORT_EXPENSE_CATEGORY = "select * from ExpenseCategory order by Id";



        //Import queries
        public const string QUERY_IMPORT_LEADS = "";
    }
}
