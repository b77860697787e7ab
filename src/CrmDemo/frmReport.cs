/*
 * Runs one or more SQL queries into named tables of a dsRapidCRM data set and shows each one in
 * its own read-only grid under a filter bar. A report is set either by the protected constructors
 * that derived forms call or by setReportParameters, which works out the filter from the query
 * text. setReport stores the queries, shows only the filter controls the flags ask for, fills the
 * account and status lists and builds the grids. runReport, called on load and by the Run button,
 * has buildQuery format each query from the filter controls, then fills and shows its table. A
 * query's placeholder numbers must follow the order in which buildQuery appends values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Shows a report: runs its ReportsResource queries with the values of the filter bar and shows
    /// each filled dsRapidCRM table in a read-only grid. The report forms under ReportForms derive
    /// from it and only name their title, queries, tables and filter.
    /// </summary>
    public partial class frmReport : Form
    {
        /// <summary>
        /// What the query's placeholders take, in this order: DateField {0} = date column with
        /// {1}/{2} = from/to; DateRange {0}/{1} = from/to; Date {0} (and {1}) = one day; then the
        /// checked invoice status ids (Status) and the optional "and a.AccountId = ..." clause
        /// (Account). None runs the query as written.
        /// </summary>
        [Flags]
        public enum ReportFilter { None = 0, DateField = 1, DateRange = 2, Date = 4, Status = 8, Account = 16 }

        /// <summary>
        /// These three arrays are parallel: queries[i] fills the table named dataTableNames[i],
        /// which is shown in grids[i]. They start empty, so a form with no report set runs nothing.
        /// </summary>
        private string[] queries = new string[0];
        private string[] dataTableNames = new string[0];
        private DataGridView[] grids = new DataGridView[0];
        private ReportFilter filter;
        /// <summary>
        /// accountIds is offset by one from cboAccount's items because of the leading "(All
        /// Accounts)" entry; statusIds matches clbStatus index for index.
        /// </summary>
        private List<object> accountIds = new List<object>();
        private List<object> statusIds = new List<object>();

        /// <summary>
        /// This leaves the report empty until setReportParameters is called; a form loaded without
        /// it runs no queries.
        /// </summary>
        public frmReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing null section titles puts the single grid straight into the panel, with no titled
        /// box.
        /// </summary>
        protected frmReport(string title, string query, string dataTableName, ReportFilter filter)
            : this(title, new string[] { query }, new string[] { dataTableName }, null, filter)
        {
        }

        /// <summary>
        /// If sectionTitles is not null, it needs an entry for every table name, because setReport
        /// indexes it by grid.
        /// </summary>
        protected frmReport(string title, string[] queries, string[] dataTableNames, string[] sectionTitles, ReportFilter filter)
            : this()
        {
            this.Text = title;
            setReport(queries, dataTableNames, sectionTitles, filter);
        }

        /// <summary>
        /// Sets a one-table report. The title comes from the report file name
        /// (…rptProductsBySupportTerminationDate.rdlc gives "Products By Support Termination Date"),
        /// the filter from the query's placeholders.
        /// </summary>
        public void setReportParameters(string query, string rdlcResourcePath, string dataTableName)
        {
            string[] parts = rdlcResourcePath.Split('.');
            // With no dot in the path, the whole path becomes the name; otherwise the part before
            // the last dot is used, for example "x.rptSalesByMonth.rdlc" gives "rptSalesByMonth".
            string name = parts.Length > 1 ? parts[parts.Length - 2] : rdlcResourcePath;
            if (name.StartsWith("rpt"))
            {
                name = name.Substring(3);
            }
            // A space is inserted only between a lowercase and an uppercase letter, so
            // "SalesByMonth" becomes "Sales By Month", while runs of capitals or digits stay
            // joined.
            this.Text = Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
            // The highest placeholder decides the filter: {2} means a date column plus a from/to
            // pair, {1} only from/to, and {0} one day. Status and Account are never inferred this
            // way.
            ReportFilter f = query.Contains("{2}") ? ReportFilter.DateField
                : query.Contains("{1}") ? ReportFilter.DateRange
                : query.Contains("{0}") ? ReportFilter.Date : ReportFilter.None;
            setReport(new string[] { query }, new string[] { dataTableName }, null, f);
        }

        private void setReport(string[] queries, string[] dataTableNames, string[] sectionTitles, ReportFilter filter)
        {
            this.queries = queries;
            this.dataTableNames = dataTableNames;
            this.filter = filter;

            bool dateField = (filter & ReportFilter.DateField) != 0;
            // Both DateField and DateRange use the range picker and both dates.
            bool range = (filter & (ReportFilter.DateField | ReportFilter.DateRange)) != 0;
            lblDateField.Visible = cboDateField.Visible = dateField;
            lblRange.Visible = cboRange.Visible = lblTo.Visible = dtpTo.Visible = range;
            // With only Date, the From picker alone is shown, relabelled "Date".
            lblFrom.Visible = dtpFrom.Visible = range || (filter & ReportFilter.Date) != 0;
            lblFrom.Text = range ? "From" : "Date";
            bool account = (filter & ReportFilter.Account) != 0;
            bool status = (filter & ReportFilter.Status) != 0;
            lblAccount.Visible = cboAccount.Visible = account;
            lblStatus.Visible = clbStatus.Visible = status;
            // Index 0 is "Created", the default date column.
            cboDateField.SelectedIndex = 0;
            // Both dates start as today, which is what a Date-only report runs with.
            dtpFrom.Value = dtpTo.Value = DateTime.Today;
            if (range)
            {
                // Selecting the item raises cboRange_SelectedIndexChanged, which sets both pickers
                // to this year's bounds and disables them.
                setRange("This Year");
            }
            if (account)
            {
                // This entry at index 0 stands for no account filter, which is why account ids are
                // read at SelectedIndex - 1.
                cboAccount.Items.Add("(All Accounts)");
                loadLookup("select AccountId, AccountName from Account order by AccountName", cboAccount.Items, accountIds);
                cboAccount.SelectedIndex = 0;
            }
            if (status)
            {
                loadLookup("select Id, Status from InvoiceStatus order by Id", clbStatus.Items, statusIds);
                // All statuses start checked, so the first run on load includes every status.
                for (int i = 0; i < clbStatus.Items.Count; i++)
                {
                    clbStatus.SetItemChecked(i, true);
                }
            }

            // One grid per table; several tables get a titled box each, stacked.
            pnlReport.Controls.Clear();
            // Old rows and grids are removed so that the row count matches the new tables.
            pnlReport.RowStyles.Clear();
            pnlReport.RowCount = dataTableNames.Length;
            grids = new DataGridView[dataTableNames.Length];
            for (int i = 0; i < grids.Length; i++)
            {
                DataGridView grid = new DataGridView();
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grid.Dock = DockStyle.Fill;
                grids[i] = grid;
                Control cell = grid;
                if (sectionTitles != null)
                {
                    GroupBox box = new GroupBox();
                    box.Text = sectionTitles[i];
                    box.Dock = DockStyle.Fill;
                    box.Controls.Add(grid);
                    cell = box;
                }
                // Each row gets an equal share; with three tables, each gets 33.3 percent of the
                // height.
                pnlReport.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / grids.Length));
                pnlReport.Controls.Add(cell, 0, i);
            }
        }

        /// <summary>
        /// Picks one of the range labels of DateRangeUtil.getDateRange.
        /// </summary>
        protected void setRange(string range)
        {
            cboRange.SelectedItem = range;
        }

        /// <summary>
        /// Reads id/name rows into a list's items, the ids in the same order.
        /// </summary>
        private void loadLookup(string sql, System.Collections.IList items, List<object> ids)
        {
            // A failure is only reported, and the list keeps whatever rows were read before it.
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // A null name becomes an empty item, but its id is still added, so indices
                    // stay aligned.
                    ids.Add(reader.GetValue(0));
                    items.Add(reader.IsDBNull(1) ? "" : reader.GetValue(1).ToString());
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Fills the report's tables with the current filter and shows them. Returns the data set.
        /// </summary>
        public dsRapidCRM runReport()
        {
            // A fresh data set is used on every run, so each grid is bound to a new table.
            dsRapidCRM ds = new dsRapidCRM();
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                for (int i = 0; i < queries.Length; i++)
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    // buildQuery may add parameters to cmd, so it gets the command before the
                    // command runs.
                    cmd.CommandText = buildQuery(queries[i], cmd);
                    DataTable table = ds.Tables[dataTableNames[i]];
                    new SqlDataAdapter(cmd).Fill(table);
                    grids[i].DataSource = table;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining queries; grids filled earlier in the loop keep
                // their new data.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // The data set is returned even after a failure, possibly only partly filled.
            return ds;
        }

        private string buildQuery(string query, SqlCommand cmd)
        {
            // With no filter, string.Format is never applied, so any braces in the query are left
            // as written.
            if (filter == ReportFilter.None)
            {
                return query;
            }
            List<object> args = new List<object>();
            // The invariant yyyy-MM-dd format keeps the date literal the same whatever the user's
            // culture.
            string from = dtpFrom.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if ((filter & ReportFilter.DateField) != 0)
            {
                // The column text ("Created" or "Modified") is inserted into the SQL as {0}, which
                // shifts the dates to {1} and {2}.
                args.Add(cboDateField.SelectedItem);
            }
            if ((filter & (ReportFilter.DateField | ReportFilter.DateRange)) != 0)
            {
                // Whole days: the end day counts up to its last second.
                args.Add(from + " 00:00:00");
                args.Add(dtpTo.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + " 23:59:59");
            }
            if ((filter & ReportFilter.Date) != 0)
            {
                // The same day is added twice, for queries that use it as both {0} and {1}.
                args.Add(from);
                args.Add(from);
            }
            if ((filter & ReportFilter.Status) != 0)
            {
                List<string> names = new List<string>();
                // Each checked status becomes a numbered parameter; with two checked, the list
                // text is "@StatusId0,@StatusId1" and the values come from statusIds.
                foreach (int index in clbStatus.CheckedIndices)
                {
                    string name = "@StatusId" + names.Count;
                    cmd.Parameters.AddWithValue(name, statusIds[index]);
                    names.Add(name);
                }
                // No status checked selects nothing.
                args.Add(names.Count > 0 ? string.Join(",", names) : "NULL");
            }
            if ((filter & ReportFilter.Account) != 0)
            {
                // Index 0 is "(All Accounts)", and -1 (no selection) also fails this test, so both
                // add no account clause.
                if (cboAccount.SelectedIndex > 0)
                {
                    cmd.Parameters.AddWithValue("@AccountId", accountIds[cboAccount.SelectedIndex - 1]);
                    args.Add(" and a.AccountId = @AccountId ");
                }
                else
                {
                    // The empty string still fills the account placeholder, so the query's
                    // numbering stays the same.
                    args.Add("");
                }
            }
            // The arguments are positional: with DateField and Status, {0} is the column, {1} and
            // {2} are the dates, and {3} is the status list.
            return string.Format(query, args.ToArray());
        }

        private void cboRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            string range = (string)cboRange.SelectedItem;
            bool custom = range == "Custom";
            // The pickers can be edited only for Custom; other ranges are computed.
            dtpFrom.Enabled = dtpTo.Enabled = custom;
            if (!custom)
            {
                // The label text is passed as it is, so the combo's items must match the range
                // names that DateRangeUtil.getDateRange accepts.
                DateRange r = DateRangeUtil.getDateRange(range);
                dtpFrom.Value = r.getStartDate();
                dtpTo.Value = r.getEndDate();
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            runReport();
        }

        private void frmReport_Load(object sender, EventArgs e)
        {
            // The report runs as soon as the form loads, using the defaults: this year, all
            // accounts and every status.
            runReport();
        }
    }
}
