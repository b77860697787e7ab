using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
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

        private const string INSERT_COMPETITOR = @"INSERT INTO OpportunityCompetitor (OpportunityId, CompetitorName, WinLoss, PrimaryCompetitor,
LossReason, Created, Modified, ModifiedBy)
VALUES (@OpportunityId, @CompetitorName, @Website, @Strengths, @Weaknesses, GETDATE(), GETDATE(), @UserId)";

        private const string UPDATE_COMPETITOR = @"UPDATE OpportunityCompetitor SET CompetitorName = @CompetitorName, WinLoss = @Website,
PrimaryCompetitor = @Strengths, LossReason = @Weaknesses, Modified = GETDATE(), ModifiedBy = @UserId WHERE CompetitorId = @CompetitorId";

        private bool isNew = true;
        private long opportunityId;
        private int competitorId;
        private string createCompetitorLabel = "Create Competitor for {Opportunity}";
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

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
            lblCreateCompetitor.Text = createCompetitorLabel.Replace("{Opportunity}", EditTableUtils.getOpportunityNameByOpportunityId(opportunityId));
            if (!isNew)
                loadCompetitor();
        }

        private void loadCompetitor()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // QUERY_GET_COMPETITOR is select *: 2 name, 3 website, 4 strengths, 5 weaknesses.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_COMPETITOR + competitorId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    txtCompetitorName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                    txtWebsite.Text = DataReaderUtils.GetStringOrNull(rdr, 3);
                    txtStrengths.Text = DataReaderUtils.GetStringOrNull(rdr, 4);
                    txtWeaknesses.Text = DataReaderUtils.GetStringOrNull(rdr, 5);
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

        private bool saveCompetitor()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_COMPETITOR : UPDATE_COMPETITOR, conn);
                if (isNew)
                    cmd.Parameters.AddWithValue("@OpportunityId", opportunityId);
                else
                    cmd.Parameters.AddWithValue("@CompetitorId", competitorId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@CompetitorName", dbText(txtCompetitorName));
                cmd.Parameters.AddWithValue("@Website", dbText(txtWebsite));
                cmd.Parameters.AddWithValue("@Strengths", dbText(txtStrengths));
                cmd.Parameters.AddWithValue("@Weaknesses", dbText(txtWeaknesses));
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
            if (!saveCompetitor())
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
            rule(txtCompetitorName, Constants.COMPETITOR_NAME_MAX_CHARS, true, 't');
            rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rule(txtStrengths, Constants.DESCRIPTION_MAX_CHARS, false, 't');
            rule(txtWeaknesses, Constants.DESCRIPTION_MAX_CHARS, false, 't');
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
        #endregion
    }
}
