/*
 * Drives the CRM client's Reports menu and dashboards through its own forms and checks the results
 * against rows that the tests write through client.Scalar. Each test gets a tag and puts it in the
 * text of every record it creates, and Tagged picks those rows out again, so other data in the
 * database does not disturb the counts. Modal registers a Dialogs handler for a form type before
 * the click that shows that form. The handler runs the test body on the shown form, closes the
 * form and rethrows any failure afterwards. The menu test runs every report leaf once before Seed
 * and once after it, then compares tagged row counts and column total differences with Expected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using CrmDemo.Controls;
using Xunit;

namespace CrmDemo.Tests
{
    /// <summary>
    /// The Reports menu (each report form fills its dsRapidCRM tables from its query with its filter)
    /// and the dashboards (frmDashboards, frmComponent and the component controls).
    /// </summary>
    [Collection("client")]
    public class ReportsTests
    {
        /// <summary>
        /// Shared "client" collection fixture: its Crm form receives the menu and button clicks,
        /// and its Scalar runs parameterised SQL.
        /// </summary>
        readonly ClientFixture client;
        /// <summary>
        /// Keeps the tick digits from index 7 onward and maps each digit '0'–'9' to 'a'–'j', so the
        /// tag holds no digits. For example, trailing digits "40917" give "Rqeajbh". xUnit builds a
        /// new instance for each test, so each test gets its own tag.
        /// </summary>
        readonly string tag = "Rq" + new string(DateTime.Now.Ticks.ToString().Substring(7).Select(c => (char)('a' + c - '0')).ToArray());

        /// <summary>
        /// Takes and discards any dialogs collected before this test. Later
        /// Assert.Empty(Dialogs.Take()) calls then see only the dialogs this test raised; the Take
        /// calls in the tests show that each call empties the collection.
        /// </summary>
        public ReportsTests(ClientFixture client) { this.client = client; Dialogs.Take(); }

        // Per report table: rows naming the seed's tag it gains, and the column whose total grows by the amount.
        static readonly Dictionary<string, Tuple<int, string, decimal>> Expected = new Dictionary<string, Tuple<int, string, decimal>>
        {
            { "dtConvertedLeads", E(1) }, { "dtLeadByIndustry", E(3) }, { "dtLeadBySource", E(3) }, { "dtLeadByOwnership", E(3) },
            { "dtLeadByStatus", E(3, "AnnualRevenue", 300) }, { "dtTodaysLeads", E(3) }, { "dtLeadsByEmailOptOut", E(1) },
            { "dtAccountsByIndustry", E(2) }, { "dtContactMailingList", E(1) }, { "dtContactsByEmailOptOut", E(1) },
            { "dtLostOpportunities", E(1) }, { "dtOpenOpportunities", E(1, "Amount", 500) }, { "dtPipelineByProbability", E(1) },
            { "dtPipelineByStage", E(1, "Amount", 500) }, { "dtOpportunitiesByType", E(2, "Amount", 800) },
            { "dtOpportunitiesClosingByThisMonth", E(2, "Amount", 800) }, { "dtQuotesByAccounts", E(2, "GrandTotal", 350) },
            { "dtQuotesByStage", E(2, "GrandTotal", 350) }, { "dtSalesOrderByAccounts", E(1, "GrandTotal", 400) },
            { "dtSalesOrderByStatus", E(1, "GrandTotal", 400) }, { "dtSalesOrderByOwner", E(1, "GrandTotal", 400) },
            { "dtContactsVsPurchases", E(1, "GrandTotal", 700) }, { "dtPurchaseOrdersByStatus", E(1, "GrandTotal", 700) },
            { "dtProductsByCases", E(1) }, { "dtProductsByCategory", E(1) }, { "dtProductsBySupportTerminationDate", E(1) },
            { "dtAmountByVendor", E(1, "GrandTotal", 700) }, { "dtVendorsVsPurchases", E(1) }, { "dtCasesByOrigin", E(1) },
            { "dtCasesByPriority", E(1) }, { "dtCasesByStatus", E(1) }, { "dtTodaysCalls", E(1) }, { "dtTasksAndEvents", E(2) },
            { "dtSalesByAccount", E(2, "Sales", 270) }, { "dtSalesByProduct", E(1, "Amount", 30) }, { "dtSalesBySalesPerson", E(0, "Sales", 270) },
            { "dtAccountBalances", E(2, "InvoiceBalances", 260) }, { "dtInvoiceAging", E(1, "Days60", 200) },
            { "dtInvoiceDetails", E(2, "Amount", 300) }, { "dtBankCharges", E(1, "BankCharges", 2) }, { "dtInvoicesByStatus", E(2, "GrandTotal", 300) },
            { "dtPaymentsReceived", E(1, "AmountApplied", 40) }, { "dtTimeToGetPaid", E(1, "Days0_15", 60) }, { "dtRefundHistory", E(1, "RefundAmount", 5) },
            { "dtCreditHistory", E(1, "CreditAmount", 7) }, { "dtExpenseByCategory", E(0, "ExpenseAmount", 100) },
            { "dtZReportTotalInvoicesBilled", E(0, "GrandTotal", 300) }, { "dtZReportTotalInvoicesPaid", E(0, "TotalPaymentReceived", 40) },
            { "dtZReportTotalInvoicesPending", E(0, "GrandTotal", 300) }, { "dtZReportTotalRefundsIssued", E(0, "TotalRefund", 5) },
            { "dtZReportTotalCreditsIssued", E(0, "TotalCredit", 7) }, { "dtZReportProductsSold", E(0, "NetTotal", 30) },
        };

        /// <summary>
        /// Builds an Expected entry. A null column means only the tagged row count is checked. A
        /// row count of 0 with a column describes a report whose rows carry no tag text but whose
        /// total still grows, e.g. dtSalesBySalesPerson rises by 270, the 90 + 180 subtotals of
        /// Seed's two invoices.
        /// </summary>
        static Tuple<int, string, decimal> E(int rows, string column = null, decimal total = 0) { return Tuple.Create(rows, column, total); }

        /// <summary>
        /// Pins the whole Reports menu to the tables it fills, so a report whose query or filter
        /// changes fails on its own named assertion.
        /// </summary>
        [Fact]
        public void EveryReportMenuItemShowsTheRowsAndTotalsOfItsQuery()
        {
            // Leaves flattens the nested submenus into their clickable leaf items. Dashboards is
            // dropped because it opens frmDashboards, not a report form.
            List<ToolStripMenuItem> items = Leaves(Ui.Get<ToolStripMenuItem>(client.Crm, "reportsToolStripMenuItem")).Where(i => i.Text != "Dashboards").ToList();
            // With 48 pinned, adding or removing a report menu item fails here instead of escaping
            // the table checks.
            Assert.Equal(48, items.Count);
            // The baseline run is needed because totals are compared as differences; rows already
            // in the database add the same amount to both runs.
            Dictionary<string, DataTable[]> before = RunAll(items);
            Seed();
            Dictionary<string, DataTable[]> after = RunAll(items);
            // Running every report with its filter must raise no message box.
            Assert.Empty(Dialogs.Take());
            var seen = new HashSet<string>();
            foreach (ToolStripMenuItem item in items)
            {
                // RunAll leaves null for an item whose click showed no frmReport subclass.
                Assert.True(after[item.Text] != null, item.Text + " opened no report");
                // Index i pairs each table with the same table of the baseline run, because both
                // runs take tables in the form's dataTableNames order.
                for (int i = 0; i < after[item.Text].Length; i++)
                {
                    DataTable table = after[item.Text][i];
                    // A table name that is absent from Expected throws here, so every table a
                    // report produces must be listed.
                    Tuple<int, string, decimal> e = Expected[table.TableName];
                    seen.Add(table.TableName);
                    // Counts only rows holding the tag. For example, dtConvertedLeads gains 1 from
                    // Seed's fourth lead, which is inserted directly with Converted = 1.
                    Assert.True(e.Item1 == Tagged(table).Count(), item.Text + ": rows of the seed " + Tagged(table).Count());
                    // For example, dtOpenOpportunities Amount grows by 500, the open opportunity
                    // only. dtOpportunitiesByType grows by 800, the open 500 plus the lost 300.
                    if (e.Item2 != null)
                        Assert.True(e.Item3 == Total(table, e.Item2) - Total(before[item.Text][i], e.Item2), item.Text + ": " + e.Item2);
                }
            }
            // Every Expected key must be met by some report, so a listed table that no report
            // fills any more also fails.
            Assert.Equal(Expected.Keys.OrderBy(k => k), seen.OrderBy(k => k));
        }

        /// <summary>
        /// Checks the date field and range filters of Leads By Status against whole calendar days.
        /// </summary>
        [Fact]
        public void ReportDateFieldAndRangeSelectWholeDays()
        {
            Seed();
            // Lead b's Modified date is moved two years back while its creation stays today. Only
            // the Modified date field can then tell it apart.
            client.Scalar("update Lead set Modified = @d where LastName = @n", new SqlParameter("@d", DateTime.Today.AddYears(-2)), new SqlParameter("@n", tag + "b"));
            var counts = new List<int>();
            Modal<ReportForms.Leads.frmLeadsByStatus>(() => Ui.Click(client.Crm, "leadByStatusToolStripMenuItem_Click"), f =>
            {
                // The order matters: the "Modified" pass changes only the date field, so it runs
                // with the Custom today–today range still selected from the pass before.
                foreach (string range in new[] { "This Year", "Previous Year", "Custom", "Modified" })
                {
                    if (range == "Modified")
                        Ui.Get<ComboBox>(f, "cboDateField").SelectedItem = range;
                    else
                        Ui.Get<ComboBox>(f, "cboRange").SelectedItem = range;
                    // From and To are both set to today. Leads created earlier today with
                    // GETDATE() must still fall inside this one-day range, giving 3.
                    if (range == "Custom")
                        Ui.Get<DateTimePicker>(f, "dtpFrom").Value = Ui.Get<DateTimePicker>(f, "dtpTo").Value = DateTime.Today;
                    // runReport refills the dataset with the form's current filter values each
                    // time it is called.
                    counts.Add(Tagged(f.runReport().Tables["dtLeadByStatus"]).Count());
                }
            });
            // Expected counts: This Year 3, Previous Year 0, Custom today 3, and Modified today 2,
            // because lead b's Modified date is two years back.
            Assert.Equal(new[] { 3, 0, 3, 2 }, counts);
        }

        [Fact]
        public void ReportAccountPickerNarrowsToOneAccount()
        {
            Seed();
            var rows = new List<string>();
            Modal<ReportForms.Quotes.frmQuotesByAccounts>(() => Ui.Click(client.Crm, "quotesByAccountsToolStripMenuItem_Click"), f =>
            {
                ComboBox accounts = Ui.Get<ComboBox>(f, "cboAccount");
                // The picker starts on its all-accounts entry, which puts no account filter on the
                // query.
                Assert.Equal("(All Accounts)", accounts.Text);
                // Account One owns only quote Q1, with a grand total of 100; Q2 for 250 belongs to
                // account Two.
                accounts.SelectedItem = tag + " One";
                // Each row is turned into "name=total" so that both the account filter and the
                // amount are checked in one comparison.
                rows.AddRange(Tagged(f.runReport().Tables["dtQuotesByAccounts"]).Select(r => r["AccountName"] + "=" + Convert.ToInt32(r["GrandTotal"])));
            });
            Assert.Equal(new[] { tag + " One=100" }, rows);
        }

        /// <summary>
        /// Adds an account "Due" with two invoices whose due dates lie half a day off whole days,
        /// to pin how the aging and time-to-get-paid reports bucket part days.
        /// </summary>
        [Fact]
        public void AgingAndTimeToGetPaidCountPartDaysAndAveragePriceIsPerUnit()
        {
            Seed();
            int u = Constants.USERID;
            // A separate account keeps these two invoices out of the rows of Seed's accounts One
            // and Two, so Single finds exactly one row.
            long account = EditTableUtils.createAccountQuick(u, tag + " Due", "555-0104", "due.test");
            // Parameters bind by position through Insert: @p0 owner, @p1 subject, @p2 due date,
            // @p3 account, @p4 balance due.
            string invoice = "INSERT INTO Invoice (InvoiceOwnerId, Subject, InvoiceDate, DueDate, AccountId, StatusId, BalanceDue, Created, Modified) VALUES (@p0, @p1, GETDATE(), @p2, @p3, 3, @p4, GETDATE(), GETDATE())";
            // Late is due 90.5 days ago with a balance of 11; Soon is due in 15.5 days with a
            // balance of 13.
            Insert(invoice, u, tag + "Late", DateTime.Now.AddDays(-90.5), account, 11m);
            Insert(invoice, u, tag + "Soon", DateTime.Now.AddDays(15.5), account, 13m);
            var values = new List<decimal>();
            // Aging's Total for the account is expected to be 11, Late's balance alone.
            Modal<ReportForms.Accounts.frmInvoiceAging>(() => Ui.Click(client.Crm, "invoiceAgingToolStripMenuItem_Click"),
                f => values.Add((decimal)f.runReport().Tables["dtInvoiceAging"].Rows.Cast<DataRow>().Single(r => (string)r["AccountName"] == tag + " Due")["Total"]));
            // The four time-to-get-paid buckets for the account are expected to sum to 13, Soon's
            // balance.
            Modal<ReportForms.Accounts.frmTimeToGetPaid>(() => Ui.Click(client.Crm, "timeToGetPaidToolStripMenuItem_Click"), f =>
            {
                DataRow row = f.runReport().Tables["dtTimeToGetPaid"].Rows.Cast<DataRow>().Single(r => (string)r["AccountName"] == tag + " Due");
                values.Add(new[] { "Days0_15", "Days16_30", "Days31_45", "Above45Days" }.Sum(c => (decimal)row[c]));
            });
            // Seed's line item sells 3 units for 30, so a per-unit AveragePrice is 30 / 3 = 10
            // rather than 30 per line.
            Modal<ReportForms.Sales.frmSalesByProduct>(() => Ui.Click(client.Crm, "salesByProductToolStripMenuItem_Click"),
                f => values.Add((decimal)f.runReport().Tables["dtSalesByProduct"].Rows.Cast<DataRow>().Single(r => (string)r["ProductName"] == tag + "P")["AveragePrice"]));
            Assert.Equal(new[] { 11m, 13m, 10m }, values);
        }

        /// <summary>
        /// Checks that the invoice status checklist filters rows, and that clearing it gives an
        /// empty table without a dialog.
        /// </summary>
        [Fact]
        public void ReportStatusListSelectsCheckedInvoiceStatuses()
        {
            Seed();
            var rows = new List<string>();
            Modal<ReportForms.Accounts.frmInvoiceDetailsByInvoiceDate>(() => Ui.Click(client.Crm, "byInvoiceDateToolStripMenuItem_Click"), f =>
            {
                CheckedListBox statuses = Ui.Get<CheckedListBox>(f, "clbStatus");
                // Checks only "Sent". Seed's invoice Two (StatusId 3) is expected to show as Sent,
                // and invoice One is not.
                for (int i = 0; i < statuses.Items.Count; i++)
                    statuses.SetItemChecked(i, (string)statuses.Items[i] == "Sent");
                rows.AddRange(Tagged(f.runReport().Tables["dtInvoiceDetails"]).Select(r => r["Status"] + " " + r["AccountName"]));
                statuses.SetItemChecked(statuses.Items.IndexOf("Sent"), false);
                rows.Add(f.runReport().Tables["dtInvoiceDetails"].Rows.Count.ToString());
            });
            Assert.Equal(new[] { "Sent " + tag + " Two", "0" }, rows);
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// Checks that each payment appears once, with the refunds of its invoice summed rather
        /// than one row per refund.
        /// </summary>
        [Fact]
        public void PaymentsReceivedShowsEveryPaymentWithItsInvoicesRefunds()
        {
            int u = Constants.USERID;
            // Uses a separate account and its own invoices, so this test does not call Seed.
            long account = EditTableUtils.createAccountQuick(u, tag + " Pay", "555-0103", "pay.test");
            foreach (string n in new[] { "1", "2" })
            {
                // Insert returns SCOPE_IDENTITY, which the Payments row below uses as its
                // InvoiceNumber.
                long invoice = Insert("INSERT INTO Invoice (InvoiceOwnerId, Subject, InvoiceDate, DueDate, AccountId, StatusId, SubTotal, GrandTotal, BalanceDue, ExciseDuty, Created, Modified) VALUES (@p0, @p1, GETDATE(), GETDATE(), @p2, 1, 100, 100, 0, 0, GETDATE(), GETDATE())", u, tag + "I" + n, account);
                Insert("INSERT INTO Payments (InvoiceNumber, AmountReceived, BankCharges, TaxDeducted, PaymentDate, PaymentMethodId, ReferenceNumber, SendThankYou, PaymentOwnerId, Created, Modified) VALUES (@p0, 100, 0, 0, GETDATE(), 1, @p1, 0, @p2, GETDATE(), GETDATE())", invoice, tag + "P" + n, u);
                // Only invoice 1 gets refunds, 5 and 3, so payment P1 should show 8 and P2 a null
                // refund, which is read as 0.
                if (n == "1")
                    foreach (double refund in new[] { 5.0, 3.0 })
                        EditTableUtils.addRefundHistory(invoice, refund, null, "Cash");
            }
            var rows = new List<string>();
            Modal<ReportForms.Accounts.frmPaymentsReceived>(() => Ui.Click(client.Crm, "paymentsReceivedToolStripMenuItem1_Click"), f =>
                rows.AddRange(Tagged(f.runReport().Tables["dtPaymentsReceived"]).Select(r => r["ReferenceNumber"] + "=" + (r["RefundAmount"] == DBNull.Value ? 0 : Convert.ToInt32(r["RefundAmount"])))));
            // Sorted because the report's row order is not part of what is checked.
            Assert.Equal(new[] { tag + "P1=8", tag + "P2=0" }, rows.OrderBy(r => r));
        }

        /// <summary>
        /// Checks the validation of a new dashboard component and that a valid one is stored and
        /// shown.
        /// </summary>
        [Fact]
        public void DashboardComponentWithTheFormsDefaultsIsSaved()
        {
            OpenDashboards(d => Modal<frmComponent>(() => Ui.Click(d, "btnAddComponent_Click"), c =>
            {
                // With only a name filled in, saving must leave the form open, flag the required
                // source report and write nothing.
                Ui.Text(c, "txtComponentName", tag);
                Ui.Click(c, "btnSave_Click");
                Assert.True(c.Visible);
                Assert.Equal("This is a required field", Ui.Get<ErrorProvider>(c, "errorProvider1").GetError(Ui.Get<ComboBox>(c, "cboSourceReport")));
                Assert.Null(client.Scalar("select ComponentName from Dashboard where ComponentName = @n", new SqlParameter("@n", tag)));
                Ui.Get<ComboBox>(c, "cboSourceReport").SelectedItem = "Leads By Source";
                // The Validating handler is called directly so the error flagged on the source
                // combo is re-evaluated after the selection.
                Ui.Call(c, "cboSourceReport_Validating", null, new System.ComponentModel.CancelEventArgs());
                // A type typed that the list does not hold is not saved; the form stays open with the error.
                ComboBox type = Ui.Get<ComboBox>(c, "cboComponentType");
                // Clearing the selection and typing text leaves a type that is not one of the
                // combo's items.
                type.SelectedIndex = -1; type.Text = "Pie";
                Ui.Click(c, "btnSave_Click");
                Assert.True(c.Visible);
                Assert.NotEmpty(Dialogs.Take());
                Assert.Null(client.Scalar("select ComponentName from Dashboard where ComponentName = @n", new SqlParameter("@n", tag)));
                // A listed type lets the save go through; Modal closes the form if it is still
                // visible.
                type.SelectedItem = "Bar Chart";
                Ui.Click(c, "btnSave_Click");
            }));
            Assert.Equal("Bar Chart", client.Scalar("select ct.ComponentType from Dashboard d join ComponentType ct on d.ComponentTypeId = ct.Id where d.ComponentName = @n", new SqlParameter("@n", tag)));
            // Reopening the dashboards must show the stored component as a chart control labelled
            // with the tag.
            OpenDashboards(d => Assert.NotNull(Panel<DashboardComponentChartControl>(d, tag)));
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// Adds a chart and a table over Leads By Source, adds one lead for each of three sources,
        /// and expects each source's count to rise by exactly one in both.
        /// </summary>
        [Fact]
        public void DashboardChartAndTableCountLeadsBySource()
        {
            // Each array holds two maps, index 0 from the chart and index 1 from the table, both
            // from label to count.
            Dictionary<string, double>[] before = null, after = null;
            OpenDashboards(d =>
            {
                AddComponent(d, tag + "Chart", "Bar Chart", "Leads By Source");
                AddComponent(d, tag + "Table", "Table", "Leads By Source");
                before = SourceCounts(d);
            });
            foreach (string source in new[] { "Cold Call", "Web Download", "Trade Show" })
                NewLead(tag + source.Replace(" ", ""), source, false);
            // The dashboards are reopened so the components are built again from the new data.
            OpenDashboards(d => after = SourceCounts(d));
            foreach (int i in new[] { 0, 1 })
                foreach (string source in new[] { "Cold Call", "Web Download", "Trade Show" })
                    Assert.Equal(Count(before[i], source) + 1, Count(after[i], source));
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// Edits a chart component through its edit link: an unlisted type is rejected, a rename is
        /// kept, and switching to Table turns the component into a table control.
        /// </summary>
        [Fact]
        public void DashboardComponentEditKeepsItsTypeOrTurnsItIntoATable()
        {
            var shown = new List<string>();
            OpenDashboards(d =>
            {
                AddComponent(d, tag, "Bar Chart", "Leads By Status");
                // The edit form must open filled with the component's stored type and source
                // report; shown records that.
                Modal<frmComponent>(() => Ui.Call(Panel<DashboardComponentChartControl>(d, tag), "linkEdit_LinkClicked", null, null), c =>
                {
                    shown.Add(Ui.Get<ComboBox>(c, "cboComponentType").Text + "/" + Ui.Get<ComboBox>(c, "cboSourceReport").Text);
                    ComboBox type = Ui.Get<ComboBox>(c, "cboComponentType");
                    // As in the add test, a typed type that is not listed keeps the form open and
                    // raises a dialog.
                    type.SelectedIndex = -1; type.Text = "Pie";
                    Ui.Click(c, "btnSave_Click");
                    Assert.True(c.Visible);
                    Assert.NotEmpty(Dialogs.Take());
                    type.SelectedItem = "Bar Chart";
                    Ui.Text(c, "txtComponentName", tag + "Renamed");
                    Ui.Click(c, "btnSave_Click");
                });
                // The component is found by its new name, so this also checks that the rename
                // reached the panel.
                Modal<frmComponent>(() => Ui.Call(Panel<DashboardComponentChartControl>(d, tag + "Renamed"), "linkEdit_LinkClicked", null, null), c =>
                {
                    Ui.Get<RadioButton>(c, "rdoTable").Checked = true;
                    Ui.Get<ComboBox>(c, "cboSourceReport").SelectedItem = "Leads By Industry";
                    Ui.Click(c, "btnSave_Click");
                });
                // After this save the panel holds a table control under the same name.
                Assert.NotNull(Panel<DashboardComponentTableControl>(d, tag + "Renamed"));
            });
            Assert.Equal(new[] { "Bar Chart/Leads By Status" }, shown);
            // CONCAT joins the stored type and report names, so both values are checked in one
            // query.
            Assert.Equal("Table/Leads By Industry", client.Scalar("select CONCAT(ct.ComponentType, '/', rn.ReportName) from Dashboard d join ComponentType ct on d.ComponentTypeId = ct.Id join ReportName rn on d.SourceReportId = rn.Id where d.ComponentName = @n", new SqlParameter("@n", tag + "Renamed")));
            Assert.Empty(Dialogs.Take());
        }

        /// <summary>
        /// Deleting a component must remove both its panel and its Dashboard row.
        /// </summary>
        [Fact]
        public void DashboardComponentDelRemovesIt()
        {
            OpenDashboards(d =>
            {
                AddComponent(d, tag, "Table", "Accounts By Industry");
                Ui.Call(Panel<DashboardComponentTableControl>(d, tag), "linkDel_LinkClicked", null, null);
                // Panel<Control> matches a component of any kind, so null means that no panel of
                // that name is left.
                Assert.Null(Panel<Control>(d, tag));
            });
            // Convert.ToInt64 is used because count(*) comes back as an int while the expected
            // value is a long.
            Assert.Equal(0L, Convert.ToInt64(client.Scalar("select count(*) from Dashboard where ComponentName = @n", new SqlParameter("@n", tag))));
        }

        /// <summary>
        /// Checks that components belong to the dashboard selected when they were added, and that
        /// Set As Default makes the next opening show that dashboard.
        /// </summary>
        [Fact]
        public void DashboardSwitchAddsToTheChosenOneAndSetAsDefaultOpensIt()
        {
            // Adds a new dashboard name so this test has a dashboard of its own beside Default.
            client.Scalar("insert into DashboardName (DashboardName) values (@n)", new SqlParameter("@n", tag));
            var seen = new List<bool>();
            try
            {
                OpenDashboards(d =>
                {
                    Assert.Equal("Default", Ui.Get<ComboBox>(d, "cboDashboards").Text);
                    Ui.Get<ComboBox>(d, "cboDashboards").SelectedItem = tag;
                    AddComponent(d, tag + "Own", "Table", "Leads By Source");
                    Ui.Get<ComboBox>(d, "cboDashboards").SelectedItem = "Default";
                    // False is expected: the component was added while the tag's dashboard was
                    // selected, so Default does not show it.
                    seen.Add(Panel<Control>(d, tag + "Own") != null);
                    Ui.Get<ComboBox>(d, "cboDashboards").SelectedItem = tag;
                    Ui.Click(d, "btnSetAsDefault_Click");
                });
                // True is expected only if the reopened form selects the tag's dashboard and shows
                // its component.
                OpenDashboards(d => seen.Add(Ui.Get<ComboBox>(d, "cboDashboards").Text == tag && Panel<Control>(d, tag + "Own") != null));
            }
            finally
            {
                // Restores the saved setting even if an assertion failed, because other tests
                // expect dashboards to open on "Default".
                Properties.Settings.Default.DefaultDashboard = "Default";
                Properties.Settings.Default.Save();
            }
            Assert.Equal(new[] { false, true }, seen);
        }

        #region helpers
        /// <summary>
        /// Opens the dashboards form from the main form's menu and runs body on it inside Modal.
        /// </summary>
        void OpenDashboards(Action<frmDashboards> body) { Modal(() => Ui.Click(client.Crm, "dashboardsToolStripMenuItem_Click"), body); }

        /// <summary>Add Component, filled and saved in frmComponent; "Table" picks the Table radio.</summary>
        static void AddComponent(frmDashboards d, string name, string type, string source)
        {
            // Fills in the type, the name and the source report, then saves. Modal closes the form
            // if the save did not.
            Modal<frmComponent>(() => Ui.Click(d, "btnAddComponent_Click"), c =>
            {
                if (type == "Table")
                    Ui.Get<RadioButton>(c, "rdoTable").Checked = true;
                else
                    Ui.Get<ComboBox>(c, "cboComponentType").SelectedItem = type;
                Ui.Text(c, "txtComponentName", name);
                Ui.Get<ComboBox>(c, "cboSourceReport").SelectedItem = source;
                Ui.Click(c, "btnSave_Click");
            });
        }

        /// <summary>
        /// Returns the first control of type T in the dashboard panel whose lblComponent text
        /// equals name, or null. A component of another control type does not match even when its
        /// name does.
        /// </summary>
        static T Panel<T>(frmDashboards d, string name) where T : Control
        {
            return Ui.Get<FlowLayoutPanel>(d, "flpDashboards").Controls.OfType<T>().FirstOrDefault(c => Ui.Get<Label>(c, "lblComponent").Text == name);
        }

        /// <summary>Label → value of this test's chart, then of its table.</summary>
        Dictionary<string, double>[] SourceCounts(frmDashboards d)
        {
            // Reads the chart's labels and values lists through Ui.Get by field name; the two
            // lists are parallel and are joined by index.
            DashboardComponentChartControl chart = Panel<DashboardComponentChartControl>(d, tag + "Chart");
            List<string> labels = Ui.Get<List<string>>(chart, "labels");
            List<double> values = Ui.Get<List<double>>(chart, "values");
            // The table control's grid is bound to a DataTable whose first column is the label and
            // whose second column is the count.
            DataTable table = (DataTable)Ui.Get<DataGridView>(Panel<DashboardComponentTableControl>(d, tag + "Table"), "dgvComponent").DataSource;
            // ToDictionary throws on a repeated label, so each source must appear once in both the
            // chart and the table.
            return new[] { labels.Select((l, i) => new { l, v = values[i] }).ToDictionary(x => x.l, x => x.v),
                table.Rows.Cast<DataRow>().ToDictionary(r => r[0].ToString(), r => Convert.ToDouble(r[1])) };
        }

        /// <summary>
        /// An absent label counts as 0, so a label seen only after the change still compares
        /// against a start of zero.
        /// </summary>
        static double Count(Dictionary<string, double> counts, string label) { double v; return counts.TryGetValue(label, out v) ? v : 0; }

        /// <summary>Runs open (which shows T modally), then body on the shown form; the form is closed and body's failure rethrown.</summary>
        static void Modal<T>(Action open, Action<T> body) where T : Form
        {
            // The body's failure is stored rather than thrown from the handler, then rethrown
            // after open returns. ExceptionDispatchInfo keeps the original stack trace.
            Exception error = null;
            Dialogs.On<T>(f =>
            {
                try { body(f); }
                catch (Exception e) { error = e; }
                finally { if (f.Visible) f.Close(); }
            });
            // The handler must be registered before open shows the form; the finally block closes
            // the form, which lets a modal open return.
            open();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Clicks every report menu item; each report form is run over 60 days either side of today.</summary>
        static Dictionary<string, DataTable[]> RunAll(List<ToolStripMenuItem> items)
        {
            // Results are keyed by each menu item's text.
            var result = new Dictionary<string, DataTable[]>();
            DataTable[] shown = null;
            Action<frmReport> run = f =>
            {
                // Only forms whose filter has a date field or range get the Custom window from
                // today − 60 to today + 60. Seed's dates (today, +5 and −40 days) fall inside it.
                if ((Ui.Get<frmReport.ReportFilter>(f, "filter") & (frmReport.ReportFilter.DateField | frmReport.ReportFilter.DateRange)) != 0)
                {
                    Ui.Get<ComboBox>(f, "cboRange").SelectedItem = "Custom";
                    Ui.Get<DateTimePicker>(f, "dtpFrom").Value = DateTime.Today.AddDays(-60);
                    Ui.Get<DateTimePicker>(f, "dtpTo").Value = DateTime.Today.AddDays(60);
                }
                dsRapidCRM ds = f.runReport();
                // Tables are taken in the form's dataTableNames order, which the menu test relies
                // on to pair each run with the baseline.
                shown = Ui.Get<string[]>(f, "dataTableNames").Select(n => ds.Tables[n]).ToArray();
                f.Close();
            };
            // Registers the same handler for every frmReport subtype in the assembly, including
            // frmReport itself. MakeGenericMethod supplies the compile-time type that
            // Dialogs.On<T> needs.
            foreach (Type t in typeof(frmReport).Assembly.GetTypes().Where(t => typeof(frmReport).IsAssignableFrom(t)))
                typeof(ReportsTests).GetMethod("OnReport", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(t).Invoke(null, new object[] { run });
            foreach (ToolStripMenuItem item in items)
            {
                shown = null;
                // PerformClick shows the report form; the registered handler runs it, records its
                // tables and closes it.
                item.PerformClick();
                result[item.Text] = shown;
            }
            return result;
        }

        static void OnReport<T>(Action<frmReport> run) where T : frmReport { Dialogs.On<T>(f => run(f)); }

        /// <summary>
        /// Walks the menu depth first. An item with children is replaced by its leaves, and entries
        /// that are not ToolStripMenuItem, such as separators, are skipped.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Leaves(ToolStripMenuItem menu)
        {
            foreach (ToolStripMenuItem item in menu.DropDownItems.OfType<ToolStripMenuItem>())
                foreach (ToolStripMenuItem leaf in item.DropDownItems.Count == 0 ? new[] { item } : Leaves(item))
                    yield return leaf;
        }

        /// <summary>
        /// Matches a row if any string cell contains the tag; numbers, dates and nulls are ignored.
        /// For example, a lead is matched by its Company, which NewLead sets to the tag.
        /// </summary>
        IEnumerable<DataRow> Tagged(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Where(r => r.ItemArray.Any(v => v is string && ((string)v).Contains(tag)));
        }

        /// <summary>
        /// Null cells count as 0, and Convert.ToDecimal accepts int, double or decimal columns. A
        /// column absent from the table throws.
        /// </summary>
        static decimal Total(DataTable table, string column)
        {
            return table.Rows.Cast<DataRow>().Sum(r => r[column] == DBNull.Value ? 0 : Convert.ToDecimal(r[column]));
        }

        void NewLead(string last, string source, bool optOut, string status = "Hot")
        {
            // Switches the main form to Leads first; the Modal below expects btnNew_Click to open
            // a frmLead.
            Ui.Click(client.Crm, "btnLeads_Click");
            Modal<frmLead>(() => Ui.Click(client.Crm, "btnNew_Click"), f =>
            {
                // Every lead gets Company set to the tag and AnnualRevenue 100, so Seed's three
                // dialog leads add 300 to dtLeadByStatus's AnnualRevenue.
                foreach (var v in new[] { new[] { "txtCompany", tag }, new[] { "txtFirstName", "Lee" }, new[] { "txtLastName", last }, new[] { "cboLeadSource", source },
                    new[] { "cboLeadStatus", status }, new[] { "cboIndustry", "Retail" }, new[] { "txtAnnualRevenue", "100" } })
                    Ui.Text(f, v[0], v[1]);
                Ui.Get<CheckBox>(f, "chkEmailOptOut").Checked = optOut;
                Ui.Click(f, "btnSave_Click");
            });
        }

        long Insert(string sql, params object[] values)
        {
            return Convert.ToInt64(client.Scalar(sql + "; SELECT SCOPE_IDENTITY();", values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray()));
        }

        /// <summary>
        /// One record or more of each kind, all named after the tag: three leads through the lead dialog, two accounts
        /// through EditTableUtils, the rest as rows. Invoices: One (due in 5 days, 90/100, balance 60, paid 40 with
        /// charges 2, refund 5, credit 7, a line of 3 products for 30) and Two (Sent, overdue 40 days, 180/200, unpaid).
        /// </summary>
        void Seed()
        {
            int u = Constants.USERID;
            // Lead a opts out of email, which gives dtLeadsByEmailOptOut its one tagged row.
            NewLead(tag + "a", "Cold Call", true);
            NewLead(tag + "b", "Web Download", false, "Cold");
            NewLead(tag + "c", "Trade Show", false, "Warm");
            // The fourth lead bypasses the dialog so it can be stored with Converted = 1, the row
            // dtConvertedLeads counts.
            Insert("INSERT INTO Lead (LeadOwnerId, Company, FirstName, LastName, LeadSourceId, LeadStatusId, EmailOptOut, Converted, Created, Modified) VALUES (@p0, @p1, 'Lee', @p2, 1, 4, 0, 1, GETDATE(), GETDATE())", u, tag, tag + "d");
            long a1 = EditTableUtils.createAccountQuick(u, tag + " One", "555-0101", "one.test");
            long a2 = EditTableUtils.createAccountQuick(u, tag + " Two", "555-0102", "two.test");
            // The contact opts out of email and links account One to the purchase order below.
            long contact = Insert("INSERT INTO Contact (ContactOwnerId, AccountId, FirstName, LastName, Email, EmailOptOut, AddToQuickBooks, Created, Modified) VALUES (@p0, @p1, 'Cy', @p2, 'cy@x.test', 1, 0, GETDATE(), GETDATE())", u, a1, tag);
            long vendor = Insert("INSERT INTO Vendor (VendorOwnerId, VendorName, Phone, Email, Created, Modified) VALUES (@p0, @p1, '555-0199', 'v@x.test', GETDATE(), GETDATE())", u, tag + "V");
            long product = Insert("INSERT INTO Product (ProductOwnerId, ProductName, ProductCode, ProductActive, ProductCategoryId, SupportStartDate, SupportExpiryDate, UnitPrice, Taxable, Created, Modified) VALUES (@p0, @p1, 'P1', 1, 1, GETDATE(), GETDATE(), 10, 0, GETDATE(), GETDATE())", u, tag + "P");
            string opportunity = "INSERT INTO Opportunity (OpportunityOwnerId, OpportunityName, AccountId, OpportunityTypeId, LeadSourceId, Amount, ClosingDate, StageId, ProbabilityPercentage, Created, Modified) VALUES (@p0, @p1, @p2, @p3, 2, @p4, GETDATE(), @p5, 10, GETDATE(), GETDATE())";
            // The open opportunity (500, stage 1) and the lost one (300, stage 8) together make
            // dtOpportunitiesByType's 800.
            Insert(opportunity, u, tag + "Open", a1, 2, 500m, 1);
            Insert(opportunity, u, tag + "Lost", a2, 1, 300m, 8);
            string quote = "INSERT INTO Quote (QuoteOwnerId, Subject, QuoteStageId, CarrierId, ValidTill, AccountId, GrandTotal, Created, Modified) VALUES (@p0, @p1, @p2, 1, GETDATE(), @p3, @p4, GETDATE(), GETDATE())";
            // The quotes total 100 + 250 = 350, the GrandTotal growth expected for both quote
            // reports.
            Insert(quote, u, tag + "Q1", 1, a1, 100m);
            Insert(quote, u, tag + "Q2", 2, a2, 250m);
            Insert("INSERT INTO SalesOrder (SalesOrderOwnerId, Subject, DueDate, AccountId, StatusId, CarrierId, ExciseDuty, GrandTotal, Created, Modified) VALUES (@p0, @p1, GETDATE(), @p2, 1, 1, 0, 400, GETDATE(), GETDATE())", u, tag + "SO", a1);
            Insert("INSERT INTO PurchaseOrder (PurchaseOrderOwnerId, Subject, DueDate, VendorId, ContactId, StatusId, GrandTotal, Created, Modified) VALUES (@p0, @p1, GETDATE(), @p2, @p3, 1, 700, GETDATE(), GETDATE())", u, tag + "PO", vendor, contact);
            Insert("INSERT INTO [Case] (CaseOwnerId, ProductId, CaseStatusId, CaseOriginId, CasePriorityId, CaseReasonId, Subject, Created, Modified) VALUES (@p0, @p1, 1, 2, 1, 1, @p2, GETDATE(), GETDATE())", u, product, tag + "Case");
            Insert("INSERT INTO [Call] (CallOwnerId, Subject, CallType, CallPurposeId, CallStartDateTime, CallDurationMinutes, CallDurationSeconds, Billable, Created, Modified) VALUES (@p0, @p1, 'Outbound', 1, GETDATE(), 5, 30, 0, GETDATE(), GETDATE())", u, tag + "Call");
            Insert("INSERT INTO Task (TaskOwnerId, Subject, DueDate, StatusId, SendNotificationEmail, RecurringActivity, Created, Modified) VALUES (@p0, @p1, GETDATE(), 1, 0, 0, GETDATE(), GETDATE())", u, tag + "Task");
            Insert("INSERT INTO Event (EventOwnerId, Subject, StartDateTime, EndDateTime, SendNotificationEmail, RecurringActivity, Alert, Created, Modified) VALUES (@p0, @p1, GETDATE(), GETDATE(), 0, 0, 0, GETDATE(), GETDATE())", u, tag + "Event");
            string invoice = "INSERT INTO Invoice (InvoiceOwnerId, Subject, InvoiceDate, DueDate, AccountId, StatusId, SubTotal, GrandTotal, BalanceDue, ExciseDuty, Created, Modified) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, 0, GETDATE(), GETDATE())";
            // Invoice One: dated today, due in 5 days, StatusId 1, subtotal 90, grand total 100,
            // balance 60.
            long i1 = Insert(invoice, u, tag + "I1", DateTime.Today, DateTime.Today.AddDays(5), a1, 1, 90m, 100m, 60m);
            // Invoice Two: StatusId 3, due 40 days ago, 180/200, fully unpaid. Its balance of 200
            // with One's 60 gives dtAccountBalances' 260.
            Insert(invoice, u, tag + "I2", DateTime.Today, DateTime.Today.AddDays(-40), a2, 3, 180m, 200m, 200m);
            // Three units at 10 make the line total of 30 behind dtSalesByProduct's Amount and its
            // per-unit AveragePrice of 10.
            Insert("INSERT INTO InvoiceLineItem (InvoiceNumber, ProductId, Quantity, ListPrice, LineTotal, NetTotal) VALUES (@p0, @p1, 3, 10, 30, 30)", i1, product);
            // A payment of 40 with bank charges of 2 on invoice One; its ReferenceNumber is the
            // tag itself, so Tagged finds it.
            Insert("INSERT INTO Payments (InvoiceNumber, AmountReceived, BankCharges, TaxDeducted, PaymentDate, PaymentMethodId, ReferenceNumber, SendThankYou, PaymentOwnerId, Created, Modified) VALUES (@p0, 40, 2, 0, GETDATE(), 1, @p1, 0, @p2, GETDATE(), GETDATE())", i1, tag, u);
            // The refund of 5 and credit of 7 are added through EditTableUtils, which the refund
            // and credit history reports read.
            EditTableUtils.addRefundHistory(i1, 5, null, "Cash");
            EditTableUtils.addCreditHistory(i1, 7, "Goodwill");
            // Two expenses of 55 and 45 make dtExpenseByCategory's ExpenseAmount grow by 100.
            foreach (decimal amount in new[] { 55m, 45m })
                Insert("INSERT INTO Expense (ExpenseOwnerId, ExpenseDate, CategoryNameId, Amount, Created, Modified) VALUES (@p0, @p1, 10, @p2, GETDATE(), GETDATE())", u, DateTime.Today, amount);
        }
        #endregion
    }
}
