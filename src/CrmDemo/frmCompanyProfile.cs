/*
 * Edits the first CompanyProfile row and the company logo. Load fills the text boxes from that row
 * and the picture box from the stored logo bytes. Browse decodes a picked image file and records
 * its path in newLogoPath, which links it to Save. Save checks every box and then runs
 * P_UpdateCompanyProfile. Only when newLogoPath is set does Save also write the file's bytes and
 * name and call downloadLogoToDefaultFolder. A successful save also updates the shared
 * Constants.COMPANY_NAME.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Edits the single CompanyProfile row and its logo.
    /// </summary>
    public partial class frmCompanyProfile : Form
    {
        /// <summary>
        /// The logo file picked with Browse; null keeps the stored logo.
        /// </summary>
        private string newLogoPath = null;

        public frmCompanyProfile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If no row exists or the query throws, the boxes stay empty. The logo is still loaded,
        /// after the connection has been closed.
        /// </summary>
        private void frmCompanyProfile_Load(object sender, EventArgs e)
        {
            SqlConnection conn = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand("select * from CompanyProfile", conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the first row is read, and ordinal 0 is skipped.
                if (reader.Read())
                {
                    // Ordinals of select * as frmCRM.setCompanyProfile reads them.
                    txtCompanyName.Text = DataReaderUtils.GetStringOrNull(reader, 1);
                    txtStreet.Text = DataReaderUtils.GetStringOrNull(reader, 2);
                    txtCity.Text = DataReaderUtils.GetStringOrNull(reader, 3);
                    txtState.Text = DataReaderUtils.GetStringOrNull(reader, 4);
                    txtZip.Text = DataReaderUtils.GetStringOrNull(reader, 5);
                    txtCountry.Text = DataReaderUtils.GetStringOrNull(reader, 6);
                    txtPhone.Text = DataReaderUtils.GetStringOrNull(reader, 7);
                    txtFax.Text = DataReaderUtils.GetStringOrNull(reader, 8);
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
            // A null or empty byte array leaves the picture box as designed.
            byte[] logo = EditTableUtils.logoImageBlob();
            if (logo != null && logo.Length > 0)
            {
                try
                {
                    // Image.FromStream throws ArgumentException for bytes that are not an image,
                    // and the box is then cleared instead of the load failing. The MemoryStream is
                    // not disposed because GDI+ needs the stream for the image's lifetime.
                    picLogo.Image = Image.FromStream(new MemoryStream(logo));
                }
                catch (ArgumentException)
                {
                    picLogo.Image = null;
                }
            }
        }

        /// <summary>
        /// If the dialog is cancelled, the shown logo and newLogoPath stay as they were.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Images (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                setLogoFile(dialog.FileName);
            }
        }

        /// <summary>
        /// Shows the picked file as the new logo; it is stored on Save.
        /// </summary>
        public void setLogoFile(string path)
        {
            try
            {
                // The bytes are read into memory, so the image does not hold the file open.
                // newLogoPath changes only after decoding succeeds, so a bad file shows its
                // message and keeps any earlier pick.
                picLogo.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                newLogoPath = path;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The empty test trims but the length test does not. For example, "   " passes an optional
        /// field but fails a required one, and "abc" followed by nine spaces fails a 10-character
        /// limit.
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

        private bool isValidationSuccessfull()
        {
            checkText(txtCompanyName, true, Constants.COMPANY_NAME_MAX_CHARS);
            checkText(txtStreet, false, Constants.COMPANY_STREET_MAX_CHARS);
            checkText(txtCity, false, Constants.COMPANY_CITY_MAX_CHARS);
            checkText(txtState, false, Constants.COMPANY_STATE_MAX_CHARS);
            checkText(txtZip, false, Constants.COMPANY_ZIP_MAX_CHARS);
            checkText(txtCountry, false, Constants.COMPANY_COUNTRY_MAX_CHARS);
            checkText(txtPhone, false, Constants.COMPANY_PHONE_MAX_CHARS);
            checkText(txtFax, false, Constants.COMPANY_FAX_MAX_CHARS);
            // The errors are read back only after all eight checks have run, so every failing box
            // shows its icon before false is returned.
            foreach (Control c in new Control[] { txtCompanyName, txtStreet, txtCity, txtState, txtZip, txtCountry, txtPhone, txtFax })
            {
                if (!errorProvider1.GetError(c).Equals(""))
                    return false;
            }
            return true;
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
                // The connection is opened only after all parameters are built.
                SqlCommand cmd = new SqlCommand("dbo.P_UpdateCompanyProfile", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // Only the name is trimmed, matching the value saved into COMPANY_NAME; the other
                // fields are sent as typed.
                cmd.Parameters.Add(new SqlParameter("@CompanyName", StringUtils.dbNullIfNull(txtCompanyName.Text.Trim())));
                cmd.Parameters.Add(new SqlParameter("@Street", StringUtils.dbNullIfNull(txtStreet.Text)));
                cmd.Parameters.Add(new SqlParameter("@City", StringUtils.dbNullIfNull(txtCity.Text)));
                cmd.Parameters.Add(new SqlParameter("@State", StringUtils.dbNullIfNull(txtState.Text)));
                cmd.Parameters.Add(new SqlParameter("@Zip", StringUtils.dbNullIfNull(txtZip.Text)));
                cmd.Parameters.Add(new SqlParameter("@Country", StringUtils.dbNullIfNull(txtCountry.Text)));
                cmd.Parameters.Add(new SqlParameter("@Phone", StringUtils.dbNullIfNull(txtPhone.Text)));
                cmd.Parameters.Add(new SqlParameter("@Fax", StringUtils.dbNullIfNull(txtFax.Text)));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));
                SqlParameter parm = new SqlParameter("@ProfileId", SqlDbType.BigInt);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);
                conn.Open();
                cmd.ExecuteNonQuery();
                // Uses the same open connection after the procedure. With no where clause, it
                // writes every row of CompanyProfile, which this form treats as a single row.
                if (newLogoPath != null)
                {
                    SqlCommand logoCmd = new SqlCommand("update CompanyProfile set Logo = @Logo, LogoFileName = @LogoFileName", conn);
                    // A size of -1 maps to varbinary(max), so the whole file is sent. The file is
                    // read again here, so if it is missing, the catch shows the error and the form
                    // stays open.
                    logoCmd.Parameters.Add("@Logo", SqlDbType.VarBinary, -1).Value = File.ReadAllBytes(newLogoPath);
                    logoCmd.Parameters.AddWithValue("@LogoFileName", Path.GetFileName(newLogoPath));
                    logoCmd.ExecuteNonQuery();
                }
                // Set only after every database write has returned.
                Constants.COMPANY_NAME = txtCompanyName.Text.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here skips the logo download and Close, but the finally block still
                // closes the connection.
                return;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // Runs after the connection is closed, and only after a successful save that included
            // a new logo.
            if (newLogoPath != null)
            {
                // Documents take the logo from the LogoPath folder.
                EditTableUtils.downloadLogoToDefaultFolder();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
