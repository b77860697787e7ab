/*
 * Holds one template's numeric id, name and type behind get/set method pairs; the setters store
 * each value as given with no checks, and a name or type never set reads back as null.
 */
using System;

namespace CrmDemo.DataModel
{
    class TemplateLookup
    {
        private long templateId;
        private String templateName;
        private String templateType;

        public long getTemplateId()
        {
            return this.templateId;
        }

        public void setTemplateId(long templateId)
        {
            this.templateId = templateId;
        }

        public String getTemplateName()
        {
            return this.templateName;
        }

        public void setTemplateName(String name)
        {
            this.templateName = name;
        }

        /// <summary>
        /// Reads back the type stored by setTemplateType.
        /// </summary>
        public String getTemplatType()
        {
            return this.templateType;
        }

        public void setTemplateType(String type)
        {
            this.templateType = type;
        }
    }
}
