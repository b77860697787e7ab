namespace CrmDemo
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsRapidCRM : global::System.Data.DataSet
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["dtLeadByIndustry"] != null)) {
                    base.Tables.Add(new dtLeadByIndustryDataTable(ds.Tables["dtLeadByIndustry"]));
                }
                if ((ds.Tables["dtLeadBySource"] != null)) {
                    base.Tables.Add(new dtLeadBySourceDataTable(ds.Tables["dtLeadBySource"]));
                }
                if ((ds.Tables["dtCompanyProfile"] != null)) {
                    base.Tables.Add(new dtCompanyProfileDataTable(ds.Tables["dtCompanyProfile"]));
                }
                if ((ds.Tables["dtLeadByOwnership"] != null)) {
                    base.Tables.Add(new dtLeadByOwnershipDataTable(ds.Tables["dtLeadByOwnership"]));
                }
                if ((ds.Tables["dtTodaysLeads"] != null)) {
                    base.Tables.Add(new dtTodaysLeadsDataTable(ds.Tables["dtTodaysLeads"]));
                }
                if ((ds.Tables["dtLeadByStatus"] != null)) {
                    base.Tables.Add(new dtLeadByStatusDataTable(ds.Tables["dtLeadByStatus"]));
                }
                if ((ds.Tables["dtAccountsByIndustry"] != null)) {
                    base.Tables.Add(new dtAccountsByIndustryDataTable(ds.Tables["dtAccountsByIndustry"]));
                }
                if ((ds.Tables["dtContactMailingList"] != null)) {
                    base.Tables.Add(new dtContactMailingListDataTable(ds.Tables["dtContactMailingList"]));
                }
                if ((ds.Tables["dtLostOpportunities"] != null)) {
                    base.Tables.Add(new dtLostOpportunitiesDataTable(ds.Tables["dtLostOpportunities"]));
                }
                if ((ds.Tables["dtOpenOpportunities"] != null)) {
                    base.Tables.Add(new dtOpenOpportunitiesDataTable(ds.Tables["dtOpenOpportunities"]));
                }
                if ((ds.Tables["dtPipelineByProbability"] != null)) {
                    base.Tables.Add(new dtPipelineByProbabilityDataTable(ds.Tables["dtPipelineByProbability"]));
                }
                if ((ds.Tables["dtPipelineByStage"] != null)) {
                    base.Tables.Add(new dtPipelineByStageDataTable(ds.Tables["dtPipelineByStage"]));
                }
                if ((ds.Tables["dtOpportunitiesByType"] != null)) {
                    base.Tables.Add(new dtOpportunitiesByTypeDataTable(ds.Tables["dtOpportunitiesByType"]));
                }
                if ((ds.Tables["dtOpportunitiesClosingByThisMonth"] != null)) {
                    base.Tables.Add(new dtOpportunitiesClosingByThisMonthDataTable(ds.Tables["dtOpportunitiesClosingByThisMonth"]));
                }
                if ((ds.Tables["dtTodaysCalls"] != null)) {
                    base.Tables.Add(new dtTodaysCallsDataTable(ds.Tables["dtTodaysCalls"]));
                }
                if ((ds.Tables["dtTasksAndEvents"] != null)) {
                    base.Tables.Add(new dtTasksAndEventsDataTable(ds.Tables["dtTasksAndEvents"]));
                }
                if ((ds.Tables["dtCasesByOrigin"] != null)) {
                    base.Tables.Add(new dtCasesByOriginDataTable(ds.Tables["dtCasesByOrigin"]));
                }
                if ((ds.Tables["dtCasesByPriority"] != null)) {
                    base.Tables.Add(new dtCasesByPriorityDataTable(ds.Tables["dtCasesByPriority"]));
                }
                if ((ds.Tables["dtCasesByStatus"] != null)) {
                    base.Tables.Add(new dtCasesByStatusDataTable(ds.Tables["dtCasesByStatus"]));
                }
                if ((ds.Tables["dtInvoicesByAccounts"] != null)) {
                    base.Tables.Add(new dtInvoicesByAccountsDataTable(ds.Tables["dtInvoicesByAccounts"]));
                }
                if ((ds.Tables["dtProductsByCases"] != null)) {
                    base.Tables.Add(new dtProductsByCasesDataTable(ds.Tables["dtProductsByCases"]));
                }
                if ((ds.Tables["dtProductsByCategory"] != null)) {
                    base.Tables.Add(new dtProductsByCategoryDataTable(ds.Tables["dtProductsByCategory"]));
                }
                if ((ds.Tables["dtProductsBySupportTerminationDate"] != null)) {
                    base.Tables.Add(new dtProductsBySupportTerminationDateDataTable(ds.Tables["dtProductsBySupportTerminationDate"]));
                }
                if ((ds.Tables["dtAmountByVendor"] != null)) {
                    base.Tables.Add(new dtAmountByVendorDataTable(ds.Tables["dtAmountByVendor"]));
                }
                if ((ds.Tables["dtVendorsVsPurchases"] != null)) {
                    base.Tables.Add(new dtVendorsVsPurchasesDataTable(ds.Tables["dtVendorsVsPurchases"]));
                }
                if ((ds.Tables["dtQuotesByAccounts"] != null)) {
                    base.Tables.Add(new dtQuotesByAccountsDataTable(ds.Tables["dtQuotesByAccounts"]));
                }
                if ((ds.Tables["dtQuotesByStage"] != null)) {
                    base.Tables.Add(new dtQuotesByStageDataTable(ds.Tables["dtQuotesByStage"]));
                }
                if ((ds.Tables["dtSalesOrderByAccounts"] != null)) {
                    base.Tables.Add(new dtSalesOrderByAccountsDataTable(ds.Tables["dtSalesOrderByAccounts"]));
                }
                if ((ds.Tables["dtSalesOrderByStatus"] != null)) {
                    base.Tables.Add(new dtSalesOrderByStatusDataTable(ds.Tables["dtSalesOrderByStatus"]));
                }
                if ((ds.Tables["dtSalesOrderByOwner"] != null)) {
                    base.Tables.Add(new dtSalesOrderByOwnerDataTable(ds.Tables["dtSalesOrderByOwner"]));
                }
                if ((ds.Tables["dtInvoicesByStatus"] != null)) {
                    base.Tables.Add(new dtInvoicesByStatusDataTable(ds.Tables["dtInvoicesByStatus"]));
                }
                if ((ds.Tables["dtContactsVsPurchases"] != null)) {
                    base.Tables.Add(new dtContactsVsPurchasesDataTable(ds.Tables["dtContactsVsPurchases"]));
                }
                if ((ds.Tables["dtPurchaseOrdersByStatus"] != null)) {
                    base.Tables.Add(new dtPurchaseOrdersByStatusDataTable(ds.Tables["dtPurchaseOrdersByStatus"]));
                }
                if ((ds.Tables["dtSalesByAccount"] != null)) {
                    base.Tables.Add(new dtSalesByAccountDataTable(ds.Tables["dtSalesByAccount"]));
                }
                if ((ds.Tables["dtSalesByProduct"] != null)) {
                    base.Tables.Add(new dtSalesByProductDataTable(ds.Tables["dtSalesByProduct"]));
                }
                if ((ds.Tables["dtSalesBySalesPerson"] != null)) {
                    base.Tables.Add(new dtSalesBySalesPersonDataTable(ds.Tables["dtSalesBySalesPerson"]));
                }
                if ((ds.Tables["dtAccountBalances"] != null)) {
                    base.Tables.Add(new dtAccountBalancesDataTable(ds.Tables["dtAccountBalances"]));
                }
                if ((ds.Tables["dtInvoiceAging"] != null)) {
                    base.Tables.Add(new dtInvoiceAgingDataTable(ds.Tables["dtInvoiceAging"]));
                }
                if ((ds.Tables["dtInvoiceDetails"] != null)) {
                    base.Tables.Add(new dtInvoiceDetailsDataTable(ds.Tables["dtInvoiceDetails"]));
                }
                if ((ds.Tables["dtBankCharges"] != null)) {
                    base.Tables.Add(new dtBankChargesDataTable(ds.Tables["dtBankCharges"]));
                }
                if ((ds.Tables["dtTimeToGetPaid"] != null)) {
                    base.Tables.Add(new dtTimeToGetPaidDataTable(ds.Tables["dtTimeToGetPaid"]));
                }
                if ((ds.Tables["dtCreditHistory"] != null)) {
                    base.Tables.Add(new dtCreditHistoryDataTable(ds.Tables["dtCreditHistory"]));
                }
                if ((ds.Tables["dtRefundHistory"] != null)) {
                    base.Tables.Add(new dtRefundHistoryDataTable(ds.Tables["dtRefundHistory"]));
                }
                if ((ds.Tables["dtExpenseByCategory"] != null)) {
                    base.Tables.Add(new dtExpenseByCategoryDataTable(ds.Tables["dtExpenseByCategory"]));
                }
                if ((ds.Tables["dtPaymentsReceived"] != null)) {
                    base.Tables.Add(new dtPaymentsReceivedDataTable(ds.Tables["dtPaymentsReceived"]));
                }
                if ((ds.Tables["dtConvertedLeads"] != null)) {
                    base.Tables.Add(new dtConvertedLeadsDataTable(ds.Tables["dtConvertedLeads"]));
                }
                if ((ds.Tables["dtLeadsByEmailOptOut"] != null)) {
                    base.Tables.Add(new dtLeadsByEmailOptOutDataTable(ds.Tables["dtLeadsByEmailOptOut"]));
                }
                if ((ds.Tables["dtContactsByEmailOptOut"] != null)) {
                    base.Tables.Add(new dtContactsByEmailOptOutDataTable(ds.Tables["dtContactsByEmailOptOut"]));
                }
                if ((ds.Tables["dtZReportTotalInvoicesBilled"] != null)) {
                    base.Tables.Add(new dtZReportTotalInvoicesBilledDataTable(ds.Tables["dtZReportTotalInvoicesBilled"]));
                }
                if ((ds.Tables["dtZReportTotalInvoicesPaid"] != null)) {
                    base.Tables.Add(new dtZReportTotalInvoicesPaidDataTable(ds.Tables["dtZReportTotalInvoicesPaid"]));
                }
                if ((ds.Tables["dtZReportTotalInvoicesPending"] != null)) {
                    base.Tables.Add(new dtZReportTotalInvoicesPendingDataTable(ds.Tables["dtZReportTotalInvoicesPending"]));
                }
                if ((ds.Tables["dtZReportTotalRefundsIssued"] != null)) {
                    base.Tables.Add(new dtZReportTotalRefundsIssuedDataTable(ds.Tables["dtZReportTotalRefundsIssued"]));
                }
                if ((ds.Tables["dtZReportTotalCreditsIssued"] != null)) {
                    base.Tables.Add(new dtZReportTotalCreditsIssuedDataTable(ds.Tables["dtZReportTotalCreditsIssued"]));
                }
                if ((ds.Tables["dtZReportProductsSold"] != null)) {
                    base.Tables.Add(new dtZReportProductsSoldDataTable(ds.Tables["dtZReportProductsSold"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tabledtLeadByIndustry = ((dtLeadByIndustryDataTable)(base.Tables["dtLeadByIndustry"]));
            if ((initTable == true)) {
                if ((this.tabledtLeadByIndustry != null)) {
                    this.tabledtLeadByIndustry.InitVars();
                }
            }
            this.tabledtLeadBySource = ((dtLeadBySourceDataTable)(base.Tables["dtLeadBySource"]));
            if ((initTable == true)) {
                if ((this.tabledtLeadBySource != null)) {
                    this.tabledtLeadBySource.InitVars();
                }
            }
            this.tabledtCompanyProfile = ((dtCompanyProfileDataTable)(base.Tables["dtCompanyProfile"]));
            if ((initTable == true)) {
                if ((this.tabledtCompanyProfile != null)) {
                    this.tabledtCompanyProfile.InitVars();
                }
            }
            this.tabledtLeadByOwnership = ((dtLeadByOwnershipDataTable)(base.Tables["dtLeadByOwnership"]));
            if ((initTable == true)) {
                if ((this.tabledtLeadByOwnership != null)) {
                    this.tabledtLeadByOwnership.InitVars();
                }
            }
            this.tabledtTodaysLeads = ((dtTodaysLeadsDataTable)(base.Tables["dtTodaysLeads"]));
            if ((initTable == true)) {
                if ((this.tabledtTodaysLeads != null)) {
                    this.tabledtTodaysLeads.InitVars();
                }
            }
            this.tabledtLeadByStatus = ((dtLeadByStatusDataTable)(base.Tables["dtLeadByStatus"]));
            if ((initTable == true)) {
                if ((this.tabledtLeadByStatus != null)) {
                    this.tabledtLeadByStatus.InitVars();
                }
            }
            this.tabledtAccountsByIndustry = ((dtAccountsByIndustryDataTable)(base.Tables["dtAccountsByIndustry"]));
            if ((initTable == true)) {
                if ((this.tabledtAccountsByIndustry != null)) {
                    this.tabledtAccountsByIndustry.InitVars();
                }
            }
            this.tabledtContactMailingList = ((dtContactMailingListDataTable)(base.Tables["dtContactMailingList"]));
            if ((initTable == true)) {
                if ((this.tabledtContactMailingList != null)) {
                    this.tabledtContactMailingList.InitVars();
                }
            }
            this.tabledtLostOpportunities = ((dtLostOpportunitiesDataTable)(base.Tables["dtLostOpportunities"]));
            if ((initTable == true)) {
                if ((this.tabledtLostOpportunities != null)) {
                    this.tabledtLostOpportunities.InitVars();
                }
            }
            this.tabledtOpenOpportunities = ((dtOpenOpportunitiesDataTable)(base.Tables["dtOpenOpportunities"]));
            if ((initTable == true)) {
                if ((this.tabledtOpenOpportunities != null)) {
                    this.tabledtOpenOpportunities.InitVars();
                }
            }
            this.tabledtPipelineByProbability = ((dtPipelineByProbabilityDataTable)(base.Tables["dtPipelineByProbability"]));
            if ((initTable == true)) {
                if ((this.tabledtPipelineByProbability != null)) {
                    this.tabledtPipelineByProbability.InitVars();
                }
            }
            this.tabledtPipelineByStage = ((dtPipelineByStageDataTable)(base.Tables["dtPipelineByStage"]));
            if ((initTable == true)) {
                if ((this.tabledtPipelineByStage != null)) {
                    this.tabledtPipelineByStage.InitVars();
                }
            }
            this.tabledtOpportunitiesByType = ((dtOpportunitiesByTypeDataTable)(base.Tables["dtOpportunitiesByType"]));
            if ((initTable == true)) {
                if ((this.tabledtOpportunitiesByType != null)) {
                    this.tabledtOpportunitiesByType.InitVars();
                }
            }
            this.tabledtOpportunitiesClosingByThisMonth = ((dtOpportunitiesClosingByThisMonthDataTable)(base.Tables["dtOpportunitiesClosingByThisMonth"]));
            if ((initTable == true)) {
                if ((this.tabledtOpportunitiesClosingByThisMonth != null)) {
                    this.tabledtOpportunitiesClosingByThisMonth.InitVars();
                }
            }
            this.tabledtTodaysCalls = ((dtTodaysCallsDataTable)(base.Tables["dtTodaysCalls"]));
            if ((initTable == true)) {
                if ((this.tabledtTodaysCalls != null)) {
                    this.tabledtTodaysCalls.InitVars();
                }
            }
            this.tabledtTasksAndEvents = ((dtTasksAndEventsDataTable)(base.Tables["dtTasksAndEvents"]));
            if ((initTable == true)) {
                if ((this.tabledtTasksAndEvents != null)) {
                    this.tabledtTasksAndEvents.InitVars();
                }
            }
            this.tabledtCasesByOrigin = ((dtCasesByOriginDataTable)(base.Tables["dtCasesByOrigin"]));
            if ((initTable == true)) {
                if ((this.tabledtCasesByOrigin != null)) {
                    this.tabledtCasesByOrigin.InitVars();
                }
            }
            this.tabledtCasesByPriority = ((dtCasesByPriorityDataTable)(base.Tables["dtCasesByPriority"]));
            if ((initTable == true)) {
                if ((this.tabledtCasesByPriority != null)) {
                    this.tabledtCasesByPriority.InitVars();
                }
            }
            this.tabledtCasesByStatus = ((dtCasesByStatusDataTable)(base.Tables["dtCasesByStatus"]));
            if ((initTable == true)) {
                if ((this.tabledtCasesByStatus != null)) {
                    this.tabledtCasesByStatus.InitVars();
                }
            }
            this.tabledtInvoicesByAccounts = ((dtInvoicesByAccountsDataTable)(base.Tables["dtInvoicesByAccounts"]));
            if ((initTable == true)) {
                if ((this.tabledtInvoicesByAccounts != null)) {
                    this.tabledtInvoicesByAccounts.InitVars();
                }
            }
            this.tabledtProductsByCases = ((dtProductsByCasesDataTable)(base.Tables["dtProductsByCases"]));
            if ((initTable == true)) {
                if ((this.tabledtProductsByCases != null)) {
                    this.tabledtProductsByCases.InitVars();
                }
            }
            this.tabledtProductsByCategory = ((dtProductsByCategoryDataTable)(base.Tables["dtProductsByCategory"]));
            if ((initTable == true)) {
                if ((this.tabledtProductsByCategory != null)) {
                    this.tabledtProductsByCategory.InitVars();
                }
            }
            this.tabledtProductsBySupportTerminationDate = ((dtProductsBySupportTerminationDateDataTable)(base.Tables["dtProductsBySupportTerminationDate"]));
            if ((initTable == true)) {
                if ((this.tabledtProductsBySupportTerminationDate != null)) {
                    this.tabledtProductsBySupportTerminationDate.InitVars();
                }
            }
            this.tabledtAmountByVendor = ((dtAmountByVendorDataTable)(base.Tables["dtAmountByVendor"]));
            if ((initTable == true)) {
                if ((this.tabledtAmountByVendor != null)) {
                    this.tabledtAmountByVendor.InitVars();
                }
            }
            this.tabledtVendorsVsPurchases = ((dtVendorsVsPurchasesDataTable)(base.Tables["dtVendorsVsPurchases"]));
            if ((initTable == true)) {
                if ((this.tabledtVendorsVsPurchases != null)) {
                    this.tabledtVendorsVsPurchases.InitVars();
                }
            }
            this.tabledtQuotesByAccounts = ((dtQuotesByAccountsDataTable)(base.Tables["dtQuotesByAccounts"]));
            if ((initTable == true)) {
                if ((this.tabledtQuotesByAccounts != null)) {
                    this.tabledtQuotesByAccounts.InitVars();
                }
            }
            this.tabledtQuotesByStage = ((dtQuotesByStageDataTable)(base.Tables["dtQuotesByStage"]));
            if ((initTable == true)) {
                if ((this.tabledtQuotesByStage != null)) {
                    this.tabledtQuotesByStage.InitVars();
                }
            }
            this.tabledtSalesOrderByAccounts = ((dtSalesOrderByAccountsDataTable)(base.Tables["dtSalesOrderByAccounts"]));
            if ((initTable == true)) {
                if ((this.tabledtSalesOrderByAccounts != null)) {
                    this.tabledtSalesOrderByAccounts.InitVars();
                }
            }
            this.tabledtSalesOrderByStatus = ((dtSalesOrderByStatusDataTable)(base.Tables["dtSalesOrderByStatus"]));
            if ((initTable == true)) {
                if ((this.tabledtSalesOrderByStatus != null)) {
                    this.tabledtSalesOrderByStatus.InitVars();
                }
            }
            this.tabledtSalesOrderByOwner = ((dtSalesOrderByOwnerDataTable)(base.Tables["dtSalesOrderByOwner"]));
            if ((initTable == true)) {
                if ((this.tabledtSalesOrderByOwner != null)) {
                    this.tabledtSalesOrderByOwner.InitVars();
                }
            }
            this.tabledtInvoicesByStatus = ((dtInvoicesByStatusDataTable)(base.Tables["dtInvoicesByStatus"]));
            if ((initTable == true)) {
                if ((this.tabledtInvoicesByStatus != null)) {
                    this.tabledtInvoicesByStatus.InitVars();
                }
            }
            this.tabledtContactsVsPurchases = ((dtContactsVsPurchasesDataTable)(base.Tables["dtContactsVsPurchases"]));
            if ((initTable == true)) {
                if ((this.tabledtContactsVsPurchases != null)) {
                    this.tabledtContactsVsPurchases.InitVars();
                }
            }
            this.tabledtPurchaseOrdersByStatus = ((dtPurchaseOrdersByStatusDataTable)(base.Tables["dtPurchaseOrdersByStatus"]));
            if ((initTable == true)) {
                if ((this.tabledtPurchaseOrdersByStatus != null)) {
                    this.tabledtPurchaseOrdersByStatus.InitVars();
                }
            }
            this.tabledtSalesByAccount = ((dtSalesByAccountDataTable)(base.Tables["dtSalesByAccount"]));
            if ((initTable == true)) {
                if ((this.tabledtSalesByAccount != null)) {
                    this.tabledtSalesByAccount.InitVars();
                }
            }
            this.tabledtSalesByProduct = ((dtSalesByProductDataTable)(base.Tables["dtSalesByProduct"]));
            if ((initTable == true)) {
                if ((this.tabledtSalesByProduct != null)) {
                    this.tabledtSalesByProduct.InitVars();
                }
            }
            this.tabledtSalesBySalesPerson = ((dtSalesBySalesPersonDataTable)(base.Tables["dtSalesBySalesPerson"]));
            if ((initTable == true)) {
                if ((this.tabledtSalesBySalesPerson != null)) {
                    this.tabledtSalesBySalesPerson.InitVars();
                }
            }
            this.tabledtAccountBalances = ((dtAccountBalancesDataTable)(base.Tables["dtAccountBalances"]));
            if ((initTable == true)) {
                if ((this.tabledtAccountBalances != null)) {
                    this.tabledtAccountBalances.InitVars();
                }
            }
            this.tabledtInvoiceAging = ((dtInvoiceAgingDataTable)(base.Tables["dtInvoiceAging"]));
            if ((initTable == true)) {
                if ((this.tabledtInvoiceAging != null)) {
                    this.tabledtInvoiceAging.InitVars();
                }
            }
            this.tabledtInvoiceDetails = ((dtInvoiceDetailsDataTable)(base.Tables["dtInvoiceDetails"]));
            if ((initTable == true)) {
                if ((this.tabledtInvoiceDetails != null)) {
                    this.tabledtInvoiceDetails.InitVars();
                }
            }
            this.tabledtBankCharges = ((dtBankChargesDataTable)(base.Tables["dtBankCharges"]));
            if ((initTable == true)) {
                if ((this.tabledtBankCharges != null)) {
                    this.tabledtBankCharges.InitVars();
                }
            }
            this.tabledtTimeToGetPaid = ((dtTimeToGetPaidDataTable)(base.Tables["dtTimeToGetPaid"]));
            if ((initTable == true)) {
                if ((this.tabledtTimeToGetPaid != null)) {
                    this.tabledtTimeToGetPaid.InitVars();
                }
            }
            this.tabledtCreditHistory = ((dtCreditHistoryDataTable)(base.Tables["dtCreditHistory"]));
            if ((initTable == true)) {
                if ((this.tabledtCreditHistory != null)) {
                    this.tabledtCreditHistory.InitVars();
                }
            }
            this.tabledtRefundHistory = ((dtRefundHistoryDataTable)(base.Tables["dtRefundHistory"]));
            if ((initTable == true)) {
                if ((this.tabledtRefundHistory != null)) {
                    this.tabledtRefundHistory.InitVars();
                }
            }
            this.tabledtExpenseByCategory = ((dtExpenseByCategoryDataTable)(base.Tables["dtExpenseByCategory"]));
            if ((initTable == true)) {
                if ((this.tabledtExpenseByCategory != null)) {
                    this.tabledtExpenseByCategory.InitVars();
                }
            }
            this.tabledtPaymentsReceived = ((dtPaymentsReceivedDataTable)(base.Tables["dtPaymentsReceived"]));
            if ((initTable == true)) {
                if ((this.tabledtPaymentsReceived != null)) {
                    this.tabledtPaymentsReceived.InitVars();
                }
            }
            this.tabledtConvertedLeads = ((dtConvertedLeadsDataTable)(base.Tables["dtConvertedLeads"]));
            if ((initTable == true)) {
                if ((this.tabledtConvertedLeads != null)) {
                    this.tabledtConvertedLeads.InitVars();
                }
            }
            this.tabledtLeadsByEmailOptOut = ((dtLeadsByEmailOptOutDataTable)(base.Tables["dtLeadsByEmailOptOut"]));
            if ((initTable == true)) {
                if ((this.tabledtLeadsByEmailOptOut != null)) {
                    this.tabledtLeadsByEmailOptOut.InitVars();
                }
            }
            this.tabledtContactsByEmailOptOut = ((dtContactsByEmailOptOutDataTable)(base.Tables["dtContactsByEmailOptOut"]));
            if ((initTable == true)) {
                if ((this.tabledtContactsByEmailOptOut != null)) {
                    this.tabledtContactsByEmailOptOut.InitVars();
                }
            }
            this.tabledtZReportTotalInvoicesBilled = ((dtZReportTotalInvoicesBilledDataTable)(base.Tables["dtZReportTotalInvoicesBilled"]));
            if ((initTable == true)) {
                if ((this.tabledtZReportTotalInvoicesBilled != null)) {
                    this.tabledtZReportTotalInvoicesBilled.InitVars();
                }
            }
            this.tabledtZReportTotalInvoicesPaid = ((dtZReportTotalInvoicesPaidDataTable)(base.Tables["dtZReportTotalInvoicesPaid"]));
            if ((initTable == true)) {
                if ((this.tabledtZReportTotalInvoicesPaid != null)) {
                    this.tabledtZReportTotalInvoicesPaid.InitVars();
                }
            }
            this.tabledtZReportTotalInvoicesPending = ((dtZReportTotalInvoicesPendingDataTable)(base.Tables["dtZReportTotalInvoicesPending"]));
            if ((initTable == true)) {
                if ((this.tabledtZReportTotalInvoicesPending != null)) {
                    this.tabledtZReportTotalInvoicesPending.InitVars();
                }
            }
            this.tabledtZReportTotalRefundsIssued = ((dtZReportTotalRefundsIssuedDataTable)(base.Tables["dtZReportTotalRefundsIssued"]));
            if ((initTable == true)) {
                if ((this.tabledtZReportTotalRefundsIssued != null)) {
                    this.tabledtZReportTotalRefundsIssued.InitVars();
                }
            }
            this.tabledtZReportTotalCreditsIssued = ((dtZReportTotalCreditsIssuedDataTable)(base.Tables["dtZReportTotalCreditsIssued"]));
            if ((initTable == true)) {
                if ((this.tabledtZReportTotalCreditsIssued != null)) {
                    this.tabledtZReportTotalCreditsIssued.InitVars();
                }
            }
            this.tabledtZReportProductsSold = ((dtZReportProductsSoldDataTable)(base.Tables["dtZReportProductsSold"]));
            if ((initTable == true)) {
                if ((this.tabledtZReportProductsSold != null)) {
                    this.tabledtZReportProductsSold.InitVars();
                }
            }
        }
    }
}
