using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one case. Opened from an account, contact, opportunity or product, the new
    /// case is linked to that record.
    /// </summary>
    public partial class frmCase : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_CASE = @"INSERT INTO [Case] (CaseOwnerId, ProductId, CaseTypeId, CaseStatusId, CaseOriginId, CasePriorityId,
CaseReasonId, Subject, RelatedToContactId, AccountId, OpportunityId, ReportedBy, Phone, Email, Description, InternalComments,
Created, Modified, ModifiedBy)
VALUES (@UserId, @ProductId, (select Id from CaseType where Type = @Type), (select Id from CaseStatus where Status = @Status),
(select Id from CaseOrigin where Origin = @Origin), (select Id from CasePriority where Priority = @Priority),
(select Id from CaseReason where Reason = @Reason), @Subject, @ContactId, @AccountId, @OpportunityId, @ReportedBy, @Phone, @Email,
@Description, @InternalComments, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_CASE = @"UPDATE [Case] SET ProductId = @ProductId, CaseTypeId = (select Id from CaseType where Type = @Type),
CaseStatusId = (select Id from CaseStatus where Status = @Status), CaseOriginId = (select Id from CaseOrigin where Origin = @Origin),
CasePriorityId = (select Id from CasePriority where Priority = @Priority), CaseReasonId = (select Id from CaseReason where Reason = @Reason),
Subject = @Subject, RelatedToContactId = @ContactId, AccountId = @AccountId, OpportunityId = @OpportunityId, ReportedBy = @ReportedBy,
Phone = @Phone, Email = @Email, Description = @Description, InternalComments = @InternalComments,
Modified = GETDATE(), ModifiedBy = @UserId WHERE CaseNumber = @CaseNumber";

        private bool isNew = true;
        private long caseId;
        // Record links by module: ids and whether the caller fixed them.
        private Dictionary<string, long> linkIds = new Dictionary<string, long> { { "Account", 0 }, { "Contact", 0 }, { "Opportunity", 0 }, { "Product", 0 } };
        private List<string> lockedLinks = new List<string>();
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmCase()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setCaseId(long caseId)
        {
            this.caseId = caseId;
        }

        public void setEditMode(long caseId)
        {
            setIsNew(false);
            setCaseId(caseId);
            this.Text = "Edit Case";
        }

        public void setAccountLookup(long accountId)
        {
            setLookup("Account", accountId);
        }

        public void setContactLookup(long contactId)
        {
            setLookup("Contact", contactId);
        }

        public void setOpportunityLookup(long opportunityId)
        {
            setLookup("Opportunity", opportunityId);
        }

        public void setProductLookup(long productId)
        {
            setLookup("Product", productId);
        }

        private void setLookup(string module, long id)
        {
            linkIds[module] = id;
            lockedLinks.Add(module);
        }

        private void frmCase_Load(object sender, EventArgs e)
        {
            fillCombo(cboType, EditTableUtils.getCaseTypeItems());
            fillCombo(cboStatus, EditTableUtils.getCaseStatusItems());
            fillCombo(cboOrigin, EditTableUtils.getCaseOriginItems());
            fillCombo(cboPriority, EditTableUtils.getCasePriorityItems());
            fillCombo(cboReason, EditTableUtils.getCaseReasonItems());
            if (!isNew)
            {
                this.Text = "Edit Case";
                loadCase();
            }
            fillLookup(cboAccount, "select AccountId, AccountName from Account order by AccountName", linkIds["Account"]);
            fillLookup(cboContact, "select ContactId, FirstName, LastName from Contact order by FirstName, LastName", linkIds["Contact"]);
            fillLookup(cboOpportunity, "select OpportunityId, OpportunityName from Opportunity order by OpportunityName", linkIds["Opportunity"]);
            fillLookup(cboProduct, "select ProductId, ProductName from Product order by ProductName", linkIds["Product"]);
            cboAccount.Enabled = !lockedLinks.Contains("Account");
            cboContact.Enabled = !lockedLinks.Contains("Contact");
            cboOpportunity.Enabled = !lockedLinks.Contains("Opportunity");
            cboProduct.Enabled = !lockedLinks.Contains("Product");
        }

        private void loadCase()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_CASE: 2 ProductId, 4 Type, 5 Status, 6 Origin, 7 Priority, 8 Reason, 9 ContactId,
                // 11 AccountId, 13 OpportunityId, 15 Subject, 16 ReportedBy, 17 Phone, 18 Email, 19 Description, 20 InternalComments.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_CASE + caseId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    linkIds["Product"] = DataReaderUtils.GetInt64OrNull(rdr, 2);
                    selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 4));
                    selectItem(cboStatus, DataReaderUtils.GetStringOrNull(rdr, 5));
                    selectItem(cboOrigin, DataReaderUtils.GetStringOrNull(rdr, 6));
                    selectItem(cboPriority, DataReaderUtils.GetStringOrNull(rdr, 7));
                    selectItem(cboReason, DataReaderUtils.GetStringOrNull(rdr, 8));
                    linkIds["Contact"] = DataReaderUtils.GetInt64OrNull(rdr, 9);
                    linkIds["Account"] = DataReaderUtils.GetInt64OrNull(rdr, 11);
                    linkIds["Opportunity"] = DataReaderUtils.GetInt64OrNull(rdr, 13);
                    TextBox[] boxes = { txtSubject, txtReportedBy, txtPhone, txtEmail, txtDescription, txtInternalComments };
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 15 + i);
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

        private bool saveCase()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_CASE : UPDATE_CASE, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@CaseNumber", caseId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@ProductId", dbId(lookupId(cboProduct)));
                cmd.Parameters.AddWithValue("@ContactId", dbId(lookupId(cboContact)));
                cmd.Parameters.AddWithValue("@AccountId", dbId(lookupId(cboAccount)));
                cmd.Parameters.AddWithValue("@OpportunityId", dbId(lookupId(cboOpportunity)));
                Control[] fields = { cboType, cboStatus, cboOrigin, cboPriority, cboReason, txtSubject, txtReportedBy, txtPhone,
                    txtEmail, txtDescription, txtInternalComments };
                foreach (Control c in fields)
                    cmd.Parameters.AddWithValue("@" + c.Name.Substring(3), dbText(c));
                if (isNew)
                    caseId = Convert.ToInt64(cmd.ExecuteScalar());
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
            if (!saveCase())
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
            rule(txtSubject, Constants.SUBJECT_MAX_CHARS, true, 't');
            rule(cboAccount, Constants.ACCOUNT_NAME_MAX_CHARS, true, 't');
            rule(cboStatus, Constants.CATEGORY_MAX_CHARS, true, 't');
            rule(cboOrigin, Constants.CATEGORY_MAX_CHARS, true, 't');
            rule(txtReportedBy, Constants.CONTACT_NAME_MAX_CHARS, false, 't');
            rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
            rule(txtInternalComments, Constants.DESCRIPTION_MAX_CHARS, false, 't');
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
