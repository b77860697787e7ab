/*
 * Builds calendar boundaries from a date or from a year and month: the start of a week, the first
 * and last days of this, the next and the previous month, and a rounded day count between two
 * dates. The month helpers throw ArgumentOutOfRangeException for a month outside 1 to 12.
 */
using System;

namespace CrmDemo
{
    static class CalendarUtils
    {
        /// <summary>
        /// Uses the given start day of the week and the given date. For example,
        /// with a Monday start on a Wednesday, diff is (7 + (3 - 1)) % 7 = 2, giving Monday. Adding
        /// 7 keeps the difference non-negative before the modulo.
        /// </summary>
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            return dt.Date.AddDays(-diff);
        }

        public static DateTime GetLastDayOfMonth(int year, int month)
        {
            // DaysInMonth covers leap years, so year 2024 and month 2 give 29 February.
            DateTime MyDate = new DateTime(year, month, DateTime.DaysInMonth(year,month));
            return MyDate;
        }

        public static DateTime GetFirstDayOfMonth(int year, int month)
        {
            DateTime MyDate = new DateTime(year, month, 1);
            return MyDate;
        }

        public static int DateRange(DateTime start, DateTime end)
        {
            double range = (end-start).TotalDays;
            // Convert.ToInt32 rounds halves to the even number, so 1.5 days gives 2 and 2.5 days
            // also gives 2; an end before the start gives a negative count.
            int days = Convert.ToInt32(range);
            return days;
        }

        public static DateTime GetFirstDayOfNextMonth(int year, int month)
        {
            DateTime MyDate = new DateTime(year, month, 1);
            // AddMonths rolls past December, so year 2023 and month 12 give 1 January 2024.
            MyDate = MyDate.AddMonths(1);
            return MyDate;
        }

        public static DateTime GetLastDayOfNextMonth(int year, int month)
        {
            // Year 2024 and month 1 give 1 March minus one day, which is 29 February.
            DateTime MyDate = new DateTime(year, month, 1).AddMonths(2).AddDays(-1);
            return MyDate;
        }

        public static DateTime GetFirstDayOfPreviousMonth(int year, int month)
        {
            DateTime MyDate = new DateTime(year, month, 1);
            MyDate = MyDate.AddMonths(-1);
            return MyDate;
        }

        public static DateTime GetLastDayOfPreviousMonth(int year, int month)
        {
            // Stepping back from the 1st crosses year ends, so year 2024 and month 1 give 31
            // December 2023.
            DateTime MyDate = new DateTime(year, month, 1).AddDays(-1);
            return MyDate;
        }

    }
}
