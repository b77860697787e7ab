/// <summary>
/// Names 18 workplace modules, Activity 0 to Expense 17, in the same order as the first 18 members
/// of ModuleLink.
/// </summary>
public enum WorkplaceItems
{
    Activity,
    Lead,
    Account,
    Invoice,
    Contact,
    Campaign,
    Opportunity,
    Quote,
    Product,
    Vendor,
    Case,
    Solution,
    PriceBook,
    SalesOrder,
    PurchaseOrder,
    Report,
    Calendar,
    Expense
}
