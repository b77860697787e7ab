/*
 * Displays one user found by id: the caller stores the id with setUserId, then on Load the user's
 * full name, username and admin flag (as yes/no text) fill read-only boxes, and Close, which is
 * also the Enter and Escape button, dismisses the form.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Read-only card of one CRM user, opened from the "Created by"/"Modified by" links.
    /// </summary>
    public partial class frmViewUser : Form
    {
        private long userId;

        public frmViewUser()
        {
            InitializeComponent();
        }

        public void setUserId(long userId)
        {
            this.userId = userId;
        }

        public long getUserId()
        {
            return userId;
        }

        private void frmViewUser_Load(object sender, EventArgs e)
        {
            // The id must be set before the form is shown, because Load reads it only once; an id
            // outside Int32 range makes Convert.ToInt32 throw.
            UserAccount ua = EditTableUtils.getUserByUserId(Convert.ToInt32(getUserId()));
            txtName.Text = ua.getFirstName() + " " + ua.getLastName();
            txtUsername.Text = ua.getUsername();
            txtAdmin.Text = StringUtils.toYesNo(ua.isAdmin());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
