/// <summary>
/// Names the fields of a purchase order record, valued 0 for PurchaseOrderId to 34 for ModifiedBy.
/// </summary>
public enum PurchaseOrder
{
    PurchaseOrderId,
    PurchaseOrderOwner,
    Subject,
    PONumber,
    RequisitionNum,
    TrackingNumber,
    PODate,
    DueDate,
    Vendor,
    Contact,
    ExciseDuty,
    Carrier,
    Status,
    SalesCommission,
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
    /// <summary>
    /// AdjustmentPlusOrMinus and Adjustment are separate members, with values 27 and 28.
    /// </summary>
    AdjustmentPlusOrMinus,
    Adjustment,
    GrandTotal,
    TermsAndConditions,
    Description,
    Created,
    Modified,
    ModifiedBy
}
