/*
 * Pairs a numeric id with an activity type string, kept in private fields and reached only through
 * getter and setter methods that do no checking.
 */
namespace CrmDemo.DataModel
{
    class CheckedModule
    {
        private long checkedId;

        public long getCheckedId()
        {
            return checkedId;
        }

        public void setCheckedId(long checkedId)
        {
            this.checkedId = checkedId;
        }

        private string activityType;

        public string getActivityType()
        {
            return activityType;
        }

        public void setActivityType(string activityType)
        {
            this.activityType = activityType;
        }
    }
}
