/*
 * Shows a searchable, checkable grid of leads and a member-status list, and passes the checked ids
 * and the chosen status to AddToCampaignClicked subscribers. Loading fills the status list first,
 * then runs the lead query with the current search text. Search reruns that query. On a valid
 * choice the form raises the event with a LeadLookup and closes, without writing anything itself.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Picks existing leads, with the member status to give them, for the campaign in view. Leads
    /// that opted out of e-mail are not listed, as the caller announces.
    /// </summary>
    public partial class frmAddLeads : Form
    {
        internal delegate void AddToCampaignClickHandler(LeadLookup ll);
        internal event AddToCampaignClickHandler AddToCampaignClicked;

        public frmAddLeads()
        {
            InitializeComponent();
        }

        public void setNameLabel(string name)
        {
            this.lblName.Text = name;
        }

        private void frmAddLeads_Load(object sender, EventArgs e)
        {
            foreach (string status in EditTableUtils.getDropdownTableItems("MemberStatus"))
                cboMemberStatus.Items.Add(status);
            // Selecting index 0 keeps SelectedItem non-null unless the status table is empty.
            if (cboMemberStatus.Items.Count > 0)
                cboMemberStatus.SelectedIndex = 0;
            populateLeads();
        }

        private void populateLeads()
        {
            // COALESCE keeps a lead with one missing name part visible: a null FirstName and
            // LastName "Lee" give " Lee". The columns follow the grid's Id, Lead Name, Company,
            // Email order.
            PickerGrid.fill(dgvLeads, "select LeadId, COALESCE(FirstName, '') + ' ' + COALESCE(LastName, ''), Company, Email from Lead " +
                "where EmailOptOut = 0 and (FirstName like @Search or LastName like @Search or Company like @Search or Email like @Search) " +
                "order by FirstName, LastName", PickerGrid.search(txtSearch.Text));
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            populateLeads();
        }

        private void btnAddToCampaign_Click(object sender, EventArgs e)
        {
            LeadLookup ll = new LeadLookup();
            ll.setLeadIds(PickerGrid.checkedIds(dgvLeads));
            ll.setMemberStatus((string)cboMemberStatus.SelectedItem);
            // With nothing ticked, a message is shown and the form stays open without raising the
            // event.
            if (ll.getLeadIds().Count == 0)
            {
                MessageBox.Show(DetailStrings.LOOKUP_SELECTION_MSG);
                return;
            }
            // The event fires only for a non-empty selection. It is skipped when no one
            // subscribed.
            if (AddToCampaignClicked != null) AddToCampaignClicked(ll);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
