using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Read-only "Created By" / "Modified By" value: a link (usually the user, opening the
    /// record named by module and module id) followed by a label (the date and time).
    /// </summary>
    public partial class FieldValueLinkAndLabelControl : UserControl
    {
        private int index;
        private bool exist = false;
        private FieldValueKey key;
        private string fieldName;
        private string module = "";
        private long moduleId;
        private string activityType = "";
        private string email;

        internal delegate void FieldValueLink_ClickedHandler(FieldValueKey key);
        internal event FieldValueLink_ClickedHandler FieldValueLink_Clicked;

        public FieldValueLinkAndLabelControl()
        {
            InitializeComponent();
        }

        internal FieldValueLinkAndLabelControl(FieldValueKey key) : this()
        {
            this.key = key;
        }

        internal FieldValueKey getKey()
        {
            return key;
        }

        internal void setKey(FieldValueKey key)
        {
            this.key = key;
        }

        public int getIndex()
        {
            return index;
        }

        public void setIndex(int i)
        {
            index = i;
        }

        public string getFieldName()
        {
            return fieldName;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setIsExist(bool value)
        {
            exist = value;
        }

        public bool isExist()
        {
            return exist;
        }

        public void setFieldValueLink(string value)
        {
            linkFieldValue.Text = value;
        }

        public void setFieldValueLabel(string value)
        {
            lblFieldValue.Text = value;
        }

        public string getModule()
        {
            return module;
        }

        public void setModule(string module)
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

        public string getActivityType()
        {
            return activityType;
        }

        public string getEmail()
        {
            return email;
        }

        public void setEmail(string email)
        {
            this.email = email;
        }

        private void linkFieldValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FieldValueLink_ClickedHandler handler = FieldValueLink_Clicked;
            if (handler != null)
                handler(key);
        }
    }
}
