using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits one vendor.</summary>
    public partial class frmVendor : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_VENDOR = @"INSERT INTO Vendor (VendorOwnerId, VendorName, Phone, Email, Website, Category, GLAccountId,
Street, City, State, Zip, Country, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, @VendorName, @Phone, @Email, @Website, @Category, (select Id from GLAccount where Account = @GLAccount),
@Street, @City, @State, @Zip, @Country, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_VENDOR = @"UPDATE Vendor SET VendorName = @VendorName, Phone = @Phone, Email = @Email, Website = @Website,
Category = @Category, GLAccountId = (select Id from GLAccount where Account = @GLAccount), Street = @Street, City = @City,
State = @State, Zip = @Zip, Country = @Country, Description = @Description, Modified = GETDATE(), ModifiedBy = @UserId
WHERE VendorId = @VendorId";

        private bool isNew = true;
        private long vendorId;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmVendor()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setEditMode(long vendorId)
        {
            isNew = false;
            this.vendorId = vendorId;
            this.Text = "Edit Vendor";
        }

        private void frmVendor_Load(object sender, EventArgs e)
        {
            fillCombo(cboGLAccount, EditTableUtils.getGLAccountItems());
            if (!isNew)
                loadVendor();
        }

        /// <summary>The text fields in the column order of QUERY_GET_VENDOR (2 to 13) and of the SQL parameters.</summary>
        private Control[] fields()
        {
            return new Control[] { txtVendorName, txtPhone, txtEmail, txtWebsite, cboGLAccount, txtCategory,
                txtStreet, txtCity, txtState, txtZip, txtCountry, txtDescription };
        }

        private void loadVendor()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_VENDOR + vendorId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    Control[] boxes = fields();
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        if (boxes[i] is ComboBox)
                            selectItem((ComboBox)boxes[i], DataReaderUtils.GetStringOrNull(rdr, 2 + i));
                        else
                            boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 2 + i);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        private bool saveVendor()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_VENDOR : UPDATE_VENDOR, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@VendorId", vendorId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                foreach (Control c in fields())
                    cmd.Parameters.AddWithValue("@" + c.Name.Substring(3), dbText(c));
                if (isNew)
                    vendorId = Convert.ToInt64(cmd.ExecuteScalar());
                else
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
                conn.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                lblValidationError.Text = ValidationMessages.ERROR_GENERAL_VALIDATION_MSG;
                return;
            }
            lblValidationError.Text = ValidationMessages.MESSAGE_EMPTY;
            if (!saveVendor())
                return;
            if (SaveClicked != null)
                SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void registerValidationEvents()
        {
            rule(txtVendorName, Constants.VENDOR_NAME_MAX_CHARS, true, 't');
            rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rule(txtCategory, Constants.CATEGORY_MAX_CHARS, false, 't');
            rule(txtStreet, Constants.STREET_MAX_CHARS, false, 't');
            rule(txtCity, Constants.CITY_MAX_CHARS, false, 't');
            rule(txtState, Constants.STATE_MAX_CHARS, false, 't');
            rule(txtZip, Constants.ZIP_MAX_CHARS, false, 't');
            rule(txtCountry, Constants.COUNTRY_MAX_CHARS, false, 't');
            rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }

        #region helpers
        /// <summary>
        /// Registers a field check run when the field loses focus and again on Save. kind: 't' text,
        /// 'w' whole number, 'n' numeric, 'e' email address, 'u' URL.
        /// </summary>
        private void rule(Control c, int max, bool required, char kind)
        {
            rules[c] = (max, required, kind);
            c.Validating += new CancelEventHandler(field_Validating);
        }

        private void field_Validating(object sender, CancelEventArgs e)
        {
            validateField((Control)sender);
        }

        private bool validateField(Control c)
        {
            var r = rules[c];
            string v = text(c);
            string error = ValidationMessages.MESSAGE_EMPTY;
            if (v == null)
            {
                if (r.required)
                    error = ValidationMessages.ERROR_FIELD_REQUIRED;
            }
            else if (v.Length > r.max)
                error = ValidationMessages.ERROR_MAX_CHAR_LIMIT + r.max;
            else if (r.kind == 'w' && !StringUtils.IsNumber(v, false))
                error = ValidationMessages.ERROR_NOT_VALID_WHOLE_NUMBER;
            else if (r.kind == 'n' && !StringUtils.IsNumber(v, true))
                error = ValidationMessages.ERROR_NOT_VALID_NUMERIC_NUMBER;
            else if (r.kind == 'e' && !StringUtils.IsValidEmailAddress(v))
                error = ValidationMessages.ERROR_NOT_VALID_EMAIL_ADDRESS;
            else if (r.kind == 'u' && !StringUtils.IsValidUrl(v))
                error = ValidationMessages.ERROR_NOT_VALID_URL;
            errorProvider1.SetError(c, error);
            return error.Length == 0;
        }

        private bool isValidationSuccessfull()
        {
            bool valid = true;
            foreach (Control c in rules.Keys)
                valid = validateField(c) && valid;
            return valid;
        }

        /// <summary>The trimmed text of a field, or null when it is empty or "-None-".</summary>
        private static string text(Control c)
        {
            string v = c.Text.Trim();
            return v.Length == 0 || StringUtils.isNone(v) ? null : v;
        }

        private static object dbText(Control c)
        {
            return (object)text(c) ?? DBNull.Value;
        }

        private static void fillCombo(ComboBox cbo, List<string> items)
        {
            cbo.Items.Add("-None-");
            foreach (string s in items)
                cbo.Items.Add(s);
            cbo.SelectedIndex = 0;
        }

        private static void selectItem(ComboBox cbo, string value)
        {
            int i = value == null ? -1 : cbo.FindStringExact(value);
            cbo.SelectedIndex = i < 0 ? 0 : i;
        }
        #endregion
    }
}
