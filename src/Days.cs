/// <summary>
/// Names the weekdays from Sunday as 0 to Saturday as 6, matching the numbering of
/// System.DayOfWeek.
/// </summary>
public enum Days
{
    Sunday,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday
}
