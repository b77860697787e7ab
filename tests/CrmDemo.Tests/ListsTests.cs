/*
 * Drives the main CRM form through its handlers and controls, and checks the module lists, search,
 * paging, sorting, list actions, the record view, log-off and re-login, first-run client linking,
 * exit, the notice timer and the ads panel. The database gets seeded through the fixture's Scalar
 * calls, then the test acts on frmCRM and asserts on grid rows, labels, control visibility,
 * settings and database counts. Every test starts from client.Fresh() with earlier dialog messages
 * discarded. Dialog forms are answered by handlers registered with Dialogs.On before the click
 * that opens them, and Dialogs.Answer decides confirmations. Tests that change shared settings or
 * profile rows put them back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>Start/session, the module lists and the operations on them, grid and record view switching.</summary>
    [Collection("client")]
    public class ListsTests
    {
        /// <summary>
        /// The shared fixture that owns the running frmCRM and the database connection used for
        /// seeding and checks.
        /// </summary>
        readonly ClientFixture client;
        readonly frmCRM crm;
        /// <summary>
        /// Each test gets a fresh client state. Taking the dialog messages here throws away
        /// anything left from earlier tests, so a later Dialogs.Take() sees only this test's
        /// messages.
        /// </summary>
        public ListsTests(ClientFixture client) { this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); }

        /// <summary>
        /// Every control and field lookup on the main form goes through here, by member name.
        /// </summary>
        T Get<T>(string name) { return Ui.Get<T>(crm, name); }
        DataGridView Grid { get { return Get<DataGridView>("dataGridMain"); } }
        /// <summary>
        /// Reads the cell under the given header from every grid row in display order.
        /// Convert.ToString turns a null cell into "", so empty cells still count as entries.
        /// </summary>
        List<string> Column(string header) { return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[header].Value)).ToList(); }
        /// <summary>
        /// Adds the first 8 hex digits of a new Guid, so rows left by other tests or runs don't
        /// match this test's searches.
        /// </summary>
        static string Unique(string s) { return s + Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Adds n leads whose company holds token; returns their ids.</summary>
        List<long> AddLeads(string token, int n)
        {
            List<long> ids = new List<long>();
            for (int i = 0; i < n; i++)
                ids.Add(Convert.ToInt64(client.Scalar("insert into [Lead] (LeadOwnerId, Company, FirstName, LastName, Email, Converted, Created) " +
                    "values (@u, @c, 'Pat', @l, @e, 0, GETDATE()); select SCOPE_IDENTITY()", new SqlParameter("@u", Constants.USERID),
                    new SqlParameter("@c", token + " Co"), new SqlParameter("@l", "L" + i), new SqlParameter("@e", token + i + "@ex.test"))));
            // Ids come back in insert order, ascending; the grid lists them newest first.
            return ids;
        }

        /// <summary>
        /// Opens the Leads list, types the keyword and presses Go, leaving the grid filtered to
        /// leads that match it.
        /// </summary>
        void SearchLeads(string keyword)
        {
            Ui.Click(crm, "btnLeads_Click");
            Ui.Text(crm, "txtSearch", keyword);
            Ui.Click(crm, "btnGo_Click");
        }

        [Theory]
        [InlineData("btnActivity_Click", "tsbActivities", "Activity", "Activities")]
        [InlineData("btnLeads_Click", "tsbLeads", "Lead", "Leads")]
        [InlineData("btnContacts_Click", "tsbContacts", "Contact", "Contacts")]
        [InlineData("btnAccounts_Click", "tsbAccounts", "Account", "Accounts")]
        [InlineData("btnOpportunity_Click", "tsbOpportunities", "Opportunity", "Opportunities")]
        [InlineData("btnQuotes_Click", "tsbQuotes", "Quote", "Quotes")]
        [InlineData("btnSalesOrder_Click", "tsbSalesOrders", "SalesOrder", "Sales Orders")]
        [InlineData("btnInvoices_Click", "tsbInvoices", "Invoice", "Invoices")]
        [InlineData("btnPurchaseOrder_Click", "tsbPurchaseOrders", "PurchaseOrder", "Purchase Orders")]
        [InlineData("btnProducts_Click", "tsbProducts", "Product", "Products")]
        [InlineData("btnVendors_Click", "tsbVendors", "Vendor", "Vendors")]
        [InlineData("btnCampaigns_Click", "tsbCampaigns", "Campaign", "Campaigns")]
        [InlineData("btnCase_Click", "tsbCases", "Case", "Cases")]
        [InlineData("btnSolution_Click", "tsbSolutions", "Solution", "Solutions")]
        [InlineData("btnPriceBook_Click", null, "PriceBook", "Price Books")]
        [InlineData("btnExpense_Click", "toolStripButtonExpense", "Expense", "Expenses")]
        public void ModuleListOpensFromWorkplaceButtonAndToolbar(string button, string toolbarItem, string state, string title)
        {
            // Pass 0 opens the module with its workplace button and pass 1 with its toolbar item.
            // PriceBook has no toolbar item, so it gets a single pass.
            for (int pass = 0; pass < (toolbarItem == null ? 1 : 2); pass++)
            {
                // Start from a different module each time (Calendar, then Leads) so the click
                // under test really has to switch the view. The search box is cleared so an old
                // keyword can't empty the list.
                Ui.Click(crm, pass == 0 ? "btnCalendar_Click" : "btnLeads_Click");
                Ui.Text(crm, "txtSearch", "");
                if (pass == 0) Ui.Click(crm, button);
                else Get<ToolStripItem>(toolbarItem).PerformClick();
                // The workplace state, the list title, a visible grid with the calendar and record
                // view hidden, more than three columns and no dialog messages together show that
                // the list loaded.
                Assert.Equal(state, Get<string>("WORKPLACE_STATE"));
                Assert.Equal(title, Get<Label>("label2").Text);
                Assert.True(Grid.Visible && !Get<Control>("pnlCalendar").Visible && !Get<Control>("flpViewMain").Visible);
                Assert.True(Grid.Columns.Count > 3);
                Assert.Empty(Dialogs.Take());
            }
        }

        [Fact]
        public void ToolbarClickLoadsOnlyItsOwnModule()
        {
            Ui.Click(crm, "btnLeads_Click");
            ToolStripItem calendar = Get<ToolStripItem>("tsbCalendar");
            // The ItemClicked event on the strip and then the item's own Click are raised for the
            // Calendar item while Leads is open. The calendar must show and WORKPLACE_STATE must
            // stay "Lead", so the strip-level event must not load another module as well.
            Ui.Call(Get<ToolStrip>("toolStrip1"), "OnItemClicked", new ToolStripItemClickedEventArgs(calendar)); // a mouse click raises both
            calendar.PerformClick();
            Assert.True(Get<Control>("pnlCalendar").Visible);
            Assert.Equal("Lead", Get<string>("WORKPLACE_STATE"));
        }

        [Fact]
        public void SearchShowsOnlyMatchingRows()
        {
            string token = Unique("Srch");
            List<long> ids = AddLeads(token, 2);
            SearchLeads(token);
            // Two fresh leads share the token, and the list shows them newest first: ids 501 and
            // 502 come back as "502", "501".
            Assert.Equal(ids.OrderByDescending(i => i).Select(i => i.ToString()), Column("LeadId"));
            Assert.Equal("Total Count (2)", Get<Control>("linkTotalCount").Text);
            Ui.Text(crm, "txtSearch", Unique("nomatch"));
            // Return in the search box runs the search the same way Go does. A keyword that
            // matches nothing must leave the grid empty.
            Ui.Call(crm, "txtSearch_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Empty(Column("LeadId"));
        }

        [Fact]
        public void PagingAndRecordsPerPage()
        {
            string token = Unique("Page");
            // 12 matching leads at 10 per page gives a full first page and a second page of 2.
            AddLeads(token, 12);
            SearchLeads(token);
            ComboBox perPage = Get<ComboBox>("cboRecordsPerPage");
            // The records-per-page choice persists in settings, so the earlier index is kept and
            // restored afterwards.
            int before = perPage.SelectedIndex;
            try
            {
                // Index 0 is 10 per page, as the RecordsPerPage setting asserted below shows.
                perPage.SelectedIndex = 0;
                Assert.Equal(10, Grid.Rows.Count);
                Assert.True(Get<Button>("btnNavigateNext").Enabled);
                Assert.False(Get<Button>("btnNavigatePrevious").Enabled);
                Assert.Equal("10", Properties.Settings.Default["RecordsPerPage"]);
                Ui.Click(crm, "btnNavigateNext_Click");
                Assert.Equal(2, Grid.Rows.Count);
                // The range label shows the page's slot range, "11 to 20", even though only 2 rows
                // are on it.
                Assert.Equal("11 to 20", Get<Label>("lblRange").Text);
                Assert.False(Get<Button>("btnNavigateNext").Enabled);
                Assert.True(Get<Button>("btnNavigatePrevious").Enabled);
                Ui.Click(crm, "btnNavigatePrevious_Click");
                Assert.Equal(10, Grid.Rows.Count);
            }
            finally { perPage.SelectedIndex = before < 0 ? 1 : before; }
        }

        [Fact]
        public void ModuleListAndNewSearchStartAtTheFirstPage()
        {
            string token = Unique("First"), two = Unique("Two");
            AddLeads(token, 12);
            AddLeads(two, 2);
            // A contact whose last name is the token makes sure the Contacts list opened later has
            // at least one row.
            client.Scalar("insert into Contact (ContactOwnerId, LastName, Created) values (@u, @l, GETDATE())", new SqlParameter("@u", Constants.USERID), new SqlParameter("@l", token));
            SearchLeads(token);
            ComboBox perPage = Get<ComboBox>("cboRecordsPerPage");
            int before = perPage.SelectedIndex;
            try
            {
                perPage.SelectedIndex = 0;
                Ui.Click(crm, "btnNavigateNext_Click");
                // From page 2 of the 12-lead search, a new search matching 2 leads must start
                // again at "1 to 10".
                Ui.Text(crm, "txtSearch", two);
                Ui.Click(crm, "btnGo_Click");
                Assert.Equal(2, Grid.Rows.Count);
                Assert.Equal("1 to 10", Get<Label>("lblRange").Text);

                // Goes back to page 2, then switches to Contacts with an empty search. The new
                // module list must also start at the first page.
                SearchLeads(token);
                Ui.Click(crm, "btnNavigateNext_Click");
                Ui.Text(crm, "txtSearch", "");
                Ui.Click(crm, "btnContacts_Click");
                Assert.NotEqual(0, Grid.Rows.Count);
                Assert.Equal("1 to 10", Get<Label>("lblRange").Text);
            }
            finally { perPage.SelectedIndex = before < 0 ? 1 : before; }
        }

        [Fact]
        public void SortByColumnHeader()
        {
            string token = Unique("Sort");
            AddLeads(token, 3);
            SearchLeads(token);
            // The Email column is sorted ascending. Emails differ only in the index digit, so the
            // order is 0, 1, 2.
            Grid.Sort(Grid.Columns["Email"], System.ComponentModel.ListSortDirection.Ascending);
            Assert.Equal(new[] { token + "0@ex.test", token + "1@ex.test", token + "2@ex.test" }, Column("Email"));
        }

        [Fact]
        public void NewRecordFromListIsSavedAndListed()
        {
            string last = Unique("New");
            // The new last name is typed before Contacts opens, so after saving, the refreshed
            // list is filtered down to the new contact.
            Ui.Text(crm, "txtSearch", last);
            Ui.Click(crm, "btnContacts_Click");
            // Fills the contact form that btnNew_Click opens and saves it. The handler must be in
            // place before the click.
            Dialogs.On<frmContact>(f => { Ui.Text(f, "txtLastName", last); Ui.Text(f, "txtEmail", last + "@ex.test"); Ui.Click(f, "btnSave_Click"); });
            Ui.Click(crm, "btnNew_Click");
            Assert.Contains(last, Column("Last Name"));
            // The database must hold exactly one contact with that last name for this owner, so
            // saving must not have inserted twice.
            Assert.Equal(1L, Convert.ToInt64(client.Scalar("select count(*) from Contact where LastName = @l and ContactOwnerId = @u",
                new SqlParameter("@l", last), new SqlParameter("@u", Constants.USERID))));
        }

        [Fact]
        public void EditFromGridLinkUpdatesRecord()
        {
            string last = Unique("Edit");
            long id = AddLeads(last, 1)[0];
            SearchLeads(last);
            Dialogs.On<frmLead>(f => { Ui.Text(f, "txtLastName", last + "X"); Ui.Click(f, "btnSave_Click"); });
            // A content click on row 0, column 0 opens the lead for editing. The handler
            // registered above renames it and saves, and the list must stay on Leads.
            Ui.Call(crm, "dataGridMain_CellContentClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(last + "X", client.Scalar("select LastName from [Lead] where LeadId = @id", new SqlParameter("@id", id)));
            Assert.Equal("Lead", Get<string>("WORKPLACE_STATE"));
        }

        [Fact]
        public void ViewOpensRecordViewAndGridViewReturns()
        {
            Ui.Click(crm, "btnLeads_Click");
            // With no selection, View must refuse with a message and open nothing.
            Grid.ClearSelection();
            Ui.Click(crm, "btnView_Click");
            Assert.Contains("Select a record first", Dialogs.Take());

            string token = Unique("View");
            AddLeads(token, 1);
            SearchLeads(token);
            // Double-clicking a cell of row 0 opens the record view, whose name label joins first
            // and last name: "Pat L0".
            Ui.Call(crm, "dataGridMain_CellDoubleClick", null, new DataGridViewCellEventArgs(3, 0));
            Assert.True(Get<Control>("flpViewMain").Visible);
            Assert.Equal("Pat L0", Get<Label>("lblName").Text);
            foreach (string b in new[] { "button1", "btnDelete", "btnMoreActions", "btnOrganize", "btnConvert" })
                Assert.True(Get<Control>(b).Visible, b);
            // In the record view the list's delete button is hidden, export is disabled and Export
            // to PDF is not offered for a lead.
            Assert.False(Get<Control>("btnDel").Visible || Get<Control>("btnExport").Enabled);
            Assert.Equal("Organize Lead View", Get<ToolStripItem>("organizeViewToolStripMenuItem").Text);
            Assert.False(Get<ToolStripItem>("menuExportToPDF").Available);

            // Grid View returns to the list and brings back the list's delete button.
            Ui.Click(crm, "btnGridView_Click");
            Assert.True(Grid.Visible && !Get<Control>("flpViewMain").Visible && Get<Control>("btnDel").Visible);
            Assert.Empty(Dialogs.Take());
        }

        [Fact]
        public void DeleteCheckedRowsAfterConfirm()
        {
            string token = Unique("Del");
            List<long> ids = AddLeads(token, 3);
            SearchLeads(token);
            // Delete with nothing checked must refuse.
            Ui.Click(crm, "btnDel_Click");
            Assert.Contains("Select at least one record", Dialogs.Take());

            // Column 1 holds the row check boxes. Rows 0 and 2 of the newest-first list are ids[2]
            // and ids[0].
            Grid.Rows[0].Cells[1].Value = true;
            Grid.Rows[2].Cells[1].Value = true;
            // Declining the confirmation must delete nothing. The answer is reset in finally so a
            // failure can't leave No in place for other tests.
            Dialogs.Answer = DialogResult.No;
            try { Ui.Click(crm, "btnDel_Click"); } finally { Dialogs.Answer = DialogResult.OK; }
            Assert.Equal(3, Grid.Rows.Count);
            // The same two rows are checked again before confirming with Yes.
            Grid.Rows[0].Cells[1].Value = true;
            Grid.Rows[2].Cells[1].Value = true;
            Dialogs.Answer = DialogResult.Yes;
            try { Ui.Click(crm, "btnDel_Click"); } finally { Dialogs.Answer = DialogResult.OK; }
            // After deleting rows 0 and 2 of [ids[2], ids[1], ids[0]], only ids[1] is left, both
            // in the grid and in the table.
            Assert.Equal(new[] { ids[1].ToString() }, Column("LeadId"));
            Assert.Equal(1L, Convert.ToInt64(client.Scalar("select count(*) from [Lead] where Company = @c", new SqlParameter("@c", token + " Co"))));
        }

        [Fact]
        public void ExportWritesEveryGridRow()
        {
            string token = Unique("Exp");
            AddLeads(token, 2);
            SearchLeads(token);
            // One second is taken off the start time so a workbook saved in the same second as
            // start still counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            var context = System.Threading.SynchronizationContext.Current; // the Excel stand-in shows the book through the UI context
            // A WindowsFormsSynchronizationContext is installed only around the export and
            // Ui.Pump(), and the previous context is restored in finally.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try { Ui.Click(crm, "btnExport_Click"); Ui.Pump(); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
            // Takes the newest Book*.xlsx written in the temp folder since the start time.
            string file = new System.IO.DirectoryInfo(System.IO.Path.GetTempPath()).GetFiles("Book*.xlsx")
                .Where(f => f.LastWriteTime >= start).OrderBy(f => f.LastWriteTime).Last().FullName;
            using (var wb = new ClosedXML.Excel.XLWorkbook(file))
            {
                var sheet = wb.Worksheet(1);
                Assert.Equal("LeadId", sheet.Cell(1, 1).GetString());
                // Row 1 holds the headers and data follows in grid order, newest first. Row 3 is
                // therefore the second lead, lead 0, with its email in column 5.
                Assert.Equal(token + "0@ex.test", sheet.Cell(3, 5).GetString());
            }
        }

        [Fact]
        public void SendMailToCheckedRowsPrefillsRecipients()
        {
            string token = Unique("Mail");
            AddLeads(token, 3);
            SearchLeads(token);
            Ui.Click(crm, "btnSendMail_Click");
            Assert.Contains("Select at least one record with an email address", Dialogs.Take());
            Grid.Rows[0].Cells[1].Value = true;
            Grid.Rows[1].Cells[1].Value = true;
            string to = null;
            Dialogs.On<frmEmail>(f => { to = Ui.Get<Control>(f, "txtTo").Text; f.Close(); });
            Ui.Click(crm, "btnSendMail_Click");
            Assert.Equal(token + "2@ex.test," + token + "1@ex.test", to);
        }

        [Fact]
        public void LogoffShowsLoginAndWrongPasswordIsRefused()
        {
            // Counts the login attempts made by the handler below.
            int tries = 0;
            Action<frmLogin, string> login = (l, pw) =>
            {
                tries++;
                Ui.Text(l, "txtUsername", client.Username);
                Ui.Text(l, "txtPassword", pw);
                Ui.Click(l, "btnLogin_Click");
            };
            // On the login dialog shown after log-off, the handler first tries a wrong password,
            // then the right one. Two tries and a "Login Failed" message show that the first
            // attempt was refused.
            Dialogs.On<frmLogin>(l => { login(l, "wrong"); login(l, ClientFixture.Password); });
            string token = Unique("Off");
            AddLeads(token, 1);
            SearchLeads(token);
            // The record view is open at log-off, so the checks after re-login show the list view
            // back with its buttons, the user shown in the status bar and the Activity module
            // loaded.
            Ui.Click(crm, "btnView_Click");
            Ui.Click(crm, "logoffToolStripMenuItem_Click");
            Assert.Equal(2, tries);
            Assert.True(Grid.Visible && Get<Control>("btnDel").Visible && Get<Control>("btnEdit").Visible && Get<Control>("btnView").Visible && Get<Control>("btnExport").Enabled);
            Assert.Contains(Dialogs.Take(), m => m.StartsWith("Login Failed"));
            Assert.Equal(client.Username, Get<ToolStripItem>("tsslUsername").Text);
            Assert.True(Get<ToolStripItem>("tsslConnected").Available);
            Assert.Equal("Activity", Get<string>("WORKPLACE_STATE"));
            // A login dialog left undisposed crashes Mono's shutdown when its message boxes are finalized.
            Assert.True(Get<frmLogin>("frmLogin").IsDisposed);
            // Registers another login handler that uses the right password.
            Dialogs.On<frmLogin>(l => login(l, ClientFixture.Password));
        }

        [Fact]
        public void MessageTimerShowsTheVendorsNotice()
        {
            string notice = Unique("Notice");
            // The notice is written to the profile database row for
            // Constants.PRIMARY_USER_ACCOUNT_NUM, with display turned on and an end time a day
            // ahead so it is still current when the tick runs.
            using (SqlConnection conn = UserProfileDatabase.GetConnection())
            {
                conn.Open();
                new SqlCommand("update Account set Message = @m, MessageDisplay = 1, EndTime = @t where AccountNumber = @a", conn)
                {
                    Parameters = { new SqlParameter("@m", notice), new SqlParameter("@t", DateTime.Now.AddDays(1)), new SqlParameter("@a", Constants.PRIMARY_USER_ACCOUNT_NUM) }
                }.ExecuteNonQuery();
            }
            // One tick of the message timer must put the notice text in lblCommonMessage.
            Ui.Click(crm, "timerMessage_Tick");
            Assert.Equal(notice, Get<Label>("lblCommonMessage").Text);
        }

        [Fact]
        public void LinkingThisPcToAnExistingClientConfiguresItAndLogsIn()
        {
            var settings = Properties.Settings.Default;
            string[] keys = { "CrmServer", "CrmDatabase", "ServerGroup" };
            // These settings are changed by the linking flow; their values are saved first and
            // written back in finally.
            object[] saved = keys.Select(k => settings[k]).ToArray();
            int logins = 0;
            try
            {
                // Three primaries in turn: a malformed address, an unknown user and the real
                // username. Each one gets its own expected message below.
                foreach (string primary in new[] { "not-an-address", Unique("nobody") + "@acme.test", client.Username })
                {
                    // With the client marked not configured and no database set, frmCRM_Shown goes
                    // into the Welcome dialog.
                    settings["IsClientConfigured"] = false;
                    settings["CrmDatabase"] = "";
                    // Picks Existing Client and enters the primary. A refused primary leaves the
                    // Welcome dialog open, so the handler closes it.
                    Dialogs.On<frmWelcome>(w => { Ui.Get<RadioButton>(w, "rdoExistingClient").Checked = true; Ui.Text(w, "txtPrimaryUsername", primary); Ui.Click(w, "btnNext_Click"); if (w.Visible) w.Close(); });
                    Dialogs.On<frmLogin>(l => { logins++; Ui.Text(l, "txtUsername", client.Username); Ui.Text(l, "txtPassword", ClientFixture.Password); Ui.Click(l, "btnLogin_Click"); });
                    Ui.Call(crm, "frmCRM_Shown", null, EventArgs.Empty);
                }
                List<string> shown = Dialogs.Take();
                Assert.Contains("Please enter the valid email address", shown);
                Assert.Contains(shown, m => m.EndsWith("does not exist. Please select New Client from the Welcome dialog"));
                Assert.Contains("The primary username " + client.Username + " has been successfully linked and configured on this machine.", shown);
                // Only the linked username may reach the login dialog, so it is entered exactly
                // once. CrmDatabase must then be the fixture's company.
                Assert.Equal(1, logins);
                Assert.True((bool)settings["IsClientConfigured"]);
                Assert.Equal(client.Company, settings["CrmDatabase"]);
                Assert.Equal(client.Username, Get<ToolStripItem>("tsslUsername").Text);
            }
            finally
            {
                // Restores the saved keys and marks the client configured again before saving, so
                // later tests and runs start configured.
                for (int i = 0; i < keys.Length; i++) settings[keys[i]] = saved[i];
                settings["IsClientConfigured"] = true;
                settings.Save();
            }
        }

        [Fact]
        public void ExitAsksAndNoKeepsTheApplicationOpen()
        {
            Dialogs.Answer = DialogResult.No;
            try { Ui.Click(crm, "exitToolStripMenuItem_Click"); } finally { Dialogs.Answer = DialogResult.OK; }
            Assert.Contains("This will close down the whole application. Confirm?", Dialogs.Take());
            Assert.True(crm.Visible);
        }

        [Fact]
        public void AdsFromTheUserProfileDatabaseShowAndRotate()
        {
            // Runs one statement on the profile database, binding values to @p0, @p1, … in order,
            // and returns the number of rows affected.
            Func<string, object[], int> up = (sql, values) =>
            {
                using (SqlConnection conn = UserProfileDatabase.GetConnection())
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    return cmd.ExecuteNonQuery();
                }
            };
            List<int> added = new List<int>();
            try
            {
                up("update Account set ShowAds = 1 where AccountNumber = @p0", new object[] { Constants.PRIMARY_USER_ACCOUNT_NUM });
                for (int id = 1; id <= 4; id++)
                {
                    var stream = new System.IO.MemoryStream();
                    using (var bmp = new System.Drawing.Bitmap(10 * id, 10)) bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    // Inserts ad image ids 1–4 as PNGs 10, 20, 30 and 40 pixels wide, skipping ids
                    // that already exist. Only ids this test inserted go into added, so cleanup
                    // deletes nothing that was there before.
                    if (up("insert into AdImage (ImageId, [Blob], FileName, Created) select @p0, @p1, 'ad.png', GETDATE() from (select 1 as x) t where not exists (select 1 from AdImage where ImageId = @p0)", new object[] { id, stream.ToArray() }) == 1) added.Add(id);
                }
                // With ShowAds on, displayAds must show the ads panel and fill all four slots.
                Ui.Call(crm, "displayAds");
                PictureBox[] slots = Enumerable.Range(1, 4).Select(i => Get<PictureBox>("picSlot" + i)).ToArray();
                Assert.True(Get<Control>("flpAds").Visible);
                Assert.All(slots, s => Assert.NotNull(s.Image));
                System.Drawing.Image second = slots[1].Image;
                Ui.Click(crm, "timerAds_Tick");
                // One ads tick rotates the slots by one: the image that was in slot 2 is now in
                // slot 1.
                Assert.Same(second, slots[0].Image);
            }
            finally
            {
                // ShowAds is turned off, the inserted images are removed and displayAds runs again
                // so the form drops the ads panel for later tests.
                up("update Account set ShowAds = 0 where AccountNumber = @p0", new object[] { Constants.PRIMARY_USER_ACCOUNT_NUM });
                foreach (int id in added) up("delete from AdImage where ImageId = @p0", new object[] { id });
                Ui.Call(crm, "displayAds");
            }
        }
    }
}
