using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Adds an item to the dropdown table of an existing field; the caller then re-reads the table.
    /// </summary>
    public partial class frmAddItem : Form
    {
        internal delegate void AddForCustomFieldClickHandler(String dropdownTable, String selected);
        internal event AddForCustomFieldClickHandler AddForCustomFieldClicked;

        private String dropdownTable = "";
        /// <summary>
        /// Set when the table is a custom field's item table: the added item is then reported through
        /// AddForCustomFieldClicked.
        /// </summary>
        private bool customDropDownTable = false;

        public frmAddItem()
        {
            InitializeComponent();
        }

        public void setName(String name)
        {
            this.dropdownTable = name;
            this.lblTable.Text = name;
        }

        public void setCustomDropDownTableFlag(bool flag)
        {
            this.customDropDownTable = flag;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            String item = txtItem.Text.Trim();
            if (item.Length == 0)
            {
                MessageBox.Show("Please enter an item.");
                return;
            }
            foreach (String existing in EditTableUtils.getDropdownTableItems(dropdownTable))
            {
                if (item.Equals(existing, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("The item '" + item + "' already exists.");
                    return;
                }
            }
            EditTableUtils.addItemsToDropdownTable(dropdownTable, new List<String> { item });
            if (customDropDownTable && AddForCustomFieldClicked != null) AddForCustomFieldClicked(dropdownTable, item);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
