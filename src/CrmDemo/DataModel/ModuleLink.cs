/*
 * Pairs a module name with a numeric id through get and set methods; until set, the name reads
 * null and the id reads zero.
 */
using System;

namespace CrmDemo.DataModel
{
    class ModuleLink
    {
        private String module;
        private long moduleId;

        public String getModule()
        {
            return module;
        }

        public void setModule(String module)
        {
            this.module = module;
        }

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
