using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one account. A member account gets its parent preset, and from a product
    /// the new account is linked to that product.
    /// </summary>
    public partial class frmAccount : Form
    {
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

        private bool isNew = true;
        private long accountId;
        private long parentAccountId;
        private long productId;
        private bool isNewAccountProductRole;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmAccount()
        {
            InitializeComponent();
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
            fillCombo(cboRating, EditTableUtils.getRatingItems());
            fillCombo(cboType, EditTableUtils.getAccountTypeItems());
            fillCombo(cboOwnership, EditTableUtils.getOwnershipItems());
            fillCombo(cboIndustry, EditTableUtils.getIndustryItems());
            if (!isNew)
            {
                this.Text = "Edit Account";
                loadAccount();
            }
            fillLookup(cboParentAccount, "select AccountId, AccountName from Account order by AccountName", parentAccountId);
            // An account cannot be its own parent.
            for (int i = 1; !isNew && i < cboParentAccount.Items.Count; i++)
                if (((LookupItem)cboParentAccount.Items[i]).id == accountId)
                    cboParentAccount.Items.RemoveAt(i--);
        }

        private void loadAccount()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_ACCOUNT: 2 Rating, 3 AccountName ... 27 Description, 31 SICCode.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_ACCOUNT + accountId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    selectItem(cboRating, DataReaderUtils.GetStringOrNull(rdr, 2));
                    txtAccountName.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                    txtAccountSite.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                    txtPhone.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
                    txtFax.Text = DataReaderUtils.GetStringOrNull(rdr, 6);
                    parentAccountId = DataReaderUtils.GetInt64OrNull(rdr, 7);
                    txtWebsite.Text = DataReaderUtils.GetStringOrNull(rdr, 9);
                    txtAccountNumber.Text = DataReaderUtils.GetStringOrNull(rdr, 10);
                    txtTickerSymbol.Text = DataReaderUtils.GetStringOrNull(rdr, 11);
                    selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 12));
                    selectItem(cboOwnership, DataReaderUtils.GetStringOrNull(rdr, 13));
                    selectItem(cboIndustry, DataReaderUtils.GetStringOrNull(rdr, 14));
                    txtEmployees.Text = DataReaderUtils.GetStringOrNull(rdr, 15);
                    txtAnnualRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 16);
                    TextBox[] boxes = addressBoxes();
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 17 + i);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 27);
                    txtSICCode.Text = DataReaderUtils.GetStringOrNull(rdr, 31);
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
            return new TextBox[] { txtBillingStreet, txtBillingCity, txtBillingState, txtBillingZip, txtBillingCountry,
                txtShippingStreet, txtShippingCity, txtShippingState, txtShippingZip, txtShippingCountry };
        }

        private bool saveAccount()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_ACCOUNT : UPDATE_ACCOUNT, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@AccountId", accountId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@Rating", dbText(cboRating));
                cmd.Parameters.AddWithValue("@AccountName", dbText(txtAccountName));
                cmd.Parameters.AddWithValue("@AccountSite", dbText(txtAccountSite));
                cmd.Parameters.AddWithValue("@Phone", dbText(txtPhone));
                cmd.Parameters.AddWithValue("@Fax", dbText(txtFax));
                cmd.Parameters.AddWithValue("@ParentAccountId", dbId(lookupId(cboParentAccount)));
                cmd.Parameters.AddWithValue("@Website", dbText(txtWebsite));
                cmd.Parameters.AddWithValue("@AccountNumber", dbText(txtAccountNumber));
                cmd.Parameters.AddWithValue("@TickerSymbol", dbText(txtTickerSymbol));
                cmd.Parameters.AddWithValue("@Type", dbText(cboType));
                cmd.Parameters.AddWithValue("@Ownership", dbText(cboOwnership));
                cmd.Parameters.AddWithValue("@Industry", dbText(cboIndustry));
                cmd.Parameters.AddWithValue("@Employees", dbNumber(txtEmployees));
                cmd.Parameters.AddWithValue("@AnnualRevenue", dbNumber(txtAnnualRevenue));
                cmd.Parameters.AddWithValue("@SICCode", dbText(txtSICCode));
                foreach (TextBox box in addressBoxes())
                    cmd.Parameters.AddWithValue("@" + box.Name.Substring(3), dbText(box));
                cmd.Parameters.AddWithValue("@Description", dbText(txtDescription));
                if (isNew)
                    accountId = Convert.ToInt64(cmd.ExecuteScalar());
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
            if (!saveAccount())
                return;
            if (created && isNewAccountProductRole && productId > 0)
                EditTableUtils.addAccountProductRole(accountId, productId);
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
            rule(txtAccountName, Constants.ACCOUNT_NAME_MAX_CHARS, true, 't');
            rule(txtAccountSite, Constants.ACCOUNT_SITE_MAX_CHARS, false, 't');
            rule(txtAccountNumber, Constants.CUSTOMER_NO_MAX_CHARS, false, 't');
            rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rule(txtFax, Constants.FAX_MAX_CHARS, false, 't');
            rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rule(txtTickerSymbol, Constants.TICKER_SYMBOL_MAX_CHARS, false, 't');
            rule(txtEmployees, 9, false, 'w');
            rule(txtAnnualRevenue, 15, false, 'n');
            rule(txtSICCode, Constants.SIC_CODE_MAX_CHARS, false, 't');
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

        private static object dbNumber(Control c)
        {
            string v = text(c);
            return v == null ? (object)DBNull.Value : Convert.ToDecimal(v);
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
