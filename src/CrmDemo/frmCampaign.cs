using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits one campaign.</summary>
    public partial class frmCampaign : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_CAMPAIGN = @"INSERT INTO Campaign (CampaignOwnerId, CampaignName, TypeId, StatusID, StartDate, EndDate,
ExpectedRevenue, BudgetedCost, ActualCost, ExpectedResponse, NumSent, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, @CampaignName, (select Id from CampaignType where Type = @Type), (select Id from CampaignStatus where Status = @Status),
@StartDate, @EndDate, @ExpectedRevenue, @BudgetedCost, @ActualCost, @ExpectedResponse, @NumSent, @Description,
GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_CAMPAIGN = @"UPDATE Campaign SET CampaignName = @CampaignName,
TypeId = (select Id from CampaignType where Type = @Type), StatusID = (select Id from CampaignStatus where Status = @Status),
StartDate = @StartDate, EndDate = @EndDate, ExpectedRevenue = @ExpectedRevenue, BudgetedCost = @BudgetedCost,
ActualCost = @ActualCost, ExpectedResponse = @ExpectedResponse, NumSent = @NumSent, Description = @Description,
Modified = GETDATE(), ModifiedBy = @UserId WHERE CampaignId = @CampaignId";

        private bool isNew = true;
        private long campaignId;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmCampaign()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setEditMode(long campaignId)
        {
            isNew = false;
            this.campaignId = campaignId;
            this.Text = "Edit Campaign";
        }

        private void frmCampaign_Load(object sender, EventArgs e)
        {
            fillCombo(cboType, EditTableUtils.getCampaignTypeItems());
            fillCombo(cboStatus, EditTableUtils.getCampaignStatusItems());
            if (!isNew)
                loadCampaign();
        }

        private void loadCampaign()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_CAMPAIGN: 2 CampaignName, 3 Type, 4 Status, 5 StartDate, 6 EndDate,
                // 7 ExpectedRevenue, 8 BudgetedCost, 9 ActualCost, 10 ExpectedResponse, 11 NumSent, 12 Description.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_CAMPAIGN + campaignId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    txtCampaignName.Text = DataReaderUtils.GetStringOrNull(rdr, 2);
                    selectItem(cboType, DataReaderUtils.GetStringOrNull(rdr, 3));
                    selectItem(cboStatus, DataReaderUtils.GetStringOrNull(rdr, 4));
                    setDate(dtpStartDate, rdr, 5);
                    setDate(dtpEndDate, rdr, 6);
                    txtExpectedRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 7);
                    txtBudgetedCost.Text = DataReaderUtils.GetDecimalOrNull(rdr, 8);
                    txtActualCost.Text = DataReaderUtils.GetDecimalOrNull(rdr, 9);
                    txtExpectedResponse.Text = DataReaderUtils.GetStringOrNull(rdr, 10);
                    txtNumSent.Text = DataReaderUtils.GetStringOrNull(rdr, 11);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(rdr, 12);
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

        private bool saveCampaign()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_CAMPAIGN : UPDATE_CAMPAIGN, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@CampaignId", campaignId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@CampaignName", dbText(txtCampaignName));
                cmd.Parameters.AddWithValue("@Type", dbText(cboType));
                cmd.Parameters.AddWithValue("@Status", dbText(cboStatus));
                cmd.Parameters.AddWithValue("@StartDate", dbDate(dtpStartDate));
                cmd.Parameters.AddWithValue("@EndDate", dbDate(dtpEndDate));
                cmd.Parameters.AddWithValue("@ExpectedRevenue", dbNumber(txtExpectedRevenue));
                cmd.Parameters.AddWithValue("@BudgetedCost", dbNumber(txtBudgetedCost));
                cmd.Parameters.AddWithValue("@ActualCost", dbNumber(txtActualCost));
                cmd.Parameters.AddWithValue("@ExpectedResponse", dbNumber(txtExpectedResponse));
                cmd.Parameters.AddWithValue("@NumSent", dbNumber(txtNumSent));
                cmd.Parameters.AddWithValue("@Description", dbText(txtDescription));
                if (isNew)
                    campaignId = Convert.ToInt64(cmd.ExecuteScalar());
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

        private void registerValidationEvents()
        {
            rule(txtCampaignName, Constants.CAMPAIGN_NAME_MAX_CHARS, true, 't');
            rule(txtExpectedRevenue, 15, false, 'n');
            rule(txtBudgetedCost, 15, false, 'n');
            rule(txtActualCost, 15, false, 'n');
            rule(txtExpectedResponse, 9, false, 'w');
            rule(txtNumSent, 9, false, 'w');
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

        private static object dbDate(DateTimePicker d)
        {
            return d.Checked ? (object)d.Value.Date : DBNull.Value;
        }

        private static void setDate(DateTimePicker d, IDataRecord r, int i)
        {
            d.Checked = !r.IsDBNull(i);
            if (d.Checked)
                d.Value = Convert.ToDateTime(r.GetValue(i));
        }
        #endregion
    }
}
