/*
 * Shows a single field value as a hover-underlined link and, when it is clicked, raises
 * FieldValueLink_Clicked with the control's FieldValueKey. The other fields (index, name, module,
 * module id, activity type, email, exist flag) are only stored through getter/setter pairs for the
 * code that hosts the control.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;
namespace CrmDemo.Controls
{
    public partial class FieldValueLinkControl : UserControl
    {
        int index;
        bool exist = false;
        /// <summary>
        /// Starts as null unless the key constructor or setKey sets it; the click event passes
        /// whatever key holds at the moment of the click.
        /// </summary>
        CrmDemo.DataModel.FieldValueKey key = null;
        string fieldName;
        internal delegate void FieldValueLink_ClickedHandler(CrmDemo.DataModel.FieldValueKey key);
        /// <summary>
        /// Subscribers receive the key rather than the control, so anything else they need must be
        /// reachable from that key.
        /// </summary>
        internal event FieldValueLink_ClickedHandler FieldValueLink_Clicked;
        string module;
        long moduleId;
        string activityType;
        string email;



        public FieldValueLinkControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent runs before the key
        /// is stored.
        /// </summary>
        internal FieldValueLinkControl(FieldValueKey key) : this()
        {
            this.key = key;
        }

        internal FieldValueKey getKey()
        {
            return this.key;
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

        public String getFieldName()
        {
            return this.fieldName;
        }

        public void setFieldName(String fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setIsExist(bool value)
        {
            this.exist = value;
        }

        public bool isExist()
        {
            return this.exist;
        }


        private void linkFieldValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no subscribers, a click does nothing.
            if (FieldValueLink_Clicked != null)
                FieldValueLink_Clicked(key);
        }

        public void setFieldValueLink(String value)
        {
            // Example: "0" shows an empty link, "12" shows "12", and null is passed straight to
            // Text.
            if (value != null && value.Equals("0"))
                this.linkFieldValue.Text = "";
            else
                this.linkFieldValue.Text = value;
        }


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

        public String getActivityType()
        {
            return activityType;
        }
        public void setActivityType(String activityType)
        {
            this.activityType = activityType;
        }

        public String getEmail()
        {
            return email;
        }
        public void setEmail(String email)
        {
            this.email = email;
        }


    }
}
