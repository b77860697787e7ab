/*
 * Runs every record dialog of the CRM form through two theories, one row per dialog in a table of
 * names that are reached by reflection through the Ui helpers. Open creates any parent record
 * first, shows the list, and opens the dialog. With registers a handler with Dialogs for that
 * dialog type before the opening action runs, so the handler runs while the dialog is shown.
 * Results are checked both in the UI (list search, view panel, error provider) and by counting
 * rows in the table with parameterised SQL.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>Each record dialog creates a record shown in its list and view, edits it, and refuses an empty required field.</summary>
    [Collection("client")]
    public class RecordDialogsTests
    {
        readonly ClientFixture client;
        readonly frmCRM crm;
        /// <summary>
        /// Each test starts from Fresh data, discards whatever Dialogs has already collected so
        /// that a later Take sees only this test's messages, and answers Yes to every question box.
        /// </summary>
        public RecordDialogsTests(ClientFixture client) { this.client = client; client.Fresh(); crm = client.Crm; Dialogs.Take(); Dialogs.Answer = DialogResult.Yes; }

        // dialog, list handler, handler opening the new dialog, field typed (shown in list and view), required field, table, column
        static readonly string[][] Types =
        {
            new[] { "frmLead", "btnLeads_Click", "btnNew_Click", "txtCompany", "txtCompany", "Lead", "Company" },
            new[] { "frmAccount", "btnAccounts_Click", "btnNew_Click", "txtAccountName", "txtAccountName", "Account", "AccountName" },
            new[] { "frmContact", "btnContacts_Click", "btnNew_Click", "txtLastName", "txtLastName", "Contact", "LastName" },
            new[] { "frmOpportunity", "btnOpportunity_Click", "btnNew_Click", "txtOpportunityName", "cboAccount", "Opportunity", "OpportunityName" },
            new[] { "frmQuote", "btnQuotes_Click", "btnNew_Click", "txtSubject", "txtSubject", "Quote", "Subject" },
            new[] { "frmSalesOrder", "btnSalesOrder_Click", "btnNew_Click", "txtSubject", "txtSubject", "SalesOrder", "Subject" },
            new[] { "frmInvoice", "btnInvoices_Click", "btnNew_Click", "txtSubject", "txtSubject", "Invoice", "Subject" },
            new[] { "frmPurchaseOrder", "btnPurchaseOrder_Click", "btnNew_Click", "txtSubject", "cboVendor", "PurchaseOrder", "Subject" },
            new[] { "frmProduct", "btnProducts_Click", "btnNew_Click", "txtProductName", "txtProductName", "Product", "ProductName" },
            new[] { "frmPriceBook", "btnPriceBook_Click", "btnNew_Click", "txtPriceBookName", "txtPriceBookName", "PriceBook", "PriceBookName" },
            new[] { "frmVendor", "btnVendors_Click", "btnNew_Click", "txtVendorName", "txtVendorName", "Vendor", "VendorName" },
            new[] { "frmCase", "btnCase_Click", "btnNew_Click", "txtSubject", "cboStatus", "[Case]", "Subject" },
            new[] { "frmSolution", "btnSolution_Click", "btnNew_Click", "txtSolutionTitle", "txtAnswer", "Solution", "SolutionTitle" },
            new[] { "frmCampaign", "btnCampaigns_Click", "btnNew_Click", "txtCampaignName", "txtCampaignName", "Campaign", "CampaignName" },
            new[] { "frmExpense", "btnExpense_Click", "btnNew_Click", "txtReferenceNumber", "txtAmount", "Expense", "ReferenceNumber" },
            new[] { "frmTask", "btnActivity_Click", "btnNewTask_Click", "txtSubject", "txtSubject", "Task", "Subject" },
            new[] { "frmEvent", "btnActivity_Click", "btnNewEvent_Click", "txtSubject", "txtSubject", "Event", "Subject" },
            new[] { "frmCall", "btnActivity_Click", "linkCall_LinkClicked", "txtSubject", "txtSubject", "[Call]", "Subject" },
            new[] { "frmCompetitor", null, "linkNewCompetitor_LinkClicked", "txtCompetitorName", "txtCompetitorName", "OpportunityCompetitor", "CompetitorName" },
        };
        /// <summary>
        /// Feeds each theory the dialog name only; Row later turns it back into the full table
        /// entry.
        /// </summary>
        public static IEnumerable<object[]> Records { get { return Types.Select(t => new object[] { t[0] }); } }
        /// <summary>
        /// Single throws unless exactly one entry has this dialog name, so dialog names in Types
        /// must stay unique.
        /// </summary>
        static string[] Row(string form) { return Types.Single(t => t[0] == form); }

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID, so "R" gives a 9-character value that no
        /// earlier run is likely to have stored.
        /// </summary>
        static string Uniq(string p) { return p + Guid.NewGuid().ToString("N").Substring(0, 8); }
        long Count(string[] t, string where, object p) { return Convert.ToInt64(client.Scalar("select count(*) from " + t[5] + where, new SqlParameter("@p", p))); }
        long Matching(string[] t, string value) { return Count(t, " where " + t[6] + " = @p", value); }

        /// <summary>
        /// Holds the exception caught inside the dialog handler until With can rethrow it after the
        /// dialog has closed.
        /// </summary>
        Exception failure;
        /// <summary>Runs the handler in the dialog the action opens; an assertion failing in it is rethrown here; the dialog is always closed.</summary>
        void With(string form, Action open, Action<Form> handler)
        {
            failure = null;
            // The dialog type is known only by name, so OnT is closed over it by reflection to
            // register the wrapped handler under Dialogs.On for that type.
            typeof(RecordDialogsTests).GetMethod("OnT", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(typeof(frmCRM).Assembly.GetType("CrmDemo." + form))
                .Invoke(null, new object[] { (Action<Form>)(f => { try { handler(f); } catch (Exception e) { failure = e; } finally { if (f.Visible) f.Close(); } }) });
            // The handler must already be registered here, because this action is what shows the
            // dialog.
            open();
            // Rethrowing after open returns makes a failed assertion inside the dialog fail the
            // test instead of disappearing with the dialog.
            if (failure != null) throw failure;
        }
        static void OnT<T>(Action<Form> handler) where T : Form { Dialogs.On<T>(f => handler(f)); }

        static void Pick(Form f, string combo, string item)
        {
            ComboBox c = Ui.Get<ComboBox>(f, combo);
            // A null item picks the last entry; a name that is not found gives -1, which the
            // assertion below rejects.
            c.SelectedIndex = item == null ? c.Items.Count - 1 : c.FindStringExact(item);
            // Index 0 counts as nothing picked, because the refusal test selects index 0 to empty
            // a required combo.
            Assert.True(c.SelectedIndex > 0, combo);
        }

        /// <summary>Makes the parent a record needs and opens the dialog as the program does (list New, Activities New, or the parent view's link).</summary>
        void Open(string[] t, string value, Action<Form> save)
        {
            // The parent's name is derived from the value, so "R1234abcd" gets the parent
            // "R1234abcdP".
            string parent = value + "P";
            // Create runs Open again for the parent. Call and Competitor also leave the parent
            // open in its view, because the link that opens their dialog is on that view.
            if (t[0] == "frmOpportunity" || t[0] == "frmCase") Create(Row("frmAccount"), parent);
            else if (t[0] == "frmPurchaseOrder") Create(Row("frmVendor"), parent);
            else if (t[0] == "frmCall") { Create(Row("frmLead"), parent); Find(Row("frmLead"), parent, true); }
            else if (t[0] == "frmCompetitor") { Create(Row("frmOpportunity"), parent); Find(Row("frmOpportunity"), parent, true); }
            // Call and Competitor are opened from the parent's view that was just shown, so the
            // list handler is skipped for them; calling it would leave that view.
            if (t[2] != "linkCall_LinkClicked" && t[1] != null) Ui.Call(crm, t[1], null, null);
            With(t[0], () => Ui.Call(crm, t[2], null, null), f =>
            {
                Fill(t, f, value, parent);
                // A custom save action replaces the Save click, which lets the refusal test change
                // fields before saving.
                if (save != null) save(f); else Ui.Click(f, "btnSave_Click");
            });
        }

        /// <summary>Types the value and the other required fields.</summary>
        static void Fill(string[] t, Form f, string value, string parent)
        {
            // t[3] is the field checked later in the list, the view and the database.
            Ui.Text(f, t[3], value);
            if (t[0] == "frmOpportunity") { Pick(f, "cboAccount", parent); Pick(f, "cboStage", "Qualification"); }
            if (t[0] == "frmCase") { Pick(f, "cboAccount", parent); Pick(f, "cboStatus", null); Pick(f, "cboOrigin", null); }
            if (t[0] == "frmPurchaseOrder") Pick(f, "cboVendor", parent);
            if (t[0] == "frmSolution") { Ui.Text(f, "txtQuestion", "Q?"); Ui.Text(f, "txtAnswer", "A."); }
            if (t[0] == "frmExpense") { Pick(f, "cboCategory", null); Ui.Text(f, "txtAmount", "12.50"); }
        }

        void Create(string[] t, string value)
        {
            Open(t, value, null);
        }

        DataGridView Grid(string name) { return Ui.Get<DataGridView>(crm, name); }

        /// <summary>The row showing value: in the list found through its search (opened in the view when view), or in the opportunity view's competitors.</summary>
        int Find(string[] t, string value, bool view)
        {
            // Competitors have no list, so they are found in the opportunity view's grid by exact
            // cell value; Single fails unless exactly one row matches.
            if (t[1] == null)
                return Grid("dgvCompetitors").Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => value.Equals(c.Value))).Index;
            Ui.Text(crm, "txtSearch", value);
            Ui.Call(crm, t[1], null, null);
            // The search box is cleared after the list loads, so later list calls are not filtered
            // by this value.
            Ui.Text(crm, "txtSearch", "");
            DataGridView g = Grid("dataGridMain");
            Assert.Equal(1, g.Rows.Count);
            Assert.Contains(value, g.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)));
            // The single matching row is selected so that btnView_Click opens this record.
            g.Rows[0].Selected = true;
            if (view)
            {
                Ui.Call(crm, "btnView_Click", null, null);
                // The heading label must show the current workplace state, which proves the view
                // replaced the list.
                Assert.Equal(Ui.Get<string>(crm, "WORKPLACE_STATE"), Ui.Get<Control>(crm, "label2").Text);
                // The price book view shows no header fields, only its notes, attachments and products.
                if (t[0] != "frmPriceBook") Assert.Contains(Texts(Ui.Get<Control>(crm, "flpViewMain")), s => s.Contains(value));
            }
            // A search gives exactly one row, so its index is always 0.
            return 0;
        }

        /// <summary>
        /// Collects the Text of the control and of every descendant, depth first.
        /// </summary>
        static IEnumerable<string> Texts(Control c) { return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)); }

        [Theory, MemberData(nameof(Records))]
        public void Dialog_SavesNewRecordShownInListAndViewAndEditsIt(string form)
        {
            string[] t = Row(form);
            string value = Uniq("R"), edited = value + "E", loaded = null;
            Open(t, value, null);
            // An empty Take means saving showed no message box.
            Assert.Empty(Dialogs.Take());
            Assert.Equal(1L, Matching(t, value));
            Find(t, value, true);

            // Edit: the list's Edit link (the competitors grid's for a competitor) opens the same dialog on the record.
            int row = Find(t, value, false);
            // Column 0 is the Edit link; row is the index that Find returned in the grid chosen
            // here.
            With(form, () => Ui.Call(crm, t[1] == null ? "dgvCompetitors_CellContentClick" : "dataGridMain_CellContentClick",
                    Grid(t[1] == null ? "dgvCompetitors" : "dataGridMain"), new DataGridViewCellEventArgs(0, row)),
                f => { loaded = Ui.Get<Control>(f, t[3]).Text; Ui.Text(f, t[3], edited); Ui.Click(f, "btnSave_Click"); });
            // The dialog must load the stored value before the edit replaces it.
            Assert.Equal(value, loaded);
            Assert.Empty(Dialogs.Take());
            Assert.Equal(1L, Matching(t, edited));
            // Editing must update the row in place, so the old value no longer matches any row.
            Assert.Equal(0L, Matching(t, value));
            Find(t, edited, true);
        }

        [Theory, MemberData(nameof(Records))]
        public void Dialog_RefusesAnEmptyRequiredField(string form)
        {
            string[] t = Row(form);
            string error = null;
            bool stayed = false;
            List<string> shown = new List<string>();
            // The count is taken before Open creates any parent; parents live in other tables, so
            // only the refused record could change it.
            long before = Count(t, "", 0);
            Open(t, Uniq("X"), f =>
            {
                Control c = Ui.Get<Control>(f, t[4]);
                // A combo is emptied by selecting index 0, the same index that Pick treats as
                // nothing picked.
                if (c is ComboBox) ((ComboBox)c).SelectedIndex = 0; else c.Text = "";
                Ui.Click(f, "btnSave_Click");
                // Read before With's finally closes the form; a visible form means saving did not
                // close the dialog.
                stayed = f.Visible;
                // Dialogs that hold a private rules object keep their error provider there and
                // show the general message in lblValidationError. Other dialogs keep the provider
                // on the form and report the general message through Dialogs.
                object rules = f.GetType().GetField("rules", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                error = Ui.Get<ErrorProvider>(rules ?? f, "errorProvider1").GetError(c);
                if (rules != null) shown.Add(Ui.Get<Control>(f, "lblValidationError").Text);
            });
            shown.AddRange(Dialogs.Take());
            Assert.True(stayed);
            Assert.Equal(ValidationMessages.ERROR_FIELD_REQUIRED, error);
            Assert.Contains(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG, shown);
            // The refused save must not have written a row.
            Assert.Equal(before, Count(t, "", 0));
        }
    }
}
