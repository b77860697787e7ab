/*
 * Shows a searchable, checkable grid of contacts and a member-status list, and passes the checked
 * ids and the chosen status to AddToCampaignClicked subscribers. On load the status list is filled
 * before the grid is populated from the current search text. Search reruns the same query. The
 * form writes nothing itself: it packs the choice into a ContactLookup, raises the event and
 * closes.
 */
using System;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Picks existing contacts, with the member status to give them, for the campaign in view. Contacts
    /// that opted out of e-mail are not listed, as the caller announces.
    /// </summary>
    public partial class frmAddContacts : Form
    {
        internal delegate void AddToCampaignClickHandler(ContactLookup cl);
        internal event AddToCampaignClickHandler AddToCampaignClicked;

        public frmAddContacts()
        {
            InitializeComponent();
        }

        public void setNameLabel(string name)
        {
            this.lblName.Text = name;
        }

        private void frmAddContacts_Load(object sender, EventArgs e)
        {
            foreach (string status in EditTableUtils.getDropdownTableItems("MemberStatus"))
                cboMemberStatus.Items.Add(status);
            // Picking the first status keeps SelectedItem non-null whenever the list has entries.
            // If the table returns none, a null status is passed on.
            if (cboMemberStatus.Items.Count > 0)
                cboMemberStatus.SelectedIndex = 0;
            populateContacts();
        }

        private void populateContacts()
        {
            // The left outer join keeps contacts with no account, whose account name comes back
            // null. COALESCE stops one missing name part from blanking the whole name: FirstName
            // "Ann" with a null LastName gives "Ann ". The select list has the same order as the
            // grid's four text columns: Id, Contact Name, Account Name, Email.
            PickerGrid.fill(dgvContacts, "select c.ContactId, COALESCE(c.FirstName, '') + ' ' + COALESCE(c.LastName, ''), a.AccountName, c.Email from Contact c " +
                "left outer join Account a on c.AccountId = a.AccountId where c.EmailOptOut = 0 and (c.FirstName like @Search or " +
                "c.LastName like @Search or a.AccountName like @Search or c.Email like @Search) order by c.FirstName, c.LastName",
                PickerGrid.search(txtSearch.Text));
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            populateContacts();
        }

        private void btnAddToCampaign_Click(object sender, EventArgs e)
        {
            ContactLookup cl = new ContactLookup();
            cl.setContactIds(PickerGrid.checkedIds(dgvContacts));
            cl.setMemberStatus((string)cboMemberStatus.SelectedItem);
            // The lookup is built before the check. With nothing ticked, the form stays open and
            // no event is raised.
            if (cl.getContactIds().Count == 0)
            {
                MessageBox.Show(DetailStrings.LOOKUP_SELECTION_MSG);
                return;
            }
            // The null check covers a form shown with no subscriber. In that case it just closes.
            if (AddToCampaignClicked != null) AddToCampaignClicked(cl);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
