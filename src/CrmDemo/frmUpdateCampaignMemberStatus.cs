/*
 * Lets the user pick a new member status for one campaign member and saves it. The caller sets the
 * ids (and optionally the status) before showing the form. Load fills the dropdown, reads the
 * campaign name and current status, and preselects it. Save writes the chosen status and raises
 * SaveClicked before closing.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Changes the member status of one campaign member (a lead or contact in a campaign).
    /// </summary>
    public partial class frmUpdateCampaignMemberStatus : Form
    {
        /// <summary>
        /// Raised after a successful save and before the form closes, so a listener can still act
        /// while the form exists.
        /// </summary>
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;

        /// <summary>
        /// Key used both for the lookup query on load and for the status update on save.
        /// </summary>
        private long memberId = 0;
        private long campaignId = 0;
        /// <summary>
        /// The current status to preselect; null reads it from the member row.
        /// </summary>
        private string memberStatus = null;

        public frmUpdateCampaignMemberStatus()
        {
            InitializeComponent();
        }

        public void setMemberId(long id)
        {
            this.memberId = id;
        }

        public void setCampaignId(long id)
        {
            this.campaignId = id;
        }

        /// <summary>
        /// Must be called before the form loads; a non-null value overrides the status stored in
        /// the database.
        /// </summary>
        public void setMemberStatus(string status)
        {
            this.memberStatus = status;
        }

        private void frmUpdateCampaignMemberStatus_Load(object sender, EventArgs e)
        {
            // Items must be added before the preselect at the end of this method, or the stored
            // status would have nothing to match.
            foreach (string status in EditTableUtils.getDropdownTableItems("MemberStatus"))
                cboMemberStatus.Items.Add(status);
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select c.CampaignName, ms.[Status] from CampaignMember cm " +
                    "inner join Campaign c on cm.CampaignId = c.CampaignId left outer join MemberStatus ms on cm.MemberStatusId = ms.Id " +
                    "where cm.MemberId = @MemberId", conn);
                cmd.Parameters.Add(new SqlParameter("@MemberId", memberId));
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the first matching row is read; if none matches, the name label stays empty
                // and memberStatus keeps its passed-in value.
                if (reader.Read())
                {
                    lblCampaignName.Text = DataReaderUtils.GetStringOrNull(reader, 0);
                    // The left outer join returns a null status for a member without a status row,
                    // which leaves the dropdown unselected.
                    if (memberStatus == null)
                        memberStatus = DataReaderUtils.GetStringOrNull(reader, 1);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // Runs even after a load error, so any caller-supplied status is still preselected.
            cboMemberStatus.SelectedItem = memberStatus;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Guards against saving with nothing chosen, such as when no stored status matched an
            // item.
            if (cboMemberStatus.SelectedItem == null)
            {
                MessageBox.Show("Please select a member status.");
                return;
            }
            EditTableUtils.updateCampaignMemberStatus(memberId, (string)cboMemberStatus.SelectedItem);
            if (SaveClicked != null) SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
