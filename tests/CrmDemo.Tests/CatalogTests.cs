/*
 * Drives the CRM main form by invoking its event handlers by name through Ui, fills each modal
 * editor through a handler registered with Dialogs, and then checks the outcome both in the UI and
 * in the database through scalar queries that bind one value to @p. Every record name carries a
 * random suffix, so each lookup by name finds only the rows the running test made. The order
 * matters in each test: the handler for a form must be registered before the click that opens it,
 * and a list must be shown before its New, View or search is used.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>Products, price books, vendors, cases, solutions, activities and calendar, expenses, alerts.</summary>
    [Collection("client")]
    public class CatalogTests
    {
        /// <summary>
        /// One fixture instance is shared by all test classes in the "client" collection; its Crm
        /// form is the main window the tests click through.
        /// </summary>
        readonly ClientFixture client;
        readonly frmCRM crm;
        /// <summary>
        /// xUnit builds a new instance per test, so this runs before each test: it resets the
        /// client, discards any messages left by earlier tests and sets Yes as the default dialog
        /// answer.
        /// </summary>
        public CatalogTests(ClientFixture client) { this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes; }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID, so Uniq("Task") gives "Task" plus 8 hex
        /// characters, and repeated runs against the same database don't collide.
        /// </summary>
        static string Uniq(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 8); }
        object Db(string sql, object p) { return client.Scalar(sql, new SqlParameter("@p", p)); }
        /// <summary>
        /// count(*) and id columns are converted to long, which is why the assertions compare with
        /// 1L, 0L and similar.
        /// </summary>
        long Long(string sql, object p) { return Convert.ToInt64(Db(sql, p)); }

        /// <summary>Runs the action (a click that opens T modally); the handler fills T and saves it.</summary>
        static void Save<T>(Action open, Action<T> fill) where T : Form
        {
            // The form may still be open after save, for example when validation fails, so it is
            // closed here to let the modal call return and the test go on.
            Dialogs.On<T>(f => { fill(f); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            // The handler is already registered when open() runs, so it is in place when the form
            // is shown.
            open();
        }

        void New<T>(string listHandler, Action<T> fill) where T : Form
        {
            // The list is shown first so that the shared btnNew_Click creates a record of that
            // module.
            Ui.Click(crm, listHandler);
            Save(() => Ui.Click(crm, "btnNew_Click"), fill);
        }

        /// <summary>Finds the record through the list's search and opens it with View.</summary>
        void Open(string listHandler, string name)
        {
            // The search text filters the list click that follows and is then cleared, so the next
            // list click shows everything again.
            Ui.Text(crm, "txtSearch", name);
            Ui.Click(crm, listHandler);
            Ui.Text(crm, "txtSearch", "");
            DataGridView g = Ui.Get<DataGridView>(crm, "dataGridMain");
            // The unique name must match exactly one row, otherwise selecting row 0 could open the
            // wrong record.
            Assert.Equal(1, g.Rows.Count);
            g.Rows[0].Selected = true;
            Ui.Click(crm, "btnView_Click");
        }

        long NewProduct(string name)
        {
            // The unit price is entered as text, as a user would type it.
            New<frmProduct>("btnProducts_Click", f => { Ui.Text(f, "txtProductName", name); Ui.Text(f, "txtUnitPrice", "12.5"); });
            // The new product's id is read back by its unique name.
            return Long("select ProductId from Product where ProductName = @p", name);
        }

        /// <summary>Every cell of the grid as text.</summary>
        static string Cells(DataGridView g) { return string.Join("|", g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value))); }

        /// <summary>
        /// Copies the calendar's current items so the tests can search them with LINQ.
        /// </summary>
        CalendarItem[] Items() { return Ui.Get<Calendar>(crm, "calendar1").Items.ToArray(); }

        /// <summary>
        /// A task saved with only a subject is expected to be due today, listed under Activities
        /// and shown at 10:00 in the day view.
        /// </summary>
        [Fact]
        public void TaskFromActivitiesIsDueThatDayAndShowsOnItInTheCalendar()
        {
            string subject = Uniq("Task");
            Ui.Click(crm, "btnActivity_Click");
            Save<frmTask>(() => Ui.Click(crm, "btnNewTask_Click"), f => Ui.Text(f, "txtSubject", subject));
            // Equality with DateTime.Today means the stored due date has no time-of-day part.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Db("select DueDate from Task where Subject = @p", subject)));
            Assert.Contains(subject, Cells(Ui.Get<DataGridView>(crm, "dataGridMain")));

            Ui.Click(crm, "btnCalendar_Click");
            // The day view is selected so that today's items are the ones loaded.
            Ui.Click(crm, "toolStripButtonDay_Click");
            CalendarItem item = Items().Single(i => i.Text == subject);
            // Today plus 10 hours: the item is placed at 10:00 on its due day.
            Assert.Equal(DateTime.Today.AddHours(10), item.StartDate);
        }

        /// <summary>
        /// Saves a note with a title, edits its content, and checks that the title survives the
        /// edit.
        /// </summary>
        [Fact]
        public void TaskNoteFromTheActivitiesListIsSavedAndKeepsItsTitleWhenEdited()
        {
            string subject = Uniq("Note");
            Ui.Click(crm, "btnActivity_Click");
            Save<frmTask>(() => Ui.Click(crm, "btnNewTask_Click"), f => Ui.Text(f, "txtSubject", subject));
            long task = Long("select TaskId from Task where Subject = @p", subject);
            Open("btnActivity_Click", subject);
            // The content box's Enter handler runs before the title link, as it would when the
            // user clicks into the box.
            Ui.Call(crm, "txtNoteContent_Enter", null, EventArgs.Empty);
            Ui.Click(crm, "lblAddaTitle_Click");
            Ui.Text(crm, "txtNoteTitle", "Agenda");
            Ui.Text(crm, "txtNoteContent", "Bring slides");
            Ui.Click(crm, "btnSave_Click");
            // Exactly one note control must exist after the first save; Single fails on zero or on
            // several.
            Controls.NoteControl note = Ui.Get<System.Collections.Generic.List<Controls.NoteControl>>(crm, "noteControls").Single();
            Assert.Equal("Agenda", note.getNoteTitleLabel());

            // The edit link puts the note back into the editor, so the second save changes the
            // same TaskNote row.
            Ui.Call(note, "linkEdit_LinkClicked", null, null);
            Ui.Text(crm, "txtNoteContent", "Bring the slides");
            Ui.Click(crm, "btnSave_Click");
            // Title and content are joined with "|", so the expected result is "Agenda|Bring the
            // slides".
            Assert.Equal("Agenda|Bring the slides", Db("select concat(NoteTitle, '|', NoteContent) from TaskNote where TaskId = @p", task));
        }

        /// <summary>
        /// A recurring event whose end date is two days ahead, then a call that is first rejected
        /// and then saved against a lead.
        /// </summary>
        [Fact]
        public void RecurringEventAndCallAreSavedAndOpenInTheView()
        {
            string subject = Uniq("Event");
            Save<frmEvent>(() => Ui.Click(crm, "btnNewEvent_Click"), f =>
            {
                Ui.Text(f, "txtSubject", subject);
                Ui.Get<CheckBox>(f, "chkRecurring").Checked = true;
                Ui.Get<DateTimePicker>(f, "dtpEndDate").Value = DateTime.Today.AddDays(2);
            });
            // Three rows in all: the parent event plus two occurrences whose ParentEventId points
            // to it, as the next query checks.
            Assert.Equal(3L, Long("select count(*) from Event where Subject = @p", subject));
            Assert.Equal(2L, Long("select count(*) from Event e join Event p on e.ParentEventId = p.EventId where p.Subject = @p", subject));


            // A call needs the lead or contact called.
            string call = Uniq("Call");
            // The first call has no lead or contact, so saving shows the general validation
            // message and writes no Call row.
            Save<frmCall>(() => Ui.Click(crm, "btnNewCall_Click"), f => Ui.Text(f, "txtSubject", call));
            Assert.Contains(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG, Dialogs.Take());
            Assert.Equal(0L, Long("select count(*) from Call where Subject = @p", call));
            Ui.Click(crm, "btnLeads_Click");
            // Company and last name both take the call's unique name so the lead can be found by
            // it.
            Save<frmLead>(() => Ui.Click(crm, "btnNew_Click"), f => { Ui.Text(f, "txtCompany", call); Ui.Text(f, "txtLastName", call); });
            long lead = Long("select LeadId from Lead where Company = @p", call);
            Ui.Click(crm, "btnActivity_Click");
            Save<frmCall>(() => Ui.Click(crm, "btnNewCall_Click"), f =>
            {
                Ui.Text(f, "txtSubject", call);
                Ui.Text(f, "txtMinutes", "5");
                Ui.Text(f, "txtSeconds", "30");
                // SetModule is called through reflection to set the first module combo to Lead and
                // its record combo to the new lead's id.
                Ui.Call(typeof(RecordEditHelper), "SetModule", Ui.Get<ComboBox>(f, "cboModule1"), Ui.Get<ComboBox>(f, "cboRecord1"), "Lead", lead);
            });
            Open("btnActivity_Click", call);
            Assert.Equal(call, Ui.Get<Control>(crm, "lblName").Text);
            // Minutes then seconds, in the header and in the details.
            var durations = Ui.Get<System.Collections.Hashtable>(crm, "fieldValueControls").Values.Cast<object>()
                .Where(c => c is Controls.FieldValueLabelControl || c is Controls.FieldValueEditableControl).Select(c => Ui.Call(c, "getKey"))
                .Where(k => (string)Ui.Call(k, "getFieldName") == "CallDurationMinutes").Select(k => (string)Ui.Call(k, "getFieldValue"));
            // 5 minutes and 30 seconds must read "5:30" in both the label and the editable control
            // for CallDurationMinutes.
            Assert.Equal(new[] { "5:30", "5:30" }, durations);
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// Day steps move one day, week view starts on a Sunday and steps seven days, and month
        /// view spans one whole month.
        /// </summary>
        [Fact]
        public void CalendarMovesByDayWeekAndMonth()
        {
            Ui.Click(crm, "btnCalendar_Click");
            Calendar cal = Ui.Get<Calendar>(crm, "calendar1");
            Ui.Click(crm, "toolStripButtonDay_Click");
            Ui.Click(crm, "btnRight_Click");
            // Day view starts today, so one step right lands on tomorrow.
            Assert.Equal(DateTime.Today.AddDays(1), cal.ViewStart.Date);
            Ui.Click(crm, "toolStripButtonWeek_Click");
            DateTime sunday = cal.ViewStart.Date;
            Assert.Equal(DayOfWeek.Sunday, sunday.DayOfWeek);
            Ui.Click(crm, "btnLeft_Click");
            Assert.Equal(sunday.AddDays(-7), cal.ViewStart.Date);

            // Month steps show one whole month each way.
            Ui.Click(crm, "toolStripButtonMonth_Click");
            // The first of the current month is the reference for the month view assertions.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Ui.Click(crm, "btnRight_Click");
            Assert.Equal(first.AddMonths(1), cal.ViewStart.Date);
            // first.AddMonths(2).AddDays(-1) is the last day of next month, so the view covers
            // exactly that month.
            Assert.Equal(first.AddMonths(2).AddDays(-1), cal.ViewEnd.Date);
            Ui.Click(crm, "btnLeft_Click");
            // Two steps left from next month land on the previous month, which ends the day before
            // this month's first.
            Ui.Click(crm, "btnLeft_Click");
            Assert.Equal(first.AddMonths(-1), cal.ViewStart.Date);
            Assert.Equal(first.AddDays(-1), cal.ViewEnd.Date);
        }

        /// <summary>
        /// Double-clicking a calendar item must open that task in frmTask; the subject is changed
        /// there and saved.
        /// </summary>
        [Fact]
        public void DoubleClickOpensTheTaskAndItsEditIsSaved()
        {
            string subject = Uniq("Open");
            Save<frmTask>(() => Ui.Click(crm, "btnNewTask_Click"), f => Ui.Text(f, "txtSubject", subject));
            Ui.Click(crm, "btnCalendar_Click");
            Ui.Click(crm, "toolStripButtonWeek_Click");
            CalendarItem item = Items().Single(i => i.Text == subject);
            string loaded = null;
            // The handler is called directly with event args wrapping the found item, in place of
            // a real mouse double-click.
            Save<frmTask>(() => Ui.Call(crm, "calendar1_ItemDoubleClick", null, new CalendarItemEventArgs(item)),
                f => { loaded = Ui.Get<Control>(f, "txtSubject").Text; Ui.Text(f, "txtSubject", subject + "!"); });
            Assert.Equal(subject, loaded);
            // Exactly one task carries the edited subject with "!" appended.
            Assert.Equal(1L, Long("select count(*) from Task where Subject = @p", subject + "!"));
        }

        /// <summary>
        /// An event with no contact can still get a user invitee through the lookup dialog.
        /// </summary>
        [Fact]
        public void UserIsInvitedToAnEventWithNoContact()
        {
            string subject = Uniq("Invite");
            Save<frmEvent>(() => Ui.Click(crm, "btnNewEvent_Click"), f => Ui.Text(f, "txtSubject", subject));
            Open("btnActivity_Click", subject);
            Dialogs.On<frmInviteesLookup>(f =>
            {
                // Setting the first cell of the first user row to true ticks that user in the
                // lookup grid before Add.
                Ui.Get<DataGridView>(f, "dgvUsers").Rows[0].Cells[0].Value = true;
                Ui.Click(f, "btnAdd_Click");
                if (f.Visible) f.Close();
            });
            Ui.Call(crm, "linkAddInvitee_LinkClicked", null, null);
            // The invitee row must be of type 'User', and the view's invitee grid must show it.
            Assert.Equal(1L, Long("select count(*) from EventInvitees i join Event e on i.EventId = e.EventId where e.Subject = @p and i.Type = 'User'", subject));
            Assert.Equal(1, Ui.Get<DataGridView>(crm, "dgvInvitees").Rows.Count);
        }

        /// <summary>
        /// An event that started an hour ago with an alert is raised by the alert timer's tick and
        /// then dismissed.
        /// </summary>
        [Fact]
        public void DueAlertIsShownByTheTimerAndDismissed()
        {
            Assert.True(Ui.Get<Timer>(crm, "timerAlert").Enabled);
            string subject = Uniq("Alert");
            Save<frmEvent>(() => Ui.Click(crm, "btnNewEvent_Click"), f =>
            {
                Ui.Text(f, "txtSubject", subject);
                Ui.Get<DateTimePicker>(f, "dtpStartDateTime").Value = DateTime.Now.AddHours(-1);
                Ui.Get<CheckBox>(f, "chkAlert").Checked = true;
            });
            long eventId = Long("select EventId from Event where Subject = @p", subject);
            Form dialog = Ui.Get<Form>(crm, "frmAlertDialog");
            // The dialog is hidden first, so its Visible state after the tick shows that the tick
            // brought it up.
            dialog.Hide();
            Ui.Click(crm, "timerAlert_Tick");
            Assert.True(dialog.Visible);
            DataGridView alerts = Ui.Get<DataGridView>(dialog, "dgvAlerts");
            // The third cell of an alert row holds the event id, which picks out this test's alert
            // among others.
            DataGridViewRow row = alerts.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt64(r.Cells[2].Value) == eventId);
            alerts.ClearSelection();
            row.Selected = true;
            Ui.Click(dialog, "btnDismiss_Click");
            // Dismissing the selected row marks the user's alert for this event as viewed.
            Assert.True(Convert.ToBoolean(Db("select Viewed from AlertUser where Module = 'Event' and ModuleId = @p", eventId)));
            dialog.Hide();
        }

        /// <summary>
        /// A new alert created from the alert manager is listed there and linked to the user picked
        /// in the selector.
        /// </summary>
        [Fact]
        public void AlertManagerFromToolsMenuListsANewAlert()
        {
            string name = Uniq("Alrt");
            string listed = null;
            // A user whose first name has two words is picked for the alert by the name the selector lists.
            client.Scalar("insert into UserAccount (Username, FirstName, LastName, Active) values (@p, 'Mary Ann', @p, 1)", new SqlParameter("@p", name));
            // Three nested handlers: the manager opens the alert editor, whose handler registers
            // the selector's handler before clicking Users.
            Dialogs.On<frmAlertManager>(m =>
            {
                Save<frmAlert>(() => Ui.Click(m, "btnNewAlert_Click"), f =>
                {
                    // Controls.Find searches child containers too, reaching cboModule wherever it
                    // is nested.
                    Ui.Text(f, "txtName", name); f.Controls.Find("cboModule", true)[0].Text = "Event";
                    Dialogs.On<frmAlertUserSelector>(s =>
                    {
                        Ui.Get<ListBox>(s, "listUnselected").SelectedItem = "Mary Ann " + name;
                        Ui.Click(s, "btnRight_Click");
                        Ui.Click(s, "btnOK_Click");
                    });
                    Ui.Click(f, "btnUsers_Click");
                });
                listed = Cells(Ui.Get<DataGridView>(m, "dgvAlerts"));
                m.Close();
            });
            Ui.Click(crm, "alertsToolStripMenuItem_Click");
            // The inserted user is set inactive once the manager has closed.
            client.Scalar("update UserAccount set Active = 0 where Username = @p", new SqlParameter("@p", name));
            Assert.Contains(name, listed);
            // The Username = Name join proves the alert was linked to the inserted user and not to
            // another one.
            Assert.Equal(1L, Long("select count(*) from AlertUser au join Alert a on a.AlertId = au.ModuleId and au.Module = 'Alert' join UserAccount u on u.UserId = au.UserId where a.Name = @p and u.Username = a.Name", name));
        }

        /// <summary>
        /// A custom field created from the menu gets a value on a product, which is saved to the
        /// product's field values.
        /// </summary>
        [Fact]
        public void ProductCustomFieldValueIsSaved()
        {
            string field = Uniq("Cf");
            Save<frmCustomField>(() => Ui.Click(crm, "toolStripMenuItem2_Click"), f => { Ui.Text(f, "txtFieldName", field); Ui.Text(f, "txtFieldLabel", field); });
            string name = Uniq("Prod");
            long id = NewProduct(name);
            Open("btnProducts_Click", name);
            // The field's control is found by a label starting with the unique field name.
            Controls.CustomFieldTextControl cf = Ui.Get<FlowLayoutPanel>(crm, "flpCustomFields").Controls.OfType<Controls.CustomFieldTextControl>()
                .Single(c => Ui.Get<Control>(c, "lblFieldLabel").Text.StartsWith(field));
            Ui.Text(cf, "txtFieldValue", "2 years");
            // The save handler takes the control's index among its parent's controls to know which
            // field to save.
            Ui.Call(crm, "HandleProductCustomFieldSaveClicked", cf.Parent.Controls.IndexOf(cf));
            Assert.Equal("2 years", client.Scalar("select FieldValue from ProductV where ProductId = @id and FieldName = @f",
                new SqlParameter("@id", id), new SqlParameter("@f", field)));
        }

        /// <summary>
        /// A lead and an account created from the product view are linked to it through their role
        /// tables, then removed from its grids.
        /// </summary>
        [Fact]
        public void LeadAndAccountAreCreatedFromTheProductViewAndDeleted()
        {
            string name = Uniq("Prod");
            long id = NewProduct(name);
            Open("btnProducts_Click", name);
            Save<frmLead>(() => Ui.Call(crm, "linkNewLead2_LinkClicked", null, null), f => { Ui.Text(f, "txtCompany", name); Ui.Text(f, "txtLastName", name); });
            Save<frmAccount>(() => Ui.Call(crm, "linkNewAccount_LinkClicked", null, null), f => Ui.Text(f, "txtAccountName", name));
            Assert.Equal(1L, Long("select count(*) from LeadProductRole r join Lead l on l.LeadId = r.LeadId where l.Company = @p", name));
            Assert.Equal(1L, Long("select count(*) from AccountProductRole r join Account a on a.AccountId = r.AccountId where a.AccountName = @p", name));
            Assert.Contains(name, Cells(Ui.Get<DataGridView>(crm, "dgvLeads")));
            Assert.Contains(name, Cells(Ui.Get<DataGridView>(crm, "dgvAccounts")));

            // Column 1 of row 0 is clicked in each grid; both grids end empty and the records
            // themselves are deleted.
            Ui.Call(crm, "dgvLeads_CellContentClick", null, new DataGridViewCellEventArgs(1, 0));
            Ui.Call(crm, "dgvAccounts_CellContentClick", null, new DataGridViewCellEventArgs(1, 0));
            Assert.Equal(0, Ui.Get<DataGridView>(crm, "dgvLeads").Rows.Count + Ui.Get<DataGridView>(crm, "dgvAccounts").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from Lead where Company = @p", name));
            Assert.Equal(0L, Long("select count(*) from Account where AccountName = @p", name));
        }

        [Fact]
        public void SolutionAndCaseAreCreatedFromTheProductView()
        {
            string name = Uniq("Prod"), account = Uniq("Acct");
            New<frmAccount>("btnAccounts_Click", f => Ui.Text(f, "txtAccountName", account));
            long id = NewProduct(name);
            Open("btnProducts_Click", name);
            string solution = Uniq("Sol"), subject = Uniq("Case");
            Save<frmSolution>(() => Ui.Call(crm, "linkNewSolution_LinkClicked", null, null), f => { Ui.Text(f, "txtSolutionTitle", solution); Ui.Text(f, "txtQuestion", "Q"); Ui.Text(f, "txtAnswer", "A"); });
            Save<frmCase>(() => Ui.Call(crm, "linkNewCase_LinkClicked", null, null), f =>
            {
                Ui.Text(f, "txtSubject", subject);
                // Each combo is first set to its last item; the account combo is then set again to
                // the exact account name, since its last item may be another account.
                foreach (string c in new[] { "cboStatus", "cboOrigin", "cboAccount" }) Ui.Get<ComboBox>(f, c).SelectedIndex = Ui.Get<ComboBox>(f, c).Items.Count - 1;
                Ui.Get<ComboBox>(f, "cboAccount").SelectedIndex = Ui.Get<ComboBox>(f, "cboAccount").FindStringExact(account);
            });
            Assert.Equal(id, Long("select ProductId from Solution where SolutionTitle = @p", solution));
            // Case is bracketed because it is a keyword in SQL.
            Assert.Equal(id, Long("select ProductId from [Case] where Subject = @p", subject));
            Assert.Contains(subject, Cells(Ui.Get<DataGridView>(crm, "dgvCases")));
            Assert.Contains(solution, Cells(Ui.Get<DataGridView>(crm, "dgvSolutions")));
        }

        /// <summary>
        /// A task, an event and a call each take the contact in the first slot and the case in the
        /// second, and show the case as a link.
        /// </summary>
        [Fact]
        public void ContactActivitiesRelatedToACaseLinkTheCase()
        {
            string name = Uniq("Rel"), subject = Uniq("Case");
            New<frmAccount>("btnAccounts_Click", f => Ui.Text(f, "txtAccountName", name));
            New<frmContact>("btnContacts_Click", f => Ui.Text(f, "txtLastName", name));
            New<frmCase>("btnCase_Click", f =>
            {
                Ui.Text(f, "txtSubject", subject);
                foreach (string c in new[] { "cboStatus", "cboOrigin" }) Ui.Get<ComboBox>(f, c).SelectedIndex = Ui.Get<ComboBox>(f, c).Items.Count - 1;
                Ui.Get<ComboBox>(f, "cboAccount").SelectedIndex = Ui.Get<ComboBox>(f, "cboAccount").FindStringExact(name);
            });
            long contact = Long("select ContactId from Contact where LastName = @p", name), caseId = Long("select CaseId from [Case] where Subject = @p", subject);
            // Each pass reopens the Activities list, so every kind starts from the same screen.
            foreach (string kind in new[] { "Task", "Event", "Call" })
            {
                Action<Form> fill = f =>
                {
                    Ui.Text(f, "txtSubject", name + kind);
                    Ui.Call(typeof(RecordEditHelper), "SetModule", Ui.Get<ComboBox>(f, "cboModule1"), Ui.Get<ComboBox>(f, "cboRecord1"), "Contact", contact);
                    Ui.Call(typeof(RecordEditHelper), "SetModule", Ui.Get<ComboBox>(f, "cboModule2"), Ui.Get<ComboBox>(f, "cboRecord2"), "Case", caseId);
                };
                Ui.Click(crm, "btnActivity_Click");
                if (kind == "Task") Save<frmTask>(() => Ui.Click(crm, "btnNewTask_Click"), fill);
                else if (kind == "Event") Save<frmEvent>(() => Ui.Click(crm, "btnNewEvent_Click"), fill);
                else Save<frmCall>(() => Ui.Click(crm, "btnNewCall_Click"), fill);
                Open("btnActivity_Click", name + kind);
                Controls.FieldValueLinkControl link = Ui.Get<System.Collections.Hashtable>(crm, "fieldValueControls").Values.OfType<Controls.FieldValueLinkControl>().Single(c => c.getFieldName() == "Case");
                // The link must show the case subject and carry module "Case" and the case id,
                // joined here with "|".
                Assert.Equal(subject + "|Case|" + caseId, Ui.Call(Ui.Call(link, "getKey"), "getFieldValue") + "|" + link.getModule() + "|" + link.getModuleId());
                Ui.Call(link, "linkFieldValue_LinkClicked", null, null);
                // Following the link switches the main form's state to the Case module.
                Assert.Equal("Case", Ui.Get<string>(crm, "WORKPLACE_STATE"));
            }
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// A product created from a vendor's view takes that vendor's id and appears in the
        /// vendor's product grid.
        /// </summary>
        [Fact]
        public void ProductIsCreatedFromTheVendorView()
        {
            string vendor = Uniq("Vend"), product = Uniq("Prod");
            New<frmVendor>("btnVendors_Click", f => Ui.Text(f, "txtVendorName", vendor));
            Open("btnVendors_Click", vendor);
            Save<frmProduct>(() => Ui.Call(crm, "linkNewProduct_LinkClicked", null, null), f => Ui.Text(f, "txtProductName", product));
            Assert.Equal(Long("select VendorId from Vendor where VendorName = @p", vendor), Long("select VendorId from Product where ProductName = @p", product));
            Assert.Contains(product, Cells(Ui.Get<DataGridView>(crm, "dgvProducts2")));
        }

        /// <summary>
        /// A new price book is saved and can be found and opened with no message shown.
        /// </summary>
        [Fact]
        public void PriceBookIsCreatedAndListed()
        {
            string name = Uniq("Book");
            New<frmPriceBook>("btnPriceBook_Click", f => Ui.Text(f, "txtPriceBookName", name));
            Assert.Equal(1L, Long("select count(*) from PriceBook where PriceBookName = @p", name));
            Open("btnPriceBook_Click", name);
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// A category is added through a plain input form, then used by an expense whose amount and
        /// history are checked.
        /// </summary>
        [Fact]
        public void ExpenseIsSavedWithItsHistoryAndACategoryIsAdded()
        {
            string category = Uniq("Cat");
            Dialogs.On<Form>(f =>
            {
                // The category dialog is matched as any Form; the handler fills its first TextBox
                // and closes it with OK.
                f.Controls.OfType<TextBox>().First().Text = category;
                f.DialogResult = DialogResult.OK;
            });
            Ui.Click(crm, "expenseCategoryToolStripMenuItem_Click");
            Assert.Equal(1L, Long("select count(*) from ExpenseCategory where Category = @p", category));

            string reference = Uniq("Ref");
            New<frmExpense>("btnExpense_Click", f =>
            {
                // The combo lists the new category, so selecting it by value works.
                Ui.Get<ComboBox>(f, "cboCategory").SelectedItem = category;
                Ui.Text(f, "txtAmount", "42.50");
                Ui.Text(f, "txtReferenceNumber", reference);
            });
            long id = Long("select ExpenseNumber from Expense where ReferenceNumber = @p", reference);
            // "42.50" typed into the form is stored as 42.5.
            Assert.Equal(42.5m, Convert.ToDecimal(Db("select Amount from Expense where ExpenseNumber = @p", id)));
            Assert.True(Long("select count(*) from ExpenseHistory where ExpenseNumber = @p", id) > 0);
        }

        /// <summary>
        /// A 40 by 30 PNG written to the temp folder is attached as the receipt, shown, and
        /// recorded in the history.
        /// </summary>
        [Fact]
        public void ReceiptImageIsAttachedToTheExpenseAndShown()
        {
            string reference = Uniq("Rcpt");
            // The last category is picked so an existing one is used without naming it.
            New<frmExpense>("btnExpense_Click", f => { ComboBox c = Ui.Get<ComboBox>(f, "cboCategory"); c.SelectedIndex = c.Items.Count - 1; Ui.Text(f, "txtAmount", "9.99"); Ui.Text(f, "txtReferenceNumber", reference); });
            long id = Long("select ExpenseNumber from Expense where ReferenceNumber = @p", reference);
            Open("btnExpense_Click", reference);
            string image = System.IO.Path.Combine(System.IO.Path.GetTempPath(), reference + ".png");
            using (var bmp = new System.Drawing.Bitmap(40, 30)) bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            // The next file dialog is answered with the image path before the attach button opens
            // it.
            Dialogs.OnFileDialog(image);
            Ui.Click(crm, "btnAttachReceipt_Click");
            Assert.True(Long("select ReceiptAttachmentId from Expense where ExpenseNumber = @p", id) > 0);
            // The picture's width of 40 shows that the attached image is the one displayed.
            Assert.Equal(40, Ui.Get<PictureBox>(crm, "picReceipt").Image.Width);
            Assert.Equal(1L, Long("select count(*) from ExpenseHistory where Description = 'Receipt Attached' and ExpenseNumber = @p", id));
        }
    }
}
