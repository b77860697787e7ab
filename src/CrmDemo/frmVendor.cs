/*
 * Creates a new vendor or edits an existing one. setEditMode must be called before the form loads,
 * because Load checks isNew to decide whether to read the vendor row. Field rules are registered
 * at construction and checked on Save. The insert or update runs through RecordFormRules with the
 * field list that fields() returns.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits one vendor.</summary>
    public partial class frmVendor : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// The GL account is stored by looking up the chosen account text, so text with no match
        /// stores a null GLAccountId. SCOPE_IDENTITY returns the new vendor id.
        /// </summary>
        private const string INSERT_VENDOR = @"INSERT INTO Vendor (VendorOwnerId, VendorName, Phone, Email, Website, Category, GLAccountId,
Street, City, State, Zip, Country, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, @VendorName, @Phone, @Email, @Website, @Category, (select Id from GLAccount where Account = @GLAccount),
@Street, @City, @State, @Zip, @Country, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        /// <summary>
        /// Owner and Created are left unchanged; only Modified and ModifiedBy are refreshed.
        /// </summary>
        private const string UPDATE_VENDOR = @"UPDATE Vendor SET VendorName = @VendorName, Phone = @Phone, Email = @Email, Website = @Website,
Category = @Category, GLAccountId = (select Id from GLAccount where Account = @GLAccount), Street = @Street, City = @City,
State = @State, Zip = @Zip, Country = @Country, Description = @Description, Modified = GETDATE(), ModifiedBy = @UserId
WHERE VendorId = @VendorId";

        private bool isNew = true;
        private long vendorId;
        private RecordFormRules rules = new RecordFormRules();

        public frmVendor()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        /// <summary>
        /// Switching to edit mode also changes the save statement from insert to update.
        /// </summary>
        public void setEditMode(long vendorId)
        {
            isNew = false;
            this.vendorId = vendorId;
            this.Text = "Edit Vendor";
        }

        private void frmVendor_Load(object sender, EventArgs e)
        {
            // The GL account combo is filled before loadVendor so that selectItem has items to
            // match.
            RecordFormRules.fillCombo(cboGLAccount, EditTableUtils.getGLAccountItems());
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
            // The vendor id is appended to the query text. Each control reads column 2 + i, so i =
            // 0 reads column 2 (name) and i = 4 reads column 6 into the GL account combo.
            RecordFormRules.load(DbQueries.QUERY_GET_VENDOR + vendorId, rdr =>
            {
                Control[] boxes = fields();
                for (int i = 0; i < boxes.Length; i++)
                {
                    if (boxes[i] is ComboBox)
                        RecordFormRules.selectItem((ComboBox)boxes[i], DataReaderUtils.GetStringOrNull(rdr, 2 + i));
                    else
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 2 + i);
                }
            });
        }

        private bool saveVendor()
        {
            // vendorId is passed by reference, so the save helper may assign it, for example after
            // an insert.
            return RecordFormRules.save(isNew ? INSERT_VENDOR : UPDATE_VENDOR, isNew, "@VendorId", ref vendorId, p =>
            {
                RecordFormRules.texts(p, fields());
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed check returns before anything is written and leaves the form open.
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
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
            // Only the vendor name passes true as the third argument; the other fields pass false.
            rules.rule(txtVendorName, Constants.VENDOR_NAME_MAX_CHARS, true, 't');
            rules.rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rules.rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rules.rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rules.rule(txtCategory, Constants.CATEGORY_MAX_CHARS, false, 't');
            rules.rule(txtStreet, Constants.STREET_MAX_CHARS, false, 't');
            rules.rule(txtCity, Constants.CITY_MAX_CHARS, false, 't');
            rules.rule(txtState, Constants.STATE_MAX_CHARS, false, 't');
            rules.rule(txtZip, Constants.ZIP_MAX_CHARS, false, 't');
            rules.rule(txtCountry, Constants.COUNTRY_MAX_CHARS, false, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
