/// <summary>
/// Names 34 dropdown tables, listed alphabetically from AccountType at 0, except TemplateType,
/// which comes last with value 33.
/// </summary>
public enum DropDownTable
{
    AccountType,CallPurpose,CampaignStatus,CampaignType,Carrier,CaseOrigin,CasePriority,CaseReason,CaseStatus,CaseType,GLAccount,Industry,InvoiceStatus,LeadSource,LeadStatus,Manufacturer,MemberStatus,OpportunityType,Ownership,PaymentMethod,PaymentTerm,Prefix,Priority,ProductCategory,PurchaseOrderStatus,QuoteStage,Rating,SalesOrderStatus,SolutionStatus,Stage,Status,TransactionStatus,UsageUnit,TemplateType
}
