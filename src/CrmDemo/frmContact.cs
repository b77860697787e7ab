using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one contact. From an account or vendor the contact is linked to it, from a
    /// product it gets a product role, and from a campaign it becomes a campaign member.
    /// </summary>
    public partial class frmContact : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_CONTACT = @"INSERT INTO Contact (ContactOwnerId, LeadSourceId, AccountId, VendorId, Prefix, FirstName, LastName,
Title, Email, Department, Phone, HomePhone, OtherPhone, Cell, Fax, DateOfBirth, Assistant, AsstPhone, ReportsTo, EmailOptOut,
SkypeId, AddToQuickBooks, SecondaryEmail, MailingStreet, MailingCity, MailingState, MailingZip, MailingCountry,
OtherStreet, OtherCity, OtherState, OtherZip, OtherCountry, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, (select Id from LeadSource where Source = @LeadSource), @AccountId, @VendorId, @Prefix, @FirstName, @LastName,
@Title, @Email, @Department, @Phone, @HomePhone, @OtherPhone, @Cell, @Fax, @DateOfBirth, @Assistant, @AsstPhone, @ReportsTo, @EmailOptOut,
@SkypeId, @AddToQuickBooks, @SecondaryEmail, @MailingStreet, @MailingCity, @MailingState, @MailingZip, @MailingCountry,
@OtherStreet, @OtherCity, @OtherState, @OtherZip, @OtherCountry, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_CONTACT = @"UPDATE Contact SET LeadSourceId = (select Id from LeadSource where Source = @LeadSource),
AccountId = @AccountId, VendorId = @VendorId, Prefix = @Prefix, FirstName = @FirstName, LastName = @LastName, Title = @Title,
Email = @Email, Department = @Department, Phone = @Phone, HomePhone = @HomePhone, OtherPhone = @OtherPhone, Cell = @Cell, Fax = @Fax,
DateOfBirth = @DateOfBirth, Assistant = @Assistant, AsstPhone = @AsstPhone, ReportsTo = @ReportsTo, EmailOptOut = @EmailOptOut,
SkypeId = @SkypeId, AddToQuickBooks = @AddToQuickBooks, SecondaryEmail = @SecondaryEmail, MailingStreet = @MailingStreet,
MailingCity = @MailingCity, MailingState = @MailingState, MailingZip = @MailingZip, MailingCountry = @MailingCountry,
OtherStreet = @OtherStreet, OtherCity = @OtherCity, OtherState = @OtherState, OtherZip = @OtherZip, OtherCountry = @OtherCountry,
Description = @Description, Modified = GETDATE(), ModifiedBy = @UserId WHERE ContactId = @ContactId";

        private bool isNew = true;
        private long contactId;
        private long accountId;
        private long vendorId;
        private bool accountLocked;
        private bool vendorLocked;
        private long productId;
        private long campaignId;
        private bool isNewContactProductRole;
        private bool isNewCampaignMember;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmContact()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setContactId(long contactId)
        {
            this.contactId = contactId;
        }

        public void setEditMode(long contactId)
        {
            setIsNew(false);
            setContactId(contactId);
            this.Text = "Edit Contact";
        }

        /// <summary>Presets the account of a new contact; an edited contact keeps its stored account.</summary>
        public void setAccountId(long accountId)
        {
            this.accountId = accountId;
        }

        /// <summary>Presets the vendor of a new contact; an edited contact keeps its stored vendor.</summary>
        public void setVendorId(long vendorId)
        {
            this.vendorId = vendorId;
        }

        /// <summary>Links the contact to this account and locks the choice.</summary>
        public void setAccountLookup(long accountId)
        {
            setAccountId(accountId);
            accountLocked = true;
        }

        /// <summary>Links the contact to this vendor and locks the choice.</summary>
        public void setVendorLookup(long vendorId)
        {
            setVendorId(vendorId);
            vendorLocked = true;
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public void setIsNewContactProductRole(bool value)
        {
            isNewContactProductRole = value;
        }

        public void setIsNewCampaignMember(bool value)
        {
            isNewCampaignMember = value;
        }

        public void setCampaignId(long campaignId)
        {
            this.campaignId = campaignId;
        }

        private void frmContact_Load(object sender, EventArgs e)
        {
            fillCombo(cboLeadSource, EditTableUtils.getLeadSourceItems());
            if (isNew && isNewCampaignMember)
            {
                lblMemberStatus.Visible = cboMemberStatus.Visible = true;
                fillLookup(cboMemberStatus, "select Id, Status from MemberStatus order by Id", 0);
                if (cboMemberStatus.Items.Count > 1)
                    cboMemberStatus.SelectedIndex = 1;
            }
            if (!isNew)
            {
                this.Text = "Edit Contact";
                loadContact();
            }
            fillLookup(cboAccount, "select AccountId, AccountName from Account order by AccountName", accountId);
            fillLookup(cboVendor, "select VendorId, VendorName from Vendor order by VendorName", vendorId);
            cboAccount.Enabled = !accountLocked;
            cboVendor.Enabled = !vendorLocked;
        }

        private void loadContact()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_CONTACT: 2 Source, 3 Prefix ... 36 Description.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_CONTACT + contactId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    selectItem(cboLeadSource, DataReaderUtils.GetStringOrNull(rdr, 2));
                    txtPrefix.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                    txtFirstName.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                    txtLastName.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
                    accountId = DataReaderUtils.GetInt64OrNull(rdr, 6);
                    vendorId = DataReaderUtils.GetInt64OrNull(rdr, 8);
                    TextBox[] boxes = { txtTitle, txtEmail, txtDepartment, txtPhone, txtHomePhone, txtOtherPhone, txtFax, txtCell };
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 10 + i);
                    setDate(dtpDateOfBirth, rdr, 18);
                    txtAssistant.Text = DataReaderUtils.GetStringOrNull(rdr, 19);
                    txtAsstPhone.Text = DataReaderUtils.GetStringOrNull(rdr, 20);
                    txtReportsTo.Text = DataReaderUtils.GetStringOrNull(rdr, 21);
                    chkEmailOptOut.Checked = flag(rdr, 22);
                    txtSkypeId.Text = DataReaderUtils.GetStringOrNull(rdr, 23);
                    chkAddToQuickBooks.Checked = flag(rdr, 24);
                    txtSecondaryEmail.Text = DataReaderUtils.GetStringOrNull(rdr, 25);
                    boxes = addressBoxes();
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 26 + i);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 36);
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

        private TextBox[] addressBoxes()
        {
            return new TextBox[] { txtMailingStreet, txtMailingCity, txtMailingState, txtMailingZip, txtMailingCountry,
                txtOtherStreet, txtOtherCity, txtOtherState, txtOtherZip, txtOtherCountry };
        }

        private bool saveContact()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_CONTACT : UPDATE_CONTACT, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@ContactId", contactId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@LeadSource", dbText(cboLeadSource));
                cmd.Parameters.AddWithValue("@AccountId", dbId(lookupId(cboAccount)));
                cmd.Parameters.AddWithValue("@VendorId", dbId(lookupId(cboVendor)));
                TextBox[] boxes = { txtPrefix, txtFirstName, txtLastName, txtTitle, txtEmail, txtDepartment, txtPhone, txtHomePhone,
                    txtOtherPhone, txtCell, txtFax, txtAssistant, txtAsstPhone, txtReportsTo, txtSkypeId, txtSecondaryEmail, txtDescription };
                foreach (TextBox box in boxes)
                    cmd.Parameters.AddWithValue("@" + box.Name.Substring(3), dbText(box));
                foreach (TextBox box in addressBoxes())
                    cmd.Parameters.AddWithValue("@" + box.Name.Substring(3), dbText(box));
                cmd.Parameters.AddWithValue("@DateOfBirth", dbDate(dtpDateOfBirth));
                cmd.Parameters.AddWithValue("@EmailOptOut", chkEmailOptOut.Checked);
                cmd.Parameters.AddWithValue("@AddToQuickBooks", chkAddToQuickBooks.Checked);
                if (isNew)
                    contactId = Convert.ToInt64(cmd.ExecuteScalar());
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
            bool created = isNew;
            if (!saveContact())
                return;
            if (created && isNewContactProductRole && productId > 0)
                EditTableUtils.addContactProductRole(contactId, productId);
            if (created && isNewCampaignMember && campaignId > 0)
                EditTableUtils.addCampaignToContact(contactId, campaignId, text(cboMemberStatus));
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
            rule(txtPrefix, 15, false, 't');
            rule(txtFirstName, Constants.FIRST_NAME_MAX_CHARS, false, 't');
            rule(txtLastName, Constants.LAST_NAME_MAX_CHARS, true, 't');
            rule(txtTitle, Constants.TITLE_MAX_CHARS, false, 't');
            rule(txtDepartment, Constants.DEPARTMENT_MAX_CHARS, false, 't');
            rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rule(txtSecondaryEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            foreach (TextBox box in new TextBox[] { txtPhone, txtHomePhone, txtOtherPhone, txtCell, txtAsstPhone })
                rule(box, Constants.PHONE_MAX_CHARS, false, 't');
            rule(txtFax, Constants.FAX_MAX_CHARS, false, 't');
            rule(txtSkypeId, Constants.SKYPEID_MAX_CHARS, false, 't');
            rule(txtAssistant, Constants.ASSISTANT_MAX_CHARS, false, 't');
            rule(txtReportsTo, Constants.REPORTS_TO_MAX_CHARS, false, 't');
            int[] max = { Constants.STREET_MAX_CHARS, Constants.CITY_MAX_CHARS, Constants.STATE_MAX_CHARS, Constants.ZIP_MAX_CHARS, Constants.COUNTRY_MAX_CHARS };
            TextBox[] boxes = addressBoxes();
            for (int i = 0; i < boxes.Length; i++)
                rule(boxes[i], max[i % 5], false, 't');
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

        private static bool flag(IDataRecord r, int i)
        {
            return !r.IsDBNull(i) && Convert.ToBoolean(r.GetValue(i));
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

        private static object dbDate(DateTimePicker d)
        {
            return d.Checked ? (object)d.Value.Date : DBNull.Value;
        }

        private static void setDate(DateTimePicker d, IDataRecord r, int i)
        {
            d.Checked = !r.IsDBNull(i);
            if (d.Checked)
                d.Value = Convert.ToDateTime(r.GetValue(i));
        }

        /// <summary>
        /// Fills a record combo from sql (id, then name columns joined by spaces) after an empty
        /// item, and selects the record id.
        /// </summary>
        private static void fillLookup(ComboBox cbo, string sql, long id)
        {
            cbo.Items.Clear();
            cbo.Items.Add(new LookupItem(0, ""));
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlDataReader rdr = new SqlCommand(sql, conn).ExecuteReader();
                while (rdr.Read())
                {
                    List<string> name = new List<string>();
                    for (int i = 1; i < rdr.FieldCount; i++)
                        if (!rdr.IsDBNull(i))
                            name.Add(DataReaderUtils.GetStringOrNull(rdr, i));
                    LookupItem item = new LookupItem(DataReaderUtils.GetInt64OrNull(rdr, 0), string.Join(" ", name));
                    cbo.Items.Add(item);
                    if (item.id == id)
                        cbo.SelectedItem = item;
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
            if (cbo.SelectedIndex < 0)
                cbo.SelectedIndex = 0;
        }

        private class LookupItem
        {
            public long id;
            public string name;

            public LookupItem(long id, string name)
            {
                this.id = id;
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }
        }

        private static long lookupId(ComboBox cbo)
        {
            LookupItem item = cbo.SelectedItem as LookupItem;
            return item == null ? 0 : item.id;
        }

        private static object dbId(long id)
        {
            return id > 0 ? (object)id : DBNull.Value;
        }
        #endregion
    }
}
