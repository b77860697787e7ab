using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Asks for an item of a field not yet saved; the caller only adds it to its list, and the items
    /// are written when the field is created.
    /// </summary>
    public partial class frmAddComboItem : Form
    {
        internal delegate void AddClickHandler(String selected);
        internal event AddClickHandler AddClicked;

        public frmAddComboItem()
        {
            InitializeComponent();
        }

        public void setName(String name)
        {
            this.lblTable.Text = name;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            String item = txtItem.Text.Trim();
            if (item.Length == 0)
            {
                MessageBox.Show("Please enter an item.");
                return;
            }
            if (AddClicked != null) AddClicked(item);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
