/// <summary>
/// Names the fields of an invoice record, valued 0 for InvoiceNumber to 34 for PaymentTerm.
/// </summary>
public enum Invoice
{
    InvoiceNumber,
    InvoiceOwner,
    Subject,
    SONumber,
    PurchaseOrder,
    InvoiceDate,
    DueDate,
    ExciseDuty,
    SalesCommission,
    AccountId,
    ContactId,
    Status,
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
    ModifiedBy,
    /// <summary>
    /// BalanceDue and PaymentTerm come after ModifiedBy, so their values are 33 and 34.
    /// </summary>
    BalanceDue,
    PaymentTerm
}
