/*
 * Reads two lookup lists and writes emails, invoice activities, event invitees and file
 * attachments to a SQL Server database through stored procedures. The two lookup readers run a
 * text query, collect the second column of each row as a string, show any error in a message box
 * and return whatever was collected. The email, activity and invitee writers assign the
 * class-level conn field, bind their parameters, open the connection just before execution and
 * read the generated id from an output parameter after closing the reader. They have no catch, so
 * errors reach the caller once the connection is closed. The upload writers use a local connection
 * instead, catch every exception and return -1 on failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows;
using System.Data;

namespace CrmDemo
{
    /// <summary>
    /// Contains methods used for CRUD operations
    /// </summary>
    static partial class EditTableUtils
    {
        // gets ownership data
        public static List<string> getOwnershipItems()
        {
            // Because of Select *, the value taken from each row depends on column order: index 1
            // is the second column of Ownership, so adding or reordering columns changes what the
            // list holds.
            string query = "Select * from Ownership";
            // Created before the try so that a failure part-way through still returns the rows
            // already added, or an empty list if the query never ran.
            List<string> ownerships = new List<string>();
            try
            {
                // create and open a connection object
                conn = CrmDatabase.GetConnection();
                // Assigns the class-level conn field, which the writer methods below also
                // reassign; the finally block closes whatever conn refers to at that point.
                conn.Open();

                // create a command object
                SqlCommand cmd = new SqlCommand(query, conn);
                // GetString(1) throws if a row's second column is NULL or not text. That
                // exception, like a failed open, lands in the catch blocks, and the caller
                // receives the partially filled list either way.
                cmd.CommandType = CommandType.Text;

                // create a DataReader object
                SqlDataReader sqldata = cmd.ExecuteReader();

                // get the data
                if (sqldata.HasRows)
                    while (sqldata.Read())
                        ownerships.Add(sqldata.GetString(1));
                else
                    Console.WriteLine("No rows found for Industry");
            }
            catch (System.InvalidOperationException ex)
            {
                // Both handlers only display the message and fall through to the return. The
                // InvalidOperationException branch behaves exactly like the general one.
                MessageBox.Show(ex.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // close the connection
                if (conn != null)
                {
                    // Runs on success and on failure. The reader is not closed explicitly and is
                    // released when its connection closes.
                    conn.Close();
                }
            }
            // Empty when the table has no rows; in that case the only trace is a console line.
            return ownerships;
        }

        /// <summary>
        /// Follows the same pattern as getOwnershipItems, but over the Rating table. It returns the
        /// second column of each row, shows errors in a message box and returns the partial list.
        /// </summary>
        public static List<string> getRatingItems()
        {
            // Column index 1 in the reader relies on the table's column order because of Select *.
            string query = "Select * from Rating";
            List<string> list = new List<string>();
            try
            {
                // create and open a connection object
                conn = CrmDatabase.GetConnection();
                // Reuses the shared conn field; the finally block closes it even when the query or
                // a GetString call throws.
                conn.Open();

                // create a command object
                SqlCommand cmd = new SqlCommand(query, conn);
                cmd.CommandType = CommandType.Text;

                // create a DataReader object
                SqlDataReader sqldata = cmd.ExecuteReader();

                // get the data
                if (sqldata.HasRows)
                    while (sqldata.Read())
                        list.Add(sqldata.GetString(1));
                else
                    Console.WriteLine("No rows found for Rating");
            }
            catch (System.InvalidOperationException ex)
            {
                // Either handler only shows the message, so rows read before the error are still
                // returned.
                MessageBox.Show(ex.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // close the connection
                if (conn != null)
                    conn.Close();
            }
            // One entry per Rating row, in the order the reader produced them. The query has no
            // ORDER BY, so that order is whatever the server returns.
            return list;
        }

        /// <summary>
        /// Returns true only when dataType exactly equals the enum name of DataTypes.Numeric or
        /// DataTypes.WholeNumber. String.Equals is ordinal and case-sensitive, so a lower-cased
        /// name returns false, and a null dataType throws NullReferenceException.
        /// </summary>
        private static bool isNum(string dataType)
        {
            if (dataType.Equals(DataTypes.Numeric.ToString()) || dataType.Equals(DataTypes.WholeNumber.ToString()))
                return true;
            else
                return false;
        }

        public static long insertLeadEmailtoDB(long leadId, string from, string to, string cc, string bcc,
            string subject, string body, int sentBy, string source)
        {
            // Assigned before the try, while the connection stays closed until all parameters are
            // built. If GetConnection throws here, the finally block does not run.
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTLEADEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                // Always true; this method offers no way to record a received email.
                cmd.Parameters.Add(new SqlParameter("@SendOrReceived", true));
                // Optional text fields pass through StringUtils.dbNullIfNull before binding, while
                // leadId, sentBy and the date are bound directly.
                cmd.Parameters.Add(new SqlParameter("@From", StringUtils.dbNullIfNull(from)));
                cmd.Parameters.Add(new SqlParameter("@To", StringUtils.dbNullIfNull(to)));
                cmd.Parameters.Add(new SqlParameter("@Cc", StringUtils.dbNullIfNull(cc)));
                cmd.Parameters.Add(new SqlParameter("@Bcc", StringUtils.dbNullIfNull(bcc)));
                cmd.Parameters.Add(new SqlParameter("@Subject", StringUtils.dbNullIfNull(subject)));
                cmd.Parameters.Add(new SqlParameter("@Body", StringUtils.dbNullIfNull(body)));
                // DateTime.Today is the local date with a midnight time, so the stored send time
                // carries no time of day.
                cmd.Parameters.Add(new SqlParameter("@DateSent", DateTime.Today));
                cmd.Parameters.Add(new SqlParameter("@SentBy", sentBy));
                cmd.Parameters.Add(new SqlParameter("@Source", StringUtils.dbNullIfNull(source)));

                // An output parameter needs an explicit SqlDbType. BigInt maps to the long read
                // back below.
                SqlParameter sp = new SqlParameter("@EmailId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // ExecuteReader is used even though only the output value matters. Output
                // parameter values are filled in only once the reader is closed, which is why
                // Close follows at once and comes before sp.Value is read.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // Converting through ToString means a DBNull output, from the procedure leaving
                // @EmailId unset, cannot be parsed. The method then throws FormatException instead
                // of returning.
                long emailId = Convert.ToInt64(sp.Value.ToString());
                return emailId;
            }
            finally
            {
                // Reached on both the return and an exception path, so the connection is closed
                // whether or not the id was read.
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        /// <summary>
        /// Records an activity against an invoice through P_AddInvoiceActivity. The method is void,
        /// so callers get no id back, and errors propagate after the connection is closed.
        /// </summary>
        public static void addInvoiceActivity(long invoiceNumber, string details, int invoiceActivityOwner)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_AddInvoiceActivity", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                // details is bound as given, without the StringUtils.dbNullIfNull step the email
                // methods apply to their text fields.
                cmd.Parameters.Add(new SqlParameter("@Details", details));
                cmd.Parameters.Add(new SqlParameter("@InvoiceActivityOwner", invoiceActivityOwner));

                SqlParameter sp = new SqlParameter("@ActivityId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // The reader is closed before sp.Value is read, the same order the email methods
                // depend on for output parameters.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // A DBNull @ActivityId makes this conversion throw FormatException, which reaches
                // the caller.
                long invoiceActivityId = Convert.ToInt64(sp.Value.ToString());
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static int addParticipantToEventInvitee(long eventId, long participantId, string type)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTEVENTINVITEE", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EventId", eventId));
                cmd.Parameters.Add(new SqlParameter("@ParticipantId", participantId));
                // type is passed through unchanged and is not run through StringUtils.dbNullIfNull
                // as the email writers' text fields are.
                cmd.Parameters.Add(new SqlParameter("@Type", type));

                // SqlDbType.Int matches the Convert.ToInt32 below, so the returned id never
                // exceeds int range.
                SqlParameter sp = new SqlParameter("@Id", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // The reader must be closed before sp.Value is read for the output to be
                // populated.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // Throws FormatException if the procedure leaves @Id as DBNull; the exception
                // reaches the caller after the finally block.
                int invoiceId = Convert.ToInt32(sp.Value.ToString());
                return invoiceId;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static long insertContactEmailtoDB(long contactId, string from, string to, string cc, string bcc,
            string subject, string body, int sentBy, string source)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTCONTACTEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                // Marked as sent every time, like every other email writer in this file.
                cmd.Parameters.Add(new SqlParameter("@SendOrReceived", true));
                cmd.Parameters.Add(new SqlParameter("@From", StringUtils.dbNullIfNull(from)));
                cmd.Parameters.Add(new SqlParameter("@To", StringUtils.dbNullIfNull(to)));
                cmd.Parameters.Add(new SqlParameter("@Cc", StringUtils.dbNullIfNull(cc)));
                cmd.Parameters.Add(new SqlParameter("@Bcc", StringUtils.dbNullIfNull(bcc)));
                cmd.Parameters.Add(new SqlParameter("@Subject", StringUtils.dbNullIfNull(subject)));
                cmd.Parameters.Add(new SqlParameter("@Body", StringUtils.dbNullIfNull(body)));
                // Date only; the time part is midnight local time.
                cmd.Parameters.Add(new SqlParameter("@DateSent", DateTime.Today));
                cmd.Parameters.Add(new SqlParameter("@SentBy", sentBy));
                cmd.Parameters.Add(new SqlParameter("@Source", StringUtils.dbNullIfNull(source)));

                SqlParameter sp = new SqlParameter("@EmailId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // The reader is opened and closed at once so that the @EmailId output becomes
                // readable.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // Throws if the procedure leaves @EmailId unset, since DBNull does not convert to
                // a number through its text.
                long emailId = Convert.ToInt64(sp.Value.ToString());
                return emailId;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static long insertQuoteEmailtoDB(long quoteNumber, string from, string to, string cc,
            string bcc, string subject, string body, int sentBy, string source)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTQUOTEEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@QuoteNumber", quoteNumber));
                cmd.Parameters.Add(new SqlParameter("@SendOrReceived", true));
                cmd.Parameters.Add(new SqlParameter("@From", StringUtils.dbNullIfNull(from)));
                cmd.Parameters.Add(new SqlParameter("@To", StringUtils.dbNullIfNull(to)));
                cmd.Parameters.Add(new SqlParameter("@Cc", StringUtils.dbNullIfNull(cc)));
                cmd.Parameters.Add(new SqlParameter("@Bcc", StringUtils.dbNullIfNull(bcc)));
                cmd.Parameters.Add(new SqlParameter("@Subject", StringUtils.dbNullIfNull(subject)));
                cmd.Parameters.Add(new SqlParameter("@Body", StringUtils.dbNullIfNull(body)));
                // Date only, so two emails to the same quote on one day get the same @DateSent.
                cmd.Parameters.Add(new SqlParameter("@DateSent", DateTime.Today));
                cmd.Parameters.Add(new SqlParameter("@SentBy", sentBy));
                cmd.Parameters.Add(new SqlParameter("@Source", StringUtils.dbNullIfNull(source)));

                SqlParameter sp = new SqlParameter("@EmailId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // Closing the reader here is what makes the @EmailId output available on the next
                // line.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // A DBNull output surfaces as a FormatException to the caller.
                long emailId = Convert.ToInt64(sp.Value.ToString());
                return emailId;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static long insertInvoiceEmailtoDB(long invoiceNumber, string from, string to, string cc,
            string bcc, string subject, string body, int sentBy, string source)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {

                SqlCommand cmd = new SqlCommand("dbo.P_INSERTINVOICEEMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                // Always true, matching the other email writers.
                cmd.Parameters.Add(new SqlParameter("@SendOrReceived", true));
                cmd.Parameters.Add(new SqlParameter("@From", StringUtils.dbNullIfNull(from)));
                cmd.Parameters.Add(new SqlParameter("@To", StringUtils.dbNullIfNull(to)));
                cmd.Parameters.Add(new SqlParameter("@Cc", StringUtils.dbNullIfNull(cc)));
                cmd.Parameters.Add(new SqlParameter("@Bcc", StringUtils.dbNullIfNull(bcc)));
                cmd.Parameters.Add(new SqlParameter("@Subject", StringUtils.dbNullIfNull(subject)));
                cmd.Parameters.Add(new SqlParameter("@Body", StringUtils.dbNullIfNull(body)));
                cmd.Parameters.Add(new SqlParameter("@DateSent", DateTime.Today));
                cmd.Parameters.Add(new SqlParameter("@SentBy", sentBy));
                cmd.Parameters.Add(new SqlParameter("@Source", StringUtils.dbNullIfNull(source)));

                SqlParameter sp = new SqlParameter("@EmailId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // The reader is opened only to run the procedure and is closed immediately so the
                // output parameter is filled.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // Throws FormatException when @EmailId comes back as DBNull.
                long emailId = Convert.ToInt64(sp.Value.ToString());
                return emailId;
            }
            finally
            {
                // Closes the shared conn field on both the success and the exception path.
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static long insertSalesOrderEmailtoDB(long soNumber, string from, string to, string cc,
            string bcc, string subject, string body, int sentBy, string source)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTSALESORDEREMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@SONumber", soNumber));
                cmd.Parameters.Add(new SqlParameter("@SendOrReceived", true));
                cmd.Parameters.Add(new SqlParameter("@From", StringUtils.dbNullIfNull(from)));
                cmd.Parameters.Add(new SqlParameter("@To", StringUtils.dbNullIfNull(to)));
                cmd.Parameters.Add(new SqlParameter("@Cc", StringUtils.dbNullIfNull(cc)));
                cmd.Parameters.Add(new SqlParameter("@Bcc", StringUtils.dbNullIfNull(bcc)));
                cmd.Parameters.Add(new SqlParameter("@Subject", StringUtils.dbNullIfNull(subject)));
                cmd.Parameters.Add(new SqlParameter("@Body", StringUtils.dbNullIfNull(body)));
                // Date only; no time of day is recorded.
                cmd.Parameters.Add(new SqlParameter("@DateSent", DateTime.Today));
                cmd.Parameters.Add(new SqlParameter("@SentBy", sentBy));
                cmd.Parameters.Add(new SqlParameter("@Source", StringUtils.dbNullIfNull(source)));

                SqlParameter sp = new SqlParameter("@EmailId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // The reader is closed before the output is read, as the output value is set only
                // once it is closed.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // A missing @EmailId value throws here rather than returning a default id.
                long emailId = Convert.ToInt64(sp.Value.ToString());
                return emailId;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static long insertPurchaseOrderEmailtoDB(long purchaseOrderId, string from, string to,
            string cc, string bcc, string subject, string body, int sentBy, string source)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader sdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTPURCHASEORDEREMAIL", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@PurchaseOrderId", purchaseOrderId));
                cmd.Parameters.Add(new SqlParameter("@SendOrReceived", true));
                cmd.Parameters.Add(new SqlParameter("@From", StringUtils.dbNullIfNull(from)));
                cmd.Parameters.Add(new SqlParameter("@To", StringUtils.dbNullIfNull(to)));
                cmd.Parameters.Add(new SqlParameter("@Cc", StringUtils.dbNullIfNull(cc)));
                cmd.Parameters.Add(new SqlParameter("@Bcc", StringUtils.dbNullIfNull(bcc)));
                cmd.Parameters.Add(new SqlParameter("@Subject", StringUtils.dbNullIfNull(subject)));
                cmd.Parameters.Add(new SqlParameter("@Body", StringUtils.dbNullIfNull(body)));
                // Local date at midnight, the same for every email written on that day.
                cmd.Parameters.Add(new SqlParameter("@DateSent", DateTime.Today));
                cmd.Parameters.Add(new SqlParameter("@SentBy", sentBy));
                cmd.Parameters.Add(new SqlParameter("@Source", StringUtils.dbNullIfNull(source)));

                SqlParameter sp = new SqlParameter("@EmailId", SqlDbType.BigInt);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);
                conn.Open();
                // ExecuteReader followed by an immediate Close is what makes the output parameter
                // readable.
                sdr = cmd.ExecuteReader();
                sdr.Close();

                // DBNull in @EmailId throws FormatException to the caller.
                long emailId = Convert.ToInt64(sp.Value.ToString());
                return emailId;

            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
                if (sdr != null)
                {
                    sdr.Close();
                }
            }
        }

        public static int uploadLeadFileToDatabase(long leadId, string fileName, long size,
            int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            // -1 is the failure value. It is replaced only when the output converts successfully,
            // and the catch sets it again explicitly.
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                // Opened before the command is built, unlike the email writers. A failed open
                // lands in the catch and yields -1.
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADLEADATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@LeadId", leadId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                // The whole file goes in one parameter, so it is held fully in memory. size is
                // sent separately, and nothing here compares it with bytes.Length.
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                // ExecuteNonQuery is enough because no result set is read, and the output
                // parameter is filled as soon as it returns.
                cmd.ExecuteNonQuery();
                // A DBNull output fails to convert, and the catch turns that into -1.
                result = Convert.ToInt32(sp.Value.ToString());

                // On success the connection and command are disposed here. On failure, only the
                // finally block's Close runs.
                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                // The error goes only to the console, so callers learn of it solely through the -1
                // return.
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        public static int uploadContactFileToDatabase(long contactId, string fileName, long size,
            int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADCONTACTATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                // The full byte array is bound as @Blob; size travels separately and is not
                // derived from it.
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                cmd.ExecuteNonQuery();
                // Any conversion failure, such as an unset output, becomes -1 through the catch.
                result = Convert.ToInt32(sp.Value.ToString());

                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                // Console output only; the -1 return is the caller's only signal.
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        public static int uploadAccountFileToDatabase(long accountId, string fileName, long size,
            int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADACCOUNTATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                // No result set is read, so ExecuteNonQuery leaves @AttachmentId readable
                // immediately.
                cmd.ExecuteNonQuery();
                result = Convert.ToInt32(sp.Value.ToString());

                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                // Reset to -1 so a failure after a partial step still reports failure.
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        public static int uploadCampaignFileToDatabase(long campaignId, string fileName, long size,
            int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADCAMPAIGNATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                cmd.ExecuteNonQuery();
                // Conversion failure is caught below and reported as -1.
                result = Convert.ToInt32(sp.Value.ToString());

                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        public static int uploadOpportunityFileToDatabase(long opportunityId, string fileName, long size,
            int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADOPPORTUNITYATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                cmd.ExecuteNonQuery();
                // An unset output throws here and is turned into -1 by the catch.
                result = Convert.ToInt32(sp.Value.ToString());

                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        public static int uploadVendorFileToDatabase(long vendorId, string fileName, long size,
             int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADVENDORATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@VendorId", vendorId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                cmd.ExecuteNonQuery();
                // Read straight after ExecuteNonQuery; a DBNull value leads to the -1 path.
                result = Convert.ToInt32(sp.Value.ToString());

                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            return result;
        }

        public static int uploadProductFileToDatabase(long productId, string fileName, long size,
            int attachedBy, byte[] bytes)
        {
            SqlConnection sqlConnection = null;
            SqlCommand cmd = null;
            int result = -1;
            try
            {
                sqlConnection = CrmDatabase.GetConnection();
                sqlConnection.Open();
                cmd = new SqlCommand("P_UPLOADPRODUCTATTACHMENT", sqlConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                cmd.Parameters.Add(new SqlParameter("@FileName", fileName));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter sp = new SqlParameter("@AttachmentId", SqlDbType.Int);
                sp.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(sp);

                cmd.ExecuteNonQuery();
                // A DBNull @AttachmentId throws here and is caught below.
                result = Convert.ToInt32(sp.Value.ToString());

                sqlConnection.Dispose();
                cmd.Dispose();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                result = -1;
            }
            finally
            {
                if (sqlConnection != null)
                {
                    sqlConnection.Close();
                }
            }
            // Either the int id from @AttachmentId or -1. An id of -1 returned by the procedure
            // itself could not be told apart from a failure.
            return result;
        }
    }
}
