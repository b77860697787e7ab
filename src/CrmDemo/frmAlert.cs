/*
 * Edits an Alert's name, module, time, active flag and past-days count, along with the users in
 * alertUsers. The caller sets setIsNewAlert and setAlertId before showing the form. Load then
 * either reads the row and its AlertUser ids, or seeds the list with the current user. The Users
 * button edits a copy of alertUsers in frmAlertUserSelector, and its OK replaces the list. Save
 * validates, then inserts or updates the row and, after an insert, reads back the new id. It then
 * syncs AlertUser rows through EditTableUtils.addRemoveAlertUsers, raises SaveClicked and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one Alert row and the users it is for (AlertUser rows with Module
    /// "Alert" and ModuleId = AlertId). SaveClicked is raised after a save.
    /// </summary>
    public partial class frmAlert : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Both Load and Save use this value for AlertUser.Module, so changing it would stop Load
        /// from finding rows written under the old value.
        /// </summary>
        private const string ALERT_MODULE = "Alert";
        /// <summary>
        /// Defaults to true, so a form shown without setIsNewAlert inserts a new row.
        /// </summary>
        private bool isNewAlert = true;
        /// <summary>
        /// For a new alert this stays unset until Save reads back the inserted id.
        /// </summary>
        private long alertId;
        private List<UserAccount> alertUsers = new List<UserAccount>();

        public frmAlert()
        {
            InitializeComponent();
        }

        public void setIsNewAlert(bool isNewAlert)
        {
            this.isNewAlert = isNewAlert;
        }

        public bool getIsNewAlert()
        {
            return isNewAlert;
        }

        public void setAlertId(long alertId)
        {
            this.alertId = alertId;
        }

        public long getAlertId()
        {
            return alertId;
        }

        private void frmAlert_Load(object sender, EventArgs e)
        {
            if (getIsNewAlert())
            {
                // A new alert starts with just the signed-in user, Constants.USERID.
                alertUsers.Add(EditTableUtils.getUserByUserId(Constants.USERID));
                return;
            }
            Text = "Edit Alert";
            // User ids are gathered while the connection is open and turned into UserAccount
            // objects only after it is closed, in the loop at the end.
            List<int> userIds = new List<int>();
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select Name, Module, AlertTime, Active, ShowAlertForPastDays from Alert where AlertId = @AlertId", conn);
                cmd.Parameters.AddWithValue("@AlertId", getAlertId());
                SqlDataReader reader = cmd.ExecuteReader();
                // If no row matches, the controls keep their designer defaults: Active checked,
                // zero past days and the picker's current time.
                if (reader.Read())
                {
                    txtName.Text = DataReaderUtils.GetStringOrNull(reader, 0);
                    cboModule.Text = DataReaderUtils.GetStringOrNull(reader, 1);
                    string alertTime = DataReaderUtils.GetTimeOrNull(reader, 2);
                    // The stored time is parsed as a TimeSpan and added to today's date, so
                    // "09:30:00" shows today at 09:30; a null time leaves the picker unchanged.
                    if (alertTime != null)
                        dtpAlertTime.Value = DateTime.Today + TimeSpan.Parse(alertTime);
                    chkActive.Checked = reader.GetBoolean(3);
                    // Clamped to the control's Maximum of 365, because setting Value above Maximum
                    // throws; a stored 400 shows as 365.
                    nudShowAlertForPastDays.Value = Math.Min(nudShowAlertForPastDays.Maximum, DataReaderUtils.GetInt32OrNull(reader, 4));
                }
                // The first reader must be closed before a second command runs a reader on the
                // same connection.
                reader.Close();
                cmd = new SqlCommand("select UserId from AlertUser where ModuleId = @AlertId and Module = @Module", conn);
                cmd.Parameters.AddWithValue("@AlertId", getAlertId());
                cmd.Parameters.AddWithValue("@Module", ALERT_MODULE);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    userIds.Add(DataReaderUtils.GetInt32OrNull(reader, 0));
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // On a failure the message is shown, and any user ids read before it are still
                // loaded below.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            foreach (int userId in userIds)
            {
                alertUsers.Add(EditTableUtils.getUserByUserId(userId));
            }
        }

        private void btnUsers_Click(object sender, EventArgs e)
        {
            frmAlertUserSelector selector = new frmAlertUserSelector();
            // The selector gets a copy, so the form's list changes only when OK hands back a new
            // one; ShowDialog blocks until the selector closes.
            selector.setSelectedUsers(new List<UserAccount>(alertUsers));
            selector.OKClicked += new frmAlertUserSelector.OKClickHandler(HandleUsersOKClicked);
            selector.ShowDialog();
        }

        private void HandleUsersOKClicked(List<UserAccount> users)
        {
            // The list is replaced outright, and the AlertUser rows change only on Save.
            alertUsers = users;
        }

        private bool isValidationSuccessfull()
        {
            // A name made only of spaces counts as empty; each branch sets or clears the error, so
            // an earlier message does not linger.
            if (txtName.Text.Trim().Equals(""))
                errorProvider1.SetError(txtName, ValidationMessages.ERROR_FIELD_REQUIRED);
            else if (txtName.Text.Length > Constants.ALERT_NAME_MAX_CHARS)
                errorProvider1.SetError(txtName, ValidationMessages.ERROR_MAX_CHAR_LIMIT + Constants.ALERT_NAME_MAX_CHARS);
            else
                errorProvider1.SetError(txtName, "");
            // cboModule is a DropDownList, so its text is empty only while nothing is picked.
            errorProvider1.SetError(cboModule, cboModule.Text.Equals("") ? ValidationMessages.ERROR_FIELD_REQUIRED : "");
            return errorProvider1.GetError(txtName).Equals("") && errorProvider1.GetError(cboModule).Equals("");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                MessageBox.Show(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG);
                return;
            }
            // An insert records the current user as owner and sets both timestamps from the server
            // clock; an update leaves the owner and Created unchanged.
            string sql = getIsNewAlert()
                ? "insert into Alert (AlertOwnerId, Name, Module, AlertTime, Active, ShowAlertForPastDays, Created, Modified) values (@AlertOwnerId, @Name, @Module, @AlertTime, @Active, @ShowAlertForPastDays, GETDATE(), GETDATE())"
                : "update Alert set Name = @Name, Module = @Module, AlertTime = @AlertTime, Active = @Active, ShowAlertForPastDays = @ShowAlertForPastDays, Modified = GETDATE() where AlertId = @AlertId";
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                // Both id parameters are added for either statement, and each statement uses only
                // the placeholders it names.
                cmd.Parameters.AddWithValue("@AlertOwnerId", Constants.USERID);
                cmd.Parameters.AddWithValue("@AlertId", getAlertId());
                cmd.Parameters.AddWithValue("@Name", txtName.Text.Trim());
                cmd.Parameters.AddWithValue("@Module", cboModule.Text);
                // Stored as a 24-hour string, so 2:05 PM becomes "14:05:00", the form
                // TimeSpan.Parse reads back in Load.
                cmd.Parameters.AddWithValue("@AlertTime", dtpAlertTime.Value.ToString("HH:mm:ss"));
                cmd.Parameters.AddWithValue("@Active", chkActive.Checked);
                cmd.Parameters.AddWithValue("@ShowAlertForPastDays", Convert.ToInt32(nudShowAlertForPastDays.Value));
                cmd.ExecuteNonQuery();
                // The new id is taken as the highest AlertId owned by the current user. The form
                // then switches to edit mode, so the user sync and any later save target this row.
                if (getIsNewAlert())
                {
                    cmd = new SqlCommand("select max(AlertId) from Alert where AlertOwnerId = @AlertOwnerId", conn);
                    cmd.Parameters.AddWithValue("@AlertOwnerId", Constants.USERID);
                    setAlertId(Convert.ToInt64(cmd.ExecuteScalar()));
                    setIsNewAlert(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here skips the user sync and SaveClicked and leaves the form open.
                return;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // This runs after the connection is closed and uses the id that was set or read back
            // above.
            EditTableUtils.addRemoveAlertUsers(alertUsers, getAlertId(), ALERT_MODULE);
            // Subscribers are notified only after both the Alert row and its users have been
            // written.
            if (SaveClicked != null)
            {
                SaveClicked();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving and without raising SaveClicked.
            this.Close();
        }
    }
}
