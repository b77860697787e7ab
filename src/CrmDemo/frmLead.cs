using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one lead. From a product it also links the new lead to that product, and
    /// from a campaign it makes the new lead a campaign member.
    /// </summary>
    public partial class frmLead : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        private const string INSERT_LEAD = @"INSERT INTO Lead (LeadOwnerId, Company, FirstName, LastName, Title, Email, Phone, Fax, Cell, Website,
LeadSourceId, LeadStatusId, IndustryId, NoOfEmployees, AnnualRevenue, RatingId, EmailOptOut, SkypeId, SecondaryEmail,
Street, City, State, Zip, Country, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, @Company, @FirstName, @LastName, @Title, @Email, @Phone, @Fax, @Cell, @Website,
(select Id from LeadSource where Source = @LeadSource), (select Id from LeadStatus where Status = @LeadStatus),
(select Id from Industry where Industry = @Industry), @NoOfEmployees, @AnnualRevenue, (select Id from Rating where Rating = @Rating),
@EmailOptOut, @SkypeId, @SecondaryEmail, @Street, @City, @State, @Zip, @Country, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        private const string UPDATE_LEAD = @"UPDATE Lead SET Company = @Company, FirstName = @FirstName, LastName = @LastName, Title = @Title,
Email = @Email, Phone = @Phone, Fax = @Fax, Cell = @Cell, Website = @Website,
LeadSourceId = (select Id from LeadSource where Source = @LeadSource), LeadStatusId = (select Id from LeadStatus where Status = @LeadStatus),
IndustryId = (select Id from Industry where Industry = @Industry), NoOfEmployees = @NoOfEmployees, AnnualRevenue = @AnnualRevenue,
RatingId = (select Id from Rating where Rating = @Rating), EmailOptOut = @EmailOptOut, SkypeId = @SkypeId, SecondaryEmail = @SecondaryEmail,
Street = @Street, City = @City, State = @State, Zip = @Zip, Country = @Country, Description = @Description,
Modified = GETDATE(), ModifiedBy = @UserId WHERE LeadId = @LeadId";

        private bool isNew = true;
        private long leadId;
        private long productId;
        private long campaignId;
        private bool isNewLeadProductRole;
        private bool isNewCampaignMember;
        private ErrorProvider errorProvider1 = new ErrorProvider();
        private Dictionary<Control, (int max, bool required, char kind)> rules = new Dictionary<Control, (int max, bool required, char kind)>();

        public frmLead()
        {
            InitializeComponent();
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        public void setEditMode(long leadId)
        {
            setIsNew(false);
            this.leadId = leadId;
            this.Text = "Edit Lead";
        }

        public void setProductId(long productId)
        {
            this.productId = productId;
        }

        public void setIsNewLeadProductRole(bool value)
        {
            isNewLeadProductRole = value;
        }

        public void setIsNewCampaignMember(bool value)
        {
            isNewCampaignMember = value;
        }

        public void setCampaignId(long campaignId)
        {
            this.campaignId = campaignId;
        }

        private void frmLead_Load(object sender, EventArgs e)
        {
            fillCombo(cboLeadSource, EditTableUtils.getLeadSourceItems());
            fillCombo(cboLeadStatus, EditTableUtils.getLeadStatusItems());
            fillCombo(cboIndustry, EditTableUtils.getIndustryItems());
            fillCombo(cboRating, EditTableUtils.getRatingItems());
            // The member status is asked only when the new lead joins a campaign.
            if (isNew && isNewCampaignMember)
            {
                lblMemberStatus.Visible = cboMemberStatus.Visible = true;
                fillLookup(cboMemberStatus, "select Id, Status from MemberStatus order by Id", 0);
                if (cboMemberStatus.Items.Count > 1)
                    cboMemberStatus.SelectedIndex = 1;
            }
            if (!isNew)
            {
                this.Text = "Edit Lead";
                loadLead();
            }
        }

        private void loadLead()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Column order of QUERY_GET_LEAD: 2 Company ... 25 Description.
                SqlCommand cmd = new SqlCommand(DbQueries.QUERY_GET_LEAD + leadId, conn);
                SqlDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    TextBox[] boxes = { txtCompany, txtFirstName, txtLastName, txtTitle, txtEmail, txtPhone, txtFax, txtCell, txtWebsite };
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 2 + i);
                    selectItem(cboLeadSource, DataReaderUtils.GetStringOrNull(rdr, 11));
                    selectItem(cboLeadStatus, DataReaderUtils.GetStringOrNull(rdr, 12));
                    selectItem(cboIndustry, DataReaderUtils.GetStringOrNull(rdr, 13));
                    txtNoOfEmployees.Text = DataReaderUtils.GetStringOrNull(rdr, 14);
                    txtAnnualRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 15);
                    selectItem(cboRating, DataReaderUtils.GetStringOrNull(rdr, 16));
                    chkEmailOptOut.Checked = flag(rdr, 17);
                    boxes = new TextBox[] { txtSkypeId, txtSecondaryEmail, txtStreet, txtCity, txtState, txtZip, txtCountry, txtDescription };
                    for (int i = 0; i < boxes.Length; i++)
                        boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 18 + i);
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

        private bool saveLead()
        {
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(isNew ? INSERT_LEAD : UPDATE_LEAD, conn);
                if (!isNew)
                    cmd.Parameters.AddWithValue("@LeadId", leadId);
                cmd.Parameters.AddWithValue("@UserId", Constants.USERID);
                cmd.Parameters.AddWithValue("@Company", dbText(txtCompany));
                cmd.Parameters.AddWithValue("@FirstName", dbText(txtFirstName));
                cmd.Parameters.AddWithValue("@LastName", dbText(txtLastName));
                cmd.Parameters.AddWithValue("@Title", dbText(txtTitle));
                cmd.Parameters.AddWithValue("@Email", dbText(txtEmail));
                cmd.Parameters.AddWithValue("@Phone", dbText(txtPhone));
                cmd.Parameters.AddWithValue("@Fax", dbText(txtFax));
                cmd.Parameters.AddWithValue("@Cell", dbText(txtCell));
                cmd.Parameters.AddWithValue("@Website", dbText(txtWebsite));
                cmd.Parameters.AddWithValue("@LeadSource", dbText(cboLeadSource));
                cmd.Parameters.AddWithValue("@LeadStatus", dbText(cboLeadStatus));
                cmd.Parameters.AddWithValue("@Industry", dbText(cboIndustry));
                cmd.Parameters.AddWithValue("@NoOfEmployees", dbNumber(txtNoOfEmployees));
                cmd.Parameters.AddWithValue("@AnnualRevenue", dbNumber(txtAnnualRevenue));
                cmd.Parameters.AddWithValue("@Rating", dbText(cboRating));
                cmd.Parameters.AddWithValue("@EmailOptOut", chkEmailOptOut.Checked);
                cmd.Parameters.AddWithValue("@SkypeId", dbText(txtSkypeId));
                cmd.Parameters.AddWithValue("@SecondaryEmail", dbText(txtSecondaryEmail));
                cmd.Parameters.AddWithValue("@Street", dbText(txtStreet));
                cmd.Parameters.AddWithValue("@City", dbText(txtCity));
                cmd.Parameters.AddWithValue("@State", dbText(txtState));
                cmd.Parameters.AddWithValue("@Zip", dbText(txtZip));
                cmd.Parameters.AddWithValue("@Country", dbText(txtCountry));
                cmd.Parameters.AddWithValue("@Description", dbText(txtDescription));
                if (isNew)
                    leadId = Convert.ToInt64(cmd.ExecuteScalar());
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
            if (!saveLead())
                return;
            if (isNewLeadProductRole && productId > 0 && !EditTableUtils.leadContainsProduct(leadId, productId))
                EditTableUtils.addLeadProductRole(leadId, productId);
            if (created && isNewCampaignMember && campaignId > 0)
                EditTableUtils.addCampaignToLead(leadId, campaignId, text(cboMemberStatus));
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
            rule(txtCompany, Constants.COMPANY_MAX_CHARS, true, 't');
            rule(txtFirstName, Constants.FIRST_NAME_MAX_CHARS, false, 't');
            rule(txtLastName, Constants.LAST_NAME_MAX_CHARS, false, 't');
            rule(txtTitle, Constants.TITLE_MAX_CHARS, false, 't');
            rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rule(txtSecondaryEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rule(txtFax, Constants.FAX_MAX_CHARS, false, 't');
            rule(txtCell, Constants.PHONE_MAX_CHARS, false, 't');
            rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rule(txtSkypeId, Constants.SKYPEID_MAX_CHARS, false, 't');
            rule(txtNoOfEmployees, 9, false, 'w');
            rule(txtAnnualRevenue, 15, false, 'n');
            rule(txtStreet, Constants.STREET_MAX_CHARS, false, 't');
            rule(txtCity, Constants.CITY_MAX_CHARS, false, 't');
            rule(txtState, Constants.STATE_MAX_CHARS, false, 't');
            rule(txtZip, Constants.ZIP_MAX_CHARS, false, 't');
            rule(txtCountry, Constants.COUNTRY_MAX_CHARS, false, 't');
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

        private static bool flag(IDataRecord r, int i)
        {
            return !r.IsDBNull(i) && Convert.ToBoolean(r.GetValue(i));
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
        #endregion
    }
}
