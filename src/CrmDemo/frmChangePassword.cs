/*
 * Lets a user change their password. The caller must pass the username through setUsername before
 * the form loads, and Load shows it in a read-only box. On Save, the three password boxes are
 * checked through errorProvider1. The encrypted current password is then compared with the value
 * read from UserAccount. Only on a match is the encrypted new password written through both
 * EditTableUtils update calls, and any failure leaves the form open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Changes the logged-in user's password in the CRM and the user profile databases, stored
    /// encrypted as at account creation. The current password must be given first.
    /// </summary>
    public partial class frmChangePassword : Form
    {
        /// <summary>
        /// Set only through setUsername and null until then; a null value is looked up as the empty
        /// username.
        /// </summary>
        private string username;

        public frmChangePassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this before the form is shown, because Load copies the value into txtUsername.
        /// </summary>
        public void setUsername(string username)
        {
            this.username = username;
        }

        public string getUsername()
        {
            return username;
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            txtUsername.Text = getUsername();
        }

        /// <summary>
        /// Returns null when no row matches, when the column is null, or when the query throws
        /// (after showing the message). string.Equals with null is false, so Save then treats the
        /// current password as wrong.
        /// </summary>
        private string getStoredPassword()
        {
            string password = null;
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select [Password] from UserAccount where Username = @Username", conn);
                cmd.CommandType = CommandType.Text;
                // A null username is sent as an empty string, because a null value would leave the
                // parameter unsupplied.
                cmd.Parameters.AddWithValue("@Username", getUsername() ?? "");
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the first matching row is read.
                if (reader.Read())
                {
                    password = DataReaderUtils.GetStringOrNull(reader, 0);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // conn stays null if GetConnection throws, so Close is called only on a connection
                // that was obtained.
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return password;
        }

        /// <summary>
        /// The rules are tried in order, so only the first failure is shown: empty, then character
        /// set, then length. For example, an over-long text that also has a bad character gets only
        /// the not-valid message. An empty error string marks the box as valid.
        /// </summary>
        private void validatePassword(TextBox txt)
        {
            if (txt.Text.Equals(""))
                errorProvider1.SetError(txt, ValidationMessages.ERROR_FIELD_REQUIRED);
            else if (!StringUtils.isAlphaNumericWithSpecialChars(txt.Text))
                errorProvider1.SetError(txt, ValidationMessages.ERROR_NOT_VALID_PASSWORD);
            else if (txt.Text.Length > Constants.PASSWORD_MAX_CHARS)
                errorProvider1.SetError(txt, ValidationMessages.ERROR_MAX_CHAR_LIMIT + Constants.PASSWORD_MAX_CHARS);
            else
                errorProvider1.SetError(txt, "");
        }

        private bool isValidationSuccessfull()
        {
            validatePassword(txtOldPassword);
            validatePassword(txtNewPassword);
            validatePassword(txtConfirmPassword);
            // The mismatch check runs only when the confirm box passed its own rules, so it never
            // hides a more basic error.
            if (errorProvider1.GetError(txtConfirmPassword).Equals("") && !txtNewPassword.Text.Equals(txtConfirmPassword.Text))
            {
                errorProvider1.SetError(txtConfirmPassword, "The passwords do not match");
            }
            return errorProvider1.GetError(txtOldPassword).Equals("") && errorProvider1.GetError(txtNewPassword).Equals("")
                && errorProvider1.GetError(txtConfirmPassword).Equals("");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                MessageBox.Show(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG);
                return;
            }
            // Compares the encrypted forms, so Encrypt must give the same output for the same
            // input as when the stored value was written.
            if (!EncryptionDecryption.Encrypt(txtOldPassword.Text).Equals(getStoredPassword()))
            {
                errorProvider1.SetError(txtOldPassword, "The current password is not correct");
                MessageBox.Show("The current password is not correct");
                return;
            }
            // Encrypted once, and this one value goes to both databases.
            string password = EncryptionDecryption.Encrypt(txtNewPassword.Text);
            try
            {
                EditTableUtils.updatePassword_CrmDB(getUsername(), password);
                EditTableUtils.updatePassword_UserProfileDB(getUsername(), password, Constants.PRIMARY_USER_ACCOUNT_NUM, Constants.IS_PRIMARY_USER);
            }
            catch (Exception)
            {
                // The error has been shown; the form stays open and no success is reported.
                return;
            }
            // Reached only when both update calls returned without throwing.
            MessageBox.Show("The password has been changed");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
