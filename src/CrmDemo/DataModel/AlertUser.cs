/*
 * Holds one alert entry for a user: its own id, the user's id and full name, the module name and
 * record id it refers to, and whether it was viewed. Each getter and setter pair reads or
 * overwrites one private field with no checks, and a new instance has zero ids, null strings and
 * viewed false.
 */
using System;

namespace CrmDemo.DataModel
{
    class AlertUser
    {
        private long id;
        private int userId;
        private String fullName;
        private long moduleId;
        private String module;
        private bool viewed;

        public long getId()
        {
            return id;
        }

        public void setId(long id)
        {
            this.id = id;
        }

        public int getUserId()
        {
            return userId;
        }

        public void setUserId(int userId)
        {
            this.userId = userId;
        }

        public long getModuleId()
        {
            return moduleId;
        }

        /// <summary>
        /// Writes moduleId, although the parameter is named id.
        /// </summary>
        public void setModuleId(long id)
        {
            this.moduleId = id;
        }

        public String getModule()
        {
            return module;
        }

        public void setModule(String module)
        {
            this.module = module;
        }

        public bool isViewed()
        {
            return viewed;
        }

        public void setViewed(bool value)
        {
            this.viewed = value;
        }

        public String getFullName()
        {
            return fullName;
        }

        public void setFullName(String name)
        {
            this.fullName = name;
        }
    }
}
