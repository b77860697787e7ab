/*
 * Shows a dialog that creates or edits one Contact row and, for a newly created contact, can also
 * link it to a product or a campaign. The owner configures it through the setters: either the
 * plain id setters, or the lookup setters that also disable the account or vendor combo. Load
 * fills the combos and reads the stored row when editing. Only after that does it fill the account
 * and vendor lookups, so the ids read from the row are the ones preselected. Save validates, runs
 * the INSERT or the UPDATE, adds any product or campaign link for a new contact, raises
 * SaveClicked and closes.
 */
using System;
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

        /// <summary>
        /// The lead source is stored by id: the subquery maps the chosen source text to
        /// LeadSource.Id and yields NULL when no row has that text. The trailing SELECT
        /// SCOPE_IDENTITY() returns the ContactId generated by this INSERT.
        /// </summary>
        private const string INSERT_CONTACT = @"INSERT INTO Contact (ContactOwnerId, LeadSourceId, AccountId, VendorId, Prefix, FirstName, LastName,
Title, Email, Department, Phone, HomePhone, OtherPhone, Cell, Fax, DateOfBirth, Assistant, AsstPhone, ReportsTo, EmailOptOut,
SkypeId, AddToQuickBooks, SecondaryEmail, MailingStreet, MailingCity, MailingState, MailingZip, MailingCountry,
OtherStreet, OtherCity, OtherState, OtherZip, OtherCountry, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, (select Id from LeadSource where Source = @LeadSource), @AccountId, @VendorId, @Prefix, @FirstName, @LastName,
@Title, @Email, @Department, @Phone, @HomePhone, @OtherPhone, @Cell, @Fax, @DateOfBirth, @Assistant, @AsstPhone, @ReportsTo, @EmailOptOut,
@SkypeId, @AddToQuickBooks, @SecondaryEmail, @MailingStreet, @MailingCity, @MailingState, @MailingZip, @MailingCountry,
@OtherStreet, @OtherCity, @OtherState, @OtherZip, @OtherCountry, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        /// <summary>
        /// ContactOwnerId and Created are left as they were; only Modified and ModifiedBy are
        /// stamped again.
        /// </summary>
        private const string UPDATE_CONTACT = @"UPDATE Contact SET LeadSourceId = (select Id from LeadSource where Source = @LeadSource),
AccountId = @AccountId, VendorId = @VendorId, Prefix = @Prefix, FirstName = @FirstName, LastName = @LastName, Title = @Title,
Email = @Email, Department = @Department, Phone = @Phone, HomePhone = @HomePhone, OtherPhone = @OtherPhone, Cell = @Cell, Fax = @Fax,
DateOfBirth = @DateOfBirth, Assistant = @Assistant, AsstPhone = @AsstPhone, ReportsTo = @ReportsTo, EmailOptOut = @EmailOptOut,
SkypeId = @SkypeId, AddToQuickBooks = @AddToQuickBooks, SecondaryEmail = @SecondaryEmail, MailingStreet = @MailingStreet,
MailingCity = @MailingCity, MailingState = @MailingState, MailingZip = @MailingZip, MailingCountry = @MailingCountry,
OtherStreet = @OtherStreet, OtherCity = @OtherCity, OtherState = @OtherState, OtherZip = @OtherZip, OtherCountry = @OtherCountry,
Description = @Description, Modified = GETDATE(), ModifiedBy = @UserId WHERE ContactId = @ContactId";

        /// <summary>
        /// Defaults to true; setEditMode, or setIsNew(false) with setContactId, switches to editing
        /// before Load runs.
        /// </summary>
        private bool isNew = true;
        private long contactId;
        private long accountId;
        private long vendorId;
        /// <summary>
        /// When set, Load disables the matching combo so the preset link cannot be changed in the
        /// dialog.
        /// </summary>
        private bool accountLocked;
        private bool vendorLocked;
        private long productId;
        private long campaignId;
        /// <summary>
        /// These two flags take effect only when the dialog creates the contact, and btnSave_Click
        /// also needs the matching productId or campaignId to be above zero.
        /// </summary>
        private bool isNewContactProductRole;
        private bool isNewCampaignMember;
        private RecordFormRules rules = new RecordFormRules();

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

        /// <summary>
        /// Does the same as setIsNew(false) plus setContactId and sets the caption at once; Load
        /// sets the same caption again for any edit.
        /// </summary>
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
            RecordFormRules.fillCombo(cboLeadSource, EditTableUtils.getLeadSourceItems());
            // The member status combo appears only when a new contact is made from a campaign;
            // with two or more items, the entry at index 1 is preselected.
            if (isNew && isNewCampaignMember)
            {
                lblMemberStatus.Visible = cboMemberStatus.Visible = true;
                RecordFormRules.fillLookup(cboMemberStatus, "select Id, Status from MemberStatus order by Id", 0);
                if (cboMemberStatus.Items.Count > 1)
                    cboMemberStatus.SelectedIndex = 1;
            }
            // loadContact must run before the account and vendor lookups below, because it
            // replaces accountId and vendorId with the stored values that those lookups preselect.
            if (!isNew)
            {
                this.Text = "Edit Contact";
                loadContact();
            }
            RecordFormRules.fillLookup(cboAccount, "select AccountId, AccountName from Account order by AccountName", accountId);
            RecordFormRules.fillLookup(cboVendor, "select VendorId, VendorName from Vendor order by VendorName", vendorId);
            // Locking only disables the combos. For an edited contact, the combo shows the stored
            // account or vendor, because loadContact has overwritten the id given to
            // setAccountLookup or setVendorLookup.
            cboAccount.Enabled = !accountLocked;
            cboVendor.Enabled = !vendorLocked;
        }

        private void loadContact()
        {
            // Column order of QUERY_GET_CONTACT: 2 Source, 3 Prefix ... 36 Description.
            RecordFormRules.load(DbQueries.QUERY_GET_CONTACT + contactId, rdr =>
            {
                RecordFormRules.selectItem(cboLeadSource, DataReaderUtils.GetStringOrNull(rdr, 2));
                txtPrefix.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                txtFirstName.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                txtLastName.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
                // Columns 6 and 8 hold the account and vendor ids; columns 7 and 9 are not read
                // here.
                accountId = DataReaderUtils.GetInt64OrNull(rdr, 6);
                vendorId = DataReaderUtils.GetInt64OrNull(rdr, 8);
                // These eight boxes take columns 10 to 17 in array order, so Fax is read from
                // column 16 and Cell from column 17; reordering the array shifts every value.
                TextBox[] boxes = { txtTitle, txtEmail, txtDepartment, txtPhone, txtHomePhone, txtOtherPhone, txtFax, txtCell };
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 10 + i);
                RecordFormRules.setDate(dtpDateOfBirth, rdr, 18);
                txtAssistant.Text = DataReaderUtils.GetStringOrNull(rdr, 19);
                txtAsstPhone.Text = DataReaderUtils.GetStringOrNull(rdr, 20);
                txtReportsTo.Text = DataReaderUtils.GetStringOrNull(rdr, 21);
                chkEmailOptOut.Checked = RecordFormRules.flag(rdr, 22);
                txtSkypeId.Text = DataReaderUtils.GetStringOrNull(rdr, 23);
                chkAddToQuickBooks.Checked = RecordFormRules.flag(rdr, 24);
                txtSecondaryEmail.Text = DataReaderUtils.GetStringOrNull(rdr, 25);
                // The ten address boxes take columns 26 to 35 in addressBoxes order; for example,
                // txtOtherStreet at index 5 reads column 31.
                boxes = addressBoxes();
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 26 + i);
                txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 36);
            });
        }

        /// <summary>
        /// Mailing fields come first, then the Other fields, each group as street, city, state,
        /// zip, country; loadContact, saveContact and registerValidationEvents all depend on this
        /// order.
        /// </summary>
        private TextBox[] addressBoxes()
        {
            return new TextBox[] { txtMailingStreet, txtMailingCity, txtMailingState, txtMailingZip, txtMailingCountry,
                txtOtherStreet, txtOtherCity, txtOtherState, txtOtherZip, txtOtherCountry };
        }

        private bool saveContact()
        {
            // contactId is passed by ref, and btnSave_Click reads it after the save to link a
            // newly created contact to its product or campaign.
            return RecordFormRules.save(isNew ? INSERT_CONTACT : UPDATE_CONTACT, isNew, "@ContactId", ref contactId, p =>
            {
                RecordFormRules.texts(p, cboLeadSource, txtPrefix, txtFirstName, txtLastName, txtTitle, txtEmail, txtDepartment, txtPhone, txtHomePhone,
                    txtOtherPhone, txtCell, txtFax, txtAssistant, txtAsstPhone, txtReportsTo, txtSkypeId, txtSecondaryEmail, txtDescription);
                RecordFormRules.texts(p, addressBoxes());
                // Lookups and the date go through RecordFormRules helpers rather than the text
                // binding above, and the two check boxes are bound as plain booleans.
                p.AddWithValue("@AccountId", RecordFormRules.dbLookup(cboAccount));
                p.AddWithValue("@VendorId", RecordFormRules.dbLookup(cboVendor));
                p.AddWithValue("@DateOfBirth", RecordFormRules.dbDate(dtpDateOfBirth));
                p.AddWithValue("@EmailOptOut", chkEmailOptOut.Checked);
                p.AddWithValue("@AddToQuickBooks", chkAddToQuickBooks.Checked);
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            // isNew is captured before the save so that the links below run only for a contact
            // this dialog has just inserted.
            bool created = isNew;
            if (!saveContact())
                return;
            // A product role or campaign membership is added only when the save succeeded, the
            // matching flag is set and its id is positive; the member status is passed as the
            // combo's text.
            if (created && isNewContactProductRole && productId > 0)
                EditTableUtils.addContactProductRole(contactId, productId);
            if (created && isNewCampaignMember && campaignId > 0)
                EditTableUtils.addCampaignToContact(contactId, campaignId, RecordFormRules.text(cboMemberStatus));
            // SaveClicked fires after the links are made, so listeners see them too.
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
            // Prefix uses a literal limit of 15; txtLastName is the only box here that passes true
            // as the third argument.
            rules.rule(txtPrefix, 15, false, 't');
            rules.rule(txtFirstName, Constants.FIRST_NAME_MAX_CHARS, false, 't');
            rules.rule(txtLastName, Constants.LAST_NAME_MAX_CHARS, true, 't');
            rules.rule(txtTitle, Constants.TITLE_MAX_CHARS, false, 't');
            rules.rule(txtDepartment, Constants.DEPARTMENT_MAX_CHARS, false, 't');
            rules.rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rules.rule(txtSecondaryEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            // All five phone boxes share one length limit.
            foreach (TextBox box in new TextBox[] { txtPhone, txtHomePhone, txtOtherPhone, txtCell, txtAsstPhone })
                rules.rule(box, Constants.PHONE_MAX_CHARS, false, 't');
            rules.rule(txtFax, Constants.FAX_MAX_CHARS, false, 't');
            rules.rule(txtSkypeId, Constants.SKYPEID_MAX_CHARS, false, 't');
            rules.rule(txtAssistant, Constants.ASSISTANT_MAX_CHARS, false, 't');
            rules.rule(txtReportsTo, Constants.REPORTS_TO_MAX_CHARS, false, 't');
            int[] max = { Constants.STREET_MAX_CHARS, Constants.CITY_MAX_CHARS, Constants.STATE_MAX_CHARS, Constants.ZIP_MAX_CHARS, Constants.COUNTRY_MAX_CHARS };
            TextBox[] boxes = addressBoxes();
            // max is indexed by i % 5 because addressBoxes repeats the street, city, state, zip,
            // country order twice. For example, i = 7 is txtOtherState, and 7 % 5 = 2 picks
            // STATE_MAX_CHARS.
            for (int i = 0; i < boxes.Length; i++)
                rules.rule(boxes[i], max[i % 5], false, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
