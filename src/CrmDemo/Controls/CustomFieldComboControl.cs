using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    /// <summary>
    /// Editor of one drop-down custom field of a product: label, list of the items of its
    /// dropdown table, and Save link raising SaveLink_Clicked with the index from setIndex.
    /// </summary>
    public partial class CustomFieldComboControl : UserControl
    {
        private string fieldName, fieldValue, dataType, dropdownTable;
        private int index;

        internal delegate void SaveLink_ClickedHandler(int idx);
        internal event SaveLink_ClickedHandler SaveLink_Clicked;

        public CustomFieldComboControl()
        {
            InitializeComponent();
        }

        public void setFieldLabelValue(string label)
        {
            lblFieldLabel.Text = label;
        }

        /// <summary>
        /// The host sets the value before it fills the list, so the value is kept and selected
        /// again by populateCombo.
        /// </summary>
        public void setFieldComboValue(string value)
        {
            fieldValue = value;
            cboFieldValue.SelectedIndex = value == null ? -1 : cboFieldValue.Items.IndexOf(value);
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

        public void setDropdownTable(string dropdownTable)
        {
            this.dropdownTable = dropdownTable;
        }

        public void populateCombo(List<string> items)
        {
            cboFieldValue.Items.Clear();
            if (items != null)
            {
                foreach (string item in items)
                {
                    if (item != null)
                        cboFieldValue.Items.Add(item);
                }
            }
            setFieldComboValue(fieldValue);
        }

        /// <summary>
        /// The selected item, or "" when nothing is selected.
        /// </summary>
        public string getFieldValue()
        {
            return cboFieldValue.SelectedItem == null ? "" : cboFieldValue.SelectedItem.ToString();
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
            SaveLink_ClickedHandler handler = SaveLink_Clicked;
            if (handler != null)
                handler(index);
        }
    }
}
