/// <summary>
/// Names the ten fields of an expense record, from ExpenseNumber 0 through ModifiedBy 9.
/// </summary>
public enum Expense
{
    ExpenseNumber,
    ExpenseOwner,
    ExpenseDate,
    CategoryName,
    Amount,
    ReferenceNumber,
    Notes,
    Created,
    Modified,
    ModifiedBy
}
