/*
 * Edits a single Lead row, or inserts a new one, through parameterized SQL run by RecordFormRules.
 * Setters chosen by the caller before Show decide the mode (new or edit) and any product or
 * campaign to link. Load fills the lookup combos first, so loadLead can select stored values in
 * them. Save validates the fields, writes the lead, then adds the optional product and campaign
 * links. Finally it raises SaveClicked and closes the form.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits one lead. From a product it also links the new lead to that product, and
    /// from a campaign it makes the new lead a campaign member.
    /// </summary>
    public partial class frmLead : Form
    {
        /// <summary>
        /// Raised after a successful save and any links, just before the form closes.
        /// </summary>
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Lookup names become ids through subselects, so a name with no matching row stores NULL.
        /// SCOPE_IDENTITY returns the new LeadId to the caller.
        /// </summary>
        private const string INSERT_LEAD = @"INSERT INTO Lead (LeadOwnerId, Company, FirstName, LastName, Title, Email, Phone, Fax, Cell, Website,
LeadSourceId, LeadStatusId, IndustryId, NoOfEmployees, AnnualRevenue, RatingId, EmailOptOut, SkypeId, SecondaryEmail,
Street, City, State, Zip, Country, Description, Created, Modified, ModifiedBy)
VALUES (@UserId, @Company, @FirstName, @LastName, @Title, @Email, @Phone, @Fax, @Cell, @Website,
(select Id from LeadSource where Source = @LeadSource), (select Id from LeadStatus where Status = @LeadStatus),
(select Id from Industry where Industry = @Industry), @NoOfEmployees, @AnnualRevenue, (select Id from Rating where Rating = @Rating),
@EmailOptOut, @SkypeId, @SecondaryEmail, @Street, @City, @State, @Zip, @Country, @Description, GETDATE(), GETDATE(), @UserId);
SELECT SCOPE_IDENTITY();";

        /// <summary>
        /// Owner and Created are left unchanged; only Modified and ModifiedBy are stamped.
        /// </summary>
        private const string UPDATE_LEAD = @"UPDATE Lead SET Company = @Company, FirstName = @FirstName, LastName = @LastName, Title = @Title,
Email = @Email, Phone = @Phone, Fax = @Fax, Cell = @Cell, Website = @Website,
LeadSourceId = (select Id from LeadSource where Source = @LeadSource), LeadStatusId = (select Id from LeadStatus where Status = @LeadStatus),
IndustryId = (select Id from Industry where Industry = @Industry), NoOfEmployees = @NoOfEmployees, AnnualRevenue = @AnnualRevenue,
RatingId = (select Id from Rating where Rating = @Rating), EmailOptOut = @EmailOptOut, SkypeId = @SkypeId, SecondaryEmail = @SecondaryEmail,
Street = @Street, City = @City, State = @State, Zip = @Zip, Country = @Country, Description = @Description,
Modified = GETDATE(), ModifiedBy = @UserId WHERE LeadId = @LeadId";

        /// <summary>
        /// The form starts in insert mode until setIsNew(false) or setEditMode is called.
        /// </summary>
        private bool isNew = true;
        private long leadId;
        private long productId;
        private long campaignId;
        private bool isNewLeadProductRole;
        private bool isNewCampaignMember;
        private RecordFormRules rules = new RecordFormRules();

        public frmLead()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the rules hold references to the text
            // boxes that it creates.
            registerValidationEvents();
        }

        public void setIsNew(bool value)
        {
            isNew = value;
        }

        /// <summary>
        /// Call this before the form is shown, because Load uses isNew to decide whether to read
        /// the row.
        /// </summary>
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
            RecordFormRules.fillCombo(cboLeadSource, EditTableUtils.getLeadSourceItems());
            RecordFormRules.fillCombo(cboLeadStatus, EditTableUtils.getLeadStatusItems());
            RecordFormRules.fillCombo(cboIndustry, EditTableUtils.getIndustryItems());
            RecordFormRules.fillCombo(cboRating, EditTableUtils.getRatingItems());
            // The member status is asked only when the new lead joins a campaign.
            if (isNew && isNewCampaignMember)
            {
                lblMemberStatus.Visible = cboMemberStatus.Visible = true;
                RecordFormRules.fillLookup(cboMemberStatus, "select Id, Status from MemberStatus order by Id", 0);
                // When the list has more than one entry, the second one is preselected.
                if (cboMemberStatus.Items.Count > 1)
                    cboMemberStatus.SelectedIndex = 1;
            }
            if (!isNew)
            {
                // The caption is set here as well, because setIsNew(false) alone leaves it
                // unchanged.
                this.Text = "Edit Lead";
                // This runs after the combos are filled, so selectItem can find the stored names.
                loadLead();
            }
        }

        private void loadLead()
        {
            // Column order of QUERY_GET_LEAD: 2 Company ... 25 Description.
            RecordFormRules.load(DbQueries.QUERY_GET_LEAD + leadId, rdr =>
            {
                // The columns are read by position: txtCompany is column 2 and txtWebsite is
                // column 10. Reordering this array or the query shifts every value.
                TextBox[] boxes = { txtCompany, txtFirstName, txtLastName, txtTitle, txtEmail, txtPhone, txtFax, txtCell, txtWebsite };
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 2 + i);
                RecordFormRules.selectItem(cboLeadSource, DataReaderUtils.GetStringOrNull(rdr, 11));
                RecordFormRules.selectItem(cboLeadStatus, DataReaderUtils.GetStringOrNull(rdr, 12));
                RecordFormRules.selectItem(cboIndustry, DataReaderUtils.GetStringOrNull(rdr, 13));
                txtNoOfEmployees.Text = DataReaderUtils.GetStringOrNull(rdr, 14);
                txtAnnualRevenue.Text = DataReaderUtils.GetDecimalOrNull(rdr, 15);
                RecordFormRules.selectItem(cboRating, DataReaderUtils.GetStringOrNull(rdr, 16));
                chkEmailOptOut.Checked = RecordFormRules.flag(rdr, 17);
                // The second run starts at column 18, so txtSkypeId reads 18 and txtDescription
                // reads 25.
                boxes = new TextBox[] { txtSkypeId, txtSecondaryEmail, txtStreet, txtCity, txtState, txtZip, txtCountry, txtDescription };
                for (int i = 0; i < boxes.Length; i++)
                    boxes[i].Text = DataReaderUtils.GetStringOrNull(rdr, 18 + i);
            });
        }

        private bool saveLead()
        {
            // leadId is passed by ref and used afterwards in btnSave_Click for the product and
            // campaign links. After an insert, those steps depend on save writing the new id back.
            return RecordFormRules.save(isNew ? INSERT_LEAD : UPDATE_LEAD, isNew, "@LeadId", ref leadId, p =>
            {
                RecordFormRules.texts(p, txtCompany, txtFirstName, txtLastName, txtTitle, txtEmail, txtPhone, txtFax, txtCell, txtWebsite,
                    cboLeadSource, cboLeadStatus, cboIndustry, cboRating, txtSkypeId, txtSecondaryEmail, txtStreet, txtCity, txtState,
                    txtZip, txtCountry, txtDescription);
                // The numeric boxes are bound apart from the text fields, and the opt-out flag is
                // bound directly as a bool.
                RecordFormRules.numbers(p, txtNoOfEmployees, txtAnnualRevenue);
                p.AddWithValue("@EmailOptOut", chkEmailOptOut.Checked);
            });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!rules.isValidationSuccessfull(lblValidationError))
                return;
            // This is captured before saving, so the campaign link is added only when this save
            // created the lead.
            bool created = isNew;
            // On a failed save the method returns, so no links are made, no event is raised and
            // the form stays open.
            if (!saveLead())
                return;
            // The existence check keeps an edit, or a repeated save, from adding a second
            // identical product link.
            if (isNewLeadProductRole && productId > 0 && !EditTableUtils.leadContainsProduct(leadId, productId))
                EditTableUtils.addLeadProductRole(leadId, productId);
            // The member status comes from cboMemberStatus, which Load shows and fills only for a
            // new campaign lead.
            if (created && isNewCampaignMember && campaignId > 0)
                EditTableUtils.addCampaignToLead(leadId, campaignId, RecordFormRules.text(cboMemberStatus));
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
            // txtCompany is the only rule whose third argument is true. The numeric fields use
            // literal length limits of 9 and 15 instead of Constants.
            rules.rule(txtCompany, Constants.COMPANY_MAX_CHARS, true, 't');
            rules.rule(txtFirstName, Constants.FIRST_NAME_MAX_CHARS, false, 't');
            rules.rule(txtLastName, Constants.LAST_NAME_MAX_CHARS, false, 't');
            rules.rule(txtTitle, Constants.TITLE_MAX_CHARS, false, 't');
            rules.rule(txtEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rules.rule(txtSecondaryEmail, Constants.EMAIL_MAX_CHARS, false, 'e');
            rules.rule(txtPhone, Constants.PHONE_MAX_CHARS, false, 't');
            rules.rule(txtFax, Constants.FAX_MAX_CHARS, false, 't');
            rules.rule(txtCell, Constants.PHONE_MAX_CHARS, false, 't');
            rules.rule(txtWebsite, Constants.WEBSITE_MAX_CHARS, false, 'u');
            rules.rule(txtSkypeId, Constants.SKYPEID_MAX_CHARS, false, 't');
            rules.rule(txtNoOfEmployees, 9, false, 'w');
            rules.rule(txtAnnualRevenue, 15, false, 'n');
            rules.rule(txtStreet, Constants.STREET_MAX_CHARS, false, 't');
            rules.rule(txtCity, Constants.CITY_MAX_CHARS, false, 't');
            rules.rule(txtState, Constants.STATE_MAX_CHARS, false, 't');
            rules.rule(txtZip, Constants.ZIP_MAX_CHARS, false, 't');
            rules.rule(txtCountry, Constants.COUNTRY_MAX_CHARS, false, 't');
            rules.rule(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false, 't');
        }
    }
}
