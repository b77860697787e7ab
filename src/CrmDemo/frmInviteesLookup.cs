/*
 * Load reads who is already invited and fills three grids. In each grid the check box is the first
 * column, the hidden id the second, the name the third and the e-mail the last. invite collects
 * the checked ids of each grid and raises the add or add-and-send event for each kind.
 * sendInvitations then reads the same checked rows again for names and addresses, and reads the
 * event row to compose the mails. Call setEventId before the form is shown, because Load and
 * sendInvitations both use eventId.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Picks active users, leads and contacts (one tab each) to invite to the event in view; those
    /// already invited are not listed. The caller adds the invitees; with "Add & Send Email" this
    /// dialog also mails them the invitation, leaving out e-mail-opted-out leads and contacts.
    /// </summary>
    public partial class frmInviteesLookup : Form
    {
        /// <summary>
        /// Each kind has one delegate for a plain add and one for add-and-send. Users carry int
        /// ids; leads and contacts carry long ids.
        /// </summary>
        internal delegate void AddUsersClickHandler(List<int> checkedIds);
        internal delegate void AddUsersAndSendEmailClickHandler(List<int> checkedIds);
        internal delegate void AddLeadsClickHandler(List<long> checkedIds);
        internal delegate void AddLeadsAndSendEmailClickHandler(List<long> checkedIds);
        internal delegate void AddContactsClickHandler(List<long> checkedIds);
        internal delegate void AddContactsAndSendEmailClickHandler(List<long> checkedIds);
        internal event AddUsersClickHandler AddUsersClicked;
        internal event AddUsersAndSendEmailClickHandler AddUsersAndSendEmailClicked;
        internal event AddLeadsClickHandler AddLeadsClicked;
        internal event AddLeadsAndSendEmailClickHandler AddLeadsAndSendEmailClicked;
        internal event AddContactsClickHandler AddContactsClicked;
        internal event AddContactsAndSendEmailClickHandler AddContactsAndSendEmailClicked;

        /// <summary>
        /// Stays 0 unless setEventId runs before Load. It is also read again when the mails are
        /// composed.
        /// </summary>
        private long eventId = 0;

        public frmInviteesLookup()
        {
            InitializeComponent();
        }

        public void setEventId(long id)
        {
            this.eventId = id;
        }

        private void frmInviteesLookup_Load(object sender, EventArgs e)
        {
            // Users come from EditTableUtils rather than from a SQL query. Those already invited
            // are therefore filtered out in memory, against the ParticipantIds of type 'User'.
            List<long> invitedUsers = PickerGrid.ids("select ParticipantId from EventInvitees where EventId = @EventId and [Type] = 'User'",
                new SqlParameter("@EventId", eventId));
            foreach (UserAccount user in EditTableUtils.getAllActiveUsers())
            {
                // Values follow the grid's column order: an unchecked box, the hidden id, "First
                // Last", and the user name in the Email column. The mailing step reads that last
                // column as the address.
                if (!invitedUsers.Contains(user.getUserId()))
                    dgvUsers.Rows.Add(false, user.getUserId(), user.getFirstName() + " " + user.getLastName(), user.getUsername());
            }
            // COALESCE keeps a missing first or last name from nulling the whole name. For
            // example, only LastName "Smith" gives " Smith", which is trimmed when the participant
            // list is built.
            PickerGrid.fill(dgvLeads, "select LeadId, COALESCE(FirstName, '') + ' ' + COALESCE(LastName, ''), Company, Email from Lead " +
                "where LeadId not in (select ParticipantId from EventInvitees where EventId = @EventId and [Type] = 'Lead') " +
                "order by FirstName, LastName", new SqlParameter("@EventId", eventId));
            // The left join keeps contacts that have no account; their Account cell is then empty.
            PickerGrid.fill(dgvContacts, "select c.ContactId, COALESCE(c.FirstName, '') + ' ' + COALESCE(c.LastName, ''), a.AccountName, c.Email " +
                "from Contact c left outer join Account a on c.AccountId = a.AccountId " +
                "where c.ContactId not in (select ParticipantId from EventInvitees where EventId = @EventId and [Type] = 'Contact') " +
                "order by c.FirstName, c.LastName", new SqlParameter("@EventId", eventId));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            invite(false);
        }

        private void btnAddAndSendEmail_Click(object sender, EventArgs e)
        {
            invite(true);
        }

        /// <summary>
        /// Raises the event of each kind that has checked rows, then (sendEmail) mails the
        /// invitation and closes. Nothing checked anywhere: a message, and the dialog stays open.
        /// </summary>
        private void invite(bool sendEmail)
        {
            // checkedIds yields longs, so user ids are narrowed to int for the user events.
            List<int> userIds = PickerGrid.checkedIds(dgvUsers).ConvertAll(id => (int)id);
            List<long> leadIds = PickerGrid.checkedIds(dgvLeads);
            List<long> contactIds = PickerGrid.checkedIds(dgvContacts);
            if (userIds.Count + leadIds.Count + contactIds.Count == 0)
            {
                MessageBox.Show(DetailStrings.LOOKUP_SELECTION_MSG);
                return;
            }
            // A kind is raised only when something of that kind is checked, and only the event
            // that matches the pressed button. An event with no subscriber is skipped without
            // notice.
            if (userIds.Count > 0)
            {
                if (!sendEmail && AddUsersClicked != null) AddUsersClicked(userIds);
                if (sendEmail && AddUsersAndSendEmailClicked != null) AddUsersAndSendEmailClicked(userIds);
            }
            if (leadIds.Count > 0)
            {
                if (!sendEmail && AddLeadsClicked != null) AddLeadsClicked(leadIds);
                if (sendEmail && AddLeadsAndSendEmailClicked != null) AddLeadsAndSendEmailClicked(leadIds);
            }
            if (contactIds.Count > 0)
            {
                if (!sendEmail && AddContactsClicked != null) AddContactsClicked(contactIds);
                if (sendEmail && AddContactsAndSendEmailClicked != null) AddContactsAndSendEmailClicked(contactIds);
            }
            // Mailing runs after all add events, while the grids still hold their check states.
            // The dialog closes even if mailing stops early on a database error.
            if (sendEmail)
                sendInvitations();
            this.Close();
        }

        /// <summary>
        /// Mails the event's invitation from the current user to every checked invitee with an
        /// address: users at their user name, leads and contacts at their e-mail unless opted out.
        /// </summary>
        private void sendInvitations()
        {
            List<string> names = new List<string>();
            HashSet<string> recipients = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            int optedOut = 0;
            DataGridView[] grids = { dgvUsers, dgvLeads, dgvContacts };
            foreach (DataGridView dgv in grids)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Convert.ToBoolean treats a null check cell as unchecked.
                    if (!Convert.ToBoolean(row.Cells[0].Value)) continue;
                    names.Add(Convert.ToString(row.Cells[2].Value).Trim());
                    // The e-mail is the last column in all three grids: the fourth for users, the
                    // fifth for leads and contacts. A null becomes an empty string.
                    string email = Convert.ToString(row.Cells[dgv.ColumnCount - 1].Value).Trim();
                    // An invitee without an address still appears in the participant list but gets
                    // no mail.
                    if (email.Length == 0) continue;
                    // Only leads and contacts are checked for opt-out, by address; users are
                    // always mailed.
                    if ((dgv == dgvLeads && EditTableUtils.isOptedOutLeadEmail(email))
                        || (dgv == dgvContacts && EditTableUtils.isOptedOutContactEmail(email)))
                        optedOut++;
                    else
                        recipients.Add(email);
                }
            }

            // These stay empty if the event row is not found, and the mails then go out with empty
            // fields.
            string subject = "", venue = "", startsOn = "", endsOn = "", description = "";
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select Subject, Venue, StartDateTime, EndDateTime, Description from Event where EventId = @EventId", conn);
                cmd.Parameters.Add(new SqlParameter("@EventId", eventId));
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    subject = DataReaderUtils.GetStringOrNull(reader, 0);
                    venue = DataReaderUtils.GetStringOrNull(reader, 1);
                    startsOn = DataReaderUtils.GetDateTimeOrNull_FullDateTime(reader, 2);
                    endsOn = DataReaderUtils.GetDateTimeOrNull_FullDateTime(reader, 3);
                    description = DataReaderUtils.GetStringOrNull(reader, 4);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // On a database error no mail is sent. The add events have already fired, and
                // invite still closes the dialog.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
            }

            // The list names every checked invitee, including those without an address or opted
            // out.
            string participants = String.Join(", ", names);
            foreach (string to in recipients)
            {
                // One call per distinct recipient, always sent from the current user.
                EditTableUtils.sendNotificationEmail_Event(Constants.USERNAME, to, subject, venue, startsOn, endsOn,
                    Constants.USER_FULL_NAME, participants, description);
            }
            if (optedOut > 0)
                MessageBox.Show("The invitation was not e-mailed to " + optedOut + " e-mail opted out lead(s) or contact(s).");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
