/// <summary>
/// Names the fields of a quote record, with billing and shipping addresses, valued 0 for
/// QuoteNumber to 30 for ModifiedBy.
/// </summary>
public enum Quote
{
    QuoteNumber,
    QuoteOwner,
    Subject,
    QuoteStage,
    Team,
    Carrier,
    Opportunity,
    ValidTill,
    Contact,
    Account,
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
    SubTotal,
    Discount,
    Tax,
    AdjustmentPlusOrMinus,
    Adjustment,
    GrandTotal,
    TermsAndConditions,
    Description,
    Created,
    Modified,
    ModifiedBy
}
