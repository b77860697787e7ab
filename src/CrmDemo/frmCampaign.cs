/*
 * Creates or updates one Campaign row with hand-written SQL, using RecordFormRules for filling
 * lists, loading, validation and saving. Validation rules are registered in the constructor. Load
 * fills the type and status lists and then reads the row in edit mode. Save runs the rules, then
 * the insert or update, then raises SaveClicked and closes.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits one campaign.</summary>
    public partial class frmCampaign : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Type and status are stored as ids looked up from their display text; text with no match
        /// gives NULL through the subselect. SCOPE_IDENTITY returns the new CampaignId as the batch
        /// result.
        /// </summary>
        private const string INSERT_CAMPAIGN = @"INSERT INTO Campaign (CampaignOwnerId, CampaignName, TypeId, StatusID, StartDate, EndDate,
ExpectedRevenue, BudgetedCost, ActualCost, ExpectedResponse, NumSent, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, @CampaignName, (select Id from CampaignType where Type = @Type), (select Id from CampaignStatus where Status = @Status),
@StartDate, @EndDate, @ExpectedRevenue, @BudgetedCost, @ActualCost, @ExpectedResponse, @NumSent, @Description,
GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        /// <summary>
        /// Leaves the owner and Created untouched; only Modified and ModifiedBy are refreshed along
        /// with the edited fields.
        /// </summary>
        private const string UPDATE_CAMPAIGN = @"UPDATE Campaign SET CampaignName = @CampaignName,
TypeId = (select Id from CampaignType where Type = @Type), StatusID = (select Id from CampaignStatus where Status = @Status),
StartDate = @StartDate, EndDate = @EndDate, ExpectedRevenue = @ExpectedRevenue, BudgetedCost = @BudgetedCost,
ActualCost = @ActualCost, ExpectedResponse = @ExpectedResponse, NumSent = @NumSent, Description = @Description,
Modified = GETDATE(), ModifiedBy = @UserId WHERE CampaignId = @CampaignId";

        private bool isNew = true;
        private long campaignId;
        private RecordFormRules rules = new RecordFormRules();

        public frmCampaign()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        /// <summary>
        /// Must be called before the form loads, since Load decides from isNew whether to read the
        /// row.
        /// </summary>
        public void setEditMode(long campaignId)
        {
            isNew = false;
            this.campaignId = campaignId;
            this.Text = "Edit Campaign";
        }

        private void frmCampaign_Load(object sender, EventArgs e)
        {
            // The lists are filled before loadCampaign so selectItem can match the stored type and
            // status text.
            RecordFormRules.fillCombo(cboType, EditTableUtils.getCampaignTypeItems());
            RecordFormRules.fillCombo(cboStatus, EditTableUtils.getCampaignStatusItems());
            if (!isNew)
                loadCampaign();
        }

        private void loadCampaign()
        {
            // Column order of QUERY_GET_CAMPAIGN: 2 CampaignName, 3 Type, 4 Status, 5 StartDate, 6 EndDate,
            // 7 ExpectedRevenue, 8 BudgetedCost, 9 ActualCost, 10 ExpectedResponse, 11 NumSent, 12 Description.
            RecordFormRules.load(DbQueries.QUERY_GET_CAMPAIGN + campaignId, rdr =>
            {
                txtCampaignName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                RecordFormRules.selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 3));
                RecordFormRules.selectItem(cboStatus, DataReaderUtils.GetStringOrNull(rdr, 4));
                RecordFormRules.setDate(dtpStartDate, rdr, 5);
                RecordFormRules.setDate(dtpEndDate, rdr, 6);
                txtExpectedRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 7);
                txtBudgetedCost.Text = DataReaderUtils.GetDecimalOrNull(rdr, 8);
                txtActualCost.Text = DataReaderUtils.GetDecimalOrNull(rdr, 9);
                txtExpectedResponse.Text = DataReaderUtils.GetStringOrNull(rdr, 10);
                txtNumSent.Text = DataReaderUtils.GetStringOrNull(rdr, 11);
                txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 12);
            });
        }

        private bool saveCampaign()
        {
            // The statement is chosen from isNew, and campaignId is passed by ref so save can
            // write back the id of an inserted row.
            return RecordFormRules.save(isNew ? INSERT_CAMPAIGN : UPDATE_CAMPAIGN, isNew, "@CampaignId", ref campaignId, p =>
            {
                RecordFormRules.texts(p, txtCampaignName, cboType, cboStatus, txtDescription);
                RecordFormRules.numbers(p, txtExpectedRevenue, txtBudgetedCost, txtActualCost, txtExpectedResponse, txtNumSent);
                p.AddWithValue("@StartDate", RecordFormRules.dbDate(dtpStartDate));
                p.AddWithValue("@EndDate", RecordFormRules.dbDate(dtpEndDate));
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed check or a failed save leaves the form open and raises no SaveClicked.
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            if (!saveCampaign())
                return;
            if (SaveClicked != null)
                SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Registered once from the constructor, so the rules are in place before any save. The
        /// number is a character limit, as the MAX_CHARS constants show; only the campaign name is
        /// passed true.
        /// </summary>
        private void registerValidationEvents()
        {
            rules.rule(txtCampaignName, Constants.CAMPAIGN_NAME_MAX_CHARS, true, 't');
            // The three money fields allow 15 characters, and the two counts below allow 9.
            rules.rule(txtExpectedRevenue, 15, false, 'n');
            rules.rule(txtBudgetedCost, 15, false, 'n');
            rules.rule(txtActualCost, 15, false, 'n');
            rules.rule(txtExpectedResponse, 9, false, 'w');
            rules.rule(txtNumSent, 9, false, 'w');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
