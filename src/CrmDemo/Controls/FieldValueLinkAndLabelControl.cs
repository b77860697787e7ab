/*
 * Shows a read-only link followed by a label in a flow panel that does not wrap, with no edit
 * mode. Clicking the link raises the only event, which passes the stored key. The module and
 * module id set by the caller are kept so the host can read them back when it handles that click.
 */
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
        private FieldValueKey key;
        private string fieldName;
        /// <summary>
        /// Module starts as "" while email starts as null; activityType and email have getters but
        /// no setters, so they keep these defaults.
        /// </summary>
        private string module = "";
        private long moduleId;
        private string activityType = "";
        private string email = null;

        internal delegate void FieldValueLink_ClickedHandler(FieldValueKey key);
        internal event FieldValueLink_ClickedHandler FieldValueLink_Clicked;

        public FieldValueLinkAndLabelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key is set only here; the parameterless constructor leaves it at its default.
        /// </summary>
        internal FieldValueLinkAndLabelControl(FieldValueKey key) : this()
        {
            this.key = key;
        }

        public string getFieldName()
        {
            return fieldName;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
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

        private void linkFieldValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Taking a local copy first means a handler removed after the null check cannot cause
            // a null invocation.
            FieldValueLink_ClickedHandler handler = FieldValueLink_Clicked;
            if (handler != null)
                handler(key);
        }
    }
}
