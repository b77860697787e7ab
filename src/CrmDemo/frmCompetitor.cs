/*
 * Shows a dialog that creates or edits one OpportunityCompetitor row. The owner sets the flags and
 * ids through the setters before showing it. Load writes the heading and, when editing, fills the
 * four text boxes from the stored row. Save checks the boxes against the rules registered in the
 * constructor, then runs the INSERT or the UPDATE with the box texts as parameters, raises
 * SaveClicked and closes. A failed check or a failed save keeps the dialog open.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one competitor of an opportunity. The fields follow the competitor grid of
    /// the opportunity view, which reads columns 2 to 5 of OpportunityCompetitor as name, website,
    /// strengths and weaknesses.
    /// </summary>
    public partial class frmCompetitor : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Website, strengths and weaknesses go into the WinLoss, PrimaryCompetitor and LossReason
        /// columns, the same order in which loadCompetitor reads them back as columns 3 to 5.
        /// </summary>
        private const string INSERT_COMPETITOR = @"INSERT INTO OpportunityCompetitor (OpportunityId, CompetitorName, WinLoss, PrimaryCompetitor,
LossReason, Created, Modified, ModifiedBy)
VALUES (@OpportunityId, @CompetitorName, @Website, @Strengths, @Weaknesses, GETDATE(), GETDATE(), @UserId)";

        private const string UPDATE_COMPETITOR = @"UPDATE OpportunityCompetitor SET CompetitorName = @CompetitorName, WinLoss = @Website,
PrimaryCompetitor = @Strengths, LossReason = @Weaknesses, Modified = GETDATE(), ModifiedBy = @UserId WHERE CompetitorId = @CompetitorId";

        /// <summary>
        /// Defaults to create; to edit, setIsNew(false) and setCompetitorId must both be called
        /// before the form loads.
        /// </summary>
        private bool isNew = true;
        private long opportunityId;
        private int competitorId;
        private string createCompetitorLabel = "Create Competitor for {Opportunity}";
        private RecordFormRules rules = new RecordFormRules();

        public frmCompetitor()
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

        public void setCompetitorId(int competitorId)
        {
            this.competitorId = competitorId;
        }

        /// <summary>The heading; "{Opportunity}" in it is replaced by the opportunity name.</summary>
        public void setCreateCompetitorLabel(string text)
        {
            createCompetitorLabel = text;
        }

        private void frmCompetitor_Load(object sender, EventArgs e)
        {
            this.Text = isNew ? "Create Competitor" : "Edit Competitor";
            // A heading without the {Opportunity} token is shown unchanged, and the opportunity
            // name is looked up once per load.
            lblCreateCompetitor.Text = createCompetitorLabel.Replace("{Opportunity}", EditTableUtils.getOpportunityNameByOpportunityId(opportunityId));
            if (!isNew)
                loadCompetitor();
        }

        private void loadCompetitor()
        {
            // QUERY_GET_COMPETITOR is select *: 2 name, 3 website, 4 strengths, 5 weaknesses.
            RecordFormRules.load(DbQueries.QUERY_GET_COMPETITOR + competitorId, rdr =>
            {
                txtCompetitorName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                txtWebsite.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                txtStrengths.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                txtWeaknesses.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
            });
        }

        private bool saveCompetitor()
        {
            // The INSERT reads no new id; a new competitor is not edited further here.
            long id = competitorId;
            // competitorId is an int while save takes a long by ref, so the value passes through
            // the local id, and anything save writes back to id is dropped.
            return RecordFormRules.save(isNew ? INSERT_COMPETITOR : UPDATE_COMPETITOR, isNew, "@CompetitorId", ref id, p =>
            {
                // OpportunityId is bound only for the INSERT, because the UPDATE finds the row by
                // @CompetitorId alone.
                if (isNew)
                    p.AddWithValue("@OpportunityId", opportunityId);
                RecordFormRules.texts(p, txtCompetitorName, txtWebsite, txtStrengths, txtWeaknesses);
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            if (!saveCompetitor())
                return;
            // Listeners are told only after a successful save, and before the form closes.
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
            rules.rule(txtCompetitorName, Constants.COMPETITOR_NAME_MAX_CHARS, true, 't');
            rules.rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rules.rule(txtStrengths, Constants.DESCRIPTION_MAX_CHARS, false, 't');
            rules.rule(txtWeaknesses, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
