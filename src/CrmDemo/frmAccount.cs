/*
 * Creates or edits one Account row. The opener sets the mode and any preset parent or product
 * through the setters before the form loads, because Load reads those fields. Load fills the four
 * fixed combos, reads the stored row when editing, and then builds the parent list. Save first
 * checks the rules registered in the constructor, then runs the INSERT or the UPDATE, and may link
 * the new account to a product. It then raises SaveClicked and closes.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one account. A member account gets its parent preset, and from a product
    /// the new account is linked to that product.
    /// </summary>
    public partial class frmAccount : Form
    {
        /// <summary>
        /// SaveClicked is raised only after a successful save, before the form closes, so the
        /// opener can refresh its own view.
        /// </summary>
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_ACCOUNT = @"INSERT INTO Account (AccountOwnerId, RatingId, AccountName, AccountSite, Phone, Fax, ParentAccountId,
Website, AccountNumber, TickerSymbol, AccountTypeId, OwnershipId, IndustryId, Employees, AnnualRevenue, SICCode,
BillingStreet, BillingCity, BillingState, BillingZip, BillingCountry, ShippingStreet, ShippingCity, ShippingState, ShippingZip,
ShippingCountry, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, (select Id from Rating where Rating = @Rating), @AccountName, @AccountSite, @Phone, @Fax, @ParentAccountId,
@Website, @AccountNumber, @TickerSymbol, (select Id from AccountType where Type = @Type),
(select Id from Ownership where Ownership = @Ownership), (select Id from Industry where Industry = @Industry),
@Employees, @AnnualRevenue, @SICCode, @BillingStreet, @BillingCity, @BillingState, @BillingZip, @BillingCountry,
@ShippingStreet, @ShippingCity, @ShippingState, @ShippingZip, @ShippingCountry, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_ACCOUNT = @"UPDATE Account SET RatingId = (select Id from Rating where Rating = @Rating),
AccountName = @AccountName, AccountSite = @AccountSite, Phone = @Phone, Fax = @Fax, ParentAccountId = @ParentAccountId,
Website = @Website, AccountNumber = @AccountNumber, TickerSymbol = @TickerSymbol,
AccountTypeId = (select Id from AccountType where Type = @Type), OwnershipId = (select Id from Ownership where Ownership = @Ownership),
IndustryId = (select Id from Industry where Industry = @Industry), Employees = @Employees, AnnualRevenue = @AnnualRevenue,
SICCode = @SICCode, BillingStreet = @BillingStreet, BillingCity = @BillingCity, BillingState = @BillingState,
BillingZip = @BillingZip, BillingCountry = @BillingCountry, ShippingStreet = @ShippingStreet, ShippingCity = @ShippingCity,
ShippingState = @ShippingState, ShippingZip = @ShippingZip, ShippingCountry = @ShippingCountry, Description = @Description,
Modified = GETDATE(), ModifiedBy = @UserId WHERE AccountId = @AccountId";

        /// <summary>
        /// True until setEditMode or setIsNew(false); it chooses between the INSERT and the UPDATE
        /// and whether Load reads a stored row.
        /// </summary>
        private bool isNew = true;
        private long accountId;
        private long parentAccountId;
        /// <summary>
        /// Used only for a newly created account, and only when isNewAccountProductRole is also
        /// set.
        /// </summary>
        private long productId;
        private bool isNewAccountProductRole;
        /// <summary>
        /// Holds the per-control limits registered in the constructor; btnSave_Click checks them
        /// before any database work.
        /// </summary>
        private RecordFormRules rules = new RecordFormRules();

        public frmAccount()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the rules attach to controls that exist
            // only after it.
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setAccountId(long accountId)
        {
            this.accountId = accountId;
        }

        /// <summary>
        /// Both this and Load set the edit title, so a caller that uses setIsNew(false) directly
        /// still gets the right caption.
        /// </summary>
        public void setEditMode(long accountId)
        {
            setIsNew(false);
            setAccountId(accountId);
            this.Text = "Edit Account";
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public void setIsNewAccountProductRole(bool value)
        {
            isNewAccountProductRole = value;
        }

        /// <summary>Presets the parent account; an edited account keeps the parent it has stored.</summary>
        public void setParentAccountId(long parentAccountId)
        {
            this.parentAccountId = parentAccountId;
        }

        /// <summary>Presets the account in view as the parent of a new member account.</summary>
        public void setParentAccountNameByAccountId(long accountId)
        {
            setParentAccountId(accountId);
        }

        private void frmAccount_Load(object sender, EventArgs e)
        {
            // The combos are filled before loadAccount so that selectItem can find the stored
            // values among their items.
            RecordFormRules.fillCombo(cboRating, EditTableUtils.getRatingItems());
            RecordFormRules.fillCombo(cboType, EditTableUtils.getAccountTypeItems());
            RecordFormRules.fillCombo(cboOwnership, EditTableUtils.getOwnershipItems());
            RecordFormRules.fillCombo(cboIndustry, EditTableUtils.getIndustryItems());
            if (!isNew)
            {
                this.Text = "Edit Account";
                loadAccount();
            }
            // This runs after loadAccount so that the stored parent is the one selected. The loop
            // below then drops the account itself from the choices. It starts at index 1 and steps
            // back after each removal so that no item is skipped.
            RecordFormRules.fillLookup(cboParentAccount, "select AccountId, AccountName from Account order by AccountName", parentAccountId);
            // An account cannot be its own parent.
            for (int i = 1; !isNew && i < cboParentAccount.Items.Count; i++)
                if (((RecordEditHelper.Item)cboParentAccount.Items[i]).Id == accountId)
                    cboParentAccount.Items.RemoveAt(i--);
        }

        private void loadAccount()
        {
            // Column order of QUERY_GET_ACCOUNT: 2 Rating, 3 AccountName ... 27 Description, 31 SICCode.
            RecordFormRules.load(DbQueries.QUERY_GET_ACCOUNT + accountId, rdr =>
            {
                // The indices follow QUERY_GET_ACCOUNT; if that query changes, these reads must
                // change with it.
                RecordFormRules.selectItem(cboRating, DataReaderUtils.GetStringOrNull(rdr, 2));
                txtAccountName.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                txtAccountSite.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                txtPhone.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
                txtFax.Text = DataReaderUtils.GetStringOrNull(rdr, 6);
                // Overwrites any parent preset by the opener with the parent stored on the row.
                parentAccountId = DataReaderUtils.GetInt64OrNull(rdr, 7);
                txtWebsite.Text = DataReaderUtils.GetStringOrNull(rdr, 9);
                txtAccountNumber.Text = DataReaderUtils.GetStringOrNull(rdr, 10);
                txtTickerSymbol.Text = DataReaderUtils.GetStringOrNull(rdr, 11);
                RecordFormRules.selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 12));
                RecordFormRules.selectItem(cboOwnership, DataReaderUtils.GetStringOrNull(rdr, 13));
                RecordFormRules.selectItem(cboIndustry, DataReaderUtils.GetStringOrNull(rdr, 14));
                txtEmployees.Text = DataReaderUtils.GetStringOrNull(rdr, 15);
                txtAnnualRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 16);
                // The address boxes read consecutive columns in addressBoxes order: i = 5 puts
                // column 22 into txtShippingStreet, and i = 9 puts column 26 into
                // txtShippingCountry.
                TextBox[] boxes = addressBoxes();
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 17 + i);
                txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 27);
                txtSICCode.Text = DataReaderUtils.GetStringOrNull(rdr, 31);
            });
        }

        /// <summary>
        /// Five billing boxes and then five shipping boxes, each in street, city, state, zip and
        /// country order. loadAccount, saveAccount and registerValidationEvents all rely on this
        /// order, so reordering it changes what is loaded, saved and limited.
        /// </summary>
        private TextBox[] addressBoxes()
        {
            return new TextBox[] { txtBillingStreet, txtBillingCity, txtBillingState, txtBillingZip, txtBillingCountry,
                txtShippingStreet, txtShippingCity, txtShippingState, txtShippingZip, txtShippingCountry };
        }

        private bool saveAccount()
        {
            // accountId goes by ref, so save may set it. The INSERT's trailing SELECT
            // SCOPE_IDENTITY() yields the new row's id, which btnSave_Click then uses for the
            // product link. A false result leaves the form open.
            return RecordFormRules.save(isNew ? INSERT_ACCOUNT : UPDATE_ACCOUNT, isNew, "@AccountId", ref accountId, p =>
            {
                // Together these controls cover every column value in both statements. Employees
                // and annual revenue go through numbers instead of texts.
                RecordFormRules.texts(p, cboRating, txtAccountName, txtAccountSite, txtPhone, txtFax, txtWebsite, txtAccountNumber, txtTickerSymbol,
                    cboType, cboOwnership, cboIndustry, txtSICCode, txtDescription);
                RecordFormRules.texts(p, addressBoxes());
                RecordFormRules.numbers(p, txtEmployees, txtAnnualRevenue);
                // The parent comes from the lookup combo, not from parentAccountId, so a parent
                // the user changed on the form is the one saved.
                p.AddWithValue("@ParentAccountId", RecordFormRules.dbLookup(cboParentAccount));
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            bool created = isNew;
            if (!saveAccount())
                return;
            // Links the product only when a new account was created, the product role was
            // requested and a productId above zero was set; edits never add a link.
            if (created && isNewAccountProductRole && productId > 0)
                EditTableUtils.addAccountProductRole(accountId, productId);
            // Raised after the product link, so listeners already see the linked account.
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
            // Only the account name is required; every other field may be left empty but is held
            // to its length limit.
            rules.rule(txtAccountName, Constants.ACCOUNT_NAME_MAX_CHARS, true, 't');
            rules.rule(txtAccountSite, Constants.ACCOUNT_SITE_MAX_CHARS, false, 't');
            rules.rule(txtAccountNumber, Constants.CUSTOMER_NO_MAX_CHARS, false, 't');
            rules.rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rules.rule(txtFax, Constants.FAX_MAX_CHARS, false, 't');
            rules.rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rules.rule(txtTickerSymbol, Constants.TICKER_SYMBOL_MAX_CHARS, false, 't');
            rules.rule(txtEmployees, 9, false, 'w');
            rules.rule(txtAnnualRevenue, 15, false, 'n');
            rules.rule(txtSICCode, Constants.SIC_CODE_MAX_CHARS, false, 't');
            int[] max = { Constants.STREET_MAX_CHARS, Constants.CITY_MAX_CHARS, Constants.STATE_MAX_CHARS, Constants.ZIP_MAX_CHARS, Constants.COUNTRY_MAX_CHARS };
            TextBox[] boxes = addressBoxes();
            // The limits repeat every five boxes: i = 7 (txtShippingState) takes max[7 % 5] =
            // max[2], the state limit, the same as txtBillingState at i = 2.
            for (int i = 0; i < boxes.Length; i++)
                rules.rule(boxes[i], max[i % 5], false, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
