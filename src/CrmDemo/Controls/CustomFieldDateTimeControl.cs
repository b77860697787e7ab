/*
 * A dialog row for one date-valued custom field, with a bold label, a short-format date picker and
 * a Save link. The owner fills in the label, value, field name, data type and index through the
 * setters. Clicking Save raises SaveLink_Clicked with the stored index, so one handler can serve
 * many of these controls and still tell which row was saved. The label and value getters read back
 * the on-screen controls, so they reflect what the user sees.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    public partial class CustomFieldDateTimeControl : UserControl
    {
        /// <summary>
        /// Raised only from linkSave_LinkClicked, carrying this control's index.
        /// </summary>
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        internal delegate void SaveLink_ClickedHandler(int idx);

        private String fieldName = String.Empty;
        private String fieldValue = String.Empty;
        private String fieldLabel = String.Empty;
        private String dataType = String.Empty;
        /// <summary>
        /// Sent to SaveLink_Clicked handlers to identify this row; stays 0 until setIndex is
        /// called.
        /// </summary>
        private int index = 0;

        public CustomFieldDateTimeControl()
        {
            InitializeComponent();
        }

        public void setFieldLabelValue(String label)
        {
            lblFieldLabel.Text = label;
            this.fieldLabel = label;
        }

        public void setFieldDateTimeValue(String text)
        {
            // The picker parses the string into its date, so text read back later is the picker's
            // Short-format rendering rather than this exact string.
            dtpFieldValue.Text = text;
            fieldValue = text;
        }

        public void setFieldName(String fieldName)
        {
            this.fieldName = fieldName;
        }

        public void setDataType(String dataType)
        {
            this.dataType = dataType;
        }

        public String getFieldName()
        {
            return fieldName;
        }

        public String getFieldDateTimeValue()
        {
            // Reads the picker's current text, so a date the user changed after
            // setFieldDateTimeValue is what gets returned.
            return dtpFieldValue.Text;
        }

        public String getFieldLabel()
        {
            return lblFieldLabel.Text;
        }

        public String getDataType()
        {
            return dataType;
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
            return index;
        }

        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With no subscriber the click does nothing.
            if (this.SaveLink_Clicked != null)
            {
                //raise the event
                this.SaveLink_Clicked(index);
            }
        }
    }
}
