using System;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Editor of one text or number custom field of a product: label, text box and Save link.
    /// Save raises SaveLink_Clicked with the index from setIndex, once the value suits the data
    /// type ("Number": digits only, "Numeric": digits with one decimal separator; empty clears).
    /// </summary>
    public partial class CustomFieldTextControl : UserControl
    {
        private string fieldName, dataType;
        private int index;

        internal delegate void SaveLink_ClickedHandler(int idx);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        public CustomFieldTextControl()
        {
            InitializeComponent();
        }

        public void setFieldLabelValue(string label)
        {
            lblFieldLabel.Text = label;
        }

        public void setFieldTextValue(string value)
        {
            txtFieldValue.Text = value;
        }

        public void setFieldName(string fieldName)
        {
            this.fieldName = fieldName;
        }

        public string getFieldName()
        {
            return fieldName;
        }

        public void setDataType(string dataType)
        {
            this.dataType = dataType;
        }

        public string getFieldValue()
        {
            return txtFieldValue.Text;
        }

        public void showSaveButton()
        {
            linkSave.Visible = true;
        }

        public void setIndex(int index)
        {
            this.index = index;
        }

        private void linkSave_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string value = txtFieldValue.Text;
            bool number = "Number".Equals(dataType), numeric = "Numeric".Equals(dataType);
            if ((number || numeric) && !StringUtils.isEmptyOrNull(value) && !StringUtils.IsNumber(value, numeric))
            {
                MessageBox.Show("Please enter valid " + dataType + " value for " + lblFieldLabel.Text);
                return;
            }
            SaveLink_ClickedHandler handler = SaveLink_Clicked;
            if (handler != null)
                handler(index);
        }
    }
}
