/*
 * Holds a module name and a record id, which the calendar list methods attach to each item's Tag,
 * behind plain getter and setter pairs.
 */
using System;

namespace CrmDemo.DataModel
{
    class CalendarItemType
    {
        private String module;

        public String getModule()
        {
            return module;
        }

        public void setModule(String module)
        {
            this.module = module;
        }


        private long moduleId;

        public long getModuleId()
        {
            return moduleId;
        }

        public void setModuleId(long moduleId)
        {
            this.moduleId = moduleId;
        }

    }
}
