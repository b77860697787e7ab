/// <summary>
/// Five positions: First at 0 through Fourth at 3, then Last at 4 rather than a fifth.
/// </summary>
public enum Ordinal
{
    First,Second,Third,Fourth,Last
}
