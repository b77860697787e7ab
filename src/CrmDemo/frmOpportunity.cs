/*
 * Edits one row of the Opportunity table. New rows go through the insert, whose SELECT
 * SCOPE_IDENTITY returns the new id, and existing rows go through the update keyed by
 * opportunityId. Type, lead source and stage are sent as display text and turned into ids by
 * subqueries, so text with no match yields NULL. The caller's setters must run before Load, which
 * fills the combos, loads the record or derives the account, and only then selects the account and
 * contact. Save validates, writes, optionally links the product, raises SaveClicked and closes the
 * form.
 */
using System;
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
        /// <summary>
        /// These flags are set by setAccountLookup and setContactLookup. Load then disables the
        /// matching combo, so the given record cannot be swapped for another.
        /// </summary>
        private bool accountLocked;
        private bool contactLocked;
        /// <summary>
        /// When isNewOpportunityRole is set, a productId above 0 makes Save link the opportunity to
        /// that product.
        /// </summary>
        private long productId;
        private bool isNewOpportunityRole;
        private RecordFormRules rules = new RecordFormRules();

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

        /// <summary>
        /// Combines setIsNew(false) and setOpportunityId. Load sets the same title again for any
        /// form that is not new.
        /// </summary>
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
            RecordFormRules.fillCombo(cboType, EditTableUtils.getOpportunityTypeItems());
            RecordFormRules.fillCombo(cboLeadSource, EditTableUtils.getLeadSourceItems());
            RecordFormRules.fillCombo(cboStage, EditTableUtils.getStageItems());
            if (!isNew)
            {
                this.Text = "Edit Opportunity";
                // This must run before the fillLookup calls below, because it overwrites accountId
                // and contactId with the stored values that those calls select.
                loadOpportunity();
            }
            else if (contactLocked && accountId == 0)
            {
                // A new opportunity of a contact starts with the contact's account.
                accountId = getContactAccountId();
            }
            RecordFormRules.fillLookup(cboAccount, "select AccountId, AccountName from Account order by AccountName", accountId);
            RecordFormRules.fillLookup(cboContact, "select ContactId, FirstName, LastName from Contact order by FirstName, LastName", contactId);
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
                // Zero stands for three cases: a contact with no account, an unknown contact, or a
                // failed query. The finally block closes the connection on every path, including
                // these returns.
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
            // Column order of QUERY_GET_OPPORTUNITY: 2 OpportunityName, 3 AccountId, 5 DefaultRoleContactId,
            // 7 Type, 8 NextStep, 9 Source, 10 Amount, 11 ClosingDate, 12 Stage, 13 Probability, 14 ExpectedRevenue, 15 Description.
            RecordFormRules.load(DbQueries.QUERY_GET_OPPORTUNITY + opportunityId, rdr =>
            {
                txtOpportunityName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                accountId = DataReaderUtils.GetInt64OrNull(rdr, 3);
                contactId = DataReaderUtils.GetInt64OrNull(rdr, 5);
                RecordFormRules.selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 7));
                txtNextStep.Text = DataReaderUtils.GetStringOrNull(rdr, 8);
                RecordFormRules.selectItem(cboLeadSource, DataReaderUtils.GetStringOrNull(rdr, 9));
                txtAmount.Text = DataReaderUtils.GetDecimalOrNull(rdr, 10);
                // A NULL closing date leaves the picker at its current value.
                if (!rdr.IsDBNull(11))
                    dtpClosingDate.Value = Convert.ToDateTime(rdr.GetValue(11));
                RecordFormRules.selectItem(cboStage, DataReaderUtils.GetStringOrNull(rdr, 12));
                txtProbabilityPercentage.Text = DataReaderUtils.GetStringOrNull(rdr, 13);
                txtExpectedRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 14);
                txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 15);
            });
        }

        /// <summary>The probability of each stage, as in the inline stage editor of the opportunity view.</summary>
        private static int getProbabilityPercentage(string stage)
        {
            // Matching is exact and case-sensitive. A null stage, an empty stage or any other
            // stage text yields 0.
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
            // Text that does not parse as a decimal in the current culture counts as zero.
            // Expected revenue then becomes 0 while the probability still follows the stage.
            // Decimal arithmetic keeps 1234.56 at 40 percent as exactly 493.824 before the
            // two-decimal helper rounds it.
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
                // On error this returns true, so btnSave skips the link rather than risk adding it
                // twice.
                return true;
            }
            finally
            {
                conn.Close();
            }
        }

        private bool saveOpportunity()
        {
            // opportunityId is passed by ref because the product link in btnSave uses it after an
            // insert, when it has to hold the new row's id.
            return RecordFormRules.save(isNew ? INSERT_OPPORTUNITY : UPDATE_OPPORTUNITY, isNew, "@OpportunityId", ref opportunityId, p =>
            {
                RecordFormRules.texts(p, txtOpportunityName, cboType, txtNextStep, cboLeadSource, cboStage, txtDescription);
                RecordFormRules.numbers(p, txtAmount, txtProbabilityPercentage, txtExpectedRevenue);
                p.AddWithValue("@AccountId", RecordFormRules.dbLookup(cboAccount));
                p.AddWithValue("@ContactId", RecordFormRules.dbLookup(cboContact));
                // .Date drops the picker's time of day, so the stored closing date always has a
                // midnight time.
                p.AddWithValue("@ClosingDate", dtpClosingDate.Value.Date);
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            // The value is captured before the write. A just-created opportunity cannot have the
            // product role yet, so the count query is skipped for it.
            bool created = isNew;
            if (!saveOpportunity())
                return;
            // Editing from a product's opportunity list also sets the role flag; the link is made once.
            if (isNewOpportunityRole && productId > 0 && (created || !hasProductRole()))
                EditTableUtils.addOpportunityProductRole(opportunityId, productId);
            // Listeners hear only about successful saves. A failed save returns above and leaves
            // the form open for correction.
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
            // The rules are registered from the constructor, so they are in place before any Save.
            // The account and stage rules pass true and the others pass false. The amount rule
            // uses a fixed limit of 15 with 'n' instead of a Constants value.
            rules.rule(txtOpportunityName, Constants.OPPRTUNITY_NAME_MAX_CHARS, false, 't');
            rules.rule(cboAccount, Constants.ACCOUNT_NAME_MAX_CHARS, true, 't');
            rules.rule(txtNextStep, Constants.NEXT_STEP_MAX_CHARS, false, 't');
            rules.rule(txtAmount, 15, false, 'n');
            rules.rule(cboStage, Constants.CATEGORY_MAX_CHARS, true, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
