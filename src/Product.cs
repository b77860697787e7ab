/// <summary>
/// Names the fields of a product record, including stock and support dates, valued 0 for ProductId
/// to 25 for ModifiedBy.
/// </summary>
public enum Product
{
    ProductId,
    ProductOwner,
    ProductName,
    ProductCode,
    ProductActive,
    VendorId,
    Manufacturer,
    ProductCategory,
    SalesStartDate,
    SalesEndDate,
    SupportStartDate,
    SupportExpiryDate,
    UnitPrice,
    CommissionRate,
    Tax,
    Taxable,
    UsageUnit,
    QuantityOrdered,
    QuantityInStock,
    ReorderLevel,
    Handler,
    QuantityInDemand,
    Description,
    Created,
    Modified,
    ModifiedBy
}
