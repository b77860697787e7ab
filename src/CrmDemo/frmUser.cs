/*
 * Validates a new user's fields, rejects usernames already present in either database, then
 * creates the account. The CRM row is inserted first, then the user profile record, then a
 * notification e-mail carrying company profile details is sent. CreateUserClicked is raised only
 * after these steps finish.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates a user (not admin, not primary) in the CRM database and as a sub account of the
    /// primary account in the user profile database. CreateUserClicked is raised after a save.
    /// </summary>
    public partial class frmUser : Form
    {
        internal delegate void CreateUserClickHandler();
        internal event CreateUserClickHandler CreateUserClicked;

        public frmUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty or whitespace-only text gets the required message, or no error if the field is
        /// optional. Length is checked on the untrimmed text: with maxChars 50, a 51-character
        /// entry gets the limit message with "50" appended.
        /// </summary>
        private void checkText(TextBox txt, bool required, int maxChars)
        {
            if (txt.Text.Trim().Equals(""))
                errorProvider1.SetError(txt, required ? ValidationMessages.ERROR_FIELD_REQUIRED : "");
            else if (txt.Text.Length > maxChars)
                errorProvider1.SetError(txt, ValidationMessages.ERROR_MAX_CHAR_LIMIT + maxChars);
            else
                errorProvider1.SetError(txt, "");
        }

        /// <summary>
        /// Every check runs before any result is returned, so all invalid fields show their errors
        /// at once. The loop then fails if any field still has a non-empty error message.
        /// </summary>
        private bool isValidationSuccessfull()
        {
            checkText(txtFirstName, true, Constants.FIRST_NAME_MAX_CHARS);
            checkText(txtLastName, true, Constants.LAST_NAME_MAX_CHARS);
            checkText(txtUsername, true, Constants.COMPANY_USERNAME_MAX_CHARS);
            // The e-mail format is checked only when the basic checks passed, so a required or
            // length message is not replaced.
            if (errorProvider1.GetError(txtUsername).Equals("") && !StringUtils.IsValidEmailAddress(txtUsername.Text.Trim()))
                errorProvider1.SetError(txtUsername, ValidationMessages.ERROR_NOT_VALID_EMAIL_ADDRESS);
            checkText(txtPassword, true, Constants.PASSWORD_MAX_CHARS);
            // As with the username, the character check runs only when the password passed the
            // required and length checks.
            if (errorProvider1.GetError(txtPassword).Equals("") && !StringUtils.isAlphaNumericWithSpecialChars(txtPassword.Text))
                errorProvider1.SetError(txtPassword, ValidationMessages.ERROR_NOT_VALID_PASSWORD);
            // Compared exactly, without trimming, so a trailing space in just one box counts as a
            // mismatch.
            errorProvider1.SetError(txtConfirmPassword, txtPassword.Text.Equals(txtConfirmPassword.Text) ? "" : "The passwords do not match");
            checkText(txtTitle, false, Constants.TITLE_MAX_CHARS);
            checkText(txtPhone, false, Constants.PHONE_MAX_CHARS);
            foreach (Control c in new Control[] { txtFirstName, txtLastName, txtUsername, txtPassword, txtConfirmPassword, txtTitle, txtPhone })
            {
                if (!errorProvider1.GetError(c).Equals(""))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts through a stored procedure with Admin and IsPrimaryUser fixed to false. Returns
        /// false after showing the message on any exception, and the connection is closed either
        /// way.
        /// </summary>
        private bool createUser_CrmDB(string username, string encryptedPassword)
        {
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTUSERACCOUNT", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@FirstName", StringUtils.dbNullIfNull(txtFirstName.Text.Trim())));
                cmd.Parameters.Add(new SqlParameter("@LastName", StringUtils.dbNullIfNull(txtLastName.Text.Trim())));
                cmd.Parameters.Add(new SqlParameter("@Username", username));
                cmd.Parameters.Add(new SqlParameter("@Password", encryptedPassword));
                cmd.Parameters.Add(new SqlParameter("@Title", StringUtils.dbNullIfNull(txtTitle.Text.Trim())));
                cmd.Parameters.Add(new SqlParameter("@Admin", false));
                cmd.Parameters.Add(new SqlParameter("@IsPrimaryUser", false));
                SqlParameter parm = new SqlParameter("@UserId", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);
                conn.Open();
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                MessageBox.Show(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG);
                return;
            }
            string username = txtUsername.Text.Trim().ToLower();
            // Both databases are checked before anything is written, so a duplicate in either one
            // stops the whole creation.
            if (EditTableUtils.userAccountExists_CrmDB(username) || EditTableUtils.userAccountExists_UserProfileDB(username))
            {
                MessageBox.Show("The username " + username + " already exists. Please enter a different username");
                return;
            }
            // The same encrypted value goes to both databases.
            string password = EncryptionDecryption.Encrypt(txtPassword.Text);
            // The CRM insert comes first; if it fails, the profile record, e-mail and event are
            // all skipped.
            if (!createUser_CrmDB(username, password))
            {
                return;
            }
            EditTableUtils.createUser_UserprofileDB(Constants.PRIMARY_USER_ACCOUNT_NUM, username, password, txtFirstName.Text.Trim(), txtLastName.Text.Trim(), txtTitle.Text.Trim(), txtPhone.Text.Trim());
            CrmDemo.DataModel.CompanyProfile comProfile = EditTableUtils.getCompanyProfile_UserprofileDB();
            EditTableUtils.sendNewUserCreationToExistingClientEmail_ToRT(username, txtFirstName.Text.Trim(), txtLastName.Text.Trim(), comProfile.getAccountNumber(), comProfile.getCompanyName(), comProfile.getStreet(), comProfile.getCity(), comProfile.getState(), comProfile.getPhone(), DateTime.Today, "", "");
            if (CreateUserClicked != null)
            {
                CreateUserClicked();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
