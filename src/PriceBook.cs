/// <summary>
/// Names the fields of a price book record, from PriceBookId 0 to ModifiedBy 8.
/// </summary>
public enum PriceBook
{
    PriceBookId,
    PriceBookOwner,
    PriceBookName,
    Active,
    PricingModel,
    Description,
    Created,
    Modified,
    ModifiedBy
}
