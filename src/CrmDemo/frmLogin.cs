using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Checks the typed username and password against UserAccount and hands the result to the
    /// caller by LoginClicked. It does not close itself on Login: the caller closes it on success
    /// or writes the failure into it with setLabelLoginResult. Cancel hands the choice to the caller
    /// by CancelClicked; the dialog stays open unless the application closes.
    /// </summary>
    public partial class frmLogin : Form
    {
        internal delegate void LoginClickHandler(UserAccount ua);
        internal event LoginClickHandler LoginClicked;

        internal delegate void CancelClickHandler();
        internal event CancelClickHandler CancelClicked;

        public frmLogin()
        {
            InitializeComponent();
        }

        public void setLabelLoginResult(string result)
        {
            lblLoginResult.Text = result;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.RememberMe)
            {
                txtUsername.Text = Properties.Settings.Default.Username;
                chkRememberMe.Checked = true;
                txtPassword.Select();
            }
        }

        /// <summary>
        /// Passwords are stored as EncryptionDecryption.Encrypt gives them, so the typed one is
        /// encrypted the same way and compared. An unknown username gives an account that is
        /// neither active nor logged in, which the caller refuses like a wrong password.
        /// </summary>
        private UserAccount authenticate(string username, string password)
        {
            UserAccount ua = new UserAccount();
            ua.setUsername(username);
            string sql = "select UserId, Username, [Password], FirstName, LastName, [Admin], Active, IsPrimaryUser, IsSystemDefaultEmail from UserAccount where Username = @Username";
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", username);
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    ua.setUserId(DataReaderUtils.GetInt32OrNull(reader, 0));
                    ua.setUsername(DataReaderUtils.GetStringOrNull(reader, 1));
                    ua.setLoginSuccess(EncryptionDecryption.Encrypt(password).Equals(DataReaderUtils.GetStringOrNull(reader, 2)));
                    ua.setFirstName(DataReaderUtils.GetStringOrNull(reader, 3));
                    ua.setLastName(DataReaderUtils.GetStringOrNull(reader, 4));
                    ua.setIsAdmin(reader.GetBoolean(5));
                    ua.setActive(reader.GetBoolean(6));
                    ua.setPrimaryUser(reader.GetBoolean(7));
                    ua.setSystemDefaultEmail(reader.GetBoolean(8));
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return ua;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            lblLoginResult.Text = "";
            UserAccount ua = authenticate(txtUsername.Text.Trim().ToLower(), txtPassword.Text);
            ua.setRememberMe(chkRememberMe.Checked);
            if (LoginClicked != null)
            {
                LoginClicked(ua);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClicked != null)
            {
                CancelClicked();
            }
        }
    }
}
