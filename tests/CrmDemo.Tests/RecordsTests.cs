/*
 * Drives the main CRM form through its private event handlers to check the record view of leads,
 * contacts, accounts, opportunities, campaigns and activities, then confirms each action against
 * the database with parameterised SQL. Each test resets the shared client fixture in its
 * constructor and builds its own records under names made unique by a random suffix. It finds them
 * through the list search and opens them in the view, as a user would. A callback for a form type
 * is registered with Dialogs.On before the click that opens that form, so the form is filled and
 * saved while the click's handler runs. Prompt answers and shown messages go through the Dialogs
 * helper. All tests in the "client" collection share one frmCRM, so layout or settings a test
 * changes must be put back by that test.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>The record view, linked activities, leads/contacts, accounts, opportunities, campaigns.</summary>
    [Collection("client")]
    public class RecordsTests
    {
        /// <summary>
        /// Shared fixture that gives access to the form, the database (Scalar) and the logged-in
        /// user name.
        /// </summary>
        readonly ClientFixture client;
        /// <summary>
        /// The single main form every test drives; it is taken from the fixture after Fresh runs.
        /// </summary>
        readonly frmCRM crm;
        /// <summary>
        /// Fresh resets the fixture before the form is read, and Take clears messages left from
        /// earlier tests. Answer is set to Yes so delete confirmations go ahead unless a test says
        /// otherwise.
        /// </summary>
        public RecordsTests(ClientFixture client) { this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes; }

        /// <summary>
        /// Adds the first 8 hex digits of a new GUID ("N" format has no hyphens): Uniq("Lead")
        /// gives something like "Lead3f2a9c01". Lookups by name and Open's one-row check depend on
        /// names never repeating across runs.
        /// </summary>
        static string Uniq(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 8); }
        long Long(string sql, object p) { return Convert.ToInt64(client.Scalar(sql, new SqlParameter("@p", p))); }

        /// <summary>Opens frmT from the list's New button, fills it and saves (closing it if the save was refused).</summary>
        void New<T>(string listHandler, Action<T> fill) where T : Form
        {
            // The callback must be registered before the clicks below, because the form T is
            // opened during btnNew_Click. Closing it when it is still visible after Save keeps a
            // refused save from leaving the form open.
            Dialogs.On<T>(f => { fill(f); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            // Showing the module's list first makes the shared btnNew_Click open that module's
            // form.
            Ui.Click(crm, listHandler);
            Ui.Click(crm, "btnNew_Click");
        }

        long NewLead(string name)
        {
            New<frmLead>("btnLeads_Click", f => { Ui.Text(f, "txtCompany", name); Ui.Text(f, "txtLastName", name); Ui.Text(f, "txtEmail", name + "@x.test"); });
            return Long("select LeadId from Lead where Company = @p", name);
        }
        long NewAccount(string name)
        {
            // Only the account name is filled; the new id is read back by that name.
            New<frmAccount>("btnAccounts_Click", f => Ui.Text(f, "txtAccountName", name));
            return Long("select AccountId from Account where AccountName = @p", name);
        }
        long NewContact(string name)
        {
            // The contact gets the same kind of e-mail address as a lead, which the e-mail link
            // tests later expect in the To box.
            New<frmContact>("btnContacts_Click", f => { Ui.Text(f, "txtLastName", name); Ui.Text(f, "txtEmail", name + "@x.test"); });
            return Long("select ContactId from Contact where LastName = @p", name);
        }
        long NewCampaign(string name)
        {
            // The campaign's id is read back by its unique name.
            New<frmCampaign>("btnCampaigns_Click", f => Ui.Text(f, "txtCampaignName", name));
            return Long("select CampaignId from Campaign where CampaignName = @p", name);
        }
        /// <summary>
        /// Used as a Dialogs.On callback: it sets stage Qualification and amount 1000.
        /// StageChangeRecomputesProbabilityAndRevenue depends on that amount, since 1000 at 90%
        /// gives 900.
        /// </summary>
        static void FillOpportunity(frmOpportunity f, string name)
        {
            Ui.Text(f, "txtOpportunityName", name);
            Ui.Get<ComboBox>(f, "cboStage").SelectedItem = "Qualification";
            Ui.Text(f, "txtAmount", "1000");
            Ui.Click(f, "btnSave_Click");
            // Closes the form if the save left it open, as in New.
            if (f.Visible) f.Close();
        }

        /// <summary>An opportunity made from its account's view (New Opportunity), opened in the view.</summary>
        long NewOpportunity(string name)
        {
            // The account and the opportunity share one name, so both can be found by it. The
            // opportunity is made from the account view so it is tied to that account.
            NewAccount(name);
            Open("btnAccounts_Click", name);
            Dialogs.On<frmOpportunity>(f => FillOpportunity(f, name));
            // The link handler is called directly with null sender and event args.
            Ui.Call(crm, "linkNewOpportunity_LinkClicked", null, null);
            // Searching the Opportunity list with the shared name finds only the opportunity. This
            // leaves it open in the view for the caller's next steps.
            Open("btnOpportunity_Click", name);
            return Long("select OpportunityId from Opportunity where OpportunityName = @p", name);
        }

        /// <summary>Finds the record through the list's search and opens it with View, as a user does.</summary>
        void Open(string listHandler, string name)
        {
            // The search text filters the list that the list handler loads, so exactly the new
            // record shows.
            Ui.Text(crm, "txtSearch", name);
            Ui.Click(crm, listHandler);
            // The search box is cleared after loading so later list clicks are not filtered by
            // this name.
            Ui.Text(crm, "txtSearch", "");
            DataGridView g = Ui.Get<DataGridView>(crm, "dataGridMain");
            // A second match, such as a repeated name, fails the test here rather than opening the
            // wrong record.
            Assert.Equal(1, g.Rows.Count);
            g.Rows[0].Selected = true;
            Ui.Click(crm, "btnView_Click");
        }

        /// <summary>The record view's control of type T for the field.</summary>
        T Field<T>(string field) where T : Control
        {
            // Walks the view's fieldValueControls values, keeps the controls of type T, and reads
            // each control's key and field name by reflection. First throws when no control of
            // that type has the field, so asking with the wrong control type fails at once. When
            // two controls share a field name, Hashtable order decides which one is returned.
            return Ui.Get<Hashtable>(crm, "fieldValueControls").Values.OfType<T>()
                .First(c => (string)Ui.Call(Ui.Call(c, "getKey"), "getFieldName") == field);
        }

        /// <summary>
        /// Runs a LinkLabel handler by name with null sender and event args.
        /// </summary>
        static void Link(object control, string handler) { Ui.Call(control, handler, null, null); }

        DataGridView Grid(string name) { return Ui.Get<DataGridView>(crm, name); }

        /// <summary>Clicks a cell of a related grid's row (the handler the grid's CellContentClick runs).</summary>
        void Cell(string grid, string handler, int row, int col) { Ui.Call(crm, handler, Grid(grid), new DataGridViewCellEventArgs(col, row)); }

        /// <summary>
        /// Row and column are zero-based; Convert.ToString turns a null cell into an empty string.
        /// </summary>
        static string Col(DataGridView g, int row, int col) { return Convert.ToString(g.Rows[row].Cells[col].Value); }

        [Fact]
        public void NewLeadOpensInViewAndTextFieldEditsInline()
        {
            string name = Uniq("Lead");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            // label2 carries the view's module caption.
            Assert.Equal("Lead", Ui.Get<Control>(crm, "label2").Text);
            Assert.Equal(name, Field<Controls.FieldValueEditableControl>("Company").getFielValueLabel());

            Controls.FieldValueEditableControl title = Field<Controls.FieldValueEditableControl>("Title");
            // Edit, set the text, then Save: the same order a user follows on the inline editor.
            Link(title, "linkEdit_LinkClicked");
            title.setFieldValueTextbox("VP Sales");
            Link(title, "linkSave_LinkClicked");
            Assert.Equal("VP Sales", title.getFielValueLabel());
            // The saved value must reach the Lead row, not only the label.
            Assert.Equal("VP Sales", client.Scalar("select Title from Lead where LeadId = @p", new SqlParameter("@p", id)));

            // A required field left empty is refused and the record keeps its value.
            Controls.FieldValueEditableControl company = Field<Controls.FieldValueEditableControl>("Company");
            // The same edit/save sequence is used with an empty value to hit the required-field
            // check.
            Link(company, "linkEdit_LinkClicked");
            company.setFieldValueTextbox("");
            Link(company, "linkSave_LinkClicked");
            // Take returns the messages shown since the last Take; the refusal must be among them.
            Assert.Contains("This is the required field", Dialogs.Take());
            Assert.Equal(name, client.Scalar("select Company from Lead where LeadId = @p", new SqlParameter("@p", id)));
        }

        [Fact]
        public void NoteIsAddedEditedAndDeleted()
        {
            string name = Uniq("Note");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            // The note handlers run in the order a user triggers them: entering the content box,
            // then clicking the add-title label, before the texts are typed.
            Ui.Call(crm, "txtNoteContent_Enter", null, EventArgs.Empty);
            Ui.Click(crm, "lblAddaTitle_Click");
            Ui.Text(crm, "txtNoteTitle", "First call");
            Ui.Text(crm, "txtNoteContent", "Wants a demo");
            // The main form's btnSave_Click saves the note being written.
            Ui.Click(crm, "btnSave_Click");
            var notes = Ui.Get<System.Collections.Generic.List<Controls.NoteControl>>(crm, "noteControls");
            Assert.Single(notes);
            Assert.Equal("Wants a demo", notes[0].getNoteCotentLabel());

            Link(notes[0], "linkEdit_LinkClicked");
            Ui.Text(crm, "txtNoteContent", "Demo booked");
            Ui.Click(crm, "btnSave_Click");
            // The list is read again after the save instead of reusing the earlier reference, so
            // the check sees the list the form holds at this point.
            notes = Ui.Get<System.Collections.Generic.List<Controls.NoteControl>>(crm, "noteControls");
            Assert.Equal("Demo booked", notes.Single().getNoteCotentLabel());
            // Editing updates the existing note, so the lead still has exactly one LeadNote row.
            Assert.Equal(1L, Long("select count(*) from LeadNote where LeadId = @p", id));

            // Deleting goes ahead because the constructor set the answer to Yes.
            Link(notes[0], "linkDel_LinkClicked");
            Assert.Empty(Ui.Get<System.Collections.Generic.List<Controls.NoteControl>>(crm, "noteControls"));
            Assert.Equal(0L, Long("select count(*) from LeadNote where LeadId = @p", id));
        }

        [Fact]
        public void DeleteRecordInViewAsksAndRemovesIt()
        {
            string name = Uniq("Del");
            long id = NewAccount(name);
            Open("btnAccounts_Click", name);
            // With No the delete is declined and the row must remain.
            Dialogs.Answer = DialogResult.No;
            Ui.Click(crm, "btnDelete_Click");
            Assert.Equal(1L, Long("select count(*) from Account where AccountId = @p", id));
            // Yes is set again so the same button now removes the account.
            Dialogs.Answer = DialogResult.Yes;
            Ui.Click(crm, "btnDelete_Click");
            Assert.Equal(0L, Long("select count(*) from Account where AccountId = @p", id));
        }

        [Fact]
        public void ConvertLeadMakesAccountContactAndOpportunity()
        {
            string name = Uniq("Conv");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            // The conversion form only gets an amount; the test then expects an account and a
            // contact under the lead's name and an opportunity of 1500.
            Dialogs.On<frmConvertLead>(f => { Ui.Text(f, "txtAmount", "1500"); Ui.Click(f, "btnConvert_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "btnConvert_Click");
            // After converting, the workplace state moves to Account.
            Assert.Equal("Account", Ui.Get<string>(crm, "WORKPLACE_STATE"));
            Assert.True(Convert.ToBoolean(client.Scalar("select Converted from Lead where LeadId = @p", new SqlParameter("@p", id))));
            Assert.Equal(1L, Long("select count(*) from Account where AccountName = @p", name));
            Assert.Equal(1L, Long("select count(*) from Contact where LastName = @p", name));
            Assert.Equal(1500m, Convert.ToDecimal(client.Scalar("select Amount from Opportunity where OpportunityName = @p", new SqlParameter("@p", name))));

            // A converted lead cannot be converted again.
            Ui.Call(crm, "setModuleId", id);
            Ui.Click(crm, "btnConvert_Click");
            Assert.Contains("This lead has already been converted.", Dialogs.Take());
        }

        /// <summary>Checks the picker's row whose id (column 1) is given, then presses its add button.</summary>
        static void Pick(Form f, string grid, long id, string add)
        {
            // Column 0 is the check box and column 1 the record id, compared as text. If no row
            // matches, nothing is checked but the add button is still clicked.
            foreach (DataGridViewRow r in Ui.Get<DataGridView>(f, grid).Rows)
                if (Convert.ToString(r.Cells[1].Value) == id.ToString()) r.Cells[0].Value = true;
            Ui.Click(f, add);
            // The picker is closed if adding left it open.
            if (f.Visible) f.Close();
        }

        long NewProduct(string name)
        {
            // Products are inserted with SQL rather than through a form; SCOPE_IDENTITY returns
            // the new ProductId in the same batch.
            return Convert.ToInt64(client.Scalar("insert into Product (ProductName, ProductActive, Created) values (@p, 1, GETDATE()); select SCOPE_IDENTITY()", new SqlParameter("@p", name)));
        }

        [Fact]
        public void DropDownFieldEditsInline()
        {
            string name = Uniq("Combo");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            // LeadStatus uses the combo-box editor type, so it must be fetched as
            // FieldValueEditableControl2.
            Controls.FieldValueEditableControl2 status = Field<Controls.FieldValueEditableControl2>("LeadStatus");
            Link(status, "linkEdit_LinkClicked");
            status.setFieldValueCombo("Contacted");
            Link(status, "linkSave_LinkClicked");
            Assert.Equal("Contacted", status.getFieldValueLabel());
            // The lead stores a status id, so the saved text is checked through a join to
            // LeadStatus.
            Assert.Equal("Contacted", client.Scalar("select s.Status from Lead l join LeadStatus s on l.LeadStatusId = s.Id where l.LeadId = @p", new SqlParameter("@p", id)));
        }


        [Fact]
        public void DateFieldEditsInline()
        {
            long opp = NewOpportunity(Uniq("Date"));
            // The date editor only shows in the full details. The current layout is remembered so
            // the finally block can toggle it back for later tests on the shared form.
            bool full = Ui.Get<Control>(crm, "flowLayoutPanel2").Visible;
            if (!full) Ui.Click(crm, "btnFullModule_Click"); // the date editor is in the full details
            try
            {
                Controls.FieldValueEditableControl5 closing = Field<Controls.FieldValueEditableControl5>("ClosingDate");
                Link(closing, "linkEdit_LinkClicked");
                // The picker's Value is set directly in place of user input, between Edit and
                // Save.
                Ui.Get<DateTimePicker>(closing, "dtpFieldValue").Value = new DateTime(2031, 3, 14);
                Link(closing, "linkSave_LinkClicked");
                // An empty Take shows the save raised no message.
                Assert.Empty(Dialogs.Take());
                Assert.Equal(new DateTime(2031, 3, 14), Convert.ToDateTime(client.Scalar("select ClosingDate from Opportunity where OpportunityId = @p", new SqlParameter("@p", opp))));
                // The label is parsed with the current culture, so it is compared as a date and
                // not as text.
                Assert.Equal(new DateTime(2031, 3, 14), DateTime.Parse(closing.getFielValueLabel()));
            }
            finally { if (!full) Ui.Click(crm, "btnFullModule_Click"); }
        }

        [Fact]
        public void AttachmentIsStoredListedAndDeleted()
        {
            string name = Uniq("Att");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            // The temp file name comes from the unique name, so the grid row can be matched by
            // file name.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".txt");
            System.IO.File.WriteAllText(file, "hello");
            // Stores the file against the lead id for the test user; populateLeadAttachments then
            // reloads the grid.
            Ui.Call(crm, "uploadLeadFile", id, file, (int)Constants.USERID);
            Ui.Call(crm, "populateLeadAttachments", id);
            DataGridView g = Grid("dgvAttachments");
            // Column 2 of the attachments grid holds the file name.
            Assert.Equal(name + ".txt", Col(g, 0, 2));
            // Clicking column 0 removes the attachment from the grid and the LeadAttachment table.
            Cell("dgvAttachments", "dgvAttachments_CellContentClick", 0, 0);
            Assert.Equal(0, g.Rows.Count);
            Assert.Equal(0L, Long("select count(*) from LeadAttachment where LeadId = @p", id));
        }


        [Fact]
        public void AttachmentIsDownloadedAndViewed()
        {
            string name = Uniq("Dl");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".txt");
            System.IO.File.WriteAllText(file, "receipt text " + name);
            Ui.Call(crm, "uploadLeadFile", id, file, (int)Constants.USERID);
            Ui.Call(crm, "populateLeadAttachments", id);
            // The source file is deleted before download, so the content read back must come from
            // the stored attachment.
            System.IO.File.Delete(file);
            // Clicking the file-name cell shows the attachment context menu. The menu is closed at
            // once so no popup stays open, and its items are then fired through the ItemClicked
            // handler.
            Cell("dgvAttachments", "dgvAttachments_CellContentClick", 0, 2);
            ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(crm, "contextMenuAttachment");
            menu.Close();
            // No declines opening the file after download, leaving only the saved-to message.
            Dialogs.Answer = DialogResult.No;
            Ui.Call(crm, "contextMenuAttachment_ItemClicked", menu, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>(crm, "menuItemDownload")));
            string shown = Dialogs.Take().Single();
            // Takes the message from its first '/' and drops the trailing question. For example
            // "... /tmp/Dl1a2b3c4d.txt. Do you want to open?" gives "/tmp/Dl1a2b3c4d.txt". This
            // relies on a slash-rooted path.
            string path = shown.Substring(shown.IndexOf('/')).Replace(". Do you want to open?", "");
            Assert.Equal("receipt text " + name, System.IO.File.ReadAllText(path));

            Ui.Call(crm, "contextMenuAttachment_ItemClicked", menu, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripItem>(crm, "menuItemView")));
            // The viewer is not found through Dialogs, so it is taken from the open forms and
            // closed in finally even if the check fails.
            frmDocViewer viewer = Application.OpenForms.OfType<frmDocViewer>().Single();
            try { Assert.Equal("receipt text " + name, Ui.Get<RichTextBox>(viewer, "rtbDocument").Text.Trim()); }
            finally { viewer.Close(); }
        }

        [Fact]
        public void ProductOfInterestIsAddedAndRemoved()
        {
            string name = Uniq("Prod");
            long lead = NewLead(name);
            long product = NewProduct(name);
            Open("btnLeads_Click", name);
            // The picker searches by the unique name, so the product is the only candidate; Pick
            // then checks it and adds it to the lead.
            Dialogs.On<frmAddProducts>(f => { Ui.Text(f, "txtSearch", name); Ui.Click(f, "btnSearch_Click"); Pick(f, "dgvProducts", product, "btnAddToLead_Click"); });
            Ui.Call(crm, "linkAddProducts_LinkClicked", null, null);
            Assert.Equal(1L, Long("select count(*) from LeadProductRole where LeadId = @p", lead));
            Assert.Equal(1, Grid("dgvProducts").Rows.Count);
            // Column 0 of the products grid removes the product of interest from the grid and from
            // LeadProductRole.
            Cell("dgvProducts", "dgvProducts_CellContentClick", 0, 0);
            Assert.Equal(0L, Long("select count(*) from LeadProductRole where LeadId = @p", lead));
            Assert.Equal(0, Grid("dgvProducts").Rows.Count);
        }

        [Fact]
        public void LeadJoinsCampaignStatusChangesAndMembershipIsRemoved()
        {
            string name = Uniq("Camp");
            long campaign = NewCampaign(name);
            long lead = NewLead(name);
            Open("btnLeads_Click", name);
            // This picker is not handled by Dialogs; it stays open and is found among the open
            // forms.
            Ui.Call(crm, "linkAddCampaigns_LinkClicked", null, null);
            frmAddCampaigns picker = Application.OpenForms.OfType<frmAddCampaigns>().Single();
            string other = Uniq("Other");   // the picker stays open while another lead is viewed
            // Another lead is opened while the picker is up, to check that the picker adds to the
            // lead it was opened for and not to the one shown now.
            NewLead(other);
            Open("btnLeads_Click", other);
            Ui.Text(picker, "txtSearch", name);
            Ui.Click(picker, "btnSearch_Click");
            Pick(picker, "dgvCampaigns", campaign, "btnAddToLead_Click");
            // The lead now in view must not gain the membership.
            Assert.Equal(0, Grid("dgvCampaigns").Rows.Count);
            // Reopening the first lead shows the membership and hides the no-record label.
            Open("btnLeads_Click", name);
            Assert.Equal(1, Grid("dgvCampaigns").Rows.Count);
            Assert.False(Ui.Get<Control>(crm, "lblNoRecordCampaigns").Visible);
            Assert.Equal(lead, Long("select LeadId from CampaignMember where CampaignId = @p", campaign));

            Dialogs.On<frmUpdateCampaignMemberStatus>(f => { Ui.Get<ComboBox>(f, "cboMemberStatus").SelectedItem = "Responded"; Ui.Click(f, "btnSave_Click"); });
            // Column 0 opens the member-status form, which the callback sets to Responded.
            Cell("dgvCampaigns", "dgvCampaigns_CellContentClick", 0, 0);
            Assert.Equal("Responded", client.Scalar("select s.Status from CampaignMember m join MemberStatus s on m.MemberStatusId = s.Id where m.CampaignId = @p", new SqlParameter("@p", campaign)));

            // Column 1 removes the membership, and the no-record label shows again once the grid
            // is empty.
            Cell("dgvCampaigns", "dgvCampaigns_CellContentClick", 0, 1);
            Assert.Equal(0L, Long("select count(*) from CampaignMember where CampaignId = @p", campaign));
            Assert.Equal(0, Grid("dgvCampaigns").Rows.Count);
            Assert.True(Ui.Get<Control>(crm, "lblNoRecordCampaigns").Visible);
        }


        [Fact]
        public void MailToTheLeadIsSentLoggedViewedAndDeleted()
        {
            string name = Uniq("Mail");
            long id = NewLead(name);
            Open("btnLeads_Click", name);
            // The To box must already hold the lead's address. A form still open after Send is
            // closed.
            Dialogs.On<frmEmail>(f => { Assert.Equal(name + "@x.test", Ui.Get<Control>(f, "txtTo").Text); Ui.Text(f, "txtSubject", "Hello " + name); Ui.Click(f, "btnSend_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkSendEmail_LinkClicked", null, null);
            Assert.Equal(1L, Long("select count(*) from LeadEmail where LeadId = @p", id));
            // The message must also reach the local Maildir's new folder, matched by its unique
            // subject.
            Assert.Contains(System.IO.Directory.GetFiles("/tmp/crm-mail/Maildir/new"), m => System.IO.File.ReadAllText(m).Contains("Hello " + name));
            Assert.Equal(1, Grid("dgvEmails").Rows.Count);

            string subject = null;
            Dialogs.On<frmEmailViewer>(f => { subject = Ui.Get<Control>(f, "txtSubject").Text; f.Close(); });
            // Column 3 opens the e-mail viewer; the callback copies its subject before closing it.
            Cell("dgvEmails", "dgvEmails_CellContentClick", 0, 3);
            Assert.Equal("Hello " + name, subject);
            // Column 0 deletes the logged e-mail from the grid and from LeadEmail.
            Cell("dgvEmails", "dgvEmails_CellContentClick", 0, 0);
            Assert.Equal(0, Grid("dgvEmails").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from LeadEmail where LeadId = @p", id));
        }

        [Fact]
        public void AccountGetsMemberAccountContactAndOpportunity()
        {
            string name = Uniq("Acc");
            long account = NewAccount(name);
            Open("btnAccounts_Click", name);
            // A member account made from the account view gets the viewed account as its parent.
            Dialogs.On<frmAccount>(f => { Ui.Text(f, "txtAccountName", name + "Sub"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkMemberAccount_LinkClicked", null, null);
            Assert.Equal(account, Long("select ParentAccountId from Account where AccountName = @p", name + "Sub"));
            Assert.Equal(1, Grid("dgvMemberAccounts").Rows.Count);

            // Contacts made from the account view get its AccountId.
            Dialogs.On<frmContact>(f => { Ui.Text(f, "txtLastName", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewContact_LinkClicked", null, null);
            Assert.Equal(account, Long("select AccountId from Contact where LastName = @p", name));
            Assert.Equal(1, Grid("dgvContacts").Rows.Count);

            // Opportunities made from the account view are tied to it, as in NewOpportunity.
            Dialogs.On<frmOpportunity>(f => FillOpportunity(f, name));
            Ui.Call(crm, "linkNewOpportunity_LinkClicked", null, null);
            Assert.Equal(account, Long("select AccountId from Opportunity where OpportunityName = @p", name));
            Assert.Equal(1, Grid("dgvOpportunities").Rows.Count);

            // Deleting from the related grids removes the records (admin: no PIN).
            Cell("dgvOpportunities", "dgvOpportunities_CellContentClick", 0, 1);
            Cell("dgvContacts", "dgvContacts_CellContentClick", 0, 1);
            Cell("dgvMemberAccounts", "dgvMemberAccounts_CellContentClick", 0, 1);
            Assert.Equal(0L, Long("select count(*) from Opportunity where AccountId = @p", account));
            Assert.Equal(0L, Long("select count(*) from Contact where AccountId = @p", account));
            Assert.Equal(0L, Long("select count(*) from Account where ParentAccountId = @p", account));
        }


        [Fact]
        public void RefundIsIssuedAndCreditsApplyThroughClickHere()
        {
            string name = Uniq("Cred");
            long account = NewAccount(name);
            // The invoice is inserted with SQL with a total and balance of 100. The account id is
            // a long, so it is concatenated into the statement.
            long invoice = Convert.ToInt64(client.Scalar("insert into Invoice (Subject, AccountId, InvoiceDate, SubTotal, GrandTotal, BalanceDue) values (@p, " + account + ", GETDATE(), 100, 100, 100); select SCOPE_IDENTITY()", new SqlParameter("@p", name)));
            Open("btnAccounts_Click", name);
            // Issues 15 as a Cash refund, which must be logged in RefundHistory for the invoice.
            Dialogs.On<frmIssueCredit>(f => { Ui.Text(f, "txtAmount", "15"); Ui.Get<RadioButton>(f, "rdoRefund").Checked = true; Ui.Get<ComboBox>(f, "cboRefundMethod").SelectedItem = "Cash"; Ui.Click(f, "btnIssue_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "btnIssueCredits_Click");
            Assert.Equal(15m, Convert.ToDecimal(client.Scalar("select RefundAmount from RefundHistory where InvoiceNumber = @p", new SqlParameter("@p", invoice))));
            Assert.Equal("Cash", client.Scalar("select m.Method from RefundHistory r join PaymentMethod m on r.PaymentMethodId = m.Id where r.InvoiceNumber = @p", new SqlParameter("@p", invoice)));
            // A refund adds nothing to the account's credits, so they stay 0.
            Assert.Equal(0m, Convert.ToDecimal(client.Scalar("select coalesce(Credits, 0) from Account where AccountId = @p", new SqlParameter("@p", account))));

            // Without choosing refund the form issues 30 as account credit.
            Dialogs.On<frmIssueCredit>(f => { Ui.Text(f, "txtAmount", "30"); Ui.Click(f, "btnIssue_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "btnIssueCredits_Click");
            // Applying 20 of that credit takes the balance from 100 to 80 and leaves 30 − 20 = 10
            // credits. The earlier refund did not lower the balance.
            Dialogs.On<frmCredits>(f => { Ui.Text(f, "txtAmount", "20"); Ui.Click(f, "btnApply_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkClickHere_LinkClicked", null, null);
            // No message may appear while the credit is applied.
            Assert.Empty(Dialogs.Take());
            Assert.Equal(80m, Convert.ToDecimal(client.Scalar("select BalanceDue from Invoice where InvoiceNumber = @p", new SqlParameter("@p", invoice))));
            Assert.Equal(10m, Convert.ToDecimal(client.Scalar("select Credits from Account where AccountId = @p", new SqlParameter("@p", account))));
        }

        [Fact]
        public void CompetitorIsAddedEditedAndDeleted()
        {
            string name = Uniq("Opp");
            long opp = NewOpportunity(name);
            // The competitor's name appears in column 3 of the competitors grid.
            Dialogs.On<frmCompetitor>(f => { Ui.Text(f, "txtCompetitorName", "Initech"); Ui.Text(f, "txtWebsite", "initech.test"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewCompetitor_LinkClicked", null, null);
            Assert.Equal("Initech", Col(Grid("dgvCompetitors"), 0, 3));
            Dialogs.On<frmCompetitor>(f => { Ui.Text(f, "txtCompetitorName", "Initrode"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            // Column 0 opens the competitor for editing, and the renamed value replaces the old
            // one in the same row.
            Cell("dgvCompetitors", "dgvCompetitors_CellContentClick", 0, 0);
            Assert.Equal("Initrode", Col(Grid("dgvCompetitors"), 0, 3));
            // Column 1 deletes it from the grid and from OpportunityCompetitor.
            Cell("dgvCompetitors", "dgvCompetitors_CellContentClick", 0, 1);
            Assert.Equal(0, Grid("dgvCompetitors").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from OpportunityCompetitor where OpportunityId = @p", opp));
        }

        [Fact]
        public void CampaignGetsNewAndExistingMembers()
        {
            string name = Uniq("Mem");
            long campaign = NewCampaign(name);
            long contact = NewContact(name);
            Open("btnCampaigns_Click", name);
            // A lead made from the campaign view becomes a member of the campaign.
            Dialogs.On<frmLead>(f => { Ui.Text(f, "txtCompany", name); Ui.Text(f, "txtLastName", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewLead_LinkClicked", null, null);
            Assert.Equal(1, Grid("dgvCampaignLeads").Rows.Count);

            // An existing contact is picked by id and added, so the campaign ends with two
            // members.
            Dialogs.On<frmAddContacts>(f => { Ui.Text(f, "txtSearch", name); Ui.Click(f, "btnSearch_Click"); Pick(f, "dgvContacts", contact, "btnAddToCampaign_Click"); });
            Ui.Call(crm, "linkAddExistingContact_LinkClicked", null, null);
            Assert.Equal(1, Grid("dgvCampaignContacts").Rows.Count);
            Assert.Equal(2L, Long("select count(*) from CampaignMember where CampaignId = @p", campaign));
            Assert.False(Ui.Get<Control>(crm, "lblNoRecordCampaignContacts").Visible);

            // Edit on a lead member without a phone, and a contact member without a fax, opens with the member's status.
            var statuses = new System.Collections.Generic.List<string>();
            // Only the memberStatus the form was opened with is recorded; the form is closed
            // without saving.
            Dialogs.On<frmUpdateCampaignMemberStatus>(f => { statuses.Add(Ui.Get<string>(f, "memberStatus")); f.Close(); });
            Cell("dgvCampaignLeads", "dgvCampaignLeads_CellContentClick", 0, 0);
            Cell("dgvCampaignContacts", "dgvCampaignContacts_CellContentClick", 0, 0);
            // The statuses must match the status columns of each grid: column 10 for leads and
            // column 9 for contacts.
            Assert.Equal(new[] { Col(Grid("dgvCampaignLeads"), 0, 10), Col(Grid("dgvCampaignContacts"), 0, 9) }, statuses);
            Assert.DoesNotContain("", statuses);

            // The same membership shows from the contact's side in its campaigns section.
            Open("btnContacts_Click", name);
            Assert.Equal(1, Grid("dgvCampaigns").Rows.Count);
            Assert.False(Ui.Get<Control>(crm, "lblNoRecordCampaigns").Visible);
        }

        /// <summary>The record view scrolls down to its last section after an Account view was left part-way scrolled.</summary>
        [Fact]
        public void LastSectionScrollsIntoSightAfterAnAccountView()
        {
            string name = Uniq("Scroll");
            NewAccount(name);
            NewContact(name);
            NewCampaign(name);
            Open("btnAccounts_Click", name);
            Dialogs.On<frmOpportunity>(f => FillOpportunity(f, name));
            Ui.Call(crm, "linkNewOpportunity_LinkClicked", null, null);

            FlowLayoutPanel view = Ui.Get<FlowLayoutPanel>(crm, "flpViewMain");
            // Each pair is a list handler and the section expected to be last and fully in sight
            // when that module's record is opened.
            foreach (string[] m in new[] { new[] { "btnContacts_Click", "flpCampaigns" }, new[] { "btnOpportunity_Click", "flpContactRoles" }, new[] { "btnCampaigns_Click", "flpCampaignContacts" } })
            {
                Open("btnAccounts_Click", name);
                // Pump lets pending layout and scroll messages run before positions are read.
                Ui.Pump();
                // Scrolling the account view down by one page makes the next view start from a
                // scrolled state.
                view.AutoScrollPosition = new System.Drawing.Point(0, view.VerticalScroll.LargeChange);
                Ui.Pump();
                // Guards the setup: without a non-zero scroll value the check below would prove
                // nothing.
                Assert.NotEqual(0, view.VerticalScroll.Value);
                Open(m[0], name);
                Ui.Pump();
                // Scrolling to the full display height asks for the bottom-most position.
                view.AutoScrollPosition = new System.Drawing.Point(0, view.DisplayRectangle.Height);
                Ui.Pump();
                // The last visible section is the one with the greatest Bottom, ignoring the
                // placeholder panel.
                Control last = view.Controls.Cast<Control>().Where(c => c.Visible && c.Name != "flpPlaceHolder").OrderBy(c => c.Bottom).Last();
                Assert.Equal(m[1], last.Name);
                // The usable height is the client height less the horizontal scroll bar when that
                // bar shows.
                int bottom = view.ClientSize.Height - (view.HorizontalScroll.Visible ? SystemInformation.HorizontalScrollBarHeight : 0);
                // A Bottom of at least its own Height means the top is not above the view, and at
                // most the usable height means the bottom is not cut off.
                Assert.InRange(last.Bottom, last.Height, bottom);
            }
        }

        [Fact]
        public void AccountOpportunitiesShowEachValueInItsColumn()
        {
            string name = Uniq("OppT");
            long account = NewAccount(name);
            // Two opportunities are inserted with SQL using fixed stage, probability and type ids,
            // bypassing the form.
            for (int i = 0; i < 2; i++)
                client.Scalar("insert into Opportunity (OpportunityName, AccountId, Amount, StageId, ProbabilityPercentage, OpportunityTypeId) values (@p, " + account + ", 10, 1, 20, 2)", new SqlParameter("@p", name + i));
            Open("btnAccounts_Click", name);
            DataGridView g = Grid("dgvOpportunities");
            Assert.Equal(2, g.Rows.Count);
            // The second row's columns 5, 6 and 8 must show the stage name, the probability and
            // the type name the test expects for those ids.
            Assert.Equal("Qualification|20|New Business", Col(g, 1, 5) + "|" + Col(g, 1, 6) + "|" + Col(g, 1, 8));
        }


        [Fact]
        public void TemplateIsMadeAttachedToTheCampaignAndEdited()
        {
            string name = Uniq("Tpl");
            long campaign = NewCampaign(name);
            Open("btnCampaigns_Click", name);
            // The blank-template form is opened from the template manager's New Blank, so its
            // callback is registered first.
            Dialogs.On<Templates.frmBlank>(f => { Ui.Text(f, "txtTemplateName", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Dialogs.On<Templates.frmTemplateManager>(f =>
            {
                Ui.Click(f, "btnNewBlank_Click");
                DataGridView g = Ui.Get<DataGridView>(f, "dgvTemplates");
                // The new template is picked by its name in column 1 by making that cell current
                // before OK.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells[1].Value)).Cells[1];
                Ui.Click(f, "btnOK_Click");
                if (f.Visible) f.Close();
            });
            Ui.Click(crm, "btnAttachTemplate_Click");
            long template = Long("select TemplateId from EmailTemplate where TemplateName = @p", name);
            // OK attaches the chosen template to the campaign and shows its name as a link.
            Assert.Equal(template, Long("select TemplateId from Campaign where CampaignId = @p", campaign));
            Assert.Equal(name, Ui.Get<Control>(crm, "linkTemplateName").Text);

            // The link opens the attached template, whose name box must hold the current name
            // before it is renamed.
            Dialogs.On<Templates.frmBlank>(f => { Assert.Equal(name, Ui.Get<Control>(f, "txtTemplateName").Text); Ui.Text(f, "txtTemplateName", name + "2"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkTemplateName_LinkClicked", null, null);
            Assert.Equal(name + "2", client.Scalar("select TemplateName from EmailTemplate where TemplateId = @p", new SqlParameter("@p", template)));
            Assert.Equal(name + "2", Ui.Get<Control>(crm, "linkTemplateName").Text);
        }

        [Fact]
        public void YesNoFieldEditsInlineAndEditButtonOpensTheRecord()
        {
            string name = Uniq("Opt");
            long id = NewContact(name);
            Open("btnContacts_Click", name);
            // EmailOptOut uses the check-box editor type.
            Controls.FieldValueEditableCheckboxControl opt = Field<Controls.FieldValueEditableCheckboxControl>("EmailOptOut");
            Link(opt, "linkEdit_LinkClicked");
            opt.setFieldValueCheckbox(true);
            Link(opt, "linkSave_LinkClicked");
            Assert.True(Convert.ToBoolean(client.Scalar("select EmailOptOut from Contact where ContactId = @p", new SqlParameter("@p", id))));
            Controls.FieldValueEditableControl home = Field<Controls.FieldValueEditableControl>("HomePhone");
            Link(home, "linkEdit_LinkClicked");
            home.setFieldValueTextbox("555-0101");
            Link(home, "linkSave_LinkClicked");
            // Saving HomePhone must leave OtherPhone empty, giving "555-0101|".
            Assert.Equal("555-0101|", client.Scalar("select CONCAT(COALESCE(HomePhone, ''), '|', COALESCE(OtherPhone, '')) from Contact where ContactId = @p", new SqlParameter("@p", id)));

            Dialogs.On<frmContact>(f => { Assert.Equal(name, Ui.Get<Control>(f, "txtLastName").Text); Ui.Text(f, "txtMailingCity", "Gotham"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            // button1_Click opens the contact's edit form, which must hold the contact's last
            // name.
            Ui.Click(crm, "button1_Click");
            Assert.Equal("Gotham", client.Scalar("select MailingCity from Contact where ContactId = @p", new SqlParameter("@p", id)));
            // After that save the main grid still has rows.
            Assert.True(Ui.Get<DataGridView>(crm, "dataGridMain").Rows.Count > 0);
        }


        [Fact]
        public void FieldLinksOpenOwnerEmailWebsiteAndRelatedRecord()
        {
            string name = Uniq("Link");
            NewLead(name);
            Open("btnLeads_Click", name);
            string user = null, to = null;
            // The owner link opens the user form, whose username must be the fixture's user.
            Dialogs.On<frmViewUser>(f => { user = Ui.Get<Control>(f, "txtUsername").Text; f.Close(); });
            Link(Field<Controls.FieldValueLinkControl>("LeadOwner"), "linkFieldValue_LinkClicked");
            Assert.Equal(client.Username, user);
            Dialogs.On<frmEmail>(f => { to = Ui.Get<Control>(f, "txtTo").Text; f.Close(); });
            Link(Field<Controls.FieldValueEditableControl3>("Email"), "linkFieldValue_LinkClicked");
            Assert.Equal(name + "@x.test", to);
            // The website link must leave the view in the Lead workplace state.
            Link(Field<Controls.FieldValueEditableControl3>("Website"), "linkFieldValue_LinkClicked");
            Assert.Equal("Lead", Ui.Get<string>(crm, "WORKPLACE_STATE"));

            NewContact(name);
            Open("btnContacts_Click", name);
            // The header's and the details' e-mail links are both keyed under Email.
            Controls.FieldValueLinkControl[] emails = Ui.Get<Hashtable>(crm, "fieldValueControls").Values.OfType<Controls.FieldValueLinkControl>()
                .Where(c => (string)Ui.Call(Ui.Call(c, "getKey"), "getFieldName") == "Email").ToArray();
            Assert.Equal(2, emails.Length);
            foreach (Controls.FieldValueLinkControl email in emails)
            {
                to = null;
                Dialogs.On<frmEmail>(f => { to = Ui.Get<Control>(f, "txtTo").Text; f.Close(); });
                Link(email, "linkFieldValue_LinkClicked");
                Assert.Equal(name + "@x.test", to);
            }
            // A task of the contact links the contact's e-mail address too.
            Dialogs.On<frmTask>(f => { Ui.Text(f, "txtSubject", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewTask_LinkClicked", null, null);
            // The task is opened through the activity list, where its Email field links to the
            // contact's address.
            Open("btnActivity_Click", name);
            to = null;
            Dialogs.On<frmEmail>(f => { to = Ui.Get<Control>(f, "txtTo").Text; f.Close(); });
            Link(Field<Controls.FieldValueLinkControl>("Email"), "linkFieldValue_LinkClicked");
            Assert.Equal(name + "@x.test", to);

            // NewOpportunity leaves the opportunity open, so its AccountId link leads to the
            // account of the same name.
            NewOpportunity(name + "O");
            Link(Field<Controls.FieldValueLinkControl>("AccountId"), "linkFieldValue_LinkClicked");
            Assert.Equal("Account", Ui.Get<string>(crm, "WORKPLACE_STATE"));
            Assert.Equal(name + "O", Ui.Get<Control>(crm, "lblName").Text);
        }

        [Fact]
        public void OrganizeViewHidesARelatedSection()
        {
            // The settings class is reached by reflection through its Default property; its string
            // collections decide which sections of a lead view show.
            var views = (System.Configuration.ApplicationSettingsBase)typeof(frmCRM).Assembly.GetType("CrmDemo.ModuleViewSettings").GetProperty("Default").GetValue(null);
            // The lists are copied into new collections so the restore in finally is not affected
            // by edits to the live settings.
            var saved = new[] { "LeadSelected", "LeadUnselected" }.Select(k => new System.Collections.Specialized.StringCollection()).ToArray();
            saved[0].AddRange(((System.Collections.Specialized.StringCollection)views["LeadSelected"]).Cast<string>().ToArray());
            saved[1].AddRange(((System.Collections.Specialized.StringCollection)views["LeadUnselected"]).Cast<string>().ToArray());
            try
            {
                string name = Uniq("Org");
                NewLead(name);
                Open("btnLeads_Click", name);
                Assert.True(Ui.Get<Control>(crm, "flpProducts").Visible);
                // Moving Products from the selected list to the unselected list and saving must
                // hide its section.
                Dialogs.On<frmOrganizeView>(f => { Ui.Get<ListBox>(f, "listSelected").SelectedItem = "Products"; Ui.Click(f, "btnLeft_Click"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
                Ui.Click(crm, "organizeViewToolStripMenuItem_Click");
                Assert.DoesNotContain("Products", ((System.Collections.Specialized.StringCollection)views["LeadSelected"]).Cast<string>());
                Assert.False(Ui.Get<Control>(crm, "flpProducts").Visible);
                // Sections still selected, such as Notes, stay visible.
                Assert.True(Ui.Get<Control>(crm, "flpNotes").Visible);
            }
            finally { views["LeadSelected"] = saved[0]; views["LeadUnselected"] = saved[1]; views.Save(); }
        }

        [Fact]
        public void TaskLinkedToRecordIsListedAndClosed()
        {
            string name = Uniq("Task");
            long id = NewContact(name);
            Open("btnContacts_Click", name);
            Dialogs.On<frmTask>(f => { Ui.Text(f, "txtSubject", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewTask_LinkClicked", null, null);
            DataGridView open = Grid("dgvOpenActivities");
            Assert.Equal(1, open.Rows.Count);
            long task = Long("select TaskId from Task where Subject = @p", name);
            // Column 2 of the open-activities grid holds the task id.
            Assert.Equal(task.ToString(), Col(open, 0, 2));

            // Column 1 on an open task closes it, moving it to the closed grid.
            Cell("dgvOpenActivities", "dgvOpenActivities_CellContentClick", 0, 1);
            Assert.Equal(0, open.Rows.Count);
            Assert.Equal(1, Grid("dgvClosedActivities").Rows.Count);
            // The closed task must end with status id 4.
            Assert.Equal(4L, Long("select StatusId from Task where TaskId = @p", task));
        }


        [Fact]
        public void ActivityGridsEditOpenAndDelete()
        {
            string name = Uniq("Act");
            NewContact(name);
            Open("btnContacts_Click", name);
            Dialogs.On<frmTask>(f => { Ui.Text(f, "txtSubject", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewTask_LinkClicked", null, null);
            Dialogs.On<frmEvent>(f => { Ui.Text(f, "txtSubject", name + "E"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewEvent_LinkClicked", null, null);
            long task = Long("select TaskId from Task where Subject = @p", name);
            DataGridView open = Grid("dgvOpenActivities");
            Assert.Equal(2, open.Rows.Count);
            // Column 6 holds the activity type, which tells the task row from the event row.
            int t = open.Rows.Cast<DataGridViewRow>().Single(r => Col(open, r.Index, 6) == "Task").Index;

            // Edit opens the task beside the view; its save refreshes the grid.
            Cell("dgvOpenActivities", "dgvOpenActivities_CellContentClick", t, 0);
            frmTask edit = Application.OpenForms.OfType<frmTask>().Single();
            Ui.Text(edit, "txtSubject", name + "T");
            Ui.Click(edit, "btnSave_Click");
            if (edit.Visible) edit.Close();
            // Column 5 holds the subject, refreshed after the task's save.
            Assert.Contains(open.Rows.Cast<DataGridViewRow>(), r => Col(open, r.Index, 5) == name + "T");

            // Del removes the open event; the task, closed, is deleted from the closed grid.
            int ev = open.Rows.Cast<DataGridViewRow>().Single(r => Col(open, r.Index, 6) == "Event").Index;
            // Column 1 deletes an open event.
            Cell("dgvOpenActivities", "dgvOpenActivities_CellContentClick", ev, 1);
            Assert.Equal(0L, Long("select count(*) from Event where Subject = @p", name + "E"));
            // After the event is gone the task is row 0, and column 1 closes it before it is
            // deleted from the closed grid.
            Cell("dgvOpenActivities", "dgvOpenActivities_CellContentClick", 0, 1);
            Cell("dgvClosedActivities", "dgvClosedActivities_CellContentClick", 0, 1);
            Assert.Equal(0, Grid("dgvClosedActivities").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from Task where TaskId = @p", task));
        }

        [Fact]
        public void ActivitySubjectOpensTheActivity()
        {
            string name = Uniq("Subj");
            NewContact(name);
            Open("btnContacts_Click", name);
            Dialogs.On<frmTask>(f => { Ui.Text(f, "txtSubject", name + "T"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewTask_LinkClicked", null, null);
            // Column 5, the subject, opens the activity in the view.
            Cell("dgvOpenActivities", "dgvOpenActivities_CellContentClick", 0, 5);
            Assert.Equal(name + "T", Ui.Get<Control>(crm, "lblName").Text);
        }

        [Fact]
        public void StageChangeRecomputesProbabilityAndRevenue()
        {
            string name = Uniq("Stage");
            long opp = NewOpportunity(name);
            Controls.FieldValueEditableControl2 stage = Field<Controls.FieldValueEditableControl2>("Stage");
            Link(stage, "linkEdit_LinkClicked");
            // Choosing Negotiation/Review sets probability to 90, so expected revenue is 1000 ×
            // 90% = 900. A StageHistory row records stage id 6.
            stage.setFieldValueCombo("Negotiation/Review");
            Link(stage, "linkSave_LinkClicked");
            Assert.Equal("Negotiation/Review", client.Scalar("select s.Stage from Opportunity o join Stage s on o.StageId = s.Id where o.OpportunityId = @p", new SqlParameter("@p", opp)));
            Assert.Equal(90L, Long("select ProbabilityPercentage from Opportunity where OpportunityId = @p", opp));
            Assert.Equal(900m, Convert.ToDecimal(client.Scalar("select ExpectedRevenue from Opportunity where OpportunityId = @p", new SqlParameter("@p", opp))));
            Assert.Equal(6L, Long("select StageId from StageHistory where OpportunityId = @p", opp));

            // Cancel puts back the stage, probability and revenue that the new choice previewed.
            Link(stage, "linkEdit_LinkClicked");
            // Closed Lost is only previewed; Cancel must restore all three values.
            stage.setFieldValueCombo("Closed Lost");
            Link(stage, "linkCancel_LinkClicked");
            // Both the header (fvh_) and the details (fv_) copies of each field are checked
            // against the saved values.
            foreach (string field in new[] { "fvh_Stage", "fv_Stage", "fvh_ProbabilityPercentage", "fv_ProbabilityPercentage", "fvh_ExpectedRevenue", "fv_ExpectedRevenue" })
                Assert.Equal(field.EndsWith("Stage") ? "Negotiation/Review" : field.EndsWith("Percentage") ? "90" : "900", Ui.Call(Ui.Get<object>(crm, field), "getFieldValueLabel"));
        }

        [Fact]
        public void ContactRoleIsMappedAndRemoved()
        {
            string name = Uniq("Role");
            long account = NewAccount(name);
            Open("btnAccounts_Click", name);
            Dialogs.On<frmContact>(f => { Ui.Text(f, "txtLastName", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewContact_LinkClicked", null, null);
            Dialogs.On<frmOpportunity>(f => FillOpportunity(f, name));
            Ui.Call(crm, "linkNewOpportunity_LinkClicked", null, null);
            Open("btnOpportunity_Click", name);
            long opp = Long("select OpportunityId from Opportunity where OpportunityName = @p", name);

            Dialogs.On<frmContactRoleMapping>(f =>
            {
                // The first contact row is checked and given a role before saving the mapping.
                Controls.ContactRoleRowControl row = Ui.Get<FlowLayoutPanel>(f, "flpRows").Controls.OfType<Controls.ContactRoleRowControl>().First();
                row.setChecked(true);
                row.setRole("Decision Maker");
                Ui.Click(f, "btnSave_Click");
                if (f.Visible) f.Close();
            });
            Ui.Call(crm, "linkAddContactRole_LinkClicked", null, null);
            Assert.Equal("Decision Maker", client.Scalar("select Role from OpportunityContactRole where OpportunityId = @p", new SqlParameter("@p", opp)));
            Assert.Equal(1, Grid("dgvContactRoles").Rows.Count);
            // Column 0 removes the role from the grid and from OpportunityContactRole.
            Cell("dgvContactRoles", "dgvContactRoles_CellContentClick", 0, 0);
            Assert.Equal(0, Grid("dgvContactRoles").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from OpportunityContactRole where OpportunityId = @p", opp));
        }

        [Fact]
        public void AccountGetsSalesOrderWhichGetsInvoiceAndBothAreDeleted()
        {
            string name = Uniq("SO");
            long account = NewAccount(name);
            Open("btnAccounts_Click", name);
            Dialogs.On<frmSalesOrder>(f => { Ui.Text(f, "txtSubject", name); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewSalesOrder_LinkClicked", null, null);
            long so = Long("select SONumber from SalesOrder where Subject = @p", name);
            Assert.Equal(account, Long("select AccountId from SalesOrder where SONumber = @p", so));
            Assert.Equal(1, Grid("dgvSalesOrders").Rows.Count);

            // Column 3 opens the sales order in the view, where lblName shows its subject.
            Cell("dgvSalesOrders", "dgvSalesOrders_CellContentClick", 0, 3);
            Assert.Equal(name, Ui.Get<Control>(crm, "lblName").Text);
            // The order is reopened from its own list before the New Invoice link is used.
            Open("btnSalesOrder_Click", name);
            Dialogs.On<frmInvoice>(f => { Ui.Text(f, "txtSubject", name + "I"); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Call(crm, "linkNewInvoice_LinkClicked", null, null);
            // An invoice made from the order view carries the order's SONumber.
            Assert.Equal(so, Long("select SONumber from Invoice where Subject = @p", name + "I"));
            Assert.Equal(1, Grid("dgvInvoices").Rows.Count);
            // Column 1 deletes the invoice.
            Cell("dgvInvoices", "dgvInvoices_CellContentClick", 0, 1);
            Assert.Equal(0, Grid("dgvInvoices").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from Invoice where SONumber = @p", so));

            Open("btnAccounts_Click", name);
            // Back in the account view, column 1 deletes the sales order itself.
            Cell("dgvSalesOrders", "dgvSalesOrders_CellContentClick", 0, 1);
            Assert.Equal(0, Grid("dgvSalesOrders").Rows.Count);
            Assert.Equal(0L, Long("select count(*) from SalesOrder where SONumber = @p", so));
        }
    }
}
