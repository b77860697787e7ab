/*
 * Lets the user pick campaigns and a member status for one lead or contact. The opener sets the
 * module id, name and labels and shows one of the two add buttons. On load, the status list is
 * filled from the MemberStatus table and the campaigns are listed by name search, leaving out
 * those the record already belongs to. An add button packs the checked ids and the status into a
 * CampaignLookup, raises its event and closes; with nothing checked it shows a message and stays
 * open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Picks campaigns, with the member status to give, for the lead or contact in view. Campaigns
    /// the record is already a member of are not listed.
    /// </summary>
    public partial class frmAddCampaigns : Form
    {
        internal delegate void AddToLeadClickHandler(CampaignLookup cl);
        internal delegate void AddToContactClickHandler(CampaignLookup cl);
        /// <summary>
        /// Raised only with at least one checked campaign; the subscriber does the actual insert.
        /// </summary>
        internal event AddToLeadClickHandler AddToLeadClicked;
        internal event AddToContactClickHandler AddToContactClicked;

        /// <summary>
        /// Until setModuleId is called, the value 0 is what excludes existing memberships.
        /// </summary>
        private long moduleId = 0;
        /// <summary>
        /// "Lead" or "Contact": the CampaignMember column that holds moduleId.
        /// </summary>
        private string moduleName = "Lead";

        public frmAddCampaigns()
        {
            InitializeComponent();
        }

        public void setModuleId(long id)
        {
            this.moduleId = id;
        }

        public void setModuleName(string name)
        {
            this.moduleName = name;
        }

        public void setModuleLabel(string label)
        {
            this.lblModule.Text = label + ":";
        }

        public void setNameLabel(string name)
        {
            this.lblName.Text = name;
        }

        public void showAddToLead()
        {
            this.btnAddToLead.Visible = true;
        }

        public void showAddToContact()
        {
            this.btnAddToContact.Visible = true;
        }

        private void frmAddCampaigns_Load(object sender, EventArgs e)
        {
            foreach (string status in EditTableUtils.getDropdownTableItems("MemberStatus"))
                cboMemberStatus.Items.Add(status);
            // If the MemberStatus table is empty, nothing is selected, and getCampaignLookup
            // passes a null status.
            if (cboMemberStatus.Items.Count > 0)
                cboMemberStatus.SelectedIndex = 0;
            populateCampaigns();
        }

        private void populateCampaigns()
        {
            // Any value other than exactly "Contact", including null, selects LeadId. Only these
            // two fixed names reach the SQL text, while the search text and the id go as
            // parameters.
            string memberColumn = "Contact".Equals(moduleName) ? "ContactId" : "LeadId";
            PickerGrid.fill(dgvCampaigns, "select c.CampaignId, c.CampaignName, ct.[Type], cs.[Status], c.StartDate from Campaign c " +
                "left outer join CampaignType ct on c.TypeId = ct.Id left outer join CampaignStatus cs on c.StatusID = cs.Id " +
                "where c.CampaignName like @Search and c.CampaignId not in (select CampaignId from CampaignMember where " + memberColumn + " = @ModuleId) " +
                "order by c.CampaignName", PickerGrid.search(txtSearch.Text), new SqlParameter("@ModuleId", moduleId));
        }

        /// <summary>
        /// The Search button is also the AcceptButton, so pressing Enter reruns the same filtered
        /// query.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            populateCampaigns();
        }

        /// <summary>
        /// The checked campaigns and the status; null (after a message) when none is checked.
        /// </summary>
        private CampaignLookup getCampaignLookup()
        {
            CampaignLookup cl = new CampaignLookup();
            cl.setCampaignIds(PickerGrid.checkedIds(dgvCampaigns));
            cl.setMemberStatus((string)cboMemberStatus.SelectedItem);
            if (cl.getCampaignIds().Count > 0)
                return cl;
            MessageBox.Show(DetailStrings.LOOKUP_SELECTION_MSG);
            return null;
        }

        private void btnAddToLead_Click(object sender, EventArgs e)
        {
            CampaignLookup cl = getCampaignLookup();
            if (cl == null) return;
            // The dialog closes even with no subscriber, and then the selection is simply dropped.
            if (AddToLeadClicked != null) AddToLeadClicked(cl);
            this.Close();
        }

        private void btnAddToContact_Click(object sender, EventArgs e)
        {
            CampaignLookup cl = getCampaignLookup();
            if (cl == null) return;
            if (AddToContactClicked != null) AddToContactClicked(cl);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
