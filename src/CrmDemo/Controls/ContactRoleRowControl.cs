using System;
using System.Windows.Forms;

namespace CrmDemo.Controls
{
    public partial class ContactRoleRowControl : UserControl
    {
        internal delegate void RowClickHandler(ContactRoleRowControl row);
        /// <summary>
        /// "..." was pressed: the owner picks a contact and calls setContact.
        /// </summary>
        internal event RowClickHandler LookupClicked;
        /// <summary>
        /// "More Contact" was clicked: the owner adds a row.
        /// </summary>
        internal event RowClickHandler MoreContactClicked;

        /// <summary>
        /// 0 while the row holds no contact.
        /// </summary>
        private long contactId = 0;

        /// <summary>
        /// Lays out the controls and wires the lookup, clear and "More Contact" clicks. The name
        /// shows in the text box, so the placeholder label is hidden.
        /// </summary>
        public ContactRoleRowControl()
        {
            InitializeComponent();
            lblContactName.Visible = false;
            lblAccountName.Text = "";
            btnContactClear.Text = "X";
            btnContactLookup.Click += delegate { if (LookupClicked != null) LookupClicked(this); };
            btnContactClear.Click += delegate { setContact(0, "", ""); chkRow.Checked = false; };
            linkMoreContact.LinkClicked += delegate { if (MoreContactClicked != null) MoreContactClicked(this); };
        }

        public long getContactId()
        {
            return contactId;
        }

        /// <summary>
        /// Shows the contact and its account; a contact that is set checks the row.
        /// </summary>
        public void setContact(long id, String contactName, String accountName)
        {
            contactId = id;
            txtContactName.Text = contactName;
            lblAccountName.Text = accountName;
            if (id > 0) chkRow.Checked = true;
        }

        public bool isChecked()
        {
            return chkRow.Checked;
        }

        public void setChecked(bool value)
        {
            chkRow.Checked = value;
        }

        public String getRole()
        {
            return cmoContactRoles.Text;
        }

        public void setRole(String role)
        {
            if (!String.IsNullOrEmpty(role)) cmoContactRoles.Text = role;
        }

        public void showMoreContact(bool value)
        {
            linkMoreContact.Visible = value;
        }
    }
}
