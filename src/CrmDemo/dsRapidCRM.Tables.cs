/*
 * Builds the dsRapidCRM data set's report tables at construction time by reflection instead of
 * hand-written table setup. The constructor walks the public nested types, creates every subclass
 * of ReportDataTable with a null source table, adds each one to Tables and then calls the data
 * set's InitVars. ReportDataTable turns a compact column list such as "AccountName
 * InvoiceBalances:M" into typed DataColumns; when given an existing table, it copies only that
 * table's table-level settings and adds no columns. Adding a report table needs only a new public
 * nested subclass with a one-argument DataTable constructor, which the loop then picks up without
 * any further registration.
 */
using System;
using System.Data;

namespace CrmDemo
{
    /// <summary>
    /// The report tables of the typed data set (the generated part is dsRapidCRM.Designer.cs). Each
    /// table has the columns of its ReportsResource query, named as the query's select list names
    /// them. Column types: text unless marked D (DateTime), M (decimal), I (int), L (long), B (bool)
    /// or X (byte[]).
    /// </summary>
    public partial class dsRapidCRM
    {
        /// <summary>
        /// Every data set instance gets its own fresh tables, because each one is created here
        /// through Activator rather than taken from a shared instance.
        /// </summary>
        public dsRapidCRM()
        {
            this.DataSetName = "dsRapidCRM";
            // Every report table, in the order of the designer's lists.
            foreach (Type type in typeof(dsRapidCRM).GetNestedTypes())
            {
                // IsSubclassOf returns false for a type compared with itself, so the abstract
                // ReportDataTable is skipped and never passed to Activator. Because
                // GetNestedTypes() with no binding flags returns only public nested types, a table
                // class must be public to be added.
                if (type.IsSubclassOf(typeof(ReportDataTable)))
                {
                    // The one-element array holding null selects the constructor that takes a
                    // single DataTable, and the null sends it down the build-from-nothing branch.
                    // Activator does not apply the optional parameter's default, so the null has
                    // to be passed explicitly. A table class with no matching one-argument
                    // constructor, or with more than one that null could fit, makes CreateInstance
                    // throw.
                    base.Tables.Add((DataTable)Activator.CreateInstance(type, new object[] { null }));
                }
            }
            // This is the data set's own InitVars, not the empty ReportDataTable one. It is called
            // only after the loop, so every report table is already in Tables when it runs.
            this.InitVars();
        }
        /// <summary>
        /// There are 54 private fields, one per nested table class, each typed to its class and
        /// listed in the same order as the classes below.
        /// </summary>
        private dtLeadByIndustryDataTable tabledtLeadByIndustry;
        private dtLeadBySourceDataTable tabledtLeadBySource;
        private dtCompanyProfileDataTable tabledtCompanyProfile;
        private dtLeadByOwnershipDataTable tabledtLeadByOwnership;
        private dtTodaysLeadsDataTable tabledtTodaysLeads;
        private dtLeadByStatusDataTable tabledtLeadByStatus;
        private dtAccountsByIndustryDataTable tabledtAccountsByIndustry;
        private dtContactMailingListDataTable tabledtContactMailingList;
        private dtLostOpportunitiesDataTable tabledtLostOpportunities;
        private dtOpenOpportunitiesDataTable tabledtOpenOpportunities;
        private dtPipelineByProbabilityDataTable tabledtPipelineByProbability;
        private dtPipelineByStageDataTable tabledtPipelineByStage;
        private dtOpportunitiesByTypeDataTable tabledtOpportunitiesByType;
        private dtOpportunitiesClosingByThisMonthDataTable tabledtOpportunitiesClosingByThisMonth;
        private dtTodaysCallsDataTable tabledtTodaysCalls;
        private dtTasksAndEventsDataTable tabledtTasksAndEvents;
        private dtCasesByOriginDataTable tabledtCasesByOrigin;
        private dtCasesByPriorityDataTable tabledtCasesByPriority;
        private dtCasesByStatusDataTable tabledtCasesByStatus;
        private dtInvoicesByAccountsDataTable tabledtInvoicesByAccounts;
        private dtProductsByCasesDataTable tabledtProductsByCases;
        private dtProductsByCategoryDataTable tabledtProductsByCategory;
        private dtProductsBySupportTerminationDateDataTable tabledtProductsBySupportTerminationDate;
        private dtAmountByVendorDataTable tabledtAmountByVendor;
        private dtVendorsVsPurchasesDataTable tabledtVendorsVsPurchases;
        private dtQuotesByAccountsDataTable tabledtQuotesByAccounts;
        private dtQuotesByStageDataTable tabledtQuotesByStage;
        private dtSalesOrderByAccountsDataTable tabledtSalesOrderByAccounts;
        private dtSalesOrderByStatusDataTable tabledtSalesOrderByStatus;
        private dtSalesOrderByOwnerDataTable tabledtSalesOrderByOwner;
        private dtInvoicesByStatusDataTable tabledtInvoicesByStatus;
        private dtContactsVsPurchasesDataTable tabledtContactsVsPurchases;
        private dtPurchaseOrdersByStatusDataTable tabledtPurchaseOrdersByStatus;
        private dtSalesByAccountDataTable tabledtSalesByAccount;
        private dtSalesByProductDataTable tabledtSalesByProduct;
        private dtSalesBySalesPersonDataTable tabledtSalesBySalesPerson;
        private dtAccountBalancesDataTable tabledtAccountBalances;
        private dtInvoiceAgingDataTable tabledtInvoiceAging;
        /// <summary>
        /// A single table serves both invoice-details forms, since both of them name
        /// dtInvoiceDetails.
        /// </summary>
        private dtInvoiceDetailsDataTable tabledtInvoiceDetails;
        private dtBankChargesDataTable tabledtBankCharges;
        private dtTimeToGetPaidDataTable tabledtTimeToGetPaid;
        private dtCreditHistoryDataTable tabledtCreditHistory;
        private dtRefundHistoryDataTable tabledtRefundHistory;
        private dtExpenseByCategoryDataTable tabledtExpenseByCategory;
        private dtPaymentsReceivedDataTable tabledtPaymentsReceived;
        private dtConvertedLeadsDataTable tabledtConvertedLeads;
        private dtLeadsByEmailOptOutDataTable tabledtLeadsByEmailOptOut;
        private dtContactsByEmailOptOutDataTable tabledtContactsByEmailOptOut;
        /// <summary>
        /// The six Z-report tables, listed in the same order as frmZReport's table-name array.
        /// </summary>
        private dtZReportTotalInvoicesBilledDataTable tabledtZReportTotalInvoicesBilled;
        private dtZReportTotalInvoicesPaidDataTable tabledtZReportTotalInvoicesPaid;
        private dtZReportTotalInvoicesPendingDataTable tabledtZReportTotalInvoicesPending;
        private dtZReportTotalRefundsIssuedDataTable tabledtZReportTotalRefundsIssued;
        private dtZReportTotalCreditsIssuedDataTable tabledtZReportTotalCreditsIssued;
        private dtZReportProductsSoldDataTable tabledtZReportProductsSold;

        /// <summary>
        /// A report table. Built from nothing it gets its name and columns; built from a table read
        /// with a schema (ReadXmlSerializable) it takes that table's name and settings, and the
        /// columns come with the merge that follows, as in generated data sets.
        /// </summary>
        public abstract class ReportDataTable : DataTable
        {
            /// <summary>
            /// A non-null table selects the copy branch, which ignores both name and columns and
            /// returns before any column is created. A null table selects the build branch, where
            /// columns is parsed and must not be null, or Split throws a NullReferenceException.
            /// </summary>
            protected ReportDataTable(DataTable table, string name, string columns)
            {
                if (table != null)
                {
                    this.TableName = table.TableName;
                    this.CaseSensitive = table.CaseSensitive;
                    this.Locale = table.Locale;
                    this.Namespace = table.Namespace;
                    this.Prefix = table.Prefix;
                    this.MinimumCapacity = table.MinimumCapacity;
                    // Returning here leaves Columns empty, so this table has no columns until
                    // something else adds them.
                    return;
                }
                // The name is applied only in this branch. The data set constructor adds every
                // table under its TableName, and Tables.Add rejects a duplicate with a
                // DuplicateNameException, so each class must pass a unique name.
                this.TableName = name;
                // The list is split on single spaces, so it must have no leading, trailing or
                // doubled spaces; each of those would yield an empty token and still add an extra
                // column.
                foreach (string column in columns.Split(' '))
                {
                    // Each token is either Name or Name:Code. For example, "Created:D" splits to
                    // ["Created", "D"] and becomes a DateTime column, while "LeadName" gives a
                    // single part.
                    string[] parts = column.Split(':');
                    // String is the fallback, so a token without a code, or with a code not
                    // matched below such as "Amount:Q", adds a text column instead of failing.
                    Type type = typeof(string);
                    if (parts.Length > 1)
                    {
                        // Only parts[1] is read, and it is compared case-sensitively, so
                        // "Created:d" gives a string column and anything after a second colon is
                        // ignored.
                        switch (parts[1])
                        {
                            case "D": type = typeof(DateTime); break;
                            case "M": type = typeof(decimal); break;
                            case "I": type = typeof(int); break;
                            // L (long) is used for InvoiceNumber, CreditNumber, RefundNumber and
                            // PaymentId.
                            case "L": type = typeof(long); break;
                            case "B": type = typeof(bool); break;
                            // In the lists below, X appears only for the Logo column of
                            // dtCompanyProfile.
                            case "X": type = typeof(byte[]); break;
                        }
                    }
                    // Columns keep the order of the list, and a name repeated within one list
                    // makes Add throw a DuplicateNameException.
                    this.Columns.Add(parts[0], type);
                }
            }

            /// <summary>
            /// Columns are reached by name; there are no cached column fields to refresh.
            /// </summary>
            internal void InitVars()
            {
            }
        }

        /// <summary>
        /// Every table class follows this one-line pattern: a public constructor whose optional
        /// DataTable defaults to null. Calling new dtLeadByIndustryDataTable() therefore builds the
        /// named, typed table, and the data set constructor gets the same result by passing null
        /// through Activator. The TableName passed is always the class name without its DataTable
        /// suffix.
        /// </summary>
        public class dtLeadByIndustryDataTable : ReportDataTable { public dtLeadByIndustryDataTable(DataTable table = null) : base(table, "dtLeadByIndustry", "LeadSource Industry LeadName Email Phone Company Created:D") { } }
        public class dtLeadBySourceDataTable : ReportDataTable { public dtLeadBySourceDataTable(DataTable table = null) : base(table, "dtLeadBySource", "LeadSource LeadName Email Phone Company Created:D") { } }
        /// <summary>
        /// This is the only table with a byte[] column; Logo holds raw bytes next to the text
        /// column LogoFileName.
        /// </summary>
        public class dtCompanyProfileDataTable : ReportDataTable { public dtCompanyProfileDataTable(DataTable table = null) : base(table, "dtCompanyProfile", "CompanyName Street City State Zip Country Phone Fax LogoFileName Logo:X") { } }
        public class dtLeadByOwnershipDataTable : ReportDataTable { public dtLeadByOwnershipDataTable(DataTable table = null) : base(table, "dtLeadByOwnership", "LeadOwner LeadName Email Phone Company Created:D") { } }
        public class dtTodaysLeadsDataTable : ReportDataTable { public dtTodaysLeadsDataTable(DataTable table = null) : base(table, "dtTodaysLeads", "LeadName Email Phone LeadSource LeadStatus Company Created:D") { } }
        public class dtLeadByStatusDataTable : ReportDataTable { public dtLeadByStatusDataTable(DataTable table = null) : base(table, "dtLeadByStatus", "LeadStatus LeadName LeadSource Email Phone Company Created:D AnnualRevenue:M") { } }
        public class dtAccountsByIndustryDataTable : ReportDataTable { public dtAccountsByIndustryDataTable(DataTable table = null) : base(table, "dtAccountsByIndustry", "Industry AccountName Rating AnnualRevenue:M") { } }
        public class dtContactMailingListDataTable : ReportDataTable { public dtContactMailingListDataTable(DataTable table = null) : base(table, "dtContactMailingList", "ContactName Phone Email AccountName Created:D MailingStreet MailingCity MailingState MailingZip MailingCountry") { } }
        public class dtLostOpportunitiesDataTable : ReportDataTable { public dtLostOpportunitiesDataTable(DataTable table = null) : base(table, "dtLostOpportunities", "AccountName OpportunityName OpportunityOwner Source Created:D") { } }
        public class dtOpenOpportunitiesDataTable : ReportDataTable { public dtOpenOpportunitiesDataTable(DataTable table = null) : base(table, "dtOpenOpportunities", "AccountName OpportunityName OpportunityOwner ClosingDate:D Stage Amount:M") { } }
        /// <summary>
        /// ProbabilityPercentage comes first and is an int. The stage, type and closing-this-month
        /// tables that follow carry it too, with Amount as decimal.
        /// </summary>
        public class dtPipelineByProbabilityDataTable : ReportDataTable { public dtPipelineByProbabilityDataTable(DataTable table = null) : base(table, "dtPipelineByProbability", "ProbabilityPercentage:I OpportunityName AccountName ClosingDate:D Stage Source") { } }
        public class dtPipelineByStageDataTable : ReportDataTable { public dtPipelineByStageDataTable(DataTable table = null) : base(table, "dtPipelineByStage", "Stage OpportunityName AccountName ClosingDate:D ProbabilityPercentage:I Amount:M") { } }
        public class dtOpportunitiesByTypeDataTable : ReportDataTable { public dtOpportunitiesByTypeDataTable(DataTable table = null) : base(table, "dtOpportunitiesByType", "Type OpportunityName AccountName OpportunityOwner ClosingDate:D Stage ProbabilityPercentage:I Amount:M") { } }
        public class dtOpportunitiesClosingByThisMonthDataTable : ReportDataTable { public dtOpportunitiesClosingByThisMonthDataTable(DataTable table = null) : base(table, "dtOpportunitiesClosingByThisMonth", "OpportunityName AccountName OpportunityOwner ClosingDate:D Stage ProbabilityPercentage:I Amount:M") { } }
        /// <summary>
        /// CallDuration has no type code and is therefore text, while CallStartDateTime is
        /// DateTime.
        /// </summary>
        public class dtTodaysCallsDataTable : ReportDataTable { public dtTodaysCallsDataTable(DataTable table = null) : base(table, "dtTodaysCalls", "Subject CallType Purpose CallStartDateTime:D CallDuration") { } }
        public class dtTasksAndEventsDataTable : ReportDataTable { public dtTasksAndEventsDataTable(DataTable table = null) : base(table, "dtTasksAndEvents", "Subject DueDate:D Status") { } }
        public class dtCasesByOriginDataTable : ReportDataTable { public dtCasesByOriginDataTable(DataTable table = null) : base(table, "dtCasesByOrigin", "CaseOrigin CaseSubject CaseOwnner Created:D") { } }
        public class dtCasesByPriorityDataTable : ReportDataTable { public dtCasesByPriorityDataTable(DataTable table = null) : base(table, "dtCasesByPriority", "Priority CaseSubject CaseOwnner Created:D") { } }
        public class dtCasesByStatusDataTable : ReportDataTable { public dtCasesByStatusDataTable(DataTable table = null) : base(table, "dtCasesByStatus", "Status CaseSubject CaseOwnner Created:D") { } }
        /// <summary>
        /// dtInvoicesByAccounts, dtQuotesByAccounts and dtSalesOrderByAccounts share the same four
        /// columns: AccountName, Phone, Website and a decimal GrandTotal.
        /// </summary>
        public class dtInvoicesByAccountsDataTable : ReportDataTable { public dtInvoicesByAccountsDataTable(DataTable table = null) : base(table, "dtInvoicesByAccounts", "AccountName Phone Website GrandTotal:M") { } }
        public class dtProductsByCasesDataTable : ReportDataTable { public dtProductsByCasesDataTable(DataTable table = null) : base(table, "dtProductsByCases", "ProductName ProductCode ProductActive:B ProductCategory SupportExpiryDate:D CaseSubject CaseReason CaseOrigin Created:D") { } }
        public class dtProductsByCategoryDataTable : ReportDataTable { public dtProductsByCategoryDataTable(DataTable table = null) : base(table, "dtProductsByCategory", "ProductCategory ProductName ProductCode ProductActive:B UnitPrice:M") { } }
        public class dtProductsBySupportTerminationDateDataTable : ReportDataTable { public dtProductsBySupportTerminationDateDataTable(DataTable table = null) : base(table, "dtProductsBySupportTerminationDate", "SupportExpiryDate:D ProductName ProductCode ProductActive:B ProductCategory UnitPrice:M SupportStartDate:D") { } }
        public class dtAmountByVendorDataTable : ReportDataTable { public dtAmountByVendorDataTable(DataTable table = null) : base(table, "dtAmountByVendor", "VendorName Phone Email GrandTotal:M") { } }
        public class dtVendorsVsPurchasesDataTable : ReportDataTable { public dtVendorsVsPurchasesDataTable(DataTable table = null) : base(table, "dtVendorsVsPurchases", "VendorName Subject DueDate:D Status Phone Email") { } }
        public class dtQuotesByAccountsDataTable : ReportDataTable { public dtQuotesByAccountsDataTable(DataTable table = null) : base(table, "dtQuotesByAccounts", "AccountName Phone Website GrandTotal:M") { } }
        public class dtQuotesByStageDataTable : ReportDataTable { public dtQuotesByStageDataTable(DataTable table = null) : base(table, "dtQuotesByStage", "QuoteStage Subject ValidTill:D Carrier GrandTotal:M") { } }
        public class dtSalesOrderByAccountsDataTable : ReportDataTable { public dtSalesOrderByAccountsDataTable(DataTable table = null) : base(table, "dtSalesOrderByAccounts", "AccountName Phone Website GrandTotal:M") { } }
        public class dtSalesOrderByStatusDataTable : ReportDataTable { public dtSalesOrderByStatusDataTable(DataTable table = null) : base(table, "dtSalesOrderByStatus", "Status Subject DueDate:D Carrier ExciseDuty:M GrandTotal:M") { } }
        public class dtSalesOrderByOwnerDataTable : ReportDataTable { public dtSalesOrderByOwnerDataTable(DataTable table = null) : base(table, "dtSalesOrderByOwner", "SalesOrderOwner Subject AccountName DueDate:D Status GrandTotal:M") { } }
        public class dtInvoicesByStatusDataTable : ReportDataTable { public dtInvoicesByStatusDataTable(DataTable table = null) : base(table, "dtInvoicesByStatus", "Status Subject DueDate:D ExciseDuty:M GrandTotal:M") { } }
        public class dtContactsVsPurchasesDataTable : ReportDataTable { public dtContactsVsPurchasesDataTable(DataTable table = null) : base(table, "dtContactsVsPurchases", "ContactName Subject DueDate:D Status Email Phone GrandTotal:M") { } }
        public class dtPurchaseOrdersByStatusDataTable : ReportDataTable { public dtPurchaseOrdersByStatusDataTable(DataTable table = null) : base(table, "dtPurchaseOrdersByStatus", "Status Subject DueDate:D GrandTotal:M") { } }
        /// <summary>
        /// InvoiceCount is an int, and Sales and SalesWithTax are decimal. dtSalesBySalesPerson has
        /// the same shape, with Name in place of AccountName.
        /// </summary>
        public class dtSalesByAccountDataTable : ReportDataTable { public dtSalesByAccountDataTable(DataTable table = null) : base(table, "dtSalesByAccount", "AccountName InvoiceCount:I Sales:M SalesWithTax:M") { } }
        public class dtSalesByProductDataTable : ReportDataTable { public dtSalesByProductDataTable(DataTable table = null) : base(table, "dtSalesByProduct", "ProductName QuantitySold:I Amount:M AveragePrice:M") { } }
        public class dtSalesBySalesPersonDataTable : ReportDataTable { public dtSalesBySalesPersonDataTable(DataTable table = null) : base(table, "dtSalesBySalesPerson", "Name InvoiceCount:I Sales:M SalesWithTax:M") { } }
        public class dtAccountBalancesDataTable : ReportDataTable { public dtAccountBalancesDataTable(DataTable table = null) : base(table, "dtAccountBalances", "AccountName InvoiceBalances:M Credits:M") { } }
        /// <summary>
        /// The aging columns Current, Days30, Days60, Days90, Days120 and Total are all decimal and
        /// follow the text column AccountName.
        /// </summary>
        public class dtInvoiceAgingDataTable : ReportDataTable { public dtInvoiceAgingDataTable(DataTable table = null) : base(table, "dtInvoiceAging", "AccountName Current:M Days30:M Days60:M Days90:M Days120:M Total:M") { } }
        /// <summary>
        /// InvoiceNumber is a long rather than an int, and InvoiceDate and DueDate are both
        /// DateTime, so either invoice-details query can fill this one table.
        /// </summary>
        public class dtInvoiceDetailsDataTable : ReportDataTable { public dtInvoiceDetailsDataTable(DataTable table = null) : base(table, "dtInvoiceDetails", "Status InvoiceDate:D DueDate:D InvoiceNumber:L PurchaseOrder AccountName Amount:M BalanceDue:M") { } }
        public class dtBankChargesDataTable : ReportDataTable { public dtBankChargesDataTable(DataTable table = null) : base(table, "dtBankCharges", "AccountName BankCharges:M PaymentDate:D") { } }
        /// <summary>
        /// The payment-time columns Days0_15 through Above45Days are decimal; their underscores are
        /// part of the names the query must select.
        /// </summary>
        public class dtTimeToGetPaidDataTable : ReportDataTable { public dtTimeToGetPaidDataTable(DataTable table = null) : base(table, "dtTimeToGetPaid", "AccountName Days0_15:M Days16_30:M Days31_45:M Above45Days:M") { } }
        public class dtCreditHistoryDataTable : ReportDataTable { public dtCreditHistoryDataTable(DataTable table = null) : base(table, "dtCreditHistory", "CreditNumber:L DateCredited:D InvoiceNumber:L AccountName Source CreditAmount:M BalanceDue:M") { } }
        /// <summary>
        /// Both RefundNumber and InvoiceNumber are long, with the DateTime DateRefunded as the
        /// first column.
        /// </summary>
        public class dtRefundHistoryDataTable : ReportDataTable { public dtRefundHistoryDataTable(DataTable table = null) : base(table, "dtRefundHistory", "DateRefunded:D RefundNumber:L InvoiceNumber:L AccountName Method RefundAmount:M") { } }
        public class dtExpenseByCategoryDataTable : ReportDataTable { public dtExpenseByCategoryDataTable(DataTable table = null) : base(table, "dtExpenseByCategory", "ExpenseDate:D Category ExpenseAmount:M ExpenseCount:I") { } }
        /// <summary>
        /// Ten columns, with PaymentId and InvoiceNumber as long and InvoiceAmount, AmountApplied,
        /// RefundAmount and Credits as decimal.
        /// </summary>
        public class dtPaymentsReceivedDataTable : ReportDataTable { public dtPaymentsReceivedDataTable(DataTable table = null) : base(table, "dtPaymentsReceived", "PaymentId:L PaymentDate:D ReferenceNumber AccountName Method InvoiceAmount:M AmountApplied:M InvoiceNumber:L RefundAmount:M Credits:M") { } }
        public class dtConvertedLeadsDataTable : ReportDataTable { public dtConvertedLeadsDataTable(DataTable table = null) : base(table, "dtConvertedLeads", "LeadName Email Phone LeadSource LeadStatus Company Created:D") { } }
        public class dtLeadsByEmailOptOutDataTable : ReportDataTable { public dtLeadsByEmailOptOutDataTable(DataTable table = null) : base(table, "dtLeadsByEmailOptOut", "LeadName Email Phone LeadSource LeadStatus Company Created:D Modified:D") { } }
        public class dtContactsByEmailOptOutDataTable : ReportDataTable { public dtContactsByEmailOptOutDataTable(DataTable table = null) : base(table, "dtContactsByEmailOptOut", "ContactName Phone Email AccountName Created:D Modified:D") { } }
        /// <summary>
        /// TotalInvoices is an int in the first five Z-report tables; only the paid table adds a
        /// text Method column between the count and the amount.
        /// </summary>
        public class dtZReportTotalInvoicesBilledDataTable : ReportDataTable { public dtZReportTotalInvoicesBilledDataTable(DataTable table = null) : base(table, "dtZReportTotalInvoicesBilled", "TotalInvoices:I GrandTotal:M") { } }
        public class dtZReportTotalInvoicesPaidDataTable : ReportDataTable { public dtZReportTotalInvoicesPaidDataTable(DataTable table = null) : base(table, "dtZReportTotalInvoicesPaid", "TotalInvoices:I Method TotalPaymentReceived:M") { } }
        public class dtZReportTotalInvoicesPendingDataTable : ReportDataTable { public dtZReportTotalInvoicesPendingDataTable(DataTable table = null) : base(table, "dtZReportTotalInvoicesPending", "TotalInvoices:I GrandTotal:M") { } }
        public class dtZReportTotalRefundsIssuedDataTable : ReportDataTable { public dtZReportTotalRefundsIssuedDataTable(DataTable table = null) : base(table, "dtZReportTotalRefundsIssued", "TotalInvoices:I TotalRefund:M") { } }
        public class dtZReportTotalCreditsIssuedDataTable : ReportDataTable { public dtZReportTotalCreditsIssuedDataTable(DataTable table = null) : base(table, "dtZReportTotalCreditsIssued", "TotalInvoices:I TotalCredit:M") { } }
        /// <summary>
        /// The last Z-report table has ProductsSold as an int and NetTotal as a decimal. Unlike the
        /// other five, its name has no Total prefix, matching the last entry of frmZReport's
        /// table-name array.
        /// </summary>
        public class dtZReportProductsSoldDataTable : ReportDataTable { public dtZReportProductsSoldDataTable(DataTable table = null) : base(table, "dtZReportProductsSold", "ProductsSold:I NetTotal:M") { } }
    }
}
