/// <summary>
/// Names 21 modules; the first 18 match WorkplaceItems in order and value, followed by UserAccount,
/// Email and Website.
/// </summary>
public enum ModuleLink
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
    Expense,
    UserAccount,
    Email,
    Website
}
