/*
 * Database helpers for payments, refunds, credits, expense history, user accounts, alerts and
 * product custom fields, each running one SQL statement or stored procedure against CrmDatabase,
 * or against UserProfileDatabase for the client message. Every method assigns a new connection to
 * the shared conn or userProfile_conn field of this static class, opens it, runs its command and
 * closes it in finally. Reads map rows by column ordinal into UserAccount, AlertUser or plain
 * values. Writes return nothing or a bool. Any exception is shown with MessageBox.Show and
 * swallowed, so callers get a default result (false, 0, an empty string, an empty list, a blank
 * UserAccount or null) instead of an exception. Several commands use Constants.USERID as the
 * current user id, and addRefundHistory hands its new refund number on through
 * Constants.LAST_REFUND_NUMBER.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        /// <summary>
        /// Records a payment through P_RecordPayment. When the procedure hands back a positive
        /// payment id, it then adds an invoice activity line and, if asked, e-mails a thank-you
        /// note. Nothing is returned, so the caller learns of a failure only through the message
        /// box.
        /// </summary>
        public static void recordPayment(long invoiceNumber, double amountReceived, double bankCharges, bool taxDeducted, string paymentMethod, string referenceNumber, string notes, bool sendThanksYouNote, string toEmail)
        {
            string paymentActivityDesc = "";
            string paymentNote = "";

            // Declared outside the try so the finally block can close it whichever step fails.
            SqlDataReader result = null; 

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand("dbo.P_RecordPayment", conn);
                
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                // The doubles are turned into strings before going through
                // StringUtils.dbNullIfNull, and double.ToString follows the current culture's
                // decimal separator.
                cmd.Parameters.Add(new SqlParameter("@AmountReceived", StringUtils.dbNullIfNull(amountReceived.ToString())));
                cmd.Parameters.Add(new SqlParameter("@BankCharges", StringUtils.dbNullIfNull(bankCharges.ToString())));
                cmd.Parameters.Add(new SqlParameter("@TaxDeducted", taxDeducted));
                cmd.Parameters.Add(new SqlParameter("@PaymentMethod", StringUtils.dbNullIfNull(paymentMethod)));
                cmd.Parameters.Add(new SqlParameter("@ReferenceNumber", StringUtils.dbNullIfNull(referenceNumber)));
                cmd.Parameters.Add(new SqlParameter("@Notes", StringUtils.dbNullIfNull(notes)));
                cmd.Parameters.Add(new SqlParameter("@SendThankYou", sendThanksYouNote));
                // The payment is owned by the current user id held in Constants.USERID.
                cmd.Parameters.Add(new SqlParameter("@PaymentOwnerId", Constants.USERID));

                //Return value
                SqlParameter paymentIdParameter = new SqlParameter("@PaymentId", System.Data.SqlDbType.BigInt);
                // The procedure reports the new payment's id through this BigInt output parameter,
                // which is read back after execution.
                paymentIdParameter.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(paymentIdParameter);

                conn.Open();
                result = cmd.ExecuteReader();
                // The reader is closed straight away because the procedure's result is the output
                // parameter, and ADO.NET fills output parameter values only once the reader has
                // been closed.
                result.Close();

                // Value is converted through its string form. A DBNull value gives an empty
                // string, which Convert.ToInt64 rejects with a FormatException. That ends in the
                // catch below and skips both the activity and the e-mail.
                long paymentId = Convert.ToInt64(paymentIdParameter.Value.ToString());
                // A positive id is taken as a created payment. Zero or a negative id skips every
                // follow-up step.
                if (paymentId > 0)
                {
                    /***** INSERT ACTIVITY RECORD ********/
                    paymentActivityDesc = String.Format(DetailStrings.DETAILS_PAYMENT_RECEIVED_AND_APPLIED, amountReceived, invoiceNumber);
                    // The activity text passes the amount as argument 0 and the invoice number as
                    // argument 1 of the DETAILS_PAYMENT_RECEIVED_AND_APPLIED format, e.g. 250.5
                    // and invoice 1001.
                    addInvoiceActivity(invoiceNumber, paymentActivityDesc, Constants.USERID);

                    if (sendThanksYouNote)
                    {
                        // The thank-you mail needs both the flag and a non-null address. With the
                        // flag set but toEmail null, the payment and activity are still recorded
                        // and the mail is skipped without notice.
                        if (toEmail != null)
                        {
                            // The note formats the amount received and Constants.COMPANY_NAME into
                            // PAYMENT_THANK_YOU_NOTE.
                            paymentNote = String.Format(EmailContents.PAYMENT_THANK_YOU_NOTE, amountReceived, Constants.COMPANY_NAME);
                            sendEmail(toEmail, "Payment received - Thanks", paymentNote);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Failures from the procedure, the id conversion, the activity insert or the
                // e-mail all land here. Steps that already ran through their own calls are not
                // undone.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // The connection is closed on every path so it is not left open after a failure.
                if (conn != null)
                {
                    conn.Close();
                }

                if(result != null)
                {
                    result.Close();
                }
                
            }

        }

        /// <summary>
        /// Inserts a refund history row through P_InsertRefundHistory, passing the refunded line
        /// items as an XML string. It returns true only when the procedure reports affected rows,
        /// and on success it stores the new refund number in Constants.LAST_REFUND_NUMBER.
        /// </summary>
        public static bool addRefundHistory(long invoiceNumber, double refundAmount, String refundedLineItemsXml, String paymentMethod)
        {
            SqlDataReader result = null;
            bool returnValue = false;

            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand cmd = new SqlCommand("dbo.P_InsertRefundHistory", conn);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                cmd.Parameters.Add(new SqlParameter("@RefundAmount", StringUtils.dbNullIfNull(refundAmount.ToString())));
                cmd.Parameters.Add(new SqlParameter("@RefundedLineItemsXML", StringUtils.dbNullIfNull(refundedLineItemsXml)));
                // paymentMethod must be non-null because ToString is called on it directly. A null
                // raises NullReferenceException, which the catch turns into a message box and a
                // false result.
                cmd.Parameters.Add(new SqlParameter("@PaymentMethod", StringUtils.dbNullIfNull(paymentMethod.ToString())));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));

                //Return value
                SqlParameter refundNumber = new SqlParameter("@RefundNumber", System.Data.SqlDbType.BigInt);
                // Output parameter that receives the number of the new refund.
                refundNumber.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(refundNumber);

                conn.Open();
                result = cmd.ExecuteReader();

                result.Close();
                // RecordsAffected stays readable after Close. Per ADO.NET it is 0 when nothing
                // changed and -1 for SELECT-only batches, so only a positive count counts as
                // success.
                if (result.RecordsAffected > 0)
                {
                    long refund = Convert.ToInt64(refundNumber.Value.ToString());
                    // A shared static is used here because the method itself returns only a bool.
                    // Each successful call overwrites the value left by the previous one.
                    Constants.LAST_REFUND_NUMBER = refund;

                    returnValue = true;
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

                if (result != null)
                {
                    result.Close();
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Inserts a credit history row for an invoice through P_InsertCreditHistory, recording
        /// Constants.USERID as creator. It returns true when the procedure reports at least one
        /// affected row, and false for zero rows or any caught exception.
        /// </summary>
        public static bool addCreditHistory(long invoiceNumber, double creditAmount, String creditSource)
        {
            SqlDataReader result = null;
            bool returnValue = false;

            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand cmd = new SqlCommand("dbo.P_InsertCreditHistory", conn);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                cmd.Parameters.Add(new SqlParameter("@CreditAmount", StringUtils.dbNullIfNull(creditAmount.ToString())));
                // Unlike paymentMethod in addRefundHistory, creditSource is handed over without a
                // ToString call, so a null source does not throw at this point.
                cmd.Parameters.Add(new SqlParameter("@CreditSource", StringUtils.dbNullIfNull(creditSource)));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));

                //Return value
                SqlParameter creditNumber = new SqlParameter("@CreditNumber", System.Data.SqlDbType.BigInt);
                creditNumber.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(creditNumber);

                conn.Open();
                result = cmd.ExecuteReader();

                result.Close();
                if (result.RecordsAffected > 0)
                {
                    // The output number is converted even though it is not returned. If the
                    // procedure left it NULL, the FormatException leads to the catch and a false
                    // result although rows were affected.
                    long credit = Convert.ToInt64(creditNumber.Value.ToString());
                    returnValue = true;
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

                if (result != null)
                {
                    result.Close();
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Appends a description line to an expense's history through P_AddExpenseHistory, with
        /// Constants.USERID as creator. It returns true when the procedure reports affected rows.
        /// </summary>
        public static bool addExpenseHistory(long expenseNumber, String description)
        {
            SqlDataReader result = null;
            bool returnValue = false;

            try
            {
                conn = CrmDatabase.GetConnection();

                SqlCommand cmd = new SqlCommand("dbo.P_AddExpenseHistory", conn);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@ExpenseNumber", expenseNumber));
                cmd.Parameters.Add(new SqlParameter("@Description", StringUtils.dbNullIfNull(description)));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));

                //Return value
                SqlParameter historyId = new SqlParameter("@HistoryId", System.Data.SqlDbType.BigInt);
                historyId.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(historyId);

                conn.Open();
                result = cmd.ExecuteReader();

                result.Close();
                if (result.RecordsAffected > 0)
                {
                    // As in addCreditHistory, a NULL history id after affected rows makes this
                    // conversion throw, so the method returns false.
                    long refund = Convert.ToInt64(historyId.Value.ToString());
                    returnValue = true;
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

                if (result != null)
                {
                    result.Close();
                }

            }

            return returnValue;
        }

        /**** USER FUNCTIONS ****/
        public static int getUserIdByUsername(String username)
        {
            String queryCmd = " select UserId from UserAccount where username = @Username";
            int userId = 0;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                // AddWithValue with a null value would leave the parameter unsupplied and the
                // query would fail, so null is sent as an empty string instead.
                cmd.Parameters.AddWithValue("@Username", username ?? "");
                SqlDataReader result = cmd.ExecuteReader();

                // HasRows guards the single Read, so an unknown name leaves userId at 0.
                if (result.HasRows)
                {
                    result.Read();

                    userId = DataReaderUtils.GetInt32OrNull(result,0);
                }

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return userId;
        }

        /// <summary>
        /// Sets LoggedOn to 1 on the account row. An id that matches no row changes nothing and
        /// raises no error. setLoggedOffByUserId mirrors this and sets the flag back to 0.
        /// </summary>
        public static void setLoggedInByUserId(int userId)
        {
            String queryCmd = "Update UserAccount Set LoggedOn = 1 where UserId = " + userId;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                // ExecuteReader runs the UPDATE, and no rows come back from it.
                SqlDataReader result = cmd.ExecuteReader();

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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
        }

        /// <summary>
        /// Clears the LoggedOn flag that setLoggedInByUserId sets for the same UserId.
        /// </summary>
        public static void setLoggedOffByUserId(int userId)
        {
            String queryCmd = "Update UserAccount Set LoggedOn = 0 where UserId = " + userId;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader result = cmd.ExecuteReader();

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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
        }


        /// <summary>
        /// Returns FirstName and LastName joined by one space, e.g. "Ann" and "Lee" give "Ann Lee".
        /// It returns an empty string when no account has this id or the query fails.
        /// </summary>
        public static String getUserFullNameByUserId(int userId)
        {
            // Under SQL Server's default null handling, a NULL first or last name makes the whole
            // concatenated value NULL, and the caller then gets whatever GetStringOrNull returns
            // for a NULL.
            String queryCmd = " select FirstName + ' ' + LastName from UserAccount where UserId = " + userId;
            String username = "";

            try
            {                
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader result = cmd.ExecuteReader();

                if (result.HasRows)
                {
                    result.Read();
                    username = DataReaderUtils.GetStringOrNull(result,0);
                }

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return username;
        }

        /// <summary>
        /// Returns a UserAccount filled from the first matching row. When nothing matches or the
        /// query fails, it returns a UserAccount on which no setter was called.
        /// </summary>
        public static UserAccount getUserByName(String name)
        {
            // The name is matched whole against "FirstName LastName", so "Mary Ann Smith" finds
            // first name "Mary Ann" and last name "Smith".

            UserAccount userAccount = new UserAccount();

            // select * ties the ordinals read below to the UserAccount table's column order.
            // Ordinal 0 is read as the id, 1 as the username, 3 and 4 as the name parts and 6 as
            // the admin flag, while columns 2 and 5 are skipped.
            String queryCmd = " select * from UserAccount where FirstName + ' ' + LastName = @Name";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@Name", name);

                SqlDataReader result = cmd.ExecuteReader();

                if (result.HasRows)
                {
                    result.Read();

                    int userId = DataReaderUtils.GetInt32OrNull(result,0);
                    String username = DataReaderUtils.GetStringOrNull(result, 1);
                    String firstName = DataReaderUtils.GetStringOrNull(result, 3);
                    String lastName = DataReaderUtils.GetStringOrNull(result, 4);
                    // GetBoolean throws on a NULL admin flag before any setter runs, so the lookup
                    // goes to the catch and the caller gets a blank account.
                    bool isAdmin = result.GetBoolean(6);

                    userAccount.setUserId(userId);
                    userAccount.setUsername(username);
                    userAccount.setFirstName(firstName);
                    userAccount.setLastName(lastName);
                    userAccount.setIsAdmin(isAdmin);
                }

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return userAccount;
        }

        /// <summary>
        /// Fetches the broadcast message for the primary account from the user-profile database. It
        /// returns the message only while it is switched on and its end time is still in the
        /// future. Every other case, including no row and any error, gives null.
        /// </summary>
        public static String getMessageByClient()
        {
            String message = null;

            // The row is chosen by Constants.PRIMARY_USER_ACCOUNT_NUM, not by the current user.
            String queryCmd = "select Message, MessageDisplay, EndTime from Account where AccountNumber = " + Constants.PRIMARY_USER_ACCOUNT_NUM;

            try
            {
                // This query uses the separate userProfile_conn field and UserProfileDatabase, so
                // conn is left untouched.
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, userProfile_conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader result = cmd.ExecuteReader();

                if (result.HasRows)           
                {
                    result.Read();

                    message = DataReaderUtils.GetStringOrNull(result, 0);
                    
                    bool messageDisplay = result.GetBoolean(1);                                        
                    // The end time arrives as a string and is parsed back by Convert.ToDateTime
                    // with the current culture, so the helper's text format and this parse have to
                    // agree.
                    String endTimeString = DataReaderUtils.GetDateTimeOrNull_FullDateTime(result, 2);

                    DateTime endTime = Convert.ToDateTime(endTimeString);                    
                    
                    // For example, MessageDisplay 1, message "Maintenance tonight" and an EndTime
                    // one hour ahead returns the message. The same row with an EndTime an hour ago
                    // reaches the return null below, as does a NULL message.
                    if (messageDisplay)
                    {
                        if (message != null)
                        {
                            /* while set message, user can set end time of display, check that end time date is greater than todays day*/
                            if (endTime > System.DateTime.Now)
                            {
                                // Returning from inside the try still runs the finally block, so
                                // the user-profile connection is closed on this path too.
                                return message;
                            }
                        }

                        return null;
                    }
                    else
                    {
                        // With display switched off, the message is dropped even when text and end
                        // time are present.
                        message = null;
                    }

                }

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
                // Errors force null, so a message read before a later column failed is not
                // returned.
                message = null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                message = null;
            }
            finally
            {
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }


            return message;
        }

        /// <summary>
        /// Uses the same column mapping as getUserByName but is keyed on UserId. It returns a blank
        /// UserAccount when the id is unknown or an error occurs.
        /// </summary>
        public static UserAccount getUserByUserId(int userId)
        {
            UserAccount userAccount = new UserAccount();

            String queryCmd = " select * from UserAccount where UserId = " + userId ;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader result = cmd.ExecuteReader();

                if (result.HasRows)
                {
                    result.Read();

                    int usrId = DataReaderUtils.GetInt32OrNull(result, 0);
                    String username = DataReaderUtils.GetStringOrNull(result, 1);
                    String firstName = DataReaderUtils.GetStringOrNull(result, 3);
                    String lastName = DataReaderUtils.GetStringOrNull(result, 4);
                    bool isAdmin = result.GetBoolean(6);

                    userAccount.setUserId(usrId);
                    userAccount.setUsername(username);
                    userAccount.setFirstName(firstName);
                    userAccount.setLastName(lastName);
                    userAccount.setIsAdmin(isAdmin);
                }

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return userAccount;
        }

        /// <summary>
        /// Builds one UserAccount per row with Active = 1, using the same ordinals as
        /// getUserByName. There is no ORDER BY, so the list comes in whatever order SQL Server
        /// returns.
        /// </summary>
        public static List<UserAccount> getAllActiveUsers()
        {           
                String queryCmd = " select * from UserAccount where Active = 1";
                List<UserAccount> userAccountList = new List<UserAccount>();                

                try
                {
                        conn = CrmDatabase.GetConnection();
                        conn.Open();

                        SqlCommand cmd = new SqlCommand(queryCmd, conn);
                        cmd.CommandType = System.Data.CommandType.Text;

                        SqlDataReader result = cmd.ExecuteReader();

                        // If a row fails to map, e.g. because of a NULL admin flag at ordinal 6,
                        // the catch ends the loop and the users already added are still returned.
                        while(result.Read())
                        {
                            UserAccount userAccount = new UserAccount();

                            int userId = DataReaderUtils.GetInt32OrNull(result, 0);
                            String username = DataReaderUtils.GetStringOrNull(result, 1);
                            String firstName = DataReaderUtils.GetStringOrNull(result, 3);
                            String lastName = DataReaderUtils.GetStringOrNull(result, 4);
                            bool isAdmin = result.GetBoolean(6);

                            userAccount.setUserId(userId);
                            userAccount.setUsername(username);
                            userAccount.setFirstName(firstName);
                            userAccount.setLastName(lastName);
                            userAccount.setIsAdmin(isAdmin);

                            userAccountList.Add(userAccount);
                        }

                }
                catch (InvalidOperationException e)
                {
                    MessageBox.Show(e.Message);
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
            
            return userAccountList;
        }

        /**** ALERT** ****/
        public static void addRemoveAlertUsers(List<UserAccount> userList, long moduleId, String module)
        {
            // The list is flattened by StringUtils.commaSeparatedString and passed as one @UserIds
            // string. A single procedure call therefore carries every user in the list together
            // with the module id and module name.
            String users = StringUtils.commaSeparatedString(userList);

            SqlDataReader result = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand("dbo.P_InsertUpdateDeleteAlertUser", conn);

                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@UserIds", users));
                cmd.Parameters.Add(new SqlParameter("@ModuleId", moduleId));
                cmd.Parameters.Add(new SqlParameter("@Module", module));
                conn.Open();

                result = cmd.ExecuteReader();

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

                if (result != null)
                {
                    result.Close();
                }

            }
        }

        /// <summary>
        /// Adds one AlertUser row that links a user to a module record.
        /// </summary>
        public static void addAlertUser(int userId, long moduleId, String module)
        {
            // No column list is given, so the values fill AlertUser's columns in table order: user
            // id, module id, the module name parameter, then the literal 0. The two numbers are
            // written into the SQL text, and only the module name is a parameter.
            String queryCmd =
                    "Insert into AlertUser Values(" + userId + "," + moduleId + ", @Module, " + 0 + ")";
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                // A null module is sent as an empty string so the parameter always has a value.
                cmd.Parameters.AddWithValue("@Module", module ?? "");

                SqlDataReader result = cmd.ExecuteReader();
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

        }

        /// <summary>
        /// Lists every recipient of alerts for one event, each with the user's full name. An empty
        /// list means either no recipients or a failed query.
        /// </summary>
        public static List<AlertUser> getAlertUsersByEventId(long eventId)
        {
            // For event alerts, AlertUser.ModuleId holds the EventId. The Module = 'Event' filter
            // keeps out alerts of other modules whose ModuleId happens to equal the same number.
            String queryCmd = "select au.Id,ua.UserId, ua.FirstName + ' ' + ua.LastName As FullName,au.ModuleId,  au.Module, au.Viewed "
                                + "from Event e inner join AlertUser au on e.EventId = au.ModuleId inner join UserAccount ua on ua.UserId = au.UserId "
                                + "where au.Module = 'Event'  and e.EventId = " + eventId; 


            List<AlertUser> alertUsersList = new List<AlertUser>();

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader result = cmd.ExecuteReader();

                // Ordinals follow the SELECT list above, so reordering that list means reordering
                // these reads.
                while (result.Read())
                {
                    AlertUser alertUser = new AlertUser();

                    long id = DataReaderUtils.GetInt64OrNull(result, 0);
                    int userId = DataReaderUtils.GetInt32OrNull(result, 1);
                    String fullName = DataReaderUtils.GetStringOrNull(result, 2);
                    long moduleId = DataReaderUtils.GetInt64OrNull(result, 3);
                    String module = DataReaderUtils.GetStringOrNull(result, 4);
                    bool viewed = result.GetBoolean(5);


                    alertUser.setId(id);
                    alertUser.setUserId(userId);
                    alertUser.setFullName(fullName);
                    alertUser.setModuleId(moduleId);
                    alertUser.setModule(module);
                    alertUser.setViewed(viewed);

                    alertUsersList.Add(alertUser);
                }
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return alertUsersList;
        }

        /// <summary>
        /// Marks one AlertUser row as viewed. Because getAlertUsersByDaysElapsed_Event keeps only
        /// Viewed = 0, this drops the alert from that query's results.
        /// </summary>
        public static void setAlertAsViewedById(long id)
        {
            String queryCmd = "Update AlertUser Set Viewed = 1 Where Id = " + id;

            SqlDataReader result = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                result = cmd.ExecuteReader();
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if(result != null)
                result.Close();

                if (conn != null)
                conn.Close();                
            }
        }

        /// <summary>
        /// Returns the current user's unviewed, alert-enabled event alerts whose event started
        /// within the last days days, up to now.
        /// </summary>
        public static List<AlertUser> getAlertUsersByDaysElapsed_Event(int days)
        {
            // In SQL Server, GETDATE() - n subtracts n days. With days = 3 and the query run at
            // 14:00, the window runs from 14:00 three days earlier until now, and events starting
            // later than now are excluded.
            String queryCmd = "select au.Id,au.UserId,ua.FirstName + ' ' + ua.LastName As FullName, au.ModuleId,au.Module,au.Viewed, " +                                

                                " e.StartDateTime As DueDate, e.Alert, e.AlertTime  from Event e  "
                                + "inner join AlertUser au on e.EventId = au.ModuleId  "
                                + "inner join UserAccount ua on ua.UserId = au.UserId "
                                + "where e.StartDateTime between GETDATE() - " + days  + " and GETDATE() "
                                + "and au.Module = 'Event' "
                                + "and au.UserId = " + Constants.USERID
                                + " and au.Viewed = 0 "
                                + " and e.Alert = 1 ";

            List<AlertUser> alertUserList = new List<AlertUser>(); 

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader result = cmd.ExecuteReader();

                while(result.Read())
                {
                    AlertUser alertUser = new AlertUser();

                    long id = DataReaderUtils.GetInt64OrNull(result, 0);
                    int userId = DataReaderUtils.GetInt32OrNull(result, 1);
                    String fullName = DataReaderUtils.GetStringOrNull(result, 2);
                    long moduleId = DataReaderUtils.GetInt64OrNull(result, 3);
                    String module = DataReaderUtils.GetStringOrNull(result, 4);
                    bool viewed = result.GetBoolean(5);
                    String dueDate = DataReaderUtils.GetDateTimeOrNull(result, 6);
                    bool alert = result.GetBoolean(7);
                    // GetBoolean and GetTimeSpan throw on NULL, so a row with a NULL Alert or
                    // AlertTime ends the loop in the catch, and only the alerts built before it
                    // are returned.
                    TimeSpan alertTime = result.GetTimeSpan(8);

                    alertUser.setId(id);
                    alertUser.setUserId(userId);
                    alertUser.setFullName(fullName);
                    alertUser.setModuleId(moduleId);
                    alertUser.setModule(module);
                    alertUser.setViewed(viewed);

                    alertUserList.Add(alertUser);
                }

            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return alertUserList;
        }

        /**** PRODUCT COLUMNS ***/
        public static List<long> getAllProductIds()
        {
            String query = "select * from Product order by ProductId";
            List<long> ids = new List<long>();

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                long productId = 0;

                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.CommandType = System.Data.CommandType.Text;

                SqlDataReader reader = cmd.ExecuteReader();
                
                while (reader.Read())
                {
                    productId = DataReaderUtils.GetInt64OrNull(reader,0);
                    ids.Add(productId);
                }
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return ids;
        }

        /// <summary>
        /// Inserts one ProductV row that describes a custom field for one product, with Created
        /// filled in by the server's CURRENT_TIMESTAMP.
        /// </summary>
        public static void addProductCustomField(long productId, string fieldName, string fieldLabel, string dataType, string dropdownTable, bool searchable)
        {
            String query = "INSERT INTO ProductV (ProductId, FieldName, FieldLabel, DataType, DropDownTable, Searchable, Created) VALUES (@ProductId, @FieldName, @FieldLabel, @DataType, @DropDownTable, @Searchable, CURRENT_TIMESTAMP) ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
            
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.Add("@ProductId", System.Data.SqlDbType.BigInt, 50).Value = productId;
                // A string longer than a parameter's declared size (150, 150, 50 and 100
                // characters here) is truncated to that size by SqlParameter before being sent.
                cmd.Parameters.Add("@FieldName", System.Data.SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldName);
                cmd.Parameters.Add("@FieldLabel", System.Data.SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldLabel);
                cmd.Parameters.Add("@DataType", System.Data.SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(dataType);
                cmd.Parameters.Add("@DropDownTable", System.Data.SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(dropdownTable);
                cmd.Parameters.Add("@Searchable", System.Data.SqlDbType.Bit).Value = searchable;             
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.ExecuteNonQuery();
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

        }

        /// <summary>
        /// Changes the label and searchable flag by field name alone. Because addProductCustomField
        /// writes one row per product, a field added to five products has five ProductV rows, and
        /// all five are updated.
        /// </summary>
        public static void updateProductCustomField(string fieldName, string fieldLabel, bool searchable)
        {
            String query = "UPDATE ProductV SET FieldLabel = @FieldLabel, Searchable = @Searchable Where FieldName = @FieldName ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.Parameters.Add("@FieldName", System.Data.SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldName);
                cmd.Parameters.Add("@FieldLabel", System.Data.SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldLabel);                
                cmd.Parameters.Add("@Searchable", System.Data.SqlDbType.Bit).Value = searchable;
                cmd.CommandType = System.Data.CommandType.Text;

                cmd.ExecuteNonQuery();
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

        }

        /// <summary>
        /// Passes the dropdown table name to the P_CreateDropdownTable procedure, which does all
        /// the work. This method only opens the connection and reports errors.
        /// </summary>
        public static void createDropdownTableIfDoesNotExist(String dropdownTable)
        {
            SqlDataReader reader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand("P_CreateDropdownTable", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@DropdownTable", dropdownTable));

                conn.Open();
                reader = cmd.ExecuteReader();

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

                if (reader != null)
                {
                    reader.Close();
                }
            }

        }

        /// <summary>
        /// Inserts each item as one row of the named dropdown table over a single open connection,
        /// with no transaction. If the third of five inserts fails, the first two stay and the last
        /// two are never tried.
        /// </summary>
        public static void addItemsToDropdownTable(String dropdownTable, List<String> items)
        {
            // A table name cannot be a SQL parameter, so it is bracket-quoted with every ]
            // doubled, e.g. "Colours]x" becomes [Colours]]x], and a null name yields []. With one
            // value and no column list, the table must accept a row from a single value.
            String query = "INSERT INTO [" + (dropdownTable ?? "").Replace("]", "]]") + "] VALUES (@Value) ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd;

                foreach (String item in items)
                {
                    // Each item gets a new command with its own @Value. An empty list runs no
                    // insert, and a null list throws when enumerated and is reported by the catch.
                    cmd = new SqlCommand(query, conn);
                    // Items longer than 150 characters are cut to 150 by the parameter size.
                    cmd.Parameters.Add("@Value", System.Data.SqlDbType.VarChar, 150).Value = item;
                    cmd.CommandType = System.Data.CommandType.Text;

                    cmd.ExecuteNonQuery();
                }
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

        }

        /// <summary>
        /// Tells whether Product has a real table column of this name by querying sys.columns for
        /// OBJECT_ID('Product'). isCustomFieldExists_Product makes the matching check against
        /// ProductV rows, so a name can be tested against both kinds of field.
        /// </summary>
        public static bool isStaticFieldExists_Product(string fieldName)
        {
            String queryCmd = "SELECT c.name 'Column Name', t.Name 'Data type' FROM sys.columns c " 
            + " INNER JOIN sys.types t ON c.user_type_id = t.user_type_id" 
            + " WHERE c.object_id = OBJECT_ID('Product') and c.name = @FieldName";

            bool doesExist = false;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@FieldName", fieldName ?? "");
                SqlDataReader result = cmd.ExecuteReader();
                
                // Only the presence of a row matters, and the selected column name and type are
                // not read.
                doesExist = result.HasRows;
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return doesExist;
        }

        /// <summary>
        /// Returns true when at least one ProductV row carries this field name, whatever product it
        /// belongs to. A null name is sent as an empty string.
        /// </summary>
        public static bool isCustomFieldExists_Product(string fieldName)
        {
            String queryCmd = "select * from ProductV where FieldName = @FieldName";

            bool doesExist = false;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(queryCmd, conn);
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@FieldName", fieldName ?? "");
                SqlDataReader result = cmd.ExecuteReader();

                doesExist = result.HasRows;
            }
            catch (InvalidOperationException e)
            {
                MessageBox.Show(e.Message);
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

            return doesExist;
        }


    }
}
