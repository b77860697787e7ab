/*
 * Lets the user replace the stored DeletePIN value. The caller passes the current value in with
 * setPIN before showing the form, and Load displays it in a read-only box. Save validates the new
 * entry, writes it, stores it back through setPIN and raises SaveClicked, so the caller can read
 * the new value with getPIN.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Changes the delete PIN (PIN row 1) that frmPIN checks. SaveClicked is raised after a save.
    /// </summary>
    public partial class frmChangePIN : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Holds the value shown as current; after a successful save it holds the new PIN.
        /// </summary>
        private int pin;

        public frmChangePIN()
        {
            InitializeComponent();
        }

        public void setPIN(int pin)
        {
            this.pin = pin;
        }

        public int getPIN()
        {
            return pin;
        }

        private void frmChangePIN_Load(object sender, EventArgs e)
        {
            txtCurrentPIN.Text = getPIN().ToString();
        }

        private bool isValidationSuccessfull()
        {
            int newPin;
            // Clearing both errors first stops a mark left by an earlier click from blocking the
            // result below.
            errorProvider1.SetError(txtNewPIN, "");
            errorProvider1.SetError(txtConfirmPIN, "");
            // Only the first failing test sets an error: blank, then not a whole number, then a
            // mismatch. The boxes accept at most 9 characters, so a 9-digit PIN such as 999999999
            // still fits an Int32.
            if (txtNewPIN.Text.Trim().Equals(""))
            {
                errorProvider1.SetError(txtNewPIN, ValidationMessages.ERROR_FIELD_REQUIRED);
            }
            else if (!StringUtils.IsNumber(txtNewPIN.Text.Trim(), false) || !Int32.TryParse(txtNewPIN.Text.Trim(), out newPin))
            {
                errorProvider1.SetError(txtNewPIN, ValidationMessages.ERROR_NOT_VALID_WHOLE_NUMBER);
            }
            else if (!txtNewPIN.Text.Trim().Equals(txtConfirmPIN.Text.Trim()))
            {
                errorProvider1.SetError(txtConfirmPIN, "The PINs do not match");
            }
            // The input is valid only when neither box carries an error text.
            return errorProvider1.GetError(txtNewPIN).Equals("") && errorProvider1.GetError(txtConfirmPIN).Equals("");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                MessageBox.Show(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG);
                return;
            }
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("update PIN set DeletePIN = @DeletePIN where Id = 1", conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@DeletePIN", Convert.ToInt32(txtNewPIN.Text.Trim()));
                cmd.ExecuteNonQuery();
                // The in-memory PIN is updated only after the UPDATE has run, so SaveClicked
                // listeners see the new value through getPIN.
                setPIN(Convert.ToInt32(txtNewPIN.Text.Trim()));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            if (SaveClicked != null)
            {
                SaveClicked();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
