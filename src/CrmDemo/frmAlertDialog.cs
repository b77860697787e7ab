using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Non-modal reminder of the logged-in user's unread event alerts. frmCRM keeps one instance
    /// from its construction, before login, so the constructor does not touch the database and
    /// closing only hides the form. showAlerts loads the alerts and shows the form when there are any.
    /// </summary>
    public partial class frmAlertDialog : Form
    {
        public frmAlertDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the unread alerts of events that started within the last `days` days.
        /// </summary>
        internal void showAlerts(int days)
        {
            List<AlertUser> alerts = EditTableUtils.getAlertUsersByDaysElapsed_Event(days);
            dgvAlerts.Rows.Clear();
            foreach (AlertUser au in alerts)
            {
                dgvAlerts.Rows.Add(new object[] { au.getId(), au.getModule(), au.getModuleId(), au.getFullName() });
            }
            if (alerts.Count > 0 && !Visible)
            {
                Show();
            }
        }

        private void btnDismiss_Click(object sender, EventArgs e)
        {
            if (dgvAlerts.SelectedRows.Count == 0)
            {
                MessageBox.Show("Please select an alert");
                return;
            }
            foreach (DataGridViewRow row in dgvAlerts.SelectedRows)
            {
                EditTableUtils.setAlertAsViewedById(Convert.ToInt64(row.Cells[0].Value));
                dgvAlerts.Rows.Remove(row);
            }
            if (dgvAlerts.Rows.Count == 0)
            {
                Hide();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void frmAlertDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
