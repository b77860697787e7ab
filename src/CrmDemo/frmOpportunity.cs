using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one opportunity. The stage sets the probability and the expected revenue as
    /// the inline stage editor does; from a product the opportunity gets a product role.
    /// </summary>
    public partial class frmOpportunity : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_OPPORTUNITY = @"INSERT INTO Opportunity (OpportunityOwnerId, OpportunityName, AccountId, DefaultRoleContactId,
OpportunityTypeId, NextStep, LeadSourceId, Amount, ClosingDate, StageId, ProbabilityPercentage, ExpectedRevenue, Description,
Created, Modified, ModifiedBy)
VALUES (@UserId, @OpportunityName, @AccountId, @ContactId, (select Id from OpportunityType where Type = @Type), @NextStep,
(select Id from LeadSource where Source = @LeadSource), @Amount, @ClosingDate, (select Id from Stage where Stage = @Stage),
@ProbabilityPercentage, @ExpectedRevenue, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_OPPORTUNITY = @"UPDATE Opportunity SET OpportunityName = @OpportunityName, AccountId = @AccountId,
DefaultRoleContactId = @ContactId, OpportunityTypeId = (select Id from OpportunityType where Type = @Type), NextStep = @NextStep,
LeadSourceId = (select Id from LeadSource where Source = @LeadSource), Amount = @Amount, ClosingDate = @ClosingDate,
StageId = (select Id from Stage where Stage = @Stage), ProbabilityPercentage = @ProbabilityPercentage,
ExpectedRevenue = @ExpectedRevenue, Description = @Description, Modified = GETDATE(), ModifiedBy = @UserId
WHERE OpportunityId = @OpportunityId";

        private bool isNew = true;
        private long opportunityId;
        private long accountId;
        private long contactId;
        private bool accountLocked;
        private bool contactLocked;
        private long productId;
        private bool isNewOpportunityRole;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmOpportunity()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setOpportunityId(long opportunityId)
        {
            this.opportunityId = opportunityId;
        }

        public void setEditMode(long opportunityId)
        {
            setIsNew(false);
            setOpportunityId(opportunityId);
            this.Text = "Edit Opportunity";
        }

        public void setAccountLookup(long accountId)
        {
            this.accountId = accountId;
            accountLocked = true;
        }

        public void setContactLookup(long contactId)
        {
            this.contactId = contactId;
            contactLocked = true;
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public void setIsNewOpportunityRole(bool value)
        {
            isNewOpportunityRole = value;
        }

        private void frmOpportunity_Load(object sender, EventArgs e)
        {
            fillCombo(cboType, EditTableUtils.getOpportunityTypeItems());
            fillCombo(cboLeadSource, EditTableUtils.getLeadSourceItems());
            fillCombo(cboStage, EditTableUtils.getStageItems());
            if (!isNew)
            {
                this.Text = "Edit Opportunity";
                loadOpportunity();
            }
            else if (contactLocked && accountId == 0)
            {
                // A new opportunity of a contact starts with the contact's account.
                accountId = getContactAccountId();
            }
            fillLookup(cboAccount, "select AccountId, AccountName from Account order by AccountName", accountId);
            fillLookup(cboContact, "select ContactId, FirstName, LastName from Contact order by FirstName, LastName", contactId);
            cboAccount.Enabled = !accountLocked;
            cboContact.Enabled = !contactLocked;
        }

        private long getContactAccountId()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select AccountId from Contact where ContactId = @ContactId", conn);
                cmd.Parameters.AddWithValue("@ContactId", contactId);
                object id = cmd.ExecuteScalar();
                return id == null || id == DBNull.Value ? 0 : Convert.ToInt64(id);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return 0;
            }
            finally
            {
                conn.Close();
            }
        }

        private void loadOpportunity()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_OPPORTUNITY: 2 OpportunityName, 3 AccountId, 5 DefaultRoleContactId,
                // 7 Type, 8 NextStep, 9 Source, 10 Amount, 11 ClosingDate, 12 Stage, 13 Probability, 14 ExpectedRevenue, 15 Description.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_OPPORTUNITY + opportunityId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    txtOpportunityName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                    accountId = DataReaderUtils.GetInt64OrNull(rdr, 3);
                    contactId = DataReaderUtils.GetInt64OrNull(rdr, 5);
                    selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 7));
                    txtNextStep.Text = DataReaderUtils.GetStringOrNull(rdr, 8);
                    selectItem(cboLeadSource, DataReaderUtils.GetStringOrNull(rdr, 9));
                    txtAmount.Text = DataReaderUtils.GetDecimalOrNull(rdr, 10);
                    if (!rdr.IsDBNull(11))
                        dtpClosingDate.Value = Convert.ToDateTime(rdr.GetValue(11));
                    selectItem(cboStage, DataReaderUtils.GetStringOrNull(rdr, 12));
                    txtProbabilityPercentage.Text = DataReaderUtils.GetStringOrNull(rdr, 13);
                    txtExpectedRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 14);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 15);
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

        /// <summary>The probability of each stage, as in the inline stage editor of the opportunity view.</summary>
        private static int getProbabilityPercentage(string stage)
        {
            switch (stage)
            {
                case "Qualification": return 10;
                case "Needs Analysis": return 20;
                case "Value Proposition": return 40;
                case "Id. Decision Makers": return 60;
                case "Proposal/Price Quote": return 75;
                case "Negotiation/Review": return 90;
                case "Closed Won": return 100;
                default: return 0;
            }
        }

        /// <summary>For example an amount of 2500 at "Proposal/Price Quote" (75) gives 1875.</summary>
        private void stageOrAmount_Changed(object sender, EventArgs e)
        {
            int probabilityPercentage = getProbabilityPercentage(cboStage.Text);
            decimal amount;
            if (!decimal.TryParse(txtAmount.Text.Trim(), out amount))
                amount = 0;
            txtProbabilityPercentage.Text = "" + probabilityPercentage;
            txtExpectedRevenue.Text = StringUtils.roundOff2Decimal("" + (amount * probabilityPercentage / 100));
        }

        private bool hasProductRole()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select count(*) from OpportunityProductRole where OpportunityId = @OpportunityId and ProductId = @ProductId", conn);
                cmd.Parameters.AddWithValue("@OpportunityId", opportunityId);
                cmd.Parameters.AddWithValue("@ProductId", productId);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return true;
            }
            finally
            {
                conn.Close();
            }
        }

        private bool saveOpportunity()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_OPPORTUNITY : UPDATE_OPPORTUNITY, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@OpportunityId", opportunityId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@OpportunityName", dbText(txtOpportunityName));
                cmd.Parameters.AddWithValue("@AccountId", dbId(lookupId(cboAccount)));
                cmd.Parameters.AddWithValue("@ContactId", dbId(lookupId(cboContact)));
                cmd.Parameters.AddWithValue("@Type", dbText(cboType));
                cmd.Parameters.AddWithValue("@NextStep", dbText(txtNextStep));
                cmd.Parameters.AddWithValue("@LeadSource", dbText(cboLeadSource));
                cmd.Parameters.AddWithValue("@Amount", dbNumber(txtAmount));
                cmd.Parameters.AddWithValue("@ClosingDate", dtpClosingDate.Value.Date);
                cmd.Parameters.AddWithValue("@Stage", dbText(cboStage));
                cmd.Parameters.AddWithValue("@ProbabilityPercentage", dbNumber(txtProbabilityPercentage));
                cmd.Parameters.AddWithValue("@ExpectedRevenue", dbNumber(txtExpectedRevenue));
                cmd.Parameters.AddWithValue("@Description", dbText(txtDescription));
                if (isNew)
                    opportunityId = Convert.ToInt64(cmd.ExecuteScalar());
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
            if (!saveOpportunity())
                return;
            // Editing from a product's opportunity list also sets the role flag; the link is made once.
            if (isNewOpportunityRole && productId > 0 && (created || !hasProductRole()))
                EditTableUtils.addOpportunityProductRole(opportunityId, productId);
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
            rule(txtOpportunityName, Constants.OPPRTUNITY_NAME_MAX_CHARS, false, 't');
            rule(cboAccount, Constants.ACCOUNT_NAME_MAX_CHARS, true, 't');
            rule(txtNextStep, Constants.NEXT_STEP_MAX_CHARS, false, 't');
            rule(txtAmount, 15, false, 'n');
            rule(cboStage, Constants.CATEGORY_MAX_CHARS, true, 't');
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
