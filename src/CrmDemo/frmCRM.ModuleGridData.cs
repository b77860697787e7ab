/*
 * Fills the form's main grid with one page of search results per CRM module, and fills the
 * attachments grid for a single record. Each module pairs a headers method with a data method. The
 * headers method replaces a shared DataTable field with an empty table of fixed columns. The data
 * method runs a paged stored procedure with the trimmed search text, appends one row per result,
 * binds the table to dataGridMain, tags the grid and refreshes the pager. Shared fields (conn,
 * keyword, offset, pageSize, totalSearchCount) make call order matter: headers first, paging set
 * before data.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace CrmDemo
{
    public partial class frmCRM : System.Windows.Forms.Form
    {
        #region FUNCTIONS

        /// <summary>
        /// Replaces dtLead with a new empty table. Its six columns match the order of the values
        /// populateLeadData adds per row: an Int64 id followed by five strings. Rows from an
        /// earlier search go away with the old table, so calling this before populateLeadData keeps
        /// a new result page from piling onto the previous one.
        /// </summary>
        private void populateLeadHeaders()
        {
            DataTable dtLeadHeaders = new DataTable("LeadId");
            dtLeadHeaders.Columns.Add(new DataColumn("LeadId", typeof(System.Int64)));
            dtLeadHeaders.Columns.Add(new DataColumn("Lead Name", typeof(System.String)));
            dtLeadHeaders.Columns.Add(new DataColumn("Company", typeof(System.String)));
            dtLeadHeaders.Columns.Add(new DataColumn("Phone", typeof(System.String)));
            dtLeadHeaders.Columns.Add(new DataColumn("Email", typeof(System.String)));
            dtLeadHeaders.Columns.Add(new DataColumn("Website", typeof(System.String)));

            dtLead = dtLeadHeaders;
        }

        private void populateExpenseHeaders()
        {
            // Same pattern for expenses: a new empty dtExpense with five columns. Only the number
            // is typed Int64. The date and amount columns are strings because populateExpenseData
            // stores the formatted text returned by DataReaderUtils.
            DataTable dtExpenseHeaders = new DataTable("ExpenseNumber");

            dtExpenseHeaders.Columns.Add(new DataColumn("Expense Number", typeof(System.Int64)));
            dtExpenseHeaders.Columns.Add(new DataColumn("Expense Date", typeof(System.String)));
            dtExpenseHeaders.Columns.Add(new DataColumn("Category Name", typeof(System.String)));
            dtExpenseHeaders.Columns.Add(new DataColumn("Amount", typeof(System.String)));
            dtExpenseHeaders.Columns.Add(new DataColumn("Reference Number", typeof(System.String)));

            dtExpense = dtExpenseHeaders;
        }

        /// <summary>
        /// Clears every row from the main grid and turns off the three new-activity buttons.
        /// </summary>
        void emptyActivityData()
        {
            // The count is taken once up front and each pass removes index 0, so every pass drops
            // the current first row. With 3 rows, three passes leave the grid empty without
            // indexing past the shrinking collection.
            int rows = dataGridMain.Rows.Count;
            if (rows > 0)
            {
                for (int i = 0; i < rows; i++)
                {
                    dataGridMain.Rows.RemoveAt(0);
                }
            }

            // The buttons are disabled only after the grid is empty, whether or not it had any
            // rows.
            btnNewEvent.Enabled = false;
            btnNewTask.Enabled = false;
            btnNewCall.Enabled = false;
        }

        /// <summary>
        /// Runs the activity search procedure for one page and shows it in the main grid. Rows are
        /// appended to whatever table dtActivity holds when this runs; this method does not build
        /// that table.
        /// </summary>
        private void populateActivityData()
        {
            string sql = "dbo.P_ActivitySearchV2";
            // keyword is a form field, so the trimmed search text stays available after the
            // search. It goes through StringUtils.dbNullIfNull before becoming the @keyword
            // parameter.
            keyword = txtSearch.Text.Trim();

            try
            {
                    // conn is a form-level field reassigned on every search. The finally block
                    // closes whichever connection this call stored there.
                    conn = CrmDatabase.GetConnection();
                    SqlCommand cmdActivity = new SqlCommand(sql, conn);
                    // StoredProcedure makes the sql string act as a procedure name rather than
                    // query text.
                    cmdActivity.CommandType = CommandType.StoredProcedure;
                    cmdActivity.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                    // offset and pageSize come from the form's paging state and tell the procedure
                    // where the page starts and how many rows it holds.
                    cmdActivity.Parameters.Add(new SqlParameter("@offset", offset));
                    cmdActivity.Parameters.Add(new SqlParameter("@page_size", pageSize));

                    conn.Open();
                    SqlDataReader readerActivity = cmdActivity.ExecuteReader();

                    // Existing grid rows are removed before the new rows are added, using the same
                    // remove-from-index-0 loop as emptyActivityData.
                    int rows = dataGridMain.Rows.Count;
                    if (rows > 0)
                    {
                        for (int i = 0; i < rows; i++)
                        {
                            dataGridMain.Rows.RemoveAt(0);
                        }
                    }

                    // HasRows separates an empty result from a populated one, so the zero-total
                    // case is set explicitly in the else branch.
                    if (readerActivity.HasRows)
                    {
                        while (readerActivity.Read())
                        {
                            // Columns are read by ordinal, so this code depends on the procedure's
                            // column order. 0 is the id, 1 the subject, 2 the description, 3 and 4
                            // the start and end dates as formatted strings, 5 the module name and
                            // 6 the activity name.
                            Int64 activityId = DataReaderUtils.GetInt64OrNull(readerActivity, 0);

                            string subject = DataReaderUtils.GetStringOrNull(readerActivity, 1);
                            string description = DataReaderUtils.GetStringOrNull(readerActivity, 2);

                            string startDate = DataReaderUtils.GetDateTimeOrNull(readerActivity, 3);
                            string endDate = DataReaderUtils.GetDateTimeOrNull(readerActivity, 4);
                            string moduleName = DataReaderUtils.GetStringOrNull(readerActivity, 5);
                            string activityName = DataReaderUtils.GetStringOrNull(readerActivity, 6);

                            // The object array must follow dtActivity's column order. A value that
                            // cannot fit its column makes Rows.Add throw, and the catch below
                            // reports it.
                            dtActivity.Rows.Add(new object[] { activityId, subject, description, startDate, endDate, moduleName, activityName });
                            // The total is read from ordinal 8 on every row and overwritten each
                            // time, so after the loop it holds the last row's value.
                            // setNavigationButtons treats it as the match count across all pages.
                            totalSearchCount = DataReaderUtils.GetInt32OrNull(readerActivity, 8);
                        }
                    }
                    else
                    {
                        // With no rows the total is reset to 0. With a positive page size,
                        // setNavigationButtons then disables Next and the link shows a count of 0.
                        totalSearchCount = 0;
                        Console.WriteLine("No rows found for Activity Id");
                    }
                
            }
            catch (Exception e)
            {
                // Any failure while connecting, executing or reading is shown to the user and not
                // rethrown. Execution continues to the binding below. totalSearchCount keeps its
                // earlier value unless some rows were read before the failure.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // If GetConnection failed, conn may still hold an earlier connection. Closing an
                // already closed SqlConnection does nothing.
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // Binding happens after the connection is closed because the rows already live in
            // dtActivity. Tag records which module the grid now shows, and the pager is refreshed
            // from the new total.
            dataGridMain.DataSource = dtActivity;
            dataGridMain.Tag = WorkplaceItems.Activity;
            setNavigationButtons();
        }

        /// <summary>
        /// Account search, following the same flow as populateActivityData, with two extra values
        /// per row that come from EditTableUtils rather than the procedure.
        /// </summary>
        private void populateAccountData()
        {
            string sql = "dbo.P_AccountSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                    conn = CrmDatabase.GetConnection();
                    SqlCommand cmdAccount = new SqlCommand(sql, conn);
                    cmdAccount.CommandType = CommandType.StoredProcedure;
                    cmdAccount.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                    cmdAccount.Parameters.Add(new SqlParameter("@offset", offset));
                    cmdAccount.Parameters.Add(new SqlParameter("@page_size", pageSize));

                    conn.Open();
                    SqlDataReader readerAccount = cmdAccount.ExecuteReader();

                    int rows = dataGridMain.Rows.Count;
                    if (rows > 0)
                    {
                        for (int i = 0; i < rows; i++)
                        {
                            dataGridMain.Rows.RemoveAt(0);
                        }
                    }

                    if (readerAccount.HasRows)
                    {
                        while (readerAccount.Read())
                        {
                            // Only some result columns are shown: ordinal 0 is the id, 3 the name,
                            // 5 the industry and 8 the phone.
                            Int64 accountId = DataReaderUtils.GetInt64OrNull(readerAccount, 0);

                            string accountName = DataReaderUtils.GetStringOrNull(readerAccount, 3);
                            string industryName = DataReaderUtils.GetStringOrNull(readerAccount, 5);

                            string phone = DataReaderUtils.GetStringOrNull(readerAccount, 8);

                            // These two lookups use the id just read. They run once per result row
                            // while the reader is still open. Receivables come back as a string
                            // and credits as a double, and they fill the fifth and sixth row
                            // values.
                            string receivables = EditTableUtils.getReceivablesByAccountId(accountId);
                            double creditsAvailable = EditTableUtils.getCreditsAvailableByAccountNumber(accountId);

                            dtAccount.Rows.Add(new object[] { accountId, accountName, industryName, phone, receivables, creditsAvailable });
                            // For accounts the total match count sits at ordinal 33.
                            totalSearchCount = DataReaderUtils.GetInt32OrNull(readerAccount, 33);
                        }
                    }
                    else
                    {
                        totalSearchCount = 0;
                        Console.WriteLine("No rows found for Account");
                    }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // The grid is bound to dtAccount and tagged as Account, so later handlers see the
            // account module.
            dataGridMain.DataSource = dtAccount;
            dataGridMain.Tag = WorkplaceItems.Account;
            setNavigationButtons();
        }

        /// <summary>
        /// Sets the Previous and Next buttons from offset, pageSize and totalSearchCount, then
        /// shows the total. The checks run in order, and a later check can override an earlier one.
        /// </summary>
        void setNavigationButtons()
        {
            // On the first page (offset 0) Previous is off. Any non-zero offset turns it back on
            // in the third check.
            if (!(offset > 0))
            {
                btnNavigatePrevious.Enabled = false;
            }
            if (offset == 0 && totalSearchCount > 0)
            {
                btnNavigatePrevious.Enabled = false;
                btnNavigateNext.Enabled = true;
            }
            if (offset != 0)
            {
                btnNavigatePrevious.Enabled = true;
            }
            // Next stays enabled while the total reaches at least the end of the current page.
            // With pageSize 10: offset 0 and total 25 gives 25 >= 10, so Next is on and Previous
            // off. Offset 20 and total 25 gives 25 >= 30, false, so Next is off and Previous on.
            // Offset 0 and total 0 leaves both off.
            if (totalSearchCount >= offset + pageSize)
            {
                btnNavigateNext.Enabled = true;
            }            
            else
            {
                btnNavigateNext.Enabled = false;
            }
            // The label is rebuilt on every call, e.g. Total Count (25).
            linkTotalCount.Text = "Total Count (" + totalSearchCount + ")";
        }

        /// <summary>
        /// Rebuilds the page-size choices from scratch so repeated calls add no duplicates. The
        /// combo text shows the current pageSize, e.g. 20 Records Per Page. The list offers 10 to
        /// 50 in steps of 10.
        /// </summary>
        void setRecordsPerPageCombo()
        {
            cboRecordsPerPage.Items.Clear();
            cboRecordsPerPage.Text = pageSize + " Records Per Page ";
            cboRecordsPerPage.Items.Add("10 Records Per Page");
            cboRecordsPerPage.Items.Add("20 Records Per Page");
            cboRecordsPerPage.Items.Add("30 Records Per Page");
            cboRecordsPerPage.Items.Add("40 Records Per Page");
            cboRecordsPerPage.Items.Add("50 Records Per Page");
        }

        /// <summary>
        /// Lead search, following the same flow as the activity search. Rows go into the empty
        /// table that populateLeadHeaders created.
        /// </summary>
        private void populateLeadData()
        {
            string sql = "dbo.P_LeadSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand cmdLead = new SqlCommand(sql, conn);
                cmdLead.CommandType = CommandType.StoredProcedure;
                cmdLead.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdLead.Parameters.Add(new SqlParameter("@offset", offset));
                cmdLead.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerLead = cmdLead.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerLead.HasRows)
                {
                    while (readerLead.Read())
                    {
                        // Ordinal 0 is the lead id, the first value of each dtLead row.
                        Int64 leadId = DataReaderUtils.GetInt64OrNull(readerLead, 0);

                        // The lead name is ordinals 3 and 4 joined by one space. C# concatenation
                        // treats a null part as empty, so "Ann" and null give "Ann ".
                        string leadName = DataReaderUtils.GetStringOrNull(readerLead, 3) + " " + DataReaderUtils.GetStringOrNull(readerLead, 4);
                        string companyName = DataReaderUtils.GetStringOrNull(readerLead, 2);

                        // Email is read from ordinal 6 and phone from 7. The row array below still
                        // follows dtLead's order: id, name, company, phone, email, website.
                        string phone = DataReaderUtils.GetStringOrNull(readerLead, 7);
                        string email = DataReaderUtils.GetStringOrNull(readerLead, 6);
                        string website = DataReaderUtils.GetStringOrNull(readerLead, 10);

                        dtLead.Rows.Add(new object[] { leadId, leadName, companyName, phone, email, website });
                        // For leads the total is at ordinal 31.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerLead, 31);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Lead");
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to the lead table and tagged as Lead before the pager is
            // refreshed.
            dataGridMain.DataSource = dtLead;
            dataGridMain.Tag = WorkplaceItems.Lead;
            setNavigationButtons();
        }

        /// <summary>
        /// Expense search. Rows go into the table that populateExpenseHeaders created.
        /// </summary>
        private void populateExpenseData()
        {
            string sql = "P_ExpenseSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdExpense = new SqlCommand(sql, conn);
                cmdExpense.CommandType = CommandType.StoredProcedure;
                cmdExpense.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdExpense.Parameters.Add(new SqlParameter("@offset", offset));
                cmdExpense.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerExpense = cmdExpense.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerExpense.HasRows)
                {
                    while (readerExpense.Read())
                    {
                        Int64 id = DataReaderUtils.GetInt64OrNull(readerExpense, 0);
                        // The date comes back from GetDateTimeOrNull as a string, which fits the
                        // string Expense Date column.
                        string expenseDate = DataReaderUtils.GetDateTimeOrNull(readerExpense, 1);
                        string name = DataReaderUtils.GetStringOrNull(readerExpense, 2);
                        // GetDecimalOrNull also returns a string, which matches the string Amount
                        // column.
                        string amount = DataReaderUtils.GetDecimalOrNull(readerExpense, 3);
                        string refNo = DataReaderUtils.GetStringOrNull(readerExpense, 4);

                        dtExpense.Rows.Add(new object[] { id, expenseDate, name, amount, refNo });
                        // The total is at ordinal 5, right after the five displayed columns.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerExpense, 5);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Lead");
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to dtExpense and tagged as Expense.
            dataGridMain.DataSource = dtExpense;
            dataGridMain.Tag = WorkplaceItems.Expense;
            setNavigationButtons();

        }

        /// <summary>
        /// Builds an empty case table: an Int64 case number, then subject, origin and priority as
        /// strings. This matches the four values populateCaseData adds per row.
        /// </summary>
        private void populateCaseHeaders()
        {
            DataTable bottomHeaders = new DataTable("CaseNumber");
            bottomHeaders.Columns.Add(new DataColumn("CaseNumber", typeof(System.Int64)));
            bottomHeaders.Columns.Add(new DataColumn("Subject", typeof(System.String)));
            bottomHeaders.Columns.Add(new DataColumn("Case Origin", typeof(System.String)));
            bottomHeaders.Columns.Add(new DataColumn("Priority", typeof(System.String)));
            dtCase = bottomHeaders;
        }

        /// <summary>
        /// Case search. Result ordinals 0 to 3 map directly onto dtCase's columns, and ordinal 4
        /// holds the total.
        /// </summary>
        private void populateCaseData()
        {
            string sql = "dbo.P_CaseSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdCase = new SqlCommand(sql, conn);
                cmdCase.CommandType = CommandType.StoredProcedure;
                cmdCase.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdCase.Parameters.Add(new SqlParameter("@offset", offset));
                cmdCase.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerCase = cmdCase.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerCase.HasRows)
                {
                    while (readerCase.Read())
                    {
                        Int64 caseNumber = DataReaderUtils.GetInt64OrNull(readerCase, 0);
                        string subject = DataReaderUtils.GetStringOrNull(readerCase, 1);
                        string caseOrigin = DataReaderUtils.GetStringOrNull(readerCase, 2);
                        string priority = DataReaderUtils.GetStringOrNull(readerCase, 3);
                        // The four values go in the same order as the columns built by
                        // populateCaseHeaders.
                        dtCase.Rows.Add(new object[] { caseNumber, subject, caseOrigin, priority });
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerCase, 4);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Case");
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // The grid is bound to dtCase and tagged as Case.
            dataGridMain.DataSource = dtCase;
            dataGridMain.Tag = WorkplaceItems.Case;
            setNavigationButtons();
        }

        /// <summary>
        /// Empty solution table with three columns, in the order populateSolutionData fills them.
        /// </summary>
        private void populateSolutionHeaders()
        {
            DataTable bottomHeaders = new DataTable("SolutionNumber");
            bottomHeaders.Columns.Add(new DataColumn("Solution Number", typeof(System.Int64)));
            bottomHeaders.Columns.Add(new DataColumn("Solution Title", typeof(System.String)));
            bottomHeaders.Columns.Add(new DataColumn("Status", typeof(System.String)));
            dtSolution = bottomHeaders;
        }

        /// <summary>
        /// Solution search. Ordinals 0 to 2 fill the row and ordinal 3 holds the total.
        /// </summary>
        private void populateSolutionData()
        {
            string sql = "dbo.P_SolutionSearchV2";

            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdSolution = new SqlCommand(sql, conn);
                cmdSolution.CommandType = CommandType.StoredProcedure;
                cmdSolution.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdSolution.Parameters.Add(new SqlParameter("@offset", offset));
                cmdSolution.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerSolution = cmdSolution.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerSolution.HasRows)
                {
                    while (readerSolution.Read())
                    {
                        Int64 solutionNumber = DataReaderUtils.GetInt64OrNull(readerSolution, 0);
                        string subject = DataReaderUtils.GetStringOrNull(readerSolution, 1);
                        string status = DataReaderUtils.GetStringOrNull(readerSolution, 2);
                        // Number, title and status, in dtSolution's column order.
                        dtSolution.Rows.Add(new object[] { solutionNumber, subject, status });
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerSolution, 3);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Solution");
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to dtSolution and tagged as Solution.
            dataGridMain.DataSource = dtSolution;
            dataGridMain.Tag = WorkplaceItems.Solution;
            setNavigationButtons();
        }

        /// <summary>
        /// Five-column quote table. Grand Total is a string column because populateQuoteData stores
        /// the formatted text from GetDecimalOrNull.
        /// </summary>
        private void populateQuoteHeaders()
        {
            DataTable quoteHeaders = new DataTable("QuoteNumber");
            quoteHeaders.Columns.Add(new DataColumn("QuoteNumber", typeof(System.Int64)));
            quoteHeaders.Columns.Add(new DataColumn("Subject", typeof(System.String)));
            quoteHeaders.Columns.Add(new DataColumn("Quote Stage", typeof(System.String)));
            quoteHeaders.Columns.Add(new DataColumn("Account Name", typeof(System.String)));
            quoteHeaders.Columns.Add(new DataColumn("Grand Total", typeof(System.String)));
            dtQuote = quoteHeaders;
        }

        /// <summary>
        /// Quote search with the same flow. Ordinals 0 to 4 fill the row and ordinal 5 holds the
        /// total.
        /// </summary>
        private void populateQuoteData()
        {
            string sql = "dbo.P_QuoteSearchV2";

            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdQuote = new SqlCommand(sql, conn);
                cmdQuote.CommandType = CommandType.StoredProcedure;
                cmdQuote.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdQuote.Parameters.Add(new SqlParameter("@offset", offset));
                cmdQuote.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerQuote = cmdQuote.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerQuote.HasRows)
                {
                    while (readerQuote.Read())
                    {
                        Int64 salesOrderNumber = DataReaderUtils.GetInt64OrNull(readerQuote, 0);
                        string subject = DataReaderUtils.GetStringOrNull(readerQuote, 1);
                        string status = DataReaderUtils.GetStringOrNull(readerQuote, 2);
                        string accountName = DataReaderUtils.GetStringOrNull(readerQuote, 3);
                        // The grand total arrives as formatted text, matching the string column.
                        string grandTotal = DataReaderUtils.GetDecimalOrNull(readerQuote, 4);
                        dtQuote.Rows.Add(new object[] { salesOrderNumber, subject, status, accountName, grandTotal });
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerQuote, 5);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Quote");
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to dtQuote and tagged as Quote.
            dataGridMain.DataSource = dtQuote;
            dataGridMain.Tag = WorkplaceItems.Quote;
            setNavigationButtons();
        }

        /// <summary>
        /// Same five-column layout as the quote table, with Status in place of Quote Stage.
        /// </summary>
        private void populateSalesOrderHeaders()
        {
            DataTable salesOrderHeaders = new DataTable("SONumber");
            salesOrderHeaders.Columns.Add(new DataColumn("SONumber", typeof(System.Int64)));
            salesOrderHeaders.Columns.Add(new DataColumn("Subject", typeof(System.String)));
            salesOrderHeaders.Columns.Add(new DataColumn("Status", typeof(System.String)));
            salesOrderHeaders.Columns.Add(new DataColumn("Account Name", typeof(System.String)));
            salesOrderHeaders.Columns.Add(new DataColumn("Grand Total", typeof(System.String)));
            dtSalesOrder = salesOrderHeaders;
        }

        /// <summary>
        /// Sales order search, mirroring populateQuoteData with its own procedure, table and grid
        /// tag.
        /// </summary>
        private void populateSalesOrderData()
        {
            string sql = "dbo.P_SalesOrderSearchV2";

            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdSalesOrder = new SqlCommand(sql, conn);
                cmdSalesOrder.CommandType = CommandType.StoredProcedure;
                cmdSalesOrder.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdSalesOrder.Parameters.Add(new SqlParameter("@offset", offset));
                cmdSalesOrder.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerSalesOrder = cmdSalesOrder.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerSalesOrder.HasRows)
                {
                    while (readerSalesOrder.Read())
                    {
                        Int64 salesOrderNumber = DataReaderUtils.GetInt64OrNull(readerSalesOrder, 0);
                        string subject = DataReaderUtils.GetStringOrNull(readerSalesOrder, 1);
                        string status = DataReaderUtils.GetStringOrNull(readerSalesOrder, 2);
                        string accountName = DataReaderUtils.GetStringOrNull(readerSalesOrder, 3);
                        string grandTotal = DataReaderUtils.GetDecimalOrNull(readerSalesOrder, 4);
                        dtSalesOrder.Rows.Add(new object[] { salesOrderNumber, subject, status, accountName, grandTotal });
                        // For sales orders the total is also at ordinal 5.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerSalesOrder, 5);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Sales Order");
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to dtSalesOrder and tagged as SalesOrder.
            dataGridMain.DataSource = dtSalesOrder;
            dataGridMain.Tag = WorkplaceItems.SalesOrder;
            setNavigationButtons();
        }

        /// <summary>
        /// Eight columns, each typed as a string after the Int64 number. Balance Due, Last Payment
        /// Made and Total Payments Made are filled from EditTableUtils lookups rather than from the
        /// search result.
        /// </summary>
        private void populateInvoiceHeaders()
        {
            DataTable invoiceHeaders = new DataTable("InvoiceNumber");
            invoiceHeaders.Columns.Add(new DataColumn("InvoiceNumber", typeof(System.Int64)));
            invoiceHeaders.Columns.Add(new DataColumn("Subject", typeof(System.String)));
            invoiceHeaders.Columns.Add(new DataColumn("Status", typeof(System.String)));
            invoiceHeaders.Columns.Add(new DataColumn("Account Name", typeof(System.String)));
            invoiceHeaders.Columns.Add(new DataColumn("Grand Total", typeof(System.String)));
            invoiceHeaders.Columns.Add(new DataColumn("Balance Due", typeof(System.String)));
            invoiceHeaders.Columns.Add(new DataColumn("Last Payment Made", typeof(System.String)));
            invoiceHeaders.Columns.Add(new DataColumn("Total Payments Made", typeof(System.String)));
            dtInvoice = invoiceHeaders;
        }

        /// <summary>
        /// Invoice search. Ordinals 0 to 4 come from the procedure, and each row also triggers
        /// three EditTableUtils lookups keyed by the invoice number.
        /// </summary>
        private void populateInvoiceData()
        {
            string sql = "dbo.P_InvoiceSearchV2";

            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdInvoice = new SqlCommand(sql, conn);
                cmdInvoice.CommandType = CommandType.StoredProcedure;
                cmdInvoice.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdInvoice.Parameters.Add(new SqlParameter("@offset", offset));
                cmdInvoice.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerInvoice = cmdInvoice.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerInvoice.HasRows)
                {
                    while (readerInvoice.Read())
                    {
                        Int64 invoiceNumber = DataReaderUtils.GetInt64OrNull(readerInvoice, 0);
                        string subject = DataReaderUtils.GetStringOrNull(readerInvoice, 1);
                        string status = DataReaderUtils.GetStringOrNull(readerInvoice, 2);
                        string accountName = DataReaderUtils.GetStringOrNull(readerInvoice, 3);
                        string grandTotal = DataReaderUtils.GetDecimalOrNull(readerInvoice, 4);
                        // These three lookups run once per result row while the reader is open.
                        // balanceDue is a double; the other two come back as strings.
                        double balanceDue = EditTableUtils.getBalanceDueByInvoiceNumber(invoiceNumber);
                        string lastPaymentMade = EditTableUtils.getLastPaymentByInvoiceNumber(invoiceNumber);
                        string totalPaymentsMade = EditTableUtils.getTotalPaymentsByInvoiceNumber(invoiceNumber);
                        dtInvoice.Rows.Add(new object[] { invoiceNumber, subject, status, accountName, grandTotal, balanceDue, lastPaymentMade, totalPaymentsMade });
                        // The total is at ordinal 5, right after grand total.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerInvoice, 5);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Invoice");
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to dtInvoice and tagged as Invoice.
            dataGridMain.DataSource = dtInvoice;
            dataGridMain.Tag = WorkplaceItems.Invoice;
            setNavigationButtons();
        }

        /// <summary>
        /// Six columns. The internal id is the Int64 column, and the PO number is kept as a string.
        /// </summary>
        private void populatePurchaseOrderHeaders()
        {
            DataTable purchaseOrderHeaders = new DataTable("PurchaseOrderId");
            purchaseOrderHeaders.Columns.Add(new DataColumn("PurchaseOrderId", typeof(System.Int64)));
            purchaseOrderHeaders.Columns.Add(new DataColumn("PONumber", typeof(System.String)));
            purchaseOrderHeaders.Columns.Add(new DataColumn("Subject", typeof(System.String)));
            purchaseOrderHeaders.Columns.Add(new DataColumn("Status", typeof(System.String)));
            purchaseOrderHeaders.Columns.Add(new DataColumn("Vendor Name", typeof(System.String)));
            purchaseOrderHeaders.Columns.Add(new DataColumn("Grand Total", typeof(System.String)));
            dtPurchaseOrder = purchaseOrderHeaders;
        }

        /// <summary>
        /// Purchase order search. Ordinals 0 to 5 fill the row and ordinal 6 holds the total.
        /// </summary>
        private void populatePurchaseOrderData()
        {
            string sql = "dbo.P_PurchaseOrderSearchV2";

            keyword = txtSearch.Text.Trim();

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdPurchaseOrder = new SqlCommand(sql, conn);
                cmdPurchaseOrder.CommandType = CommandType.StoredProcedure;
                cmdPurchaseOrder.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                cmdPurchaseOrder.Parameters.Add(new SqlParameter("@offset", offset));
                cmdPurchaseOrder.Parameters.Add(new SqlParameter("@page_size", pageSize));

                conn.Open();
                SqlDataReader readerPurchaseOrder = cmdPurchaseOrder.ExecuteReader();

                int rows = dataGridMain.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                if (readerPurchaseOrder.HasRows)
                {
                    while (readerPurchaseOrder.Read())
                    {
                        Int64 purchaseOrderId = DataReaderUtils.GetInt64OrNull(readerPurchaseOrder, 0);
                        string poNumber = DataReaderUtils.GetStringOrNull(readerPurchaseOrder, 1);
                        string subject = DataReaderUtils.GetStringOrNull(readerPurchaseOrder, 2);
                        string status = DataReaderUtils.GetStringOrNull(readerPurchaseOrder, 3);
                        string vendorName = DataReaderUtils.GetStringOrNull(readerPurchaseOrder, 4);
                        string grandTotal = DataReaderUtils.GetDecimalOrNull(readerPurchaseOrder, 5);

                        // The values follow dtPurchaseOrder's order: id, PO number, subject,
                        // status, vendor, grand total.
                        dtPurchaseOrder.Rows.Add(new object[] { purchaseOrderId, poNumber, subject, status, vendorName, grandTotal });
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(readerPurchaseOrder, 6);
                    }
                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Purchase Order");
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // The grid is bound to dtPurchaseOrder and tagged as PurchaseOrder.
            dataGridMain.DataSource = dtPurchaseOrder;
            dataGridMain.Tag = WorkplaceItems.PurchaseOrder;
            setNavigationButtons();
        }

        /// <summary>
        /// Loads the attachments of one record into dgvAttachments and toggles the no-records
        /// label. Unlike the searches, the SQL text comes from EditTableUtils.getAttachmentQuery
        /// for the given module and id. It runs as plain text with no parameters, and rows are
        /// added straight to the grid rather than through a DataTable.
        /// </summary>
        private void populateAttachmentData(string module, long id)
        {
            string sqlAttachments = EditTableUtils.getAttachmentQuery(module,id);
            
            // These locals are reassigned on every row before being added to the grid.
            Int64 attachmentsId;
            string filename = "";
            Int64 filesize = 0;
            string createdDate = "";
            string createdByName = "";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdAttachments = new SqlCommand(sqlAttachments, conn);
                // The connection opens before CommandType is set. Both are in place before
                // ExecuteReader, which is all the call needs.
                conn.Open();
                cmdAttachments.CommandType = CommandType.Text;
                SqlDataReader readerAttachments = cmdAttachments.ExecuteReader();

                // The attachments grid is emptied with the same remove-from-index-0 loop, so a
                // record with no attachments shows no leftover rows.
                int rows = dgvAttachments.Rows.Count;
                if (rows > 0)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        dgvAttachments.Rows.RemoveAt(0);
                    }
                }

                if (readerAttachments.HasRows)
                {
                    // The label is hidden when at least one row exists and shown in the else
                    // branch, so it always reflects the latest load.
                    lblNoRecordAttachments.Visible = false;
                    while (readerAttachments.Read())
                    {
                        // The id is read with GetInt32OrNull and widened to Int64. Ordinals are
                        // taken out of order: 2 is the filename, 3 the size, 7 the created date
                        // and 4 the creator's name.
                        attachmentsId = DataReaderUtils.GetInt32OrNull(readerAttachments, 0);
                        filename = DataReaderUtils.GetStringOrNull(readerAttachments, 2);
                        filesize = DataReaderUtils.GetInt64OrNull(readerAttachments, 3);
                        createdDate = DataReaderUtils.GetDateTimeOrNull(readerAttachments, 7);
                        createdByName = DataReaderUtils.GetStringOrNull(readerAttachments, 4);
                        // The leading "Del" fills the first cell of each row. All six values must
                        // follow dgvAttachments' column order.
                        dgvAttachments.Rows.Add(new object[] { "Del", attachmentsId, filename, filesize, createdDate, createdByName });
                    }
                }
                else
                {
                    lblNoRecordAttachments.Visible = true;
                    Console.WriteLine("No rows found for " + module);
                }
                
            }
            catch (Exception e)
            {
                // Errors are shown and swallowed; in that case the label keeps whatever state it
                // had before.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Switches the form to the Leads module. resetPaging runs before populateLeadData so the
        /// search reads the paging values it sets. populateLeadHeaders also runs first, so the rows
        /// land in an empty table.
        /// </summary>
        void showLeads()
        {
            // WORKPLACE_STATE holds the module name as a string.
            WORKPLACE_STATE = WorkplaceItems.Lead.ToString();
            resetPaging();

            label2.Text = "Leads";
            populateLeadHeaders();
            populateLeadData();
            hideActivityControls();
            showSendEmail();
            showGridViewPanel();
            // Flags in Constants record that the grid view is active and that the view was not
            // opened from the calendar.
            Constants.IS_GRID_VIEW = true;
            adminControls();
            hideCalendarPanel();
            Constants.IS_VIEWED_FROM_CALENDAR = false;
        }

        /// <summary>
        /// Same sequence for Expenses, except the send-mail button is hidden instead of shown.
        /// </summary>
        void showExpenses()
        {
            WORKPLACE_STATE = WorkplaceItems.Expense.ToString();
            resetPaging();

            label2.Text = "Expenses";
            populateExpenseHeaders();
            populateExpenseData();
            hideActivityControls();
            hideSendEmail();
            showGridViewPanel();
            Constants.IS_GRID_VIEW = true;
            adminControls();
            hideCalendarPanel();
            Constants.IS_VIEWED_FROM_CALENDAR = false;

        }




        #endregion

        #region EVENTS

        /// <summary>
        /// Leads button handler. It loads the Leads grid through showLeads, then adjusts the New
        /// button, dashboard and grid-view controls around it.
        /// </summary>
        private void btnLeads_Click(object sender, EventArgs e)
        {
            showLeads();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        #endregion

        #region MISC FUNCTIONS

        /// <summary>
        /// showLeads makes the send-mail button visible and showExpenses hides it again through
        /// hideSendEmail.
        /// </summary>
        void showSendEmail()
        {
            btnSendMail.Visible = true;
        }

        void hideSendEmail()
        {
            btnSendMail.Visible = false;
        }

        #endregion
    }
}
