/// <summary>
/// Names the months from January as 0 to December as 11, one less than DateTime.Month.
/// </summary>
public enum Months
{
    January, February, March, April, May, June, July, August, September, October, November, December
}
