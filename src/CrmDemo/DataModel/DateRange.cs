/*
 * Holds a start and an end DateTime behind get/set methods. Nothing checks that the start comes
 * before the end, and both default to DateTime.MinValue until they are set.
 */
using System;

namespace CrmDemo.DataModel
{
    class DateRange
    {
        private DateTime startDate;
        private DateTime endDate;

        public DateTime getStartDate()
        {
            return startDate;
        }

        public void setStartDate(DateTime startDate)
        {
            this.startDate = startDate;
        }

        public DateTime getEndDate()
        {
            return endDate;
        }

        public void setEndDate(DateTime endDate)
        {
            this.endDate = endDate;
        }
    }
}
