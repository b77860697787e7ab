/// <summary>
/// Names the fields of an account record; each member takes an implicit integer value in
/// declaration order, from AccountId as 0 to ModifiedBy as 30.
/// </summary>
public enum Account
{
    AccountId,
    AccountOwner,
    Rating,
    AccountName,
    AccountSite,
    Phone,
    Fax,
    ParentAccount,
    Website,
    AccountNumber,
    TickerSymbol,
    AccountType,
    Ownership,
    Industry,
    Employees,
    AnnualRevenue,
    SICCode,
    BillingStreet,
    BillingCity,
    BillingState,
    BillingZip,
    BillingCountry,
    ShippingStreet,
    ShippingCity,
    ShippingState,
    ShippingZip,
    ShippingCountry,
    Description,
    Created,
    Modified,
    ModifiedBy
}
