/*
 * Creates or updates one Case row. It resolves type, status, origin, priority and reason to ids
 * from their text and stores links to an account, contact, opportunity and product. Lookup setters
 * called before the form is shown preset a link and lock its combo. Load fills the category lists,
 * reads the row in edit mode, then fills the four link combos from the ids gathered so far and
 * disables the locked ones. Save validates through RecordFormRules, runs the insert or update,
 * raises SaveClicked and closes.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// Each category id comes from a subselect on its text, which yields NULL when nothing
        /// matches; SCOPE_IDENTITY returns the new key.
        /// </summary>
        private const string INSERT_CASE = @"INSERT INTO [Case] (CaseOwnerId, ProductId, CaseTypeId, CaseStatusId, CaseOriginId, CasePriorityId,
CaseReasonId, Subject, RelatedToContactId, AccountId, OpportunityId, ReportedBy, Phone, Email, Description, InternalComments,
Created, Modified, ModifiedBy)
VALUES (@UserId, @ProductId, (select Id from CaseType where Type = @Type), (select Id from CaseStatus where Status = @Status),
(select Id from CaseOrigin where Origin = @Origin), (select Id from CasePriority where Priority = @Priority),
(select Id from CaseReason where Reason = @Reason), @Subject, @ContactId, @AccountId, @OpportunityId, @ReportedBy, @Phone, @Email,
@Description, @InternalComments, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        /// <summary>
        /// Rows are matched on CaseNumber, the parameter the form's id is bound to on update; the
        /// owner and Created are not changed.
        /// </summary>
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
        /// <summary>
        /// Modules named here keep their combo disabled in Load; a repeated setter call adds a
        /// duplicate entry, which Contains ignores.
        /// </summary>
        private List<string> lockedLinks = new List<string>();
        private RecordFormRules rules = new RecordFormRules();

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

        /// <summary>
        /// Sets both values a load needs; setIsNew and setCaseId can also be called on their own.
        /// </summary>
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

        /// <summary>
        /// Only the four public setters call this, so the key always exists already; the indexer
        /// would otherwise add a new one.
        /// </summary>
        private void setLookup(string module, long id)
        {
            linkIds[module] = id;
            lockedLinks.Add(module);
        }

        private void frmCase_Load(object sender, EventArgs e)
        {
            RecordFormRules.fillCombo(cboType, EditTableUtils.getCaseTypeItems());
            RecordFormRules.fillCombo(cboStatus, EditTableUtils.getCaseStatusItems());
            RecordFormRules.fillCombo(cboOrigin, EditTableUtils.getCaseOriginItems());
            RecordFormRules.fillCombo(cboPriority, EditTableUtils.getCasePriorityItems());
            RecordFormRules.fillCombo(cboReason, EditTableUtils.getCaseReasonItems());
            // The title is set here as well, for callers that used setIsNew(false) without
            // setEditMode.
            if (!isNew)
            {
                this.Text = "Edit Case";
                loadCase();
            }
            // Filled after loadCase, so the ids read from the row, or preset by a setter in create
            // mode, select the matching entry. In edit mode the stored ids replace any preset
            // ones, though the preset combos are still disabled below.
            RecordFormRules.fillLookup(cboAccount, "select AccountId, AccountName from Account order by AccountName", linkIds["Account"]);
            RecordFormRules.fillLookup(cboContact, "select ContactId, FirstName, LastName from Contact order by FirstName, LastName", linkIds["Contact"]);
            RecordFormRules.fillLookup(cboOpportunity, "select OpportunityId, OpportunityName from Opportunity order by OpportunityName", linkIds["Opportunity"]);
            RecordFormRules.fillLookup(cboProduct, "select ProductId, ProductName from Product order by ProductName", linkIds["Product"]);
            // A combo stays editable only when its module was never passed to setLookup.
            cboAccount.Enabled = !lockedLinks.Contains("Account");
            cboContact.Enabled = !lockedLinks.Contains("Contact");
            cboOpportunity.Enabled = !lockedLinks.Contains("Opportunity");
            cboProduct.Enabled = !lockedLinks.Contains("Product");
        }

        private void loadCase()
        {
            // Column order of QUERY_GET_CASE: 2 ProductId, 4 Type, 5 Status, 6 Origin, 7 Priority, 8 Reason, 9 ContactId,
            // 11 AccountId, 13 OpportunityId, 15 Subject, 16 ReportedBy, 17 Phone, 18 Email, 19 Description, 20 InternalComments.
            RecordFormRules.load(DbQueries.QUERY_GET_CASE + caseId, rdr =>
            {
                // Ids go into linkIds rather than into the combos, which are not filled until
                // loadCase returns.
                linkIds["Product"] = DataReaderUtils.GetInt64OrNull(rdr, 2);
                RecordFormRules.selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 4));
                RecordFormRules.selectItem(cboStatus, DataReaderUtils.GetStringOrNull(rdr, 5));
                RecordFormRules.selectItem(cboOrigin, DataReaderUtils.GetStringOrNull(rdr, 6));
                RecordFormRules.selectItem(cboPriority, DataReaderUtils.GetStringOrNull(rdr, 7));
                RecordFormRules.selectItem(cboReason, DataReaderUtils.GetStringOrNull(rdr, 8));
                linkIds["Contact"] = DataReaderUtils.GetInt64OrNull(rdr, 9);
                linkIds["Account"] = DataReaderUtils.GetInt64OrNull(rdr, 11);
                linkIds["Opportunity"] = DataReaderUtils.GetInt64OrNull(rdr, 13);
                // The array order must follow columns 15 to 20; for example, i = 3 reads column 18
                // into txtEmail.
                TextBox[] boxes = { txtSubject, txtReportedBy, txtPhone, txtEmail, txtDescription, txtInternalComments };
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 15 + i);
            });
        }

        private bool saveCase()
        {
            // The four link ids are taken from the combos, not from linkIds, so the user's current
            // picks are saved. For an update, caseId is bound to @CaseNumber, and because it is
            // passed by ref it can receive the id of an inserted row.
            return RecordFormRules.save(isNew ? INSERT_CASE : UPDATE_CASE, isNew, "@CaseNumber", ref caseId, p =>
            {
                p.AddWithValue("@ProductId", RecordFormRules.dbLookup(cboProduct));
                p.AddWithValue("@ContactId", RecordFormRules.dbLookup(cboContact));
                p.AddWithValue("@AccountId", RecordFormRules.dbLookup(cboAccount));
                p.AddWithValue("@OpportunityId", RecordFormRules.dbLookup(cboOpportunity));
                RecordFormRules.texts(p, cboType, cboStatus, cboOrigin, cboPriority, cboReason, txtSubject, txtReportedBy, txtPhone,
                    txtEmail, txtDescription, txtInternalComments);
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed check or a failed save leaves the form open and raises no SaveClicked.
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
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
            // The number is the character limit; subject, account, status and origin are the ones
            // passed true.
            rules.rule(txtSubject, Constants.SUBJECT_MAX_CHARS, true, 't');
            rules.rule(cboAccount, Constants.ACCOUNT_NAME_MAX_CHARS, true, 't');
            rules.rule(cboStatus, Constants.CATEGORY_MAX_CHARS, true, 't');
            rules.rule(cboOrigin, Constants.CATEGORY_MAX_CHARS, true, 't');
            rules.rule(txtReportedBy, Constants.CONTACT_NAME_MAX_CHARS, false, 't');
            rules.rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rules.rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
            rules.rule(txtInternalComments, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
