/*
 * Reads single values and picklist entries from two SQL Server databases for the CRM screens. The
 * scalar lookups read the first row of a parameterised query: a refund total, a payment amount,
 * account credits, a receivables total, or a MAC address. Every other method except
 * getCallTypeItems loads the second column of each row of a lookup table into a new list of
 * strings. Each query method opens a connection from CrmDatabase or UserProfileDatabase into a
 * class-level field (conn or userProfile_conn), runs one query and closes that field in finally.
 * Calls that share a field must therefore not overlap. Errors are shown in a WPF message box and
 * the method returns its default value or the list as filled so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows;
using System.Data;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        /// <summary>
        ///  To get the amount need to be refunded for the customer
        /// </summary>
        /// <param name="invoiceNumber"></param>
        /// <returns></returns>
        public static double getRefundAmountByInvoiceNumber(long invoiceNumber)
        {
            // Sums LineTotal over the RefundLineItem rows of one invoice. Because of the GROUP BY,
            // an invoice with no refund lines yields no row at all rather than a NULL sum, so
            // HasRows below is false. Example: lines of 20.00 and 15.50 for invoice 1001 give one
            // row holding 35.50.
            string queryString = "select SUM(LineTotal) As RefundAmount from RefundLineItem where invoicenumber = @invoiceNumber"
                        + " group by InvoiceNumber";

            // Stays 0 when there are no refund lines and also when the query throws, so the return
            // value alone cannot tell the two cases apart.
            double refundAmount = 0;

            try
            {
                // conn is a class-level field, not a local. This method replaces whatever it held
                // and closes it in finally, so it must not run while another method of the class
                // is still using conn.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(queryString, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // The invoice number is sent as a parameter instead of being joined into the SQL
                // text. AddWithValue takes the SQL type from the long value.
                cmd.Parameters.AddWithValue("@invoiceNumber", invoiceNumber);
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    // Only one row is read. Grouping on the single invoice number being filtered
                    // allows at most one row.
                    dataReader.Read();
                    // Column 0 is the RefundAmount alias. Whatever the helper returns for it is
                    // converted to the double this method returns.
                    refundAmount = System.Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(dataReader, 0));
                }
            }
            catch (InvalidOperationException ex)
            {
                // Both catch blocks do the same thing: they show the message to the user and let
                // execution reach the return of the default 0.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after either caught exception, so the connection opened
                // above is closed on every path that reaches it.
                if (conn != null)
                {
                    conn.Close();
                }

            }
            // A refund of 35.50 comes back as the double 35.5. No rows or an error give 0.
            return refundAmount;
        }

        /// <summary>
        /// to get the amount received by payment id
        /// </summary>
        /// <param name="paymentId"></param>
        /// <returns></returns>
        public static double getAmountReceivedByPaymentId(long paymentId)
        {
            // Reads AmountReceived for one payment without any aggregate. If several Payments rows
            // matched, only the first row the server returns would be used.
            string queryString = " select AmountReceived from Payments where paymentId = @paymentId";

            // Returned unchanged when the payment id is not found or the query fails.
            double amountReceived = 0;

            try
            {
                // Uses the shared conn field exactly as the refund lookup does: it is assigned and
                // opened here and closed in finally.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(queryString, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // The payment id is passed as a typed parameter, matching the @paymentId
                // placeholder in the query text.
                cmd.Parameters.AddWithValue("@paymentId", paymentId);
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    // Column 0 is the only selected column. Its value goes through
                    // DataReaderUtils.GetDecimalOrNull and is then converted to double.
                    amountReceived = System.Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(dataReader, 0));
                }
            }
            catch (InvalidOperationException ex)
            {
                // The user sees the error text and the caller receives 0, just as for a missing
                // payment.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closing here frees the connection before the value is returned to the caller.
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return amountReceived;
        }

        /// <summary>
        /// to get the amount available on account number
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static double getCreditsAvailableByAccountNumber(long accountId)
        {
            // Reads the Credits column of one Account row chosen by AccountId. The local variable
            // reuses the name from the payment lookup but holds the credits value.
            string queryString = " select Credits from Account where AccountId = @accountId";

            // Returned as 0 for an unknown account id or after a failed query.
            double amountReceived = 0;

            try
            {
                // Reassigns the shared conn field. Another method of this class must not be
                // mid-query on it at the same time.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(queryString, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // The account id parameter matches the @accountId placeholder. No string building
                // is involved.
                cmd.Parameters.AddWithValue("@accountId", accountId);
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    // The first row's Credits value is converted to double. Other rows, if any,
                    // are never read.
                    amountReceived = System.Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(dataReader, 0));
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are swallowed after the message box is shown, so the caller continues
                // with 0 credits.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // The connection is closed whether the credits were read or an exception was
                    // caught.
                    conn.Close();
                }

            }
            return amountReceived;
        }


        /// <summary>
        /// To get the Receivable by Account ID
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static string getReceivablesByAccountId(long accountId)
        {
            // Totals BalanceDue across every Invoice of one account. The SELECT list starts with
            // AccountId, so the sum sits at column index 1, not 0. Example: balances of 100 and 50
            // for account 7 give the row (7, 150).
            string queryString = "select  AccountId,  SUM(BalanceDue) As Receivables from Invoice where AccountId = @accountId"
                        + " group by AccountId";

            // Unlike the numeric lookups, this method returns text. It stays an empty string when
            // the account has no invoices or the query fails.
            string receivable = "";

            try
            {
                // Same shared-connection pattern: conn is assigned and opened here and closed in
                // finally.
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(queryString, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // Filters the invoices by the given account id through a typed parameter.
                cmd.Parameters.AddWithValue("@accountId", accountId);
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {

                    dataReader.Read();
                    // Index 1 picks the Receivables alias; index 0 would be the AccountId. The
                    // helper's result is stored as the returned string with no numeric conversion.
                    receivable = DataReaderUtils.GetDecimalOrNull(dataReader, 1);                }

            }
            catch (InvalidOperationException ex)
            {
                // The caller receives an empty string after the error is shown, the same value as
                // for an account without invoices.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Runs on every path, so a failed receivables lookup still closes conn.
                    conn.Close();
                }

            }
            return receivable;
        }

        /// <summary>
        /// Returns a new list holding the second column of every TransactionStatus row, for use as
        /// picklist entries.
        /// </summary>
        public static List<string> getTransactionStatusItems()
        {
            // SELECT * ties the code to the table's column order: the second column must hold the
            // text shown in the picklist. There is no ORDER BY, so entries come in whatever order
            // the server returns.
            string sql = "Select * from TransactionStatus";
            // A new list is created on each call, so changes a caller makes do not affect later
            // calls.
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field. It is closed in finally after all rows have been
                // copied into the list.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    // Read returns false after the last row, which ends the loop. Each row adds
                    // exactly one string.
                    while (dataReader.Read())
                    {
                        // GetString throws if the value is NULL or the column is not text. The
                        // catch blocks then show the message, and the list is returned holding
                        // only the rows read before that row.
                        items.Add(dataReader.GetString(1));
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // The exception is shown and swallowed, so the caller still receives a list that
                // may be empty or partial.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            // Empty when the table has no rows or when the connection or query fails before any
            // row is read.
            return items;
        }


        /// <summary>
        /// To get the PrimaryAccountMacAddress from UserProfileTable
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static string getPrimaryAccountMacAddress_Userprofile(string username)
        {
            // Looks up the MacAddress stored on an Account row for a username, querying the
            // user-profile database instead of the CRM database.
            string queryString = " select MacAddress from Account where username = @username";

            // Holds the MAC address text despite its name. It stays an empty string if no row
            // matches or the query fails.
            string receivable = "";

            try
            {
                // Uses the separate class-level field userProfile_conn, so conn is left alone. Two
                // user-profile lookups must still not overlap.
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();
                SqlCommand cmd = new SqlCommand(queryString, userProfile_conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // A null username is replaced by an empty string because SqlClient does not send a
                // parameter whose value is null, and the command would fail for a missing
                // parameter. With "" the query simply matches no row unless a username is empty.
                cmd.Parameters.AddWithValue("@username", username ?? "");
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {

                    // Only the first matching row is read. Without an ORDER BY, if several
                    // accounts share a username, the server decides which MAC address is returned.
                    dataReader.Read();
                    // Column 0 is the only selected column. NULL handling is left to
                    // DataReaderUtils.GetStringOrNull.
                    receivable = DataReaderUtils.GetStringOrNull(dataReader, 0);
                }

            }
            catch (InvalidOperationException ex)
            {
                // After the message box the method returns whatever the local holds, normally the
                // empty string.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (userProfile_conn != null)
                {
                    // Closes the user-profile connection, not conn, on every path.
                    userProfile_conn.Close();
                }

            }
            return receivable;
        }

        /// <summary>
        /// To get the subAccountMacAddressName from UserProfileTable
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static string getSubAccountMacAddress_Userprofile(string username) 
        {
             // Same lookup as the primary-account method, but against the SubAccount table of the
             // user-profile database.
             string queryString = " select MacAddress from SubAccount where username = @username";

            // Returned as an empty string when no sub-account has this username or an exception is
            // caught.
            string receivable = "";
            try
            {
                // Shares the userProfile_conn field with the primary-account lookup, so the two
                // must not run at the same time.
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();
                SqlCommand cmd = new SqlCommand(queryString, userProfile_conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                // As in the primary-account lookup, null becomes "" so the parameter is always
                // sent with a value.
                cmd.Parameters.AddWithValue("@username", username ?? "");
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {

                    // With duplicate usernames in SubAccount, only the first row returned is used.
                    dataReader.Read();
                    receivable = DataReaderUtils.GetStringOrNull(dataReader, 0);
                }

            }
            catch (InvalidOperationException ex)
            {
                // Errors are reported to the user and swallowed. The caller cannot tell them apart
                // from a missing row.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (userProfile_conn != null)
                {
                    // Runs after the read or after a caught exception, releasing the user-profile
                    // connection.
                    userProfile_conn.Close();
                }

            }
            return receivable;
        }

        /// <summary>
        /// To get the Status List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getStatusItems()
        {
            // Status picklist: every row of the Status table, taking its second column as the
            // entry text.
            string sql = "Select * from Status";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // The shared conn field is opened for this query and closed again in finally.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    // Loops until Read returns false. Each row adds one entry in the order the
                    // server sends them.
                    while (dataReader.Read())
                    {
                        // A NULL or non-text value in the second column throws here, ending the
                        // loop with a partial list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table only writes a diagnostic line to the console. No message box
                    // appears and the empty list is still returned.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Query errors, including an unreachable server, end up here and the method
                // returns the list as filled so far.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            // A new list each call; empty if the table is empty or the load failed at once.
            return items;
        }

        /// <summary>
        /// To get the Dashboard List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getDashboardNameItems()
        {
            // Dashboard names come from the second column of each DashboardName row, read through
            // SELECT *, so a change in that table's column order changes what is shown.
            string sql = "Select * from DashboardName";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field; finally closes it after the rows are copied.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                // There is no else branch here, so an empty DashboardName table silently yields an
                // empty list without a console line.
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Each row adds its second-column string. A NULL value throws and the
                        // remaining rows are skipped.
                        items.Add(dataReader.GetString(1));
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // The message box is the only error signal. Callers receive the list as it stood
                // when the exception occurred.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection after both the normal loop and a caught exception.
                    conn.Close();
                }

            }
            return items;
        }


        /// <summary>
        /// To get the Component TypeList
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getComponentTypeItems()
        {
            // Component types: second column of every ComponentType row, in the server's row
            // order.
            string sql = "Select * from ComponentType";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Reuses the shared conn field; another call on conn must not be running at the
                // same time.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                // As with the dashboard loader, an empty table returns an empty list with no
                // console output.
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Reads column index 1, the second column. Index 0 is skipped.
                        items.Add(dataReader.GetString(1));
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are shown and swallowed, leaving the list with any rows already added.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            // The caller always gets a list object, never null.
            return items;
        }

        /// <summary>
        /// To get the report name List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getReportNameItems()
        {
            // Report names: second column of every ReportName row read by SELECT *.
            string sql = "Select * from ReportName";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // The shared conn field is opened here; finally closes it.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                // No else branch: an empty ReportName table produces an empty list silently.
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // A NULL or non-text value in the second column throws and ends the load
                        // early.
                        items.Add(dataReader.GetString(1));
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // The user sees the exception text and the partial or empty list is returned.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            // Returns a new list for each call; nothing is cached between calls.
            return items;
        }

        /// <summary>
        /// To get the QuoteStatus List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getQuoteStatusItems()
        {
            // Quote statuses: second column of each QuoteStatus row, in the order the server
            // returns.
            string sql = "Select * from QuoteStatus";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the class-level conn field, which finally closes after the rows are read.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // One entry per row. Duplicate names in the table appear twice in the
                        // list, because nothing removes duplicates.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table only writes a fixed diagnostic line to the console; the empty
                    // list is still returned.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Exceptions are shown in a message box and not rethrown.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Runs whether the loop completed or an exception was caught.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the SalesOrderStatus List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getSalesOrderStatusItems()
        {
            // Sales order statuses: second column of each SalesOrderStatus row.
            string sql = "Select * from SalesOrderStatus";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Shares conn with every other CRM lookup in this class.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // GetString requires a non-NULL text value in the second column; otherwise
                        // the remaining rows are not read.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // Writes a fixed diagnostic line to the console when the table is empty. The
                    // caller still gets an empty list.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The error is shown to the user and the method falls through to return the list.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the shared connection on every path out of the try block.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the InvoiceStatus List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getInvoiceStatusItems()
        {
            // Invoice statuses: every InvoiceStatus row, second column, with no ORDER BY.
            string sql = "Select * from InvoiceStatus";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field. It stays open only while the rows are read.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Adds each row's name in read order. A NULL value ends the loop through
                        // the catch below.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // Only a console line marks an empty table; no exception is raised and the
                    // list is empty.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are swallowed after being displayed, so callers must accept an empty or
                // partial list.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn before the list is handed back.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the POStatus List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getPurchaseOrderStatusItems()
        {
            // Purchase order statuses: second column of every PurchaseOrderStatus row.
            string sql = "Select * from PurchaseOrderStatus";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Uses the shared conn field like every other CRM loader in this class.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Copies the text of column index 1 from each row into the list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty PurchaseOrderStatus table writes a fixed console line and returns
                    // an empty list.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The user sees the exception text. The method still returns normally.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Finally closes the connection even after an exception.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the PriorityStatus List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getPriorityItems()
        {
            // Priorities: second column of every Priority row, read with SELECT *.
            string sql = "Select * from Priority";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // The shared conn field is opened here and closed in finally.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // A non-text or NULL second column throws, and the list keeps only the
                        // earlier rows.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table produces only a console line, not a user message.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Failures are reported in a message box and the method returns the list built so
                // far.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn on both the success and the error path.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Call Type List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCallTypeItems()
        {

            // Call types are fixed in code instead of read from a table, so no connection is
            // opened and nothing here can fail.
            List<string> items = new List<string>();

            // Entries keep insertion order: Inbound first, then Outbound.
            items.Add("Inbound");
            items.Add("Outbound");

            // Always holds exactly these two entries, in a new list for each call.
            return items;
        }

        /// <summary>
        /// To get the CallPurpose List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCallPurposeItems()
        {
            // Call purposes: second column of every CallPurpose row, in server order.
            string sql = "Select * from CallPurpose";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field. Other callers of conn must not overlap with this
                // load.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Adds one entry per row from column index 1.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table writes a fixed console line; the caller receives an empty
                    // list.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Exceptions end the load early and are shown to the user rather than rethrown.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection before returning.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the CaseOrigin List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCaseOriginItems()
        {
            // Case origins: every CaseOrigin row, second column, read with SELECT *.
            string sql = "Select * from CaseOrigin";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // The shared conn field is opened for this one query.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // A NULL value in the second column throws here and leaves a partial list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // Only a console line is written for an empty table.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The message box shows the error text. The method then returns the list as it
                // stands.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Runs on every path, so conn is not left open after a failure.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the CaseType List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCaseTypeItems()
        {
            // Case types: second column of each CaseType row, in the order the server returns.
            string sql = "Select * from CaseType";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Reassigns and opens the shared conn field.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Each row contributes its second-column text. Duplicates are kept.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty CaseType table writes a console line and returns an empty list.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are swallowed after display, so the caller cannot detect them from the
                // result.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection on both paths.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the CasePriority List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCasePriorityItems()
        {
            // Case priorities: second column of every CasePriority row.
            string sql = "Select * from CasePriority";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the class-level conn field; finally closes it.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Reads index 1, so the table's second column must hold the display text.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // A console line is the only trace of an empty table.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Exceptions are shown in a message box and not passed on to the caller.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn whether or not the rows were all read.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the CaseReason List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCaseReasonItems()
        {
            // Case reasons: every CaseReason row, second column, without ORDER BY.
            string sql = "Select * from CaseReason";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field for this query.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // A NULL or non-text value throws and stops the loop. Earlier entries stay
                        // in the list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table writes a fixed console line; the returned list is empty.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The error text is displayed and the partial or empty list is returned.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Finally closes the connection on every path.
                    conn.Close();
                }

            }
            return items;
        }


        /// <summary>
        /// To get the LeadSource List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getLeadSourceItems()
        {
            // Lead sources: second column of every LeadSource row, read with SELECT *.
            string sql = "Select * from LeadSource";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field; callers must not overlap with other uses of it.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Adds each lead source name in the order the rows arrive.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty LeadSource table only writes a console line.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors end the load and are shown to the user, then the method returns normally.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn before the list is returned.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the UsageUnit List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getUsageUnitItems()
        {
            // Usage units: second column of every UsageUnit row.
            string sql = "Select * from UsageUnit";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // The shared conn field is opened here and closed in finally.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // One entry per row from column index 1. A NULL value there throws.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // For an empty table, only the fixed console line is written and the list
                    // stays empty.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The exception is displayed and swallowed.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Runs after the loop or after a caught exception.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Manufacturer List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getManufacturerItems()
        {
            // Manufacturers: second column of each Manufacturer row, in server order.
            string sql = "Select * from Manufacturer";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the class-level conn field for this load.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Copies the text of the second column, so the table's column order
                        // decides what appears in the picklist.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty Manufacturer table produces a console line and an empty list.
                    Console.WriteLine("No rows found for LeadStatus");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are reported in a message box and the method returns what it has.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection on all paths.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Industry List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getIndustryItems()
        {
            // Industries: second column of every Industry row, read with SELECT *.
            string sql = "Select * from Industry";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field; finally closes it.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Each row adds its second-column string. NULL throws and leaves a partial
                        // list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // Reports an empty Industry table on the console only.
                    Console.WriteLine("No rows found for Industry");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The user sees the error text and the caller receives the list built so far.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn whether the load finished or failed.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Stage List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getStageItems()
        {
            // Stages: second column of every Stage row, without ORDER BY.
            string sql = "Select * from Stage";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field for this query.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Adds one entry per Stage row in read order.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty Stage table writes a console line and returns an empty list.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Exceptions are displayed and not rethrown.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // The connection is closed before returning.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Campaign List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCampaignTypeItems()
        {
            // Campaign types: second column of every CampaignType row.
            string sql = "Select * from CampaignType";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Reassigns and opens the shared conn field.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Column index 1 supplies the text; index 0 is skipped.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table writes a fixed console line; the list is returned empty.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Failures show a message box and return the list as filled so far.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn after the loop or after an exception.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the QuoteStage List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getQuoteStageItems()
        {
            // Quote stages: second column of each QuoteStage row, read with SELECT *.
            string sql = "Select * from QuoteStage";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // The shared conn field is opened here; another call using conn must not be in
                // progress.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // A NULL or non-text value throws, so only the earlier rows reach the
                        // list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table produces only a console line.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are shown to the user, then the method returns normally.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Finally closes the connection on every path.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Carrier List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCarrierItems()
        {
            // Carriers: second column of every Carrier row, in the order the server returns.
            string sql = "Select * from Carrier";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the class-level conn field for this load.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // One entry per carrier row. Duplicate names are kept.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // For an empty Carrier table, a fixed console line is written and the list
                    // stays empty.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The exception text is shown in a message box; nothing is rethrown.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn before the list is returned.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the ProductCategory List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getProductCategoryItems()
        {
            // Product categories: second column of every ProductCategory row.
            string sql = "Select * from ProductCategory";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field; finally closes it.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Reads the second column of each row into the list.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // Only a console line marks an empty table.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors are displayed and swallowed, so the caller may receive an empty or
                // partial list.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection whether or not the query succeeded.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the CampaignStatus List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getCampaignStatusItems()
        {
            // Campaign statuses: second column of every CampaignStatus row, read with SELECT *.
            string sql = "Select * from CampaignStatus";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field for this query.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Adds each status name in read order. A NULL value ends the loop early.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table only writes a fixed console line.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The error is displayed and the method returns the list built so far.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes conn on every path.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the GLAccount List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getGLAccountItems()
        {
            // GL accounts: second column of every GLAccount row, so only the text in that column
            // reaches the picklist.
            string sql = "Select * from GLAccount";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the class-level conn field; it is closed in finally.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // One entry per GLAccount row, taken from column index 1.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty GLAccount table writes a fixed console line and returns an empty
                    // list.
                    Console.WriteLine("No rows found for Stage");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Exceptions are shown to the user and swallowed.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection before returning.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Opportunity Type List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getOpportunityTypeItems()
        {
            // Opportunity types: second column of every OpportunityType row, in server order.
            string sql = "Select * from OpportunityType";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field for this load.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Copies each row's second-column text. A NULL value there throws.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty table only produces a console line.
                    Console.WriteLine("No rows found for Opportunity Type");
                }
            }
            catch (InvalidOperationException ex)
            {
                // Errors show a message box, then the method returns the list as filled so far.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Finally closes conn on both paths.
                    conn.Close();
                }

            }
            return items;
        }

        /// <summary>
        /// To get the Account type List
        /// </summary>
        /// <returns>List<string></returns>
        public static List<string> getAccountTypeItems()
        {
            // Account types: second column of every AccountType row, read with SELECT *.
            string sql = "Select * from AccountType";
            List<string> items = new List<string>();
            try
            {
                conn = CrmDatabase.GetConnection();
                // Opens the shared conn field; another call using conn must not overlap with this
                // one.
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn)
                {
                    CommandType = System.Data.CommandType.Text
                };
                SqlDataReader dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Adds one entry per AccountType row in the order they are read.
                        items.Add(dataReader.GetString(1));
                    }
                }
                else
                {
                    // An empty AccountType table writes a fixed console line and returns an empty
                    // list.
                    Console.WriteLine("No rows found for Industry");
                }
            }
            catch (InvalidOperationException ex)
            {
                // The exception is displayed and the method returns normally.
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Closes the connection on every path out of the try block.
                    conn.Close();
                }

            }
            // A new list for each call, empty if the table is empty or the load failed before the
            // first row.
            return items;
        }

      
       
    }
}
