/*
 * Turns a period label such as "This Week" or "Previous Quarter" into a DateRange whose start and
 * end are whole calendar days at midnight, worked out from the machine's current local date.
 * getDateRange is the single entry point: it creates one DateRange, sets both ends in the matching
 * case and returns it. Weeks run Sunday to Saturday, and quarters start in January, April, July
 * and October.
 */
using System;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static class DateRangeUtil
    {
        /// <summary>
        /// Labels must match exactly, including case; an unknown label or null falls to default and
        /// returns a DateRange on which neither setter was called. Each end date is the last day at
        /// 00:00, not the final moment of that day.
        /// </summary>
        public static DateRange getDateRange(String range)
        {
            DateRange r = new DateRange();

            switch(range)
            {
                case "Today":
                    r.setStartDate(DateTime.Today);
                    r.setEndDate(DateTime.Today);
                    break;
                case "This Week":
                    // DayOfWeek counts Sunday as 0, so subtracting it lands on this week's Sunday:
                    // on a Wednesday (3) it steps back three days, and the end is that Sunday plus
                    // six, the Saturday.
                    var startOfThisWeek = DateTime.Today.AddDays(-1 * (int)DateTime.Today.DayOfWeek);
                    r.setStartDate(startOfThisWeek);
                    r.setEndDate(startOfThisWeek.AddDays(6));
                    break;
                case "This Month":
                    var firstDayThisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    // Day 1 of next month minus one day gives the last day whatever the month's
                    // length, e.g. 1 March minus one day is 28 or 29 February.
                    var firstDayNextMonth = firstDayThisMonth.AddMonths(1);
                    var lastDayThisMonth = firstDayNextMonth.AddDays(-1);
                    r.setStartDate(firstDayThisMonth);
                    r.setEndDate(lastDayThisMonth);
                    break;
                case "This Quarter":
                    DateTime today = DateTime.Today;
                    // Integer division maps months to quarters 1 to 4: August (8) gives 7 / 3 + 1
                    // = 3.
                    int quarterNumber = (today.Month - 1) / 3 + 1;

                    // Quarter q starts in month (q - 1) * 3 + 1, so quarter 3 starts on 1 July
                    // and, three months on less a day, ends on 30 September.
                    DateTime firstDayOfQuarter = new DateTime(today.Year, (quarterNumber - 1) * 3 + 1, 1);
                    DateTime lastDayOfQuarter = firstDayOfQuarter.AddMonths(3).AddDays(-1);
                    r.setStartDate(firstDayOfQuarter);
                    r.setEndDate(lastDayOfQuarter);
                    break;
                case "This Year":
                    // DateTime.Now and DateTime.Today share the same year, so this matches the
                    // other cases.
                    var thisYear = DateTime.Now.Year;
                    DateTime firstDayThisYear = new DateTime(thisYear, 1, 1);
                    DateTime lastDayThisYear = new DateTime(thisYear, 12, 31);
                    r.setStartDate(firstDayThisYear);
                    r.setEndDate(lastDayThisYear);
                    break;
                case "Yesterday":
                    r.setStartDate(DateTime.Today.AddDays(-1));
                    r.setEndDate(DateTime.Today.AddDays(-1));
                    break;
                case "Previous Week":
                    var desiredDay = DayOfWeek.Sunday;
                    var yesterday = DateTime.Today;

                    // Steps back from today to the latest Sunday, today included; on a Sunday the
                    // loop does not run, and the previous week is the seven days just before it.
                    while (yesterday.DayOfWeek != desiredDay)
                    {
                        yesterday = yesterday.AddDays(-1);
                    }

                    // If the latest Sunday is the 14th, the range runs from Sunday the 7th to
                    // Saturday the 13th.
                    var startOfPreviousWeek = yesterday.AddDays(-7);
                    var endOfPreviousWeek = yesterday.AddDays(-1);
                    r.setStartDate(startOfPreviousWeek);
                    r.setEndDate(endOfPreviousWeek);
                    break;
                case "Previous Month":
                    // AddMonths clamps the day, e.g. 31 March becomes the end of February, but
                    // only its year and month are used, so the clamp cannot shift the result; in
                    // January it moves to December of the prior year.
                    DateTime someDateInLastMonth = DateTime.Today.AddMonths(-1);
                    var firstDayOfLastMonth = new DateTime(someDateInLastMonth.Year, someDateInLastMonth.Month, 1);
                    var lastDayOfLastMonth = firstDayOfLastMonth.AddMonths(1).AddDays(-1);
                    r.setStartDate(firstDayOfLastMonth);
                    r.setEndDate(lastDayOfLastMonth);
                    break;
                case "Previous Quarter":
                    DateTime _today = DateTime.Today;
                    int _q = (_today.Month - 1) / 3 + 1;

                    // In quarter 1 the previous quarter is quarter 4 of last year; the date is
                    // rebuilt on day 1 so that lowering the year is valid even from 29 February.
                    if (_q == 1)
                    {
                        _q = 4;
                        _today = new DateTime(_today.Year - 1, _today.Month, 1);
                    }
                    else
                    {
                        _q--;
                    }

                    // In February, q becomes 4 and the year drops by one, giving 1 October to 31
                    // December of last year; in May, q 2 becomes 1, giving 1 January to 31 March.
                    DateTime firstDayOfQuarter_2 = new DateTime(_today.Year, (_q - 1) * 3 + 1, 1);
                    DateTime lastDayOfQuarter_2 = firstDayOfQuarter_2.AddMonths(3).AddDays(-1);

                    r.setStartDate(firstDayOfQuarter_2);
                    r.setEndDate(lastDayOfQuarter_2);
                    break;
                case "Previous Year":
                    var previousYear = DateTime.Now.Year - 1;
                    DateTime firstDayPreviousYear = new DateTime(previousYear, 1, 1);
                    DateTime lastDayPreviousYear = new DateTime(previousYear, 12, 31);
                    r.setStartDate(firstDayPreviousYear);
                    r.setEndDate(lastDayPreviousYear);
                    break;
                // Custom yields the same single-day range as Today.
                case "Custom":
                    r.setStartDate(DateTime.Today);
                    r.setEndDate(DateTime.Today);
                    break;
                default:
                    break;
            }
            return r;
        }
    }
}
