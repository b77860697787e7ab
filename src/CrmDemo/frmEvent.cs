/*
 * Edits one event row and, for a new recurring event, also stores one child row per repeated day
 * in the Event table. The caller sets edit mode and any lookup before the form loads, because
 * frmEvent_Load reads isNew, eventId and lookupModule to fill the combos, load the stored row and
 * lock the linked record. Save validates first, then writes the parent row, then the children, the
 * alert users and the optional notification e-mail. Only after that does it raise SaveClicked and
 * close. isNew, eventId and alertUsers carry state between loading, the user selector and saving.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits an event with its alert and alert users (frmAlertUserSelector). A lookup setter links a
    /// new event to a lead/contact (Module1) or another record (Module2). A new recurring event is stored as
    /// the first occurrence plus one child event per following day (ParentEventId). Can be shown modeless:
    /// SaveClicked is raised on the Save click.
    /// </summary>
    public partial class frmEvent : Form
    {
        internal delegate void SaveClickHandler();
        /// <summary>
        /// Raised after the database step of a save succeeded, just before the form closes; not
        /// raised when storing the event failed.
        /// </summary>
        internal event SaveClickHandler SaveClicked;
        /// <summary>
        /// Decides insert versus update and whether the recurrence pickers can be used; cleared as
        /// soon as the row is stored.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// eventId is the row being edited and, after a save, the row just stored; lookupId is read
        /// only when lookupModule is set.
        /// </summary>
        private long eventId, lookupId;
        private string lookupModule;
        /// <summary>
        /// Users who get the alert; filled on load from active users only, and replaced as a whole
        /// by the selector.
        /// </summary>
        private List<UserAccount> alertUsers = new List<UserAccount>();
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmEvent()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setEventId(long id) { eventId = id; }

        /// <summary>
        /// Must run before the form is shown, because the stored row is read in frmEvent_Load.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setEventId(id);
            this.Text = "Edit Event";
        }

        /// <summary>
        /// The last setter called wins; the module name decides on load which combo pair receives
        /// it.
        /// </summary>
        private void setLookup(string module, long id) { lookupModule = module; lookupId = id; }
        public void setLeadLookup(long id) { setLookup("Lead", id); }
        public void setContactLookup(long id) { setLookup("Contact", id); }
        public void setAccountLookup(long id) { setLookup("Account", id); }
        public void setOpportunityLookup(long id) { setLookup("Opportunity", id); }
        public void setCampaignLookup(long id) { setLookup("Campaign", id); }
        public void setCaseLookup(long id) { setLookup("Case", id); }
        public void setProductLookup(long id) { setLookup("Product", id); }
        public void setVendorLookup(long id) { setLookup("Vendor", id); }
        public void setQuoteLookup(long id) { setLookup("Quote", id); }
        public void setSalesOrderLookup(long id) { setLookup("SalesOrder", id); }
        public void setPurchaseOrderLookup(long id) { setLookup("PurchaseOrder", id); }
        public void setInvoiceLookup(long id) { setLookup("Invoice", id); }

        private void frmEvent_Load(object sender, EventArgs e)
        {
            // Default one-hour length for a new event; loadEvent overwrites both times for a saved
            // one.
            dtpEndDateTime.Value = dtpStartDateTime.Value.AddHours(1);
            // Fetched before the connection opens; used below to turn alert user ids into
            // accounts.
            List<UserAccount> users = EditTableUtils.getAllActiveUsers();
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                RecordEditHelper.BindModule(conn, cboModule1, cboRecord1, RecordEditHelper.PERSON_MODULES);
                RecordEditHelper.BindModule(conn, cboModule2, cboRecord2, RecordEditHelper.RELATED_MODULES);
                // Runs after both combos are bound, so the stored modules and records can be
                // selected in them.
                if (!isNew) loadEvent(conn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // Alert users of a saved event; a new event starts with its owner, who cannot be removed.
            List<int> ids = new List<int>();
            if (isNew) ids.Add(Constants.USERID);
            else foreach (AlertUser au in EditTableUtils.getAlertUsersByEventId(eventId)) ids.Add(au.getUserId());
            // Ids without a matching active user are dropped, so such a user vanishes from the
            // list and from the next save.
            foreach (UserAccount u in users) if (ids.Contains(u.getUserId())) alertUsers.Add(u);
            showAlertUsers();
            if (lookupModule != null)
            {
                // Modules in PERSON_MODULES go to the Contact/Lead pair, all others to Related To;
                // the pair is then disabled so the link cannot be changed.
                bool person = Array.IndexOf(RecordEditHelper.PERSON_MODULES, lookupModule) >= 0;
                ComboBox type = person ? cboModule1 : cboModule2, rec = person ? cboRecord1 : cboRecord2;
                RecordEditHelper.SetModule(type, rec, lookupModule, lookupId);
                type.Enabled = rec.Enabled = false;
            }
            // Called directly because CheckedChanged fires only on a change; a box left unticked
            // would otherwise leave the pickers and buttons in their designer state.
            chkRecurring_CheckedChanged(null, null);
            chkAlert_CheckedChanged(null, null);
        }

        /// <summary>QUERY_GET_EVENT: 2 Subject, 3 StartDateTime, 4 EndDateTime, 5 Venue, 6-9 Module1/Id1/Module2/Id2,
        /// 10 SendNotificationEmail, 11 RecurringActivity, 12 Description, 17 StartDate, 18 EndDate, 21 Alert, 22 AlertTime.</summary>
        private void loadEvent(SqlConnection conn)
        {
            string module1 = null, module2 = null;
            long id1 = 0, id2 = 0;
            // The id is appended to the query text; column positions are the ones listed above.
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_EVENT + eventId, conn).ExecuteReader();
            try
            {
                if (r.Read())
                {
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    RecordEditHelper.SetDate(dtpStartDateTime, r, 3);
                    RecordEditHelper.SetDate(dtpEndDateTime, r, 4);
                    txtVenue.Text = DataReaderUtils.GetStringOrNull(r, 5);
                    module1 = DataReaderUtils.GetStringOrNull(r, 6); id1 = DataReaderUtils.GetInt64OrNull(r, 7);
                    module2 = DataReaderUtils.GetStringOrNull(r, 8); id2 = DataReaderUtils.GetInt64OrNull(r, 9);
                    // A NULL flag reads as unticked; the same holds for the recurring and alert
                    // flags.
                    chkNotification.Checked = !r.IsDBNull(10) && Convert.ToBoolean(r.GetValue(10));
                    chkRecurring.Checked = !r.IsDBNull(11) && Convert.ToBoolean(r.GetValue(11));
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 12);
                    RecordEditHelper.SetDate(dtpStartDate, r, 17);
                    RecordEditHelper.SetDate(dtpEndDate, r, 18);
                    chkAlert.Checked = !r.IsDBNull(21) && Convert.ToBoolean(r.GetValue(21));
                    TimeSpan t;
                    // The stored time is read as text and parsed, e.g. 09:30:00 becomes today at
                    // 09:30; a NULL or unparseable value leaves the picker as it was.
                    if (!r.IsDBNull(22) && TimeSpan.TryParse(Convert.ToString(r.GetValue(22)), out t)) dtpAlertTime.Value = DateTime.Today + t;
                }
            }
            finally
            {
                // Closed in finally so a failing column read does not leave the reader open on the
                // connection.
                r.Close();
            }
            // Module and id were held in locals and are applied only after the reader is closed.
            RecordEditHelper.SetModule(cboModule1, cboRecord1, module1, id1);
            RecordEditHelper.SetModule(cboModule2, cboRecord2, module2, id2);
        }

        private void showAlertUsers()
        {
            List<string> names = new List<string>();
            foreach (UserAccount u in alertUsers) names.Add(u.getFirstName() + " " + u.getLastName());
            txtAlertUsers.Text = string.Join(", ", names);
        }

        private void chkRecurring_CheckedChanged(object sender, EventArgs e)
        {
            // The repetition is created with a new event only; an existing event keeps its range as shown.
            dtpStartDate.Enabled = dtpEndDate.Enabled = chkRecurring.Checked && isNew;
            chkRecurring.Enabled = isNew;
        }

        private void chkAlert_CheckedChanged(object sender, EventArgs e)
        {
            dtpAlertTime.Enabled = btnAlertUsers.Enabled = chkAlert.Checked;
        }

        private void btnAlertUsers_Click(object sender, EventArgs e)
        {
            frmAlertUserSelector selector = new frmAlertUserSelector();
            // The selector gets a copy, so its changes reach alertUsers only through OKClicked;
            // closing it any other way keeps the old list.
            selector.setSelectedUsers(new List<UserAccount>(alertUsers));
            selector.OKClicked += delegate (List<UserAccount> users) { alertUsers = users; showAlertUsers(); };
            selector.ShowDialog();
        }

        private RecordEditHelper.Fields eventFields(DateTime start, DateTime end, bool recurring)
        {
            // A module combo without text stores NULL for both the module and its id.
            string m1 = RecordEditHelper.ComboText(cboModule1), m2 = RecordEditHelper.ComboText(cboModule2);
            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("Subject", txtSubject.Text).Add("StartDateTime", start).Add("EndDateTime", end).Add("Venue", txtVenue.Text)
             .Add("Module1", m1).Add("ModuleId1", m1 == null ? DBNull.Value : RecordEditHelper.Id(RecordEditHelper.SelectedId(cboRecord1)))
             .Add("Module2", m2).Add("ModuleId2", m2 == null ? DBNull.Value : RecordEditHelper.Id(RecordEditHelper.SelectedId(cboRecord2)))
             .Add("SendNotificationEmail", chkNotification.Checked).Add("RecurringActivity", recurring)
             .Add("Description", txtDescription.Text)
             .Add("[Alert]", chkAlert.Checked).Add("AlertTime", chkAlert.Checked ? (object)dtpAlertTime.Value.TimeOfDay : DBNull.Value);
            return f;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks collect every error on the ErrorProvider and Done decides; nothing is
            // saved if any check failed.
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Text(txtVenue, Constants.VENUE_MAX_CHARS, false);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            if (dtpEndDateTime.Value < dtpStartDateTime.Value) v.Error(dtpEndDateTime, "The end is before the start");
            // Only a new event creates repetitions; for a saved event the stored recurrence is
            // left untouched.
            bool repeat = isNew && chkRecurring.Checked;
            if (repeat && dtpEndDate.Value.Date < dtpStartDate.Value.Date) v.Error(dtpEndDate, "The end date is before the start date");
            if (!v.Done()) return;

            bool created = isNew;
            // Every occurrence keeps this length, e.g. 14:00 to 15:30 gives 1:30, so with Repeat
            // From on a later day the first occurrence runs that day from 14:00 to 15:30.
            TimeSpan length = dtpEndDateTime.Value - dtpStartDateTime.Value;
            // A recurring event starts on its first day at the start time.
            DateTime start = repeat ? dtpStartDate.Value.Date + dtpStartDateTime.Value.TimeOfDay : dtpStartDateTime.Value;
            // RecurringActivity takes the box's value, which for a saved event is the stored one
            // since the box is disabled there.
            RecordEditHelper.Fields f = eventFields(start, start + length, chkRecurring.Checked);
            // The repeat range is written only with a new recurring event.
            if (repeat) f.Add("StartDate", dtpStartDate.Value.Date).Add("EndDate", dtpEndDate.Value.Date);
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Passes 0 for a new event and the current id otherwise; the returned id is kept
                // for the children, the alert users and the notification.
                eventId = f.Save(conn, "Event", "EventId", "EventOwnerId", created ? 0 : eventId);
                // Cleared before the children are written, so after a later failure a second Save
                // click updates this row instead of inserting another, and creates no children
                // again.
                isNew = false;
                // Each date that Repeats yields between start and Repeat Until becomes a child row
                // of the same length, with RecurringActivity false and ParentEventId pointing to
                // the parent.
                if (repeat)
                    foreach (DateTime day in RecordEditHelper.Repeats(start, dtpEndDate.Value))
                        eventFields(day, day + length, false).Add("ParentEventId", eventId).Save(conn, "Event", "EventId", "EventOwnerId", 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // A database failure keeps the form open and skips alert users, the notification
                // and SaveClicked.
                return;
            }
            finally
            {
                conn.Close();
            }
            try
            {
                // Unticking Alert on a saved event clears its alert users by passing an empty
                // list; a new event without an alert writes none.
                if (chkAlert.Checked) EditTableUtils.addRemoveAlertUsers(alertUsers, eventId, "Event");
                else if (!created) EditTableUtils.addRemoveAlertUsers(new List<UserAccount>(), eventId, "Event");
                // Recipients are looked up by the saved eventId; the alert users' names are sent
                // as the text shown in txtAlertUsers.
                if (chkNotification.Checked)
                    EditTableUtils.sendNotificationEmail_Event(Constants.USERNAME, EditTableUtils.getToEmailAddress_Event(eventId), txtSubject.Text,
                        txtVenue.Text, start.ToString(), (start + length).ToString(), Constants.USER_FULL_NAME, txtAlertUsers.Text, txtDescription.Text);
            }
            catch (Exception ex)
            {
                // Failures here are only reported: the event is already stored, so SaveClicked is
                // still raised and the form closes.
                MessageBox.Show(ex.Message);
            }
            if (SaveClicked != null) SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
