/*
 * Drives the CRM main window's e-mail, import/export, tools, administration and session features
 * end to end by calling its private handlers by name. Each test checks the outcome in the
 * database, in the Maildir that outgoing mail reaches, and in files written to the configured
 * folders. A test first queues a handler for each dialog it expects with Dialogs.On, then clicks
 * or calls the handler that opens that dialog, so the queuing must come before that call. Small
 * helpers make uniquely named rows, run parameterised SQL, set private fields of the main window
 * to stand for an open record, and run python3 to build spreadsheets.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrmDemo.Templates;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>E-mail, import/export, tools and administration, help, session and PIN jobs.</summary>
    [Collection("client")]
    public class ToolsTests
    {
        /// <summary>
        /// Shared by every test in the "client" collection; xUnit runs tests of one collection one
        /// after another, so they never drive this window at the same time.
        /// </summary>
        readonly ClientFixture client;
        readonly frmCRM crm;
        public ToolsTests(ClientFixture client)
        {
            // Before each test, Fresh is called on the shared client and messages left from
            // earlier tests are discarded with Take. The default answer to yes/no prompts is then
            // set to Yes, and tests that need No set it themselves.
            this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes;
            EditTableUtils.setSystemDefaultEmailCredentials();
        }

        /// <summary>
        /// Adds the first six hex digits of a new GUID, so Uniq("Mail") gives "Mail" plus six
        /// characters; rows and files from one run can then be found by exact name without meeting
        /// those of earlier runs.
        /// </summary>
        static string Uniq(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 6); }
        /// <summary>
        /// GetField returns null for a misspelt or public field name, so such a call fails here
        /// with a NullReferenceException rather than doing nothing.
        /// </summary>
        static void Set(object o, string field, object v) { o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v); }
        object Q(string sql, params object[] ps)
        {
            // Binds the arguments by position as @p0, @p1, …; Q(sql, 5, "x") sends @p0 = 5 and @p1
            // = "x", so the SQL text must use those names. The result is the first column of the
            // first row.
            return client.Scalar(sql, ps.Select((p, i) => new SqlParameter("@p" + i, p)).ToArray());
        }
        long NewLead(string name)
        {
            // @p1 fills both Company and LastName, and the address is the name plus "@x.test",
            // which the e-mail tests match messages against.
            Q("insert into Lead (LeadOwnerId, Company, LastName, Email, Created) values (@p0, @p1, @p1, @p2, GETDATE())", Constants.USERID, name, name + "@x.test");
            // Looks the lead up by Company, which is unique only because callers pass a Uniq name.
            return Convert.ToInt64(Q("select LeadId from Lead where Company = @p0", name));
        }
        static string Mail(string a, string b)
        {
            // Returns the first raw message in the Maildir's new folder that contains both
            // fragments, or null if none does. Messages from earlier tests stay in the folder, so
            // callers pass unique text to find their own.
            return Directory.GetFiles("/tmp/crm-mail/Maildir/new").Select(File.ReadAllText).FirstOrDefault(m => m.Contains(a) && m.Contains(b));
        }
        /// <summary>python3 on a spreadsheet: "fill src out key [row [Column=value]]" adds a data row (row 2 unless
        /// given) under the template's rows (prints column=value for the text cells); "text file" prints the file's strings.</summary>
        static string Py(params string[] args)
        {
            // The script reads the shared strings and the first sheet's header row, then picks a
            // value for each header by its lower-cased name. Id columns get 1 only when listed in
            // L, and other id columns stay blank. Date columns get a fixed date, numeric ones 5,
            // and flag columns False. Any other column gets its index followed by the key, e.g.
            // index 3 with key "ab12cd" gives "3ab12cd", and is printed as Header=value before a
            // Column=value override can replace it. Letters run A–Z, then AA onwards, so index 27
            // is column AB. The row is appended before </x:sheetData>, and every other zip entry
            // is copied unchanged.
            const string script = @"import zipfile,re,sys
z=zipfile.ZipFile(sys.argv[2]);ss=re.findall(r'<x:t[^>]*>(.*?)</x:t>',z.read('xl/sharedStrings.xml').decode())
if sys.argv[1]=='text': print('|'.join(ss));sys.exit()
s=re.sub(r'<x:dimension[^>]*/>','',z.read('xl/worksheets/sheet1.xml').decode());r1=re.search(r'<x:row r=""1"".*?</x:row>',s,re.S).group(0)
L='leadsourceid leadstatusid industryid ratingid accounttypeid ownershipid casetypeid casestatusid caseoriginid casepriorityid casereasonid opportunitytypeid stageid statusid categorynameid usageunitid manufacturerid productcategoryid glaccountid'.split()
N='amount annualrevenue noofemployees employees unitprice commissionrate tax quantityordered quantityinstock reorderlevel quantityindemand probabilitypercentage expectedrevenue'.split()
c='';R,O=(sys.argv[5:]+['2',''])[:2]
for i,h in enumerate([ss[int(v)] for v in re.findall(r'<x:v>(.*?)</x:v>',r1)]):
 l=h.lower();col=('A' if i>25 else '')+chr(65+i%26)
 if l.endswith('id') and l!='skypeid': v='1' if l in L else None
 elif 'date' in l: v='2026-12-01'
 elif l in N: v='5'
 elif l in ('emailoptout','productactive','taxable','published','addtoquickbooks'): v='False'
 else: v=str(i)+sys.argv[4];print(h+'='+v)
 if O.startswith(h+'='): v=O[len(h)+1:]
 if v: c+='<x:c r=""%s%s"" t=""inlineStr""><x:is><x:t>%s</x:t></x:is></x:c>'%(col,R,v)
o=zipfile.ZipFile(sys.argv[3],'w')
for f in z.infolist(): o.writestr(f,s.replace('</x:sheetData>','<x:row r=""'+R+'"">'+c+'</x:row></x:sheetData>') if f.filename=='xl/worksheets/sheet1.xml' else z.read(f.filename))
o.close()";
            // The script is written again on every call to one fixed temp path, which is safe only
            // because the collection runs these tests one at a time.
            string file = Path.Combine(Path.GetTempPath(), "crm-tools-xlsx.py");
            File.WriteAllText(file, script);
            // Arguments are joined with single spaces and not quoted, so none of them may contain
            // a space.
            Process p = Process.Start(new ProcessStartInfo("python3", file + " " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full pipe buffer cannot
            // leave both processes waiting on each other. Standard error is not redirected, so a
            // failing script shows up only as missing output lines.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
        static string Newest(string folder, string prefix)
        {
            // Takes the most recently written file with the prefix; Last throws if there is none,
            // so the step that creates or exports the file must run first.
            return Directory.GetFiles(folder, prefix + "*").OrderBy(File.GetLastWriteTime).Last();
        }

        [Fact]
        public void EmailFromRecordGoesOutWithCcBccAndAttachmentAndIsLogged()
        {
            string name = Uniq("Mail"); long lead = NewLead(name);
            string file = Path.Combine(Path.GetTempPath(), name + ".txt"); File.WriteAllText(file, "attached");
            // Puts the main window in the state of showing this lead: module name, record id and
            // address, as if the lead had been opened.
            Set(crm, "WORKPLACE_STATE", "Lead"); Set(crm, "moduleId", lead); Set(crm, "moduleEmail", name + "@x.test");
            // Queued before the link click, so it fills the e-mail form once the form opens. It
            // closes the form only if sending left it open, so a form that already closed is not
            // closed again.
            Dialogs.On<frmEmail>(f =>
            {
                Ui.Text(f, "txtCc", "cc" + name + "@x.test"); Ui.Text(f, "txtBcc", "bcc" + name + "@x.test"); Ui.Text(f, "txtSubject", name);
                ((mshtml.HtmlEditBox)Ui.Get<Control>(f, "webBrowser1")).DocumentText = "<html><body>Body " + name + "</body></html>";
                f.attachFile(file);
                Ui.Click(f, "btnSend_Click");
                if (f.Visible) f.Close();
            });
            // The link handler is called by name with null sender and event arguments.
            Ui.Call(crm, "linkSendEmail_LinkClicked", null, null);
            string mail = Mail("Subject: " + name, "Body " + name);
            Assert.NotNull(mail);
            Assert.Contains("Cc: cc" + name, mail);
            // Bcc must not appear as a header, so the address is looked for in the X-RcptTo line,
            // which lists the envelope recipients.
            Assert.Contains("bcc" + name + "@x.test", mail.Split('\n').First(l => l.StartsWith("X-RcptTo")));
            Assert.Contains("filename=" + name + ".txt", mail);
            // The logged copy is found by its unique subject, and exactly one attachment row must
            // join to it.
            Assert.Contains("Body " + name, (string)Q("select Body from LeadEmail where Subject = @p0", name));
            Assert.Equal(1L, Convert.ToInt64(Q("select count(*) from LeadEmailAttachment a join LeadEmail e on a.EmailId = e.EmailId where e.Subject = @p0", name)));
        }

        [Fact]
        public void EmailToRefusedAddressIsReportedAndNotLogged()
        {
            string name = Uniq("Refused"); long lead = NewLead(name);
            // The lead's address is in the .invalid domain, which this test expects the mail
            // server to refuse at RCPT.
            Set(crm, "WORKPLACE_STATE", "Lead"); Set(crm, "moduleId", lead); Set(crm, "moduleEmail", name + "@x.invalid");
            bool open = false;
            Dialogs.On<frmEmail>(f =>
            {
                Ui.Text(f, "txtSubject", name);
                Ui.Click(f, "btnSend_Click");
                // Visibility is recorded after the failed send and before the form is closed, to
                // show that a failure leaves the e-mail form open.
                open = f.Visible; f.Close();
            });
            Ui.Call(crm, "linkSendEmail_LinkClicked", null, null);
            Assert.Equal(new[] { "failed recipients" }, Dialogs.Take());   // the SmtpException's message, as Mono words a refused RCPT
            Assert.True(open);
            // A refused send stores no LeadEmail row, and no message reaches the Maildir.
            Assert.Equal(0L, Convert.ToInt64(Q("select count(*) from LeadEmail where Subject = @p0", name)));
            Assert.Null(Mail("Subject: " + name, name));
        }

        [Fact]
        public void SentEmailOpensInViewerAndSavesItsAttachment()
        {
            string name = Uniq("View"); long lead = NewLead(name);
            // The viewer needs only a stored e-mail and attachment, so both are inserted directly
            // with SQL instead of being sent.
            Q("insert into LeadEmail (LeadId, SendOrReceived, [From], [To], Subject, Body, DateSent, SentBy, Source) values (@p0, 1, 'a@x.test', @p1, @p2, 'b', GETDATE(), @p3, 'Rapid Email')", lead, name + "@x.test", name, Constants.USERID);
            long email = Convert.ToInt64(Q("select EmailId from LeadEmail where Subject = @p0", name));
            // Size 3 matches the three-byte blob, whose text the last assertion reads back from
            // the saved file.
            Q("insert into LeadEmailAttachment (EmailId, FileName, Size, [Blob], Created) values (@p0, @p1, 3, @p2, GETDATE())", email, name + ".txt", new byte[] { 65, 66, 67 });
            Set(crm, "WORKPLACE_STATE", "Lead"); Set(crm, "moduleId", lead);
            // Loads the lead's e-mails into the main grid; this lead is new, so row 0 is the
            // e-mail just inserted, and the click below opens it through column 3.
            Ui.Call(crm, "populateEmailsData", "Lead", lead);
            string subject = null, attachment = null;
            Dialogs.On<frmEmailViewer>(v =>
            {
                subject = Ui.Get<Control>(v, "txtSubject").Text; attachment = Ui.Get<ListBox>(v, "lstAttachments").Items[0].ToString();
                Ui.Click(v, "btnSave_Click"); v.Close();
            });
            Ui.Call(crm, "dgvEmails_CellContentClick", null, new DataGridViewCellEventArgs(3, 0));
            Assert.Equal(name, subject);
            // The list item only begins with the file name, so StartsWith is used rather than
            // equality.
            Assert.StartsWith(name + ".txt", attachment);
            // Saving from the viewer is expected to write the attachment under EmailAttachmentPath
            // with its stored file name.
            Assert.Equal("ABC", File.ReadAllText(Path.Combine(Properties.Settings.Default.EmailAttachmentPath, name + ".txt")));
        }

        [Fact]
        public void SyncEmailSendsTestMailAndSavesTheCustomAccount()
        {
            string status = null;
            // An empty port fails the test send; saving anyway shows the error instead of crashing the form.
            Exception error = null;
            Dialogs.On<frmSyncEmail>(f =>
            {
                Ui.Get<RadioButton>(f, "rdoCustom").Checked = true;
                Ui.Text(f, "txtPassword", "pw"); Ui.Text(f, "txtSMTPAddress", "127.0.0.1"); Ui.Text(f, "txtPort", "");
                // The exception is caught so a crash inside the form fails the assertion below
                // instead of escaping the dialog; finally closes the form either way.
                try { Ui.Click(f, "btnOK_Click"); } catch (Exception e) { error = e; } finally { if (f.Visible) f.Close(); }
            });
            Ui.Click(crm, "syncEmailToolStripMenuItem_Click");
            Assert.Null(error);
            // The number-parsing message for the empty port must be among the dialog messages.
            Assert.Contains("Input string was not in a correct format.", Dialogs.Take());
            Dialogs.On<frmSyncEmail>(f =>
            {
                Ui.Get<RadioButton>(f, "rdoCustom").Checked = true;
                Ui.Text(f, "txtPassword", ""); Ui.Text(f, "txtSMTPAddress", "");
                Ui.Click(f, "btnSync_Click");   // refused: the empty fields are marked
                Ui.Text(f, "txtPassword", "pw"); Ui.Text(f, "txtSMTPAddress", "127.0.0.1"); Ui.Text(f, "txtPort", "2525");
                f.ValidateChildren();           // as leaving each filled field does
                // The status is read after a successful sync and before OK saves the custom
                // account.
                Ui.Click(f, "btnSync_Click"); status = Ui.Get<Control>(f, "lblSyncStatus").Text;
                Ui.Click(f, "btnOK_Click"); if (f.Visible) f.Close();
            });
            Ui.Click(crm, "syncEmailToolStripMenuItem_Click");
            Assert.Equal("Email has been successfully synced", status);
            Assert.Equal("127.0.0.1:2525", (string)Q("select CONCAT(SmtpAddress, ':', Port) from UserAccount where Username = @p0", client.Username));
            // The sync sends a test message with this subject to the user's own address.
            Assert.NotNull(Mail("To: " + client.Username, "Subject: Email Synced"));
        }

        [Fact]
        public void SyncEmailCancelLeavesTheMainWindowWorking()
        {
            // The only handler is the Cancel click, and afterwards the main window must still be
            // enabled.
            Dialogs.On<frmSyncEmail>(f => Ui.Click(f, "btnCancel_Click"));
            Ui.Click(crm, "syncEmailToolStripMenuItem_Click");
            Assert.True(crm.Enabled);
        }

        [Fact]
        public void TemplateManagerCreatesAndDeletesBlankTemplate()
        {
            string name = Uniq("Tpl");
            Ui.Click(crm, "templateManagerToolStripMenuItem_Click");
            // The template manager is still open after the click returns, so it is found among the
            // open forms rather than through a dialog handler.
            frmTemplateManager tm = Application.OpenForms.OfType<frmTemplateManager>().Last();
            Dialogs.On<frmBlank>(b =>
            {
                Ui.Text(b, "txtTemplateName", name);
                ((mshtml.HtmlEditBox)Ui.Get<Control>(b, "webBrowser1")).Document.Body.InnerHtml = "Hello " + name;
                Ui.Click(b, "btnSave_Click");
            });
            Ui.Click(tm, "btnNewBlank_Click");
            DataGridView grid = Ui.Get<DataGridView>(tm, "dgvTemplates");
            // Column 0 holds the template id and column 1 its name; Single fails if the name is
            // missing or repeated.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells[1].Value));
            Assert.Equal("Hello " + name, HtmlTemplate.loadTemplateTexts(Convert.ToInt64(row.Cells[0].Value)));
            // The current cell is moved to the new template's row before Delete, which then acts
            // on that row.
            grid.CurrentCell = row.Cells[1];
            Ui.Click(tm, "btnDelete_Click");
            tm.Close();
            Assert.Equal(0L, Convert.ToInt64(Q("select count(*) from EmailTemplate where TemplateName = @p0", name)));
        }

        [Fact]
        public void CampaignRunMailsItsMembersTheAttachedTemplate()
        {
            string name = Uniq("Camp"); long lead = NewLead(name);
            // The template is created directly with its text, so only attaching it and running the
            // campaign go through the UI.
            HtmlTemplate.createTemplate(name, "Blank", "Offer " + name, null);
            Q("insert into Campaign (CampaignOwnerId, CampaignName, Created) values (@p0, @p1, GETDATE())", Constants.USERID, name);
            long campaign = Convert.ToInt64(Q("select CampaignId from Campaign where CampaignName = @p0", name));
            // Links the lead to the campaign with status "Planned", making it the one member to be
            // mailed.
            EditTableUtils.addCampaignToLead(lead, campaign, "Planned");
            Set(crm, "WORKPLACE_STATE", "Campaign"); Set(crm, "moduleId", campaign);
            // Loads the campaign's lead and contact grids before the run, so its members are there
            // when Run is clicked.
            Ui.Call(crm, "populateCampaignLeads", campaign); Ui.Call(crm, "populateCampaignContacts", campaign);
            Dialogs.On<frmTemplateManager>(tm =>
            {
                DataGridView grid = Ui.Get<DataGridView>(tm, "dgvTemplates");
                // Makes the campaign's own template current before OK attaches it.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells[1].Value)).Cells[1];
                Ui.Click(tm, "btnOK_Click");
            });
            Ui.Click(crm, "btnAttachTemplate_Click");
            Ui.Click(crm, "btnRun_Click");
            Assert.Equal(name, (string)Q("select t.TemplateName from Campaign c join EmailTemplate t on c.TemplateId = t.TemplateId where c.CampaignId = @p0", campaign));
            // Delivered must count the single lead that was mailed.
            Assert.Equal(1L, Convert.ToInt64(Q("select Delivered from Campaign where CampaignId = @p0", campaign)));
            Assert.NotNull(Mail("To: " + name + "@x.test", "Offer " + name));
        }

        /// <summary>Template, then a row typed into it imported, then the export holding it: every text column lands in its own column.</summary>
        [Theory]
        [InlineData("Leads", "Lead", "Company", "Lead")]
        [InlineData("Contacts", "Contact", "LastName", null)]
        [InlineData("Accounts", "Account", "AccountName", "Account")]
        [InlineData("Opportunities", "Opportunity", "OpportunityName", "Opportunity")]
        [InlineData("Products", "Product", "ProductName", "Product")]
        [InlineData("Vendors", "Vendor", "VendorName", "Vendor")]
        [InlineData("Cases", "[Case]", "Subject", "Case")]
        [InlineData("Solutions", "Solution", "SolutionTitle", "Solution")]
        [InlineData("Expenses", "Expense", "Notes", "Expense")]
        public void ModuleImportsFromItsTemplateAndExports(string module, string table, string key, string validator)
        {
            // Answers No to every yes/no prompt raised during template creation, import and export
            // in this test.
            Dialogs.Answer = DialogResult.No;
            // The module's method is called by name on ImportExportDAO, e.g. createLeadsTemplate
            // for "Leads".
            Ui.Call(typeof(ImportExportDAO), "create" + module + "Template");
            string template = Newest(Properties.Settings.Default.ImportTemplatePath, module + "Template_");
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6), file = Path.Combine(Path.GetTempPath(), module + tag + ".xlsx");
            // Each printed "Header=value" line becomes [header, value]; values are an index plus a
            // hex tag and hold no '='. Only free-text columns are printed, so only those are
            // checked in the database.
            var cells = Py("fill", template, file, tag).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('=')).ToList();
            // The key column's value is unique through the tag and finds the imported row again.
            string keyValue = cells.Single(c => c[0] == key)[1];
            // Modules with a validator name are first checked by frmImportData's
            // isValid…ExcelSheet method; Contacts passes null and skips this step.
            if (validator != null) Assert.True((bool)Ui.Call(new frmImportData(), "isValid" + validator + "ExcelSheet", file));
            Ui.Call(typeof(ImportExportDAO), "import" + module, file);
            Assert.Contains(Dialogs.Take(), m => m.Contains("have been successfully imported"));
            foreach (string[] c in cells)
                Assert.Equal(c[0] + "=" + c[1], c[0] + "=" + Q("select [" + c[0] + "] from " + table + " where [" + key + "] = @p0", keyValue));
            Ui.Call(typeof(ImportExportDAO), "exportAll" + module);
            // The newest export's shared strings, read through the script's text mode, must
            // contain the key value.
            Assert.Contains(keyValue, Py("text", Newest(Properties.Settings.Default.ExportDataPath, module + "_")));
        }

        /// <summary>Tools ▸ Import Data of three contacts, the middle one with a date of birth that is no date.</summary>
        [Fact]
        public void ContactImportSavesGoodRowsAndReportsTheBadOne()
        {
            Dialogs.Answer = DialogResult.No;
            Ui.Call(typeof(ImportExportDAO), "createContactsTemplate");
            string file = Newest(Properties.Settings.Default.ImportTemplatePath, "ContactsTemplate_");
            List<string> names = new List<string>();
            // Each pass adds one row to the previous pass's file, so the last file holds rows 2, 3
            // and 4, and only row 3 gets the override DateOfBirth=never.
            for (int row = 2; row <= 4; row++)
            {
                string tag = Uniq("r"), next = Path.Combine(Path.GetTempPath(), "Contacts" + tag + ".xlsx");
                // Keeps each row's printed LastName: Substring(9) drops the nine characters of
                // "LastName=".
                names.Add(Py("fill", file, next, tag, row.ToString(), row == 3 ? "DateOfBirth=never" : "").Split('\n').Single(l => l.StartsWith("LastName=")).Substring(9));
                file = next;
            }
            // Inside the import form, the file dialog is answered with the last three-row file
            // before Import is clicked.
            Dialogs.On<frmImportData>(f => { Ui.Get<RadioButton>(f, "rdoContacts").Checked = true; Dialogs.OnFileDialog(file); Ui.Click(f, "btnImport_Click"); f.Close(); });
            Ui.Click(crm, "importDataToolStripMenuItem1_Click");
            // Counts follow row order in names: rows 2 and 4 saved once each, row 3 not saved.
            Assert.Equal(new[] { 1L, 0L, 1L }, names.Select(n => Convert.ToInt64(Q("select count(*) from Contact where LastName = @p0", n))));
            string report = Newest(Properties.Settings.Default.ImportDataPath, "ContactsImportReport_"), text = File.ReadAllText(report);
            List<string> messages = Dialogs.Take();
            Assert.Contains(messages, m => m.StartsWith("The following rows were not imported from excel spreadsheet: 3 ."));
            Assert.Contains(messages, m => m.Contains(report));
            Assert.Contains("Successfully Imported: 2", text); Assert.Contains("Import Failed: 1", text);
            // The report names the failed row, with a tab after its number, and the LastName of
            // the middle contact.
            Assert.Contains("RowNumber: 3\t", text); Assert.Contains("LastName: " + names[1], text);
        }

        [Fact]
        public void PreferencesSaveAndRefuseNonNumericDays()
        {
            Dialogs.On<frmPreferences>(p => { Ui.Text(p, "txtTax", "7.5"); Ui.Click(p, "btnOK_Click"); });
            Ui.Click(crm, "preferencesToolStripMenuItem_Click");
            // Reload reads the persisted settings again, so the check sees what was saved rather
            // than the in-memory value.
            Properties.Settings.Default.Reload();
            Assert.Equal("7.5", Properties.Settings.Default["TaxRate"].ToString());
            // A non-numeric days value must block the whole save, so TaxRate stays 7.5 and is not
            // 9.
            Dialogs.On<frmPreferences>(p => { Ui.Text(p, "txtTax", "9"); Ui.Text(p, "txtEventDaysBefore", "x"); Ui.Click(p, "btnOK_Click"); });
            Ui.Click(crm, "preferencesToolStripMenuItem_Click");
            Assert.Contains(Dialogs.Take(), m => m.Contains("The preferences not saved"));
            Properties.Settings.Default.Reload();
            Assert.Equal("7.5", Properties.Settings.Default["TaxRate"].ToString());
        }

        [Fact]
        public void CustomProductFieldWithDropDownItems()
        {
            string name = Uniq("Cf");
            Dialogs.On<frmCustomField>(f =>
            {
                Ui.Text(f, "txtFieldName", name); Ui.Text(f, "txtFieldLabel", name);
                Ui.Get<ComboBox>(f, "cboDataType").SelectedItem = "DropDownList";
                // The add-item handler is queued inside the custom-field handler, before the click
                // that opens the add-item form.
                Dialogs.On<frmAddComboItem>(a => { Ui.Text(a, "txtItem", "Red"); Ui.Click(a, "btnAdd_Click"); });
                Ui.Click(f, "btnAddItem_Click");
                Ui.Click(f, "btnSave_Click");
            });
            // This menu item opens the product custom-field form, as the checks against ProductV
            // and the Product_ table show.
            Ui.Click(crm, "toolStripMenuItem2_Click");
            Assert.Equal("DropDownList", (string)Q("select DataType from ProductV where FieldName = @p0", name));
            // The drop-down items are kept in a table named Product_ plus the field name, so the
            // unique name gives this test its own table.
            Assert.Equal(1L, Convert.ToInt64(Q("select count(*) from Product_" + name + " where Item = 'Red'")));
        }

        /// <summary>Tools ▸ Administrator ▸ Add User; returns the new user's name (password "UserPass1").</summary>
        string AddUser(Action<frmAdministrator, string> then = null)
        {
            // The user name is shaped like an e-mail address and unique for each call.
            string user = Uniq("u") + "@x.test";
            Dialogs.On<frmAdministrator>(a =>
            {
                Dialogs.On<frmUser>(u =>
                {
                    foreach (var v in new[] { new[] { "txtFirstName", "Uma" }, new[] { "txtLastName", "User" }, new[] { "txtUsername", user },
                        new[] { "txtPassword", "UserPass1" }, new[] { "txtConfirmPassword", "UserPass1" } })
                        Ui.Text(u, v[0], v[1]);
                    Ui.Click(u, "btnCreate_Click");
                });
                Ui.Click(a, "btnAddUser_Click");
                // then runs while the administrator form is still open and after the user exists,
                // so callers can act on its row.
                if (then != null) then(a, user);
                if (a.Visible) a.Close();
            });
            Ui.Click(crm, "administratorToolStripMenuItem_Click");
            return user;
        }
        static void Select(DataGridView grid, int column, string value)
        {
            // Single fails unless exactly one row holds the value in that column.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => value.Equals(r.Cells[column].Value));
            // Both the selection and the current cell are set, so a handler that reads either one
            // sees this row.
            grid.ClearSelection(); row.Selected = true; grid.CurrentCell = row.Cells[column];
        }

        [Fact]
        public void AdministratorAddsConvertsDeactivatesUserAndSetsPermissions()
        {
            string user = AddUser((a, name) =>
            {
                DataGridView users = Ui.Get<DataGridView>(a, "dataGridView1");
                Select(users, 1, name); Ui.Click(a, "button1_Click");
                Select(users, 1, name); Ui.Click(a, "btnEditUser_Click");
                DataGridView perms = Ui.Get<DataGridView>(a, "dgvPermissions");
                // Clears column 4 of the new user's permission row before saving, which is
                // expected below to store LeadReport 0.
                perms.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells[0].Value)).Cells[4].Value = false;
                Ui.Click(a, "btnSave_Click");
            });
            // CONCAT gives Admin, Active and LeadReport as one string, "1 0 0" here, while the
            // client's own LeadReport stays 1.
            Assert.Equal("1 0 0", (string)Q("select CONCAT(Admin, ' ', Active, ' ', LeadReport) from UserAccount where Username = @p0", user));
            Assert.Equal(1L, Convert.ToInt64(Q("select LeadReport from UserAccount where Username = @p0", client.Username)));
            // Active is also checked in SubAccount in the separate user-profile database.
            using (SqlConnection up = UserProfileDatabase.GetConnection())
            {
                up.Open();
                SqlCommand cmd = new SqlCommand("select Active from SubAccount where Username = @u", up);
                cmd.Parameters.AddWithValue("@u", user);
                Assert.Equal(0L, Convert.ToInt64(cmd.ExecuteScalar()));
            }
        }

        void Login(string user, string password)
        {
            Dialogs.On<frmLogin>(l => { Ui.Text(l, "txtUsername", user); Ui.Text(l, "txtPassword", password); Ui.Click(l, "btnLogin_Click"); });
            // Logging off opens the login dialog, which the queued handler fills in, so the
            // session continues as the given user.
            Ui.Click(crm, "logoffToolStripMenuItem_Click");
        }

        [Fact]
        public void NonAdminDeletesOnlyWithTheDeletePin()
        {
            // The PIN has four digits: a non-negative hash modulo 9000 plus 1000 lies in
            // 1000..9999, e.g. 12345 gives 12345 % 9000 + 1000 = 4345.
            string pin = (Math.Abs(Guid.NewGuid().GetHashCode()) % 9000 + 1000).ToString();
            Dialogs.On<frmAdministrator>(a =>
            {
                Dialogs.On<frmChangePIN>(p => { Ui.Text(p, "txtNewPIN", pin); Ui.Text(p, "txtConfirmPIN", pin); Ui.Click(p, "btnSave_Click"); });
                // The edit link opens the change-PIN form, whose handler was queued just before.
                Ui.Call(a, "linkEdit_LinkClicked", null, null); a.Close();
            });
            Ui.Click(crm, "administratorToolStripMenuItem_Click");
            Assert.Equal(pin, Q("select DeletePIN from PIN").ToString());
            // The user is added while still logged in as the admin, and the lead is made before
            // switching to the new user.
            string user = AddUser(), name = Uniq("Pin"); long lead = NewLead(name);
            Login(user, "UserPass1");
            try
            {
                Ui.Click(crm, "btnLeads_Click");
                // Tries a wrong PIN "1" first and then the real one; the grid is fetched again and
                // the row ticked again on each pass.
                foreach (string typed in new[] { "1", pin })
                {
                    DataGridView grid = Ui.Get<DataGridView>(crm, "dataGridMain");
                    // Column 2 holds the lead id and column 1 the tick box that marks the row for
                    // deletion.
                    grid.Rows.Cast<DataGridViewRow>().Single(r => lead.ToString() == r.Cells[2].Value.ToString()).Cells[1].Value = true;
                    Dialogs.On<frmPIN>(p => { Ui.Text(p, "txtPIN", typed); Ui.Click(p, "btnOK_Click"); });
                    Ui.Click(crm, "btnDel_Click");
                    // The wrong PIN leaves the lead in place (count 1) and the right one deletes
                    // it (count 0).
                    Assert.Equal(typed == pin ? 0L : 1L, Convert.ToInt64(Q("select count(*) from Lead where LeadId = @p0", lead)));
                }
                Assert.Contains(Dialogs.Take(), m => m == "The PIN doesn't match");
                Assert.True(crm.Enabled);
            }
            finally { Login(client.Username, ClientFixture.Password); }
            Assert.Equal(client.Username, Constants.USERNAME);
        }

        [Fact]
        public void WrongPasswordIsRefusedThenLoginAgainAfterLogoff()
        {
            string result = null;
            Dialogs.On<frmLogin>(l =>
            {
                Ui.Text(l, "txtUsername", client.Username); Ui.Text(l, "txtPassword", "wrong"); Ui.Click(l, "btnLogin_Click");
                // The failure text is read after the wrong password, and the same dialog is then
                // used for the right one.
                result = Ui.Get<Control>(l, "lblLoginResult").Text;
                Ui.Text(l, "txtPassword", ClientFixture.Password); Ui.Click(l, "btnLogin_Click");
            });
            Ui.Click(crm, "logoffToolStripMenuItem_Click");
            Assert.Equal("Login Failed for the username " + client.Username, result);
            Assert.Equal(client.Username, Constants.USERNAME);
            Assert.True(crm.Enabled);
        }

        [Fact]
        public void LoginCancelAnsweredNoKeepsTheLoginOpen()
        {
            bool open = false;
            Dialogs.On<frmLogin>(l =>
            {
                // No answers the close-application question so the login stays open; Yes is
                // restored before logging in.
                Dialogs.Answer = DialogResult.No;
                Ui.Click(l, "btnCancel_Click");
                Dialogs.Answer = DialogResult.Yes;
                open = l.Visible;
                Ui.Text(l, "txtUsername", client.Username); Ui.Text(l, "txtPassword", ClientFixture.Password); Ui.Click(l, "btnLogin_Click");
            });
            Ui.Click(crm, "logoffToolStripMenuItem_Click");
            Assert.True(open);
            Assert.Contains(Dialogs.Take(), m => m.StartsWith("This will close down the whole application"));
            Assert.Equal(client.Username, Constants.USERNAME);
            Assert.True(crm.Visible);
        }

        const string SubscriptionOf = " where AccountNumber = (select AccountNumber from Account where Username = @u)";

        [Fact]
        public void ExpiredTrialOffersPaymentWhichIsDeclined()
        {
            Func<string, object> upd = sql =>
            {
                using (SqlConnection up = UserProfileDatabase.GetConnection())
                {
                    up.Open();
                    // A select gets this filter added; any other text becomes the new SubEndDate
                    // expression, so "GETDATE() - 1" makes the subscription end a day ago.
                    SqlCommand cmd = new SqlCommand(sql.StartsWith("select") ? sql + SubscriptionOf : "update Subscription set SubEndDate = " + sql + SubscriptionOf, up);
                    cmd.Parameters.AddWithValue("@u", client.Username);
                    return cmd.ExecuteScalar();
                }
            };
            frmPaypalPayment offered = null;
            Dialogs.On<frmPaypalPayment>(p =>
            {
                offered = p;
                foreach (var v in new[] { new[] { "txtFirstName", "Ann" }, new[] { "txtLastName", "Admin" }, new[] { "txtCardNumber", "4111111111111111" }, new[] { "txtCvv", "123" } })
                    Ui.Text(p, v[0], v[1]);
                Dialogs.Answer = DialogResult.No;   // keeps the program open when the declined payment asks to close it
                Ui.Click(p, "btnPayNow_Click");
            });
            Dialogs.On<frmLogin>(l =>
            {
                // Expired before the first login, which then offers payment; renewed before the
                // second login, which then succeeds.
                upd("GETDATE() - 1");
                Ui.Text(l, "txtUsername", client.Username); Ui.Text(l, "txtPassword", ClientFixture.Password); Ui.Click(l, "btnLogin_Click");
                upd("GETDATE() + 30"); Dialogs.Answer = DialogResult.Yes;
                Ui.Click(l, "btnLogin_Click");
            });
            try { Ui.Click(crm, "logoffToolStripMenuItem_Click"); }
            finally { upd("GETDATE() + 30"); Dialogs.Answer = DialogResult.Yes; }
            List<string> messages = Dialogs.Take();
            Assert.True(offered != null && offered.IsDisposed);   // left undisposed, it is finalized at exit and crashes the program
            Assert.Contains(messages, m => m.StartsWith("Your Free-Trial has been expired"));
            Assert.Contains("The payment was declined.", messages);
            Assert.Contains(messages, m => m.StartsWith("This will close down the whole application"));
            // The subscription is expected to stay flagged "Y" after the declined payment.
            Assert.Equal("Y", upd("select FreeTrial from Subscription"));
        }

        [Fact]
        public void CompanyProfileSavesDetailsAndLogo()
        {
            string country = Uniq("C"), logo = Path.Combine(Path.GetTempPath(), country + ".png");
            // Writes a small 8×8 PNG to use as the logo.
            using (Bitmap b = new Bitmap(8, 8)) b.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            Dialogs.On<frmCompanyProfile>(f => { Ui.Text(f, "txtCountry", country); f.setLogoFile(logo); Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close(); });
            Ui.Click(crm, "customerInformationFileToolStripMenuItem_Click");
            // The stored logo's length must equal the file's size in bytes.
            Assert.Equal(country + " " + country + ".png " + new FileInfo(logo).Length,
                (string)Q("select CONCAT(Country, ' ', LogoFileName, ' ', LENGTH(Logo)) from CompanyProfile"));
            // The logo is also copied, byte for byte, as logo.png into LogoPath.
            Assert.Equal(File.ReadAllBytes(logo), File.ReadAllBytes(Path.Combine(Properties.Settings.Default.LogoPath, "logo.png")));
        }

        void ChangePassword(string old, string now)
        {
            Dialogs.On<frmChangePassword>(f =>
            {
                Ui.Text(f, "txtOldPassword", old); Ui.Text(f, "txtNewPassword", now); Ui.Text(f, "txtConfirmPassword", now);
                // The form is closed here only if saving left it open.
                Ui.Click(f, "btnSave_Click"); if (f.Visible) f.Close();
            });
            Ui.Click(crm, "changePasswordToolStripMenuItem_Click");
        }

        [Fact]
        public void ChangePasswordChecksTheCurrentOne()
        {
            ChangePassword("wrong", "Other456");
            Assert.Contains("The current password is not correct", Dialogs.Take());
            ChangePassword(ClientFixture.Password, "Other456");
            // The stored value is read between the two changes, while the password is still
            // "Other456".
            string stored = (string)Q("select Password from UserAccount where Username = @p0", client.Username);
            // Sets the password back so later logins with ClientFixture.Password still work.
            ChangePassword("Other456", ClientFixture.Password);
            Assert.Equal("Other456", EncryptionDecryption.Decrypt(stored));
            Assert.Equal(ClientFixture.Password, EncryptionDecryption.Decrypt((string)Q("select Password from UserAccount where Username = @p0", client.Username)));
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            string version = null;
            Dialogs.On<frmAbout>(a => { version = Ui.Get<Control>(a, "lblVersion").Text; a.Close(); });
            Ui.Click(crm, "aboutRapidCRMToolStripMenuItem_Click");
            // Expects "Version" and dot-separated numbers with at least two parts, such as
            // "Version 1.0.3".
            Assert.Matches(@"^Version \d+(\.\d+)+$", version);
        }
    }
}
