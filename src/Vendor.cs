/// <summary>
/// Names the fields of a vendor record, from VendorId 0 to ModifiedBy 16.
/// </summary>
public enum Vendor
{
    VendorId,
    VendorOwner,
    VendorName,
    Phone,
    Email,
    Website,
    Category,
    GLAccount,
    Street,
    City,
    State,
    Zip,
    Country,
    Description,
    Created,
    Modified,
    ModifiedBy
}
