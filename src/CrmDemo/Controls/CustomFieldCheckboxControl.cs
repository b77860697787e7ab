/*
 * A WinForms user control that shows one boolean custom field as a label, a checkbox and a Save
 * link, and also holds the field's name, data type and a caller-set index. Values travel as the
 * strings "True" and "False": setFieldCheckboxValue maps them onto the checkbox, and getFieldValue
 * rebuilds them from it. Clicking Save raises SaveLink_Clicked with the stored index, so a
 * listener can tell which control fired.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    public partial class CustomFieldCheckboxControl : UserControl
    {
        private string fieldName, fieldValue, fieldLabel, dataType;
        private int index;

        public CustomFieldCheckboxControl()
        {
            InitializeComponent();
        }

        public void setFieldLabelValue(string label)
        {
            this.lblFieldLabel.Text = label;
            this.fieldLabel = label;
        }

        public void setFieldCheckboxValue(string fieldValue)
        {
            // Null and "False" uncheck the box and "True" checks it. Any other string, such as
            // "true" or "1", leaves the checkbox unchanged but is still stored below, because
            // Equals is case-sensitive.
            if(fieldValue == null )
            {
                this.chkFieldValue.Checked = false;
            }
            else if (fieldValue.Equals("False"))
            {
                this.chkFieldValue.Checked = false;
            } 
            else if (fieldValue.Equals("True")) {
                this.chkFieldValue.Checked = true;
            }

            this.fieldValue = fieldValue;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setDataType(string dataType)
        {
            this.dataType = dataType;
        }

        public string getFieldName()
        {
            return this.fieldName;
        }

        public string getFieldValue()
        {
            // The result follows the checkbox's current state, not the stored string, so a value
            // set as "1" comes back as "True" or "False".
            if (this.chkFieldValue.Checked)
            {
                this.fieldValue = "True";
            }
            else
            {
                this.fieldValue = "False";
            }
            return this.fieldValue;
        }

        public string getFieldLabel()
        {
            return this.lblFieldLabel.Text;
        }

        public string getDataType()
        {
            return this.dataType;
        }

        public void showSaveButton()
        {
            this.linkSave.Visible = true;
        }

        public void hideSaveButton()
        {
            this.linkSave.Visible = false;
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        public int getIndex()
        {
            return this.index;
        }


        //this is the event handler for when the save button is clicked
        internal delegate void SaveLink_ClickedHandler(int idx);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;
        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copying the event to a local keeps a handler removed between the null check and the
            // call from causing a null invoke.
            SaveLink_ClickedHandler handler = SaveLink_Clicked;
            if (handler != null)
            {
                // Passes the value from setIndex, which is 0 if setIndex was never called.
                handler(index);
            }
        }
    }
}
