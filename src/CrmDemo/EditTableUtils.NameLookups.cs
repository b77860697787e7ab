/*
 * Static helpers that each run one database statement against the CRM database, plus three senders
 * that build and send notification mail over SMTP. Every database method gets a connection from
 * CrmDatabase.GetConnection, stores it in the class's shared static conn field, opens it, runs a
 * single command and closes it again in a finally block, so each call replaces whatever conn held
 * before. Most lookups return one column of the first matching row and fall back to an empty
 * string, 0 or a preset flag when nothing matches. Errors raised inside their try blocks are shown
 * with MessageBox.Show instead of being thrown, and the method then returns its default value. The
 * mail senders build a MailMessage from values in EmailCredentials and Constants and send it
 * through System.Net.Mail.SmtpClient with SSL enabled.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows;
using System.Data;
using System.Net.Mail;
using System.Net;


namespace CrmDemo
{
    static partial class EditTableUtils
    {
        /// <summary>
        /// Sets statusId to 4 on the Task row whose taskId matches. The id is appended to the SQL
        /// text as a number, so an id with no matching row updates nothing and raises no error.
        /// Nothing is returned; a failure only appears as a message box.
        /// </summary>
        public static void closeTask(long taskId)
        {
            string query = "update Task set statusId = 4 where taskId = " + taskId;

            conn = CrmDatabase.GetConnection();
            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = null;

                cmd = new SqlCommand(query, conn);
                cmd.CommandType = CommandType.Text;

                // The UPDATE runs through ExecuteReader. An UPDATE produces no result set, so the
                // reader is kept only so the finally block can close it.
                rd = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Both null checks cover a failure that happens before the variable is assigned,
                // for example when Open throws and rd is still null.
                if (conn != null)
                {
                    conn.Close();
                }
                if (rd != null)
                {
                    rd.Close();
                }
            }

        }

        public static void deleteCall(int callId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rd = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECALL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The SqlParameter(string, object) constructor infers the SQL type from the boxed
                // int value.
                cmd.Parameters.Add(new SqlParameter("@CallId", callId));

                conn.Open();
                rd = cmd.ExecuteReader();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rd != null)
                    rd.Close();
            }
        }
        public static long createAccountQuick(int accountOwnerId, String accountName, String phone, String website)
        {
            SqlDataReader rd = null;

            long accountId = 0L;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                System.Data.SqlClient.SqlCommand cmd = new SqlCommand("dbo.P_INSERTACCOUNT_QUICK", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.CommandType = CommandType.StoredProcedure;

                // The owner id is bound as is. The three text arguments go through
                // StringUtils.dbNullIfNull before binding.
                cmd.Parameters.Add(new SqlParameter("@AccountOwnerId", accountOwnerId));
                cmd.Parameters.Add(new SqlParameter("@AccountName", StringUtils.dbNullIfNull(accountName)));
                cmd.Parameters.Add(new SqlParameter("@Phone", StringUtils.dbNullIfNull(phone)));
                cmd.Parameters.Add(new SqlParameter("@Website", StringUtils.dbNullIfNull(website)));

                /*
                 * CREATE OUTPUT PARAMETER TO GET THE VALUE OF THE IDENTITY
                 */
                SqlParameter outputIdParam = new SqlParameter("@AccountId", SqlDbType.BigInt);
                // Declaring the parameter as Output lets the procedure assign it. Its BigInt type
                // matches the long this method returns.
                outputIdParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(outputIdParam);

                // Output parameter values are only filled in once the data reader has been closed.
                // The reader is therefore closed right away, before Value is read on the next
                // line.
                rd = cmd.ExecuteReader();
                rd.Close();
                // The value is converted through its string form: an output of 42 becomes "42" and
                // then 42L. If the procedure leaves the parameter NULL, DBNull.ToString() gives an
                // empty string, Convert.ToInt64 throws FormatException, and the catch block
                // returns 0.
                accountId = Convert.ToInt64(outputIdParam.Value.ToString());

                return accountId;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The message has already been shown, and 0 is the agreed failure value.
                return 0;
            }
            finally
            {
                // This finally block also runs after either return statement above, so the
                // connection is closed whether the new id or 0 is returned.
                if (conn != null)
                    conn.Close();

                if (rd != null)
                    rd.Close();
            }

        }

        /// <summary>
        /// Returns only the FirstName of the Lead row with this leadId, unlike the contact name
        /// lookup, which joins first and last name. The result is an empty string when no row
        /// matches or the query fails.
        /// </summary>
        public static string getLeadNameByLeadId(long leadId)
        {
            String getContactQuery = "Select FirstName from Lead where leadId = " + leadId;
            string leadName = "";
            SqlDataReader rd = null;
            

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getContactQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                // Read moves to the first row. HasRows is checked afterwards and is true whenever
                // the result contains any row, so with no match the assignment is skipped and
                // leadName keeps its empty default.
                rd.Read();
                if (rd.HasRows)
                {

                    // Column index 0 is FirstName because it is the only selected column.
                    leadName = DataReaderUtils.GetStringOrNull(rd, 0) ;

                    // The console line is for diagnostics and does not affect the returned value.
                    System.Console.WriteLine("leadName = " + leadName);
                   
                }

                else
                {
                    System.Console.WriteLine("No rows found for LeadId = " + leadId);
                }
            }
           
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return leadName;
        
        }

        /// <summary>
        /// Follows the same open, read-first-row, close sequence as the lead name lookup, but reads
        /// the Phone column of Lead. An empty string comes back both for a missing lead and after
        /// an error.
        /// </summary>
        public static string getLeadPhoneByLeadId(long leadId)
        {
            String getContactQuery = "Select Phone from Lead where leadId = " + leadId;
            string phone = "";
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getContactQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                // Read is called once, so if the WHERE clause ever matched several rows, only the
                // first one returned would be used.
                rd.Read();
                if (rd.HasRows)
                {

                    phone = DataReaderUtils.GetStringOrNull(rd, 0);
                   
                }

                else
                {
                    System.Console.WriteLine("No rows found for LeadId = " + leadId);
                }
            }
           
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return phone;

        }

        

        /// <summary>
        /// Reads Lead.Email for a single leadId. The empty-string default doubles as the answer for
        /// a missing lead and for a failed query, so callers cannot tell the two apart from the
        /// result.
        /// </summary>
        public static string getLeadEmailByLeadId(long leadId)
        {
            String getContactQuery = "Select Email from Lead where leadId = " + leadId;
            string email = "";
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getContactQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {

                    email = DataReaderUtils.GetStringOrNull(rd, 0);
                   
                }

                else
                {
                    // A missing lead is reported only on the console. The user sees a message box
                    // only when an exception is raised.
                    System.Console.WriteLine("No rows found for LeadId = " + leadId);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return email;

        }

        /// <summary>
        /// Looks up Contact.Phone by contactId, mirroring the lead phone lookup but against the
        /// Contact table and its contactId column.
        /// </summary>
        public static string getContactPhoneByContactId(long contactId)
        {
            String getContactQuery = "Select Phone from Contact where contactId = " + contactId;
            string phone = "";
            
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getContactQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    // Index 0 refers to Phone, the single column in the select list.
                    phone = DataReaderUtils.GetStringOrNull(rd, 0);
                    
                    
                }

                else
                {
                    System.Console.WriteLine("No rows found for ContactId = " + contactId);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return phone;

        }

        /// <summary>
        /// Returns Contact.Email for the given contactId, or an empty string when there is no such
        /// contact or the query fails.
        /// </summary>
        public static string getContactEmailByContactId(long contactId)
        {
            String getContactQuery = "Select Email from Contact where contactId = " + contactId;
            string email = "";
           
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getContactQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {

                    email = DataReaderUtils.GetStringOrNull(rd, 0);
                    
                    
                }

                else
                {
                    System.Console.WriteLine("No rows found for ContactId = " + contactId);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return email;

        }

        /// <summary>
        /// Builds a display name from the FirstName and LastName of one Contact row. It returns an
        /// empty string when the contact is missing or an error occurs.
        /// </summary>
        public static string getContactNameByContactId(long contactId)
        {
            String getContactQuery = "Select FirstName, LastName from Contact where contactId = " + contactId;
            string contactName = "";
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getContactQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {

                    // Columns 0 and 1 follow the select order and are joined with one space:
                    // FirstName "Ann" and LastName "Lee" give "Ann Lee". The space is always
                    // added, so a contact whose LastName comes back empty yields "Ann " with a
                    // trailing space.
                    contactName = DataReaderUtils.GetStringOrNull(rd, 0) + " " + DataReaderUtils.GetStringOrNull(rd, 1);

                    System.Console.WriteLine("contactName = " + contactName);
                   
                }

                else
                {
                    System.Console.WriteLine("No rows found for ContactId = " + contactId);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return contactName;

        }

        /// <summary>
        /// Returns Account.AccountName for the matching AccountId, or an empty string when no
        /// account matches or the query throws.
        /// </summary>
        public static string getAccountNameByAccountId(long accountId)
        {
            String getAccountQuery = "Select AccountName from Account where AccountId = " + accountId;
            string accountName = "";
           
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getAccountQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {

                    accountName = DataReaderUtils.GetStringOrNull(rd, 0);

                    // The name is also written to the console. This has no effect on callers.
                    System.Console.WriteLine("accountName = " + accountName);
                   
                }

                else
                {
                    System.Console.WriteLine("No rows found for AccountId = " + accountId);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return accountName;

        }

        /// <summary>
        /// Returns Opportunity.OpportunityName for one OpportunityId, using the same single-row
        /// read as the account lookup.
        /// </summary>
        public static string getOpportunityNameByOpportunityId(long opportunityId)
        {
            String getOpportunityQuery = "Select OpportunityName from Opportunity where OpportunityId = " + opportunityId;
            string opportunityName = "";

            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getOpportunityQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {

                    opportunityName = DataReaderUtils.GetStringOrNull(rd, 0);

                    System.Console.WriteLine("opportunityName = " + opportunityName);
                    
                }

                else
                {
                    // A missing opportunity is logged to the console and the empty default is
                    // returned.
                    System.Console.WriteLine("No rows found for OpportunityId = " + opportunityId);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return opportunityName;
        }

        /// <summary>
        /// Returns Campaign.CampaignName for a CampaignId. Unlike the lookups above, a missing row
        /// writes no console message, so the empty string is the only sign that nothing matched.
        /// </summary>
        public static string getCampaignNameByCampaignId(long campaignId)
        {
            String getCampaignQuery = "Select CampaignName from Campaign where CampaignId = " + campaignId;
            string campaignName = "";

           
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getCampaignQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    campaignName = DataReaderUtils.GetStringOrNull(rd, 0);
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return campaignName;

        }

        public static string getCaseNameByCaseId(long caseId)
        {
            // Case is wrapped in brackets because CASE is a reserved word in T-SQL. Without the
            // brackets the statement would not parse.
            String getCaseQuery = "Select CaseName from [Case] where CaseId = " + caseId;
            string caseName = "";
           
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getCaseQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    caseName = DataReaderUtils.GetStringOrNull(rd, 0);
                    
                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return caseName;

        }

        /// <summary>
        /// Returns Product.ProductName for a ProductId, or an empty string when nothing matches or
        /// the query fails.
        /// </summary>
        public static string getProductNameByProductId(long productId)
        {
            String getProductQuery = "Select ProductName from Product where ProductId = " + productId;
            string productName = "";

            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getProductQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    productName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return productName;

        }

        /// <summary>
        /// Returns Vendor.VendorName for a VendorId, following the same pattern as the product
        /// lookup.
        /// </summary>
        public static string getVendorNameByVendorId(long vendorId)
        {
            String getVendorQuery = "Select VendorName from Vendor where VendorId = " + vendorId;
            string vendorName = "";
           
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getVendorQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    vendorName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return vendorName;

        }
        
        /// <summary>
        /// Quotes are matched on the QuoteNumber column rather than an Id column, with the number
        /// appended to the SQL as an integer literal. The result is QuoteName or an empty string.
        /// </summary>
        public static string getQuoteNameByQuoteNumber(long quoteNumber)
        {
            String getQuoteQuery = "Select QuoteName from Quote where QuoteNumber = " + quoteNumber;
            string quoteName = "";

            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getQuoteQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    quoteName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return quoteName;

        }

        /// <summary>
        /// Sales orders are keyed by SONumber. The method returns SalesOrderName for that number,
        /// or an empty string.
        /// </summary>
        public static string getSalesOrderNameBySONumber(long soNumber)
        {
            String getSalesOrderQuery = "Select SalesOrderName from SalesOrder where SONumber = " + soNumber;
            string salesOrderName = "";
            
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getSalesOrderQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    salesOrderName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return salesOrderName;

        }
        /// <summary>
        /// Returns PurchaseOrder.PurchaseOrderName for a purchaseOrderId, or an empty string when
        /// the id is unknown or the query throws.
        /// </summary>
        public static string getPurchaseOrderNameByPurchaseOrderId(long purchaseOrderId)
        {
            String getPurchaseOrderQuery = "Select PurchaseOrderName from PurchaseOrder where purchaseOrderId = " + purchaseOrderId;
            string purchaseOrderName = "";
            
            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getPurchaseOrderQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    purchaseOrderName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return purchaseOrderName;

        }
        /// <summary>
        /// Invoices are matched on InvoiceNumber. InvoiceName is returned, or an empty string.
        /// </summary>
        public static string getInvoiceNameByInvoiceNumber(long invoiceNumber)
        {
            String getInvoiceQuery = "Select InvoiceName from Invoice where InvoiceNumber = " + invoiceNumber;
            string invoiceName = "";
            SqlDataReader rd = null;
            

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getInvoiceQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    invoiceName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return invoiceName;

        }

        /// <summary>
        /// Finds the user who owns a task by joining UserAccount to Task on UserId = TaskOwnerId,
        /// and returns that user's Username. Username is column 0 of the select. The result is an
        /// empty string when the task does not exist, its owner has no UserAccount row, or the
        /// query fails.
        /// </summary>
        public static string getToEmailAddress_Task(long taskId)
        {
            String getInvoiceQuery = "select ua.Username,"
                                                +"ua.FirstName, "
                                                +"ua.LastName " 
                                   +"from "
                                        +"UserAccount ua "
                                        +"inner join Task t "
                                        +"on ua.UserId = t.TaskOwnerId "
                                   +"where "
                                        +"t.TaskId = " + taskId;
            string invoiceName = "";
            SqlDataReader rd = null;


            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getInvoiceQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                // Here HasRows is tested before Read, the reverse of the name lookups. Both orders
                // give the same result because HasRows does not depend on the reader's position.
                if (rd.HasRows)
                {
                    rd.Read();
                    invoiceName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            catch (InvalidOperationException ex)
            {
                // The more specific InvalidOperationException handler has to come before the
                // general Exception handler, or the compiler rejects the catch order. Both
                // handlers behave the same way.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return invoiceName;

        }

        /// <summary>
        /// Same as the task version, but the join goes through Event on EventOwnerId. It returns
        /// the Username of the event owner, or an empty string.
        /// </summary>
        public static string getToEmailAddress_Event(long eventId)
        {
            String getInvoiceQuery = "select ua.Username,"
                                                + "ua.FirstName, "
                                                + "ua.LastName "
                                   + "from "
                                        + "UserAccount ua "
                                        + "inner join Event e "
                                        + "on ua.UserId = e.EventOwnerId "
                                   + "where "
                                        + "e.EventId = " + eventId;
            string invoiceName = "";
           
            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getInvoiceQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                // With an inner join, no row comes back if either the event or its owner's account
                // is missing. In that case the empty default is returned.
                if (rd.HasRows)
                {
                    rd.Read();
                    invoiceName = DataReaderUtils.GetStringOrNull(rd, 0);

                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return invoiceName;

        }



        /// <summary>
        /// Sends an HTML mail to the address in to, announcing a task with the given subject and
        /// due date. The message always leaves from EmailCredentials.SENDER_EMAIL through the SMTP
        /// host, port and credentials in EmailCredentials, whatever value from holds.
        /// </summary>
        public static void sendNotificationEmail_Task(string from, string to, string taskSubject, string dueDate)
        {
            String getSMTPClientQuery = "select ua.UserId,"
                                                    + "ua.Username,"
                                                    + "ua.FirstName, "
                                                    + "ua.LastName,"
                                                    + "ua.EmailPassword,"
                                                    + "ua.Admin,"
                                                    + "sc.Carrier, "
                                                    + "sc.SmtpAddress, "
                                                    + "sc.Port "
                                        + "from "
                                            + "UserAccount ua "
                                            + "inner join SmtpClient sc "
                                            + "on ua.SmtpClientId = sc.SmtpClientId"
                                        + " where ua.Username = @Username";
            string Username = "", Carrier = "", SmtpAddress = "";
            int Port=0;
               
            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getSMTPClientQuery, conn);
                cmd.CommandType = CommandType.Text;
                // Casting to object and falling back to "" binds an empty string when from is
                // null. A SqlParameter whose Value is null is not sent to the server and the query
                // would fail with a missing-parameter error.
                cmd.Parameters.Add(new SqlParameter("@Username", (object)from ?? ""));
                rd = cmd.ExecuteReader();
                if (rd.HasRows)
                {
                    rd.Read();
                    Username = DataReaderUtils.GetStringOrNull(rd, 4);
                    Carrier = DataReaderUtils.GetStringOrNull(rd, 6);
                    SmtpAddress = DataReaderUtils.GetStringOrNull(rd, 7);
                    Port = DataReaderUtils.GetInt32OrNull(rd, 8);
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }


            // The subject embeds the task subject unencoded, because it is a header rather than
            // HTML: "Call back" gives "You have a New Task (Subject: Call back)".
            String subject = "You have a New Task (Subject: " + taskSubject + ")";
            String body = "";

            //_____________CREATE EMAIL HERE:_________

            MailMessage mailMessage = new MailMessage();
            // The sender address comes from EmailCredentials, and the display name is
            // Constants.USER_FULL_NAME.
            mailMessage.From = new MailAddress(EmailCredentials.SENDER_EMAIL, Constants.USER_FULL_NAME);
            // To.Add accepts a comma-separated list, so to may carry several recipients. A
            // malformed address throws FormatException here, outside any try block, and that
            // exception reaches the caller.
            mailMessage.To.Add(to);
            mailMessage.Subject = subject;

            // Replies go to Constants.USERNAME, so that value has to be a valid mail address;
            // otherwise the MailAddress constructor throws.
            mailMessage.ReplyTo = new MailAddress(Constants.USERNAME);


            // The body is assembled as HTML, with fixed headings followed by one labelled line per
            // field.
            body = "<h1>Task Assignment</h1><br>";
            body += "<p>Hi,</p><br>";
            body += "<p>A new task has been assigned to you. Here is the information</p><br>";
            body += "<b>Subject: </b><span>" + WebUtility.HtmlEncode(taskSubject) + "</span><br>";
            body += "<b>Due Date: </b><span>" + WebUtility.HtmlEncode(dueDate) + "</span><br>";

            mailMessage.Body = body;
            // This flag makes mail clients render the body as HTML instead of showing the raw
            // tags.
            mailMessage.IsBodyHtml = true;
            try
            {
                System.Net.Mail.SmtpClient smtpClient;


                // Host and port come from EmailCredentials, and EnableSsl makes SmtpClient use a
                // TLS-secured connection to the server.
                smtpClient = new System.Net.Mail.SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT);
                smtpClient.Credentials = new NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD);
                smtpClient.EnableSsl = true;



                // Send is synchronous and blocks the calling thread until the server accepts the
                // message or the attempt fails.
                smtpClient.Send(mailMessage);
                mailMessage.Dispose();
            }
            catch (SmtpException ex)
            {
                // SMTP failures are shown to the user and not rethrown, so the caller cannot tell
                // from the method whether the mail went out.
                MessageBox.Show(ex.Message);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Sends a plain-text mail with the caller's subject and contents, using the same sender,
        /// reply-to address and SMTP settings as the notification senders.
        /// </summary>
        public static void sendEmail(string to, string subject, string emailContents)
        {
            String getSMTPClientQuery = "select ua.UserId,"
                                                    + "ua.Username,"
                                                    + "ua.FirstName, "
                                                    + "ua.LastName,"
                                                    + "ua.EmailPassword,"
                                                    + "ua.Admin,"
                                                    + "sc.Carrier, "
                                                    + "sc.SmtpAddress, "
                                                    + "sc.Port "
                                        + "from "
                                            + "UserAccount ua "
                                            + "inner join SmtpClient sc "
                                            + "on ua.SmtpClientId = sc.SmtpClientId"
                                        + " where ua.Username = @Username";
            string Username = "", Carrier = "", SmtpAddress = "";
            int Port = 0;

            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getSMTPClientQuery, conn);
                cmd.CommandType = CommandType.Text;
                // This lookup is keyed by the current user's Constants.USERNAME rather than by a
                // parameter. The same null fallback to an empty string applies.
                cmd.Parameters.Add(new SqlParameter("@Username", (object)Constants.USERNAME ?? ""));
                rd = cmd.ExecuteReader();
                if (rd.HasRows)
                {
                    rd.Read();
                    Username = DataReaderUtils.GetStringOrNull(rd, 4);
                    Carrier = DataReaderUtils.GetStringOrNull(rd, 6);
                    SmtpAddress = DataReaderUtils.GetStringOrNull(rd, 7);
                    Port = DataReaderUtils.GetInt32OrNull(rd, 8);
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }



            String body = "";

            //_____________CREATE EMAIL HERE:_________

            MailMessage mailMessage = new MailMessage();
            mailMessage.From = new MailAddress(EmailCredentials.SENDER_EMAIL, Constants.USER_FULL_NAME);
            // As with the other senders, several recipients can be given as one comma-separated
            // string.
            mailMessage.To.Add(to);
            mailMessage.Subject = subject;

            mailMessage.ReplyTo = new MailAddress(Constants.USERNAME);


            // The contents are used exactly as given. Because the body is plain text, no HTML
            // encoding is needed.
            body = emailContents;
            mailMessage.Body = body;
            // With IsBodyHtml false, any tags in emailContents appear literally in the received
            // message.
            mailMessage.IsBodyHtml = false;
            try
            {
                System.Net.Mail.SmtpClient smtpClient;


                smtpClient = new System.Net.Mail.SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT);
                smtpClient.Credentials = new NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD);
                smtpClient.EnableSsl = true;



                smtpClient.Send(mailMessage);
                mailMessage.Dispose();
            }
            catch (SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Sends an HTML invitation for an event. Every descriptive field is placed in the body,
        /// and the organizer's name also appears in the subject line.
        /// </summary>
        public static void sendNotificationEmail_Event(string from, string to, string eventSubject, string location,
            string startsOn, string endsOn, string organizer, string participants, string description)
        {
            String getSMTPClientQuery = "select ua.UserId,"
                                                    + "ua.Username,"
                                                    + "ua.FirstName, "
                                                    + "ua.LastName,"
                                                    + "ua.EmailPassword,"
                                                    + "ua.Admin,"
                                                    + "sc.Carrier, "
                                                    + "sc.SmtpAddress, "
                                                    + "sc.Port "
                                        + "from "
                                            + "UserAccount ua "
                                            + "inner join SmtpClient sc "
                                            + "on ua.SmtpClientId = sc.SmtpClientId"
                                        + " where ua.Username = @Username";
            string Username = "", Carrier = "", SmtpAddress = "";
            int Port = 0;

            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getSMTPClientQuery, conn);
                cmd.CommandType = CommandType.Text;
                // The from value only keys this lookup. It plays no part in the From address set
                // below.
                cmd.Parameters.Add(new SqlParameter("@Username", (object)from ?? ""));
                rd = cmd.ExecuteReader();
                if (rd.HasRows)
                {
                    rd.Read();
                    Username = DataReaderUtils.GetStringOrNull(rd, 4);
                    Carrier = DataReaderUtils.GetStringOrNull(rd, 6);
                    SmtpAddress = DataReaderUtils.GetStringOrNull(rd, 7);
                    Port = DataReaderUtils.GetInt32OrNull(rd, 8);
                }
            }
            catch (InvalidOperationException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }


            // The subject is built from the organizer alone: an organizer of "Sales Team" gives
            // "Sales Team has invited you".
            String subject = organizer + " has invited you";
            String body = "";

            //_____________CREATE EMAIL HERE:_________

            MailMessage mailMessage = new MailMessage();
            mailMessage.From = new MailAddress(EmailCredentials.SENDER_EMAIL, Constants.USER_FULL_NAME);
            mailMessage.To.Add(to);
            mailMessage.Subject = subject;

            mailMessage.ReplyTo = new MailAddress(Constants.USERNAME);

            body = "<h1>Event Notification</h1><br>";

            // The organizer is encoded and shown twice, once in this heading and again in the
            // Organizer row below.
            body += "<p><h3>" + WebUtility.HtmlEncode(organizer) + " has invited you<h3></p><br>";

            body += "<b>Subject: </b><span>" + WebUtility.HtmlEncode(eventSubject) + "</span><br>";
            body += "<b>Location: </b><span>" + WebUtility.HtmlEncode(location) + "</span><br>";
            body += "<b>Starts on: </b><span>" + WebUtility.HtmlEncode(startsOn) + "</span><br>";
            body += "<b>Ends on: </b><span>" + WebUtility.HtmlEncode(endsOn) + "</span><br>";
            body += "<b>Organizer: </b><span>" + WebUtility.HtmlEncode(organizer) + "</span><br>";
            body += "<b>Participants: </b><span>" + WebUtility.HtmlEncode(participants) + "</span><br>";
            // WebUtility.HtmlEncode returns null for a null argument, and string concatenation
            // treats null as empty, so any missing field produces an empty span instead of an
            // error.
            body += "<b>Description: </b><span>" + WebUtility.HtmlEncode(description) + "</span><br>";

            mailMessage.Body = body;
            mailMessage.IsBodyHtml = true;
            try
            {
                System.Net.Mail.SmtpClient smtpClient;


                smtpClient = new System.Net.Mail.SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT);
                smtpClient.Credentials = new NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD);
                smtpClient.EnableSsl = true;



                // Sending happens inside the try block, so SMTP and other errors end in a message
                // box and do not reach the caller.
                smtpClient.Send(mailMessage);
                mailMessage.Dispose();
            }
            catch (SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Counts the SolutionNote rows for a solution number. COUNT(*) always returns exactly one
        /// row, so an unknown solutionNumber gives 0 through the query itself; 0 is also the result
        /// after an error.
        /// </summary>
        public static int getNoOfCommentsBySolutionNumber(long solutionNumber)
        {
            String getNoOfCommentsQuery = "select COUNT(*) As NoOfComments from SolutionNote where SolutionNumber =  " + solutionNumber;
            int noOfComments = 0;

            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(getNoOfCommentsQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                rd.Read();
                if (rd.HasRows)
                {
                    // Index 0 is the NoOfComments alias. Because of the single-row guarantee,
                    // HasRows is true here in every successful run.
                    noOfComments = DataReaderUtils.GetInt32OrNull(rd, 0);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return noOfComments;

        }


        /// <summary>
        /// Private overload that decides only from the status text. It returns true for exactly
        /// five values, matched with case-sensitive ordinal comparison: "Paid" passes, while "paid"
        /// and "Draft" do not. A null status returns false.
        /// </summary>
        private static bool isEligibleForRefund(String status)
        {
            if (status!= null && (status.Equals("Partially Paid") || status.Equals("Paid") || status.Equals("Overpaid") || status.Equals("Delivered") || status.Equals("Sent")))
                return true;

            return false;
        }
        /// <summary>
        /// Public overload that combines three queries for one invoice: its status, its total
        /// payments and its refund amount. Each helper opens and closes its own connection in turn.
        /// </summary>
        public static bool isEligibleForRefund(long invoiceNumber)
        {
            String status = getInvoiceStatusByInvoiceNumber(invoiceNumber);
            double totalpayments = getTotalPaymentsByInvoiceNumber_Double(invoiceNumber);
            double refund = getRefundAmountByInvoiceNumber(invoiceNumber);

            // Both conditions must hold, and the comparison is strict. A qualifying status with
            // payments of 100 and refunds of 40 returns true; payments of 100 and refunds of 100
            // return false.
            if (isEligibleForRefund(status) && totalpayments > refund)
                return true;

            return false;
        }

        /// <summary>
        /// Returns true only when the invoice has no RefundLineItem row with IsRefundIssued = 0, so
        /// a single such row blocks another refund until it is marked as issued.
        /// </summary>
        public static bool isNextRefundAllowed(long invoiceNumber)
        {
            String isRefundIssuedQuery = "select * from RefundLineItem where IsRefundIssued = 0 and invoiceNumber = " + invoiceNumber;
            bool isAllowed = true;
            SqlDataReader rd = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(isRefundIssuedQuery, conn);
                cmd.CommandType = CommandType.Text;
                rd = cmd.ExecuteReader();
                // Only the existence of a row matters here. No row is read and no column is
                // inspected.
                if (rd.HasRows)
                {
                    isAllowed = false;
                }
            }
            catch (InvalidOperationException ex)
            {
                isAllowed = false;
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                isAllowed = false;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
         
            // If the query fails, isAllowed is set to false, so a database error reports the
            // refund as not allowed.
            return isAllowed;

        }
    }
}
