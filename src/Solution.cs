/// <summary>
/// Names the ten fields of a solution record, from SolutionNumber 0 to ModifiedBy 9.
/// </summary>
public enum Solution
{
    SolutionNumber,
    SolutionOwner,
    SolutionTitle,
    Status,
    Product,
    Question,
    Answer,
    Created,
    Modified,
    ModifiedBy
}
