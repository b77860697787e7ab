/*
 * Holds database helpers for a CRM desktop client, split between two stores: CrmDatabase for CRM
 * records and UserProfileDatabase for mail-server, subscription, ad-image and PayPal settings.
 * Most methods follow one pattern: they assign the class's shared conn or userProfile_conn field,
 * open it, run one parameterized command, copy the first result row into a static holder or return
 * value, show any exception in a WPF message box, and close the connection in finally. The email
 * credential loaders fill the static EmailCredentials fields rather than returning values, so
 * callers must run one before reading them. setSystemDefaultEmailCredentials depends on
 * setDefaultSmtpClientId having stored the default id first, and it calls that itself. Because the
 * connection fields are shared statics, these methods are not meant to overlap on different
 * threads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Windows;
using System.Net.Mail;
using System.IO;
using System.Drawing;
using PayPal.Api;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        private static string senderEmail = "autosender@mail.example";
        private static string senderPassword = "SENDER_PASSWORD_PLACEHOLDER";
        private static string to = "autoalert@mail.example";
        private static string cc = "";
        private static string bcc = "";
        private static string smtpAddress = "smtp.mail.example";
        private static int smtpPort = 25;

        /// <summary>
        /// Inserts one custom-field definition row into ProductV, with Created set by the server
        /// clock. Each string goes through StringUtils.dbNullIfNull, so a null argument is stored
        /// as SQL NULL. Because each VarChar parameter has an explicit size (150, 150, 50, 100),
        /// SqlClient sends at most that many characters. A failure appears as a message box and is
        /// not rethrown, so the caller cannot tell whether the row was written.
        /// </summary>
        public static void addProductCustomField(String fieldName, String fieldLabel, String dataType, String dropdownTable, Boolean searchable)
        {
            String query = "INSERT INTO ProductV (FieldName, FieldLabel, DataType, DropDownTable,Searchable, Created) VALUES (@FieldName, @FieldLabel, @DataType, @DropDownTable, @Searchable, CURRENT_TIMESTAMP) ";
            try
            {
                
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand command = new SqlCommand(query, conn);
                command.Parameters.Add("@FieldName", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldName);
                command.Parameters.Add("@FieldLabel", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(fieldLabel);
                command.Parameters.Add("@DataType", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(dataType);
                command.Parameters.Add("@DropDownTable", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(dropdownTable);
                command.Parameters.Add("@Searchable", SqlDbType.Bit).Value = searchable;
                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();
            }
            catch (InvalidOperationException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {

                // The connection is closed whether the insert succeeded or threw, so the shared
                // conn field is closed again before the next helper reuses it.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /**
         * Get the SQL query by corresponding Report source.
         */
        public static String getQueryByReportSource(String reportSource)
        {
            // A name that matches no case leaves this empty string, so callers get "" instead of
            // an exception for an unknown report source.
            string query = "";
            // The match is exact and case-sensitive, so "leads by industry" falls through to the
            // empty result. Several labels lead to the same DashboardQueries constant, which means
            // those reports run identical SQL.
            switch (reportSource)
            {
                case "Leads By Industry":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_INDUSTRY_QUERY;
                    break;
                case "Leads By Source":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Leads By Ownership":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_OWNERSHIP_QUERY;
                    break;
                case "Leads By Status":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_STATUS_QUERY;
                    break;
                case "Accounts By Industry":
                    query = DashboardQueries.DASHBOARD_ACCOUNT_BY_INDUSTRY_QUERY;
                    break;
                case "Pipeline By Probability":
                    query = DashboardQueries.DASHBOARD_PIPILINE_BY_PROBABILITY_QUERY;
                    break;
                case "Pipeline By Stage":
                    query = DashboardQueries.DASHBOARD_PIPILINE_BY_STAGE_QUERY;
                    break;
                case "Opportunities By Type":
                    query = DashboardQueries.DASHBOARD_OPPORTUNITIES_BY_TYPE_QUERY;
                    break;
                case "Quotes By Accounts":
                    query = DashboardQueries.DASHBOARD_QUOTES_BY_ACCOUNTS_QUERY;
                    break;
                case "Quotes By Stage":
                    query = DashboardQueries.DASHBOARD_QUOTES_BY_STAGE_QUERY;
                    break;
                case "Sales Orders By Accounts":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_ACCOUNTS_QUERY;
                    break;
                case "Sales Orders By Status":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_STATUS_QUERY;
                    break;
                case "Sales Orders By Owner":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_OWNER_QUERY;
                    break;
                case "Contacts Vs Purchases":
                    query = DashboardQueries.DASHBOARD_CONTACTS_VS_PURCHASES_QUERY;
                    break;
                case "Purchase Orders By Status":
                    query = DashboardQueries.DASHBOARD_PURCHASEORDERS_BY_STATUS_QUERY;
                    break;
                case "Products By Cases":
                    query = DashboardQueries.DASHBOARD_PRODUCTS_BY_CASE_QUERY;
                    break;
                case "Products By Category":
                    query = DashboardQueries.DASHBOARD_PRODUCTS_BY_CATEGORY_QUERY;
                    break;
                case "Amount By Vendor":
                    query = DashboardQueries.DASHBOARD_AMOUNT_BY_VENDOR;
                    break;
                case "Vendors Vs Purchases":
                    query = DashboardQueries.DASHBOARD_VENDORS_VS_PURCHASES_QUERY;
                    break;
                case "Cases By Origin":
                    query = DashboardQueries.DASHBOARD_CASES_BY_ORIGIN_QUERY;
                    break;
                case "Cases By Priority":
                    query = DashboardQueries.DASHBOARD_CASES_BY_PRIORITY_QUERY;
                    break;
                case "Cases By Status":
                    query = DashboardQueries.DASHBOARD_CASES_BY_STATUS_QUERY;
                    break;
                case "Sales By Account":
                    query = DashboardQueries.DASHBOARD_SALESORDERS_BY_OWNER_QUERY;
                    break;
                case "Sales By Product":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Sales By Sales Person":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Account Balances":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice Aging":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice Details By Due Date":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice Details By Invoice Date":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Bank Charges":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Invoice By Status":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Payments Received":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Time To Get Paid":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Refund History":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Credit History":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
                case "Expenses By Category":
                    query = DashboardQueries.DASHBOARD_LEAD_BY_SOURCE_QUERY;
                    break;
            }

            return query;
        }

        /// <summary>
        /// Loads the mail-server row selected as the system default into the static
        /// EmailCredentials fields. The default id has to be known before the lookup, so this calls
        /// setDefaultSmtpClientId first; that call opens and closes userProfile_conn itself before
        /// this method takes the field again.
        /// </summary>
        public static void setSystemDefaultEmailCredentials(){
            setDefaultSmtpClientId();
            string query = "select SmtpClientId, Carrier, SmtpAddress, Port, Email,Username, Password from EmailClient Where SmtpClientId = @SmtpClientId";
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand command = new SqlCommand(query, userProfile_conn)
                {
                    CommandType = CommandType.Text
                };
                // If the default id is still null, DBNull is sent, and under SQL Server's default
                // ANSI null handling "= NULL" matches no row, so the credentials are left as they
                // were.
                command.Parameters.AddWithValue("@SmtpClientId", (object)EmailCredentials.DEFAULT_SMTP_CLIENT_ID ?? DBNull.Value);
                SqlDataReader reader = command.ExecuteReader();
                // Only the first row is read. Ordinal 0 (SmtpClientId) is skipped, and ordinals 1
                // to 6 follow the SELECT list, so the column order in the query must not change
                // without updating these indexes.
                if (reader.HasRows)
                {
                    reader.Read();
                    EmailCredentials.CARRIER = DataReaderUtils.GetStringOrNull(reader, 1);
                    EmailCredentials.SMTP_ADDRESS = DataReaderUtils.GetStringOrNull(reader, 2);
                    EmailCredentials.PORT = DataReaderUtils.GetInt32OrNull(reader, 3);
                    EmailCredentials.SENDER_EMAIL = DataReaderUtils.GetStringOrNull(reader, 4);
                    EmailCredentials.SENDER_USERNAME = DataReaderUtils.GetStringOrNull(reader, 5);
                    EmailCredentials.SENDER_PASSWORD = DataReaderUtils.GetStringOrNull(reader, 6);
                    // The stored password is encrypted, and it is replaced here by its decrypted
                    // form, so after this call SENDER_PASSWORD holds plain text.
                    EmailCredentials.SENDER_PASSWORD = EncryptionDecryption.Decrypt(EmailCredentials.SENDER_PASSWORD);
                }
            }
            catch (InvalidOperationException ex)
            {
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
                    userProfile_conn.Close();
                }
            }
    
        }

        /// <summary>
        /// Loads the mail settings stored on the current user's account, looked up by
        /// Constants.USERNAME, into the same EmailCredentials fields that the system-default loader
        /// uses. Whichever loader runs last determines the values later readers see.
        /// </summary>
        public static void setCustomEmailCredentials()
        {
            string query = "select ua.UserId,ua.Username,ua.FirstName, ua.LastName,ua.EmailPassword,ua.Carrier, ua.SmtpAddress, ua.Port from UserAccount ua where ua.Username = @Username";
            
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand command = new SqlCommand(query, conn)
                {
                    CommandType = CommandType.Text
                };
                // A null Constants.USERNAME is sent as DBNull, which finds no account, and the
                // EmailCredentials fields keep their earlier values.
                command.Parameters.AddWithValue("@Username", (object)Constants.USERNAME ?? DBNull.Value);
                SqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    // Both SENDER_EMAIL and SENDER_USERNAME take ordinal 1 (ua.Username), so the
                    // account's username serves as its sender address too. Ordinals 0, 2 and 3
                    // (UserId, FirstName, LastName) are selected but not copied.
                    EmailCredentials.SENDER_EMAIL = DataReaderUtils.GetStringOrNull(reader, 1);
                    EmailCredentials.SENDER_USERNAME = DataReaderUtils.GetStringOrNull(reader, 1);
                    EmailCredentials.SENDER_PASSWORD = DataReaderUtils.GetStringOrNull(reader, 4);
                    EmailCredentials.CARRIER = DataReaderUtils.GetStringOrNull(reader, 5);
                    EmailCredentials.SMTP_ADDRESS = DataReaderUtils.GetStringOrNull(reader, 6);
                    EmailCredentials.PORT = DataReaderUtils.GetInt32OrNull(reader, 7);
                    // The password is decrypted only after every column has been copied. If the
                    // account has no password, Decrypt receives whatever null value
                    // GetStringOrNull returned.
                    EmailCredentials.SENDER_PASSWORD = EncryptionDecryption.Decrypt(EmailCredentials.SENDER_PASSWORD);
                }
            }
            catch (InvalidOperationException ex)
            {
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

        }
            

        /// <summary>
        /// Reads the default mail client id from DefaultEmailClient and stores it in
        /// EmailCredentials.DEFAULT_SMTP_CLIENT_ID. There is no WHERE clause, so when the table
        /// holds several rows the first one the server returns wins. With no rows, the earlier
        /// value stays in place.
        /// </summary>
        public static void setDefaultSmtpClientId()
        {
            string query = "select DefaultSmtpClientId from DefaultEmailClient";
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();
                SqlDataReader reader = new SqlCommand(query, userProfile_conn)
                {
                    CommandType = CommandType.Text
                }.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    EmailCredentials.DEFAULT_SMTP_CLIENT_ID = DataReaderUtils.GetInt32OrNull(reader, 0);
                }
            }
            catch (InvalidOperationException ex)
            {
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
                    userProfile_conn.Close();
                }
            }
        }

        /// <summary>
        /// Gets the logo through the P_DownloadLogo stored procedure and returns its bytes, or
        /// null. Column 0 is taken as the image blob and column 1 as its file name. The result of
        /// dr.Read() is not checked: with no rows, GetValue throws, the exception is written to the
        /// console, and null is returned.
        /// </summary>
        public static byte[] logoImageBlob()
        {
            SqlConnection conn = null;
            SqlCommand getImageContent = null;
            SqlDataReader dr = null;
            byte[] fileData = null;
            String fileName = "";
            String filePath = "";
            FileStream fs = null;
            BinaryWriter bw = null;
          
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                getImageContent = new SqlCommand("P_DownloadLogo", conn);
                getImageContent.CommandType = CommandType.StoredProcedure;
                dr = getImageContent.ExecuteReader();
                dr.Read();
                // A NULL blob leaves fileData null, and that is what the caller receives.
                if (dr.GetValue(0) != DBNull.Value)
                {
                    fileData = (byte[])dr.GetValue(0);
                    fileName = DataReaderUtils.GetStringOrNull(dr, 1);
                    // The reader is closed before the bytes are written out. Since fileData was
                    // already assigned, an error during the file write is logged and the bytes are
                    // still returned.
                    dr.Close();
                    fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                    bw = new BinaryWriter(fs);
                    bw.Write(fileData);
                    bw.Flush();
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message + "\t- " + exc.StackTrace);
            }
            finally
            {
                // The finally block closes the connection and then the writer and stream. Any of
                // these may be null if the failure came earlier, which is why each one is checked.
                if (conn != null)
                {
                    conn.Close();
                }

                if (bw != null)
                {
                    bw.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
                
            }

            return fileData;
        }

        /// <summary>
        /// Decodes an image byte array into a Bitmap that does not depend on the source stream.
        /// GDI+ needs the stream behind a Bitmap built from it to stay open, so the image is copied
        /// into a new Bitmap before the MemoryStream is disposed. A null blob throws when its
        /// Length is read, and bytes that are not a valid image throw from the Bitmap constructor.
        /// Neither case is caught here.
        /// </summary>
        public static Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            byte[] pData = blob;
            mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
            // The position has to be reset to 0 after writing; otherwise the Bitmap constructor
            // would begin reading at the end of the data.
            mStream.Position = 0;

            Bitmap bm;
            using (Bitmap src = new Bitmap(mStream, false))
            {
                bm = new Bitmap(src);
            }
            mStream.Dispose();
            return bm;
        }


        public static byte[] adImageBlob(int imageId)
        {
            SqlConnection conn = null;
            SqlCommand getImageContent = null;
            SqlDataReader dr = null;
            byte[] fileData = null;
            String fileName = "";
            String filePath = "";
            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                conn = UserProfileDatabase.GetConnection();
                conn.Open();
                getImageContent = new SqlCommand("P_DownloadAdImage", conn);
                getImageContent.CommandType = CommandType.StoredProcedure;
                getImageContent.Parameters.Add(new SqlParameter("@ImageId", imageId));
                dr = getImageContent.ExecuteReader();
                dr.Read();
                if (dr.GetValue(0) != DBNull.Value)
                {
                    fileData = (byte[])dr.GetValue(0);
                    fileName = DataReaderUtils.GetStringOrNull(dr, 1);
                    dr.Close();
                    fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                    bw = new BinaryWriter(fs);
                    bw.Write(fileData);
                    bw.Flush();
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message + "\t- " + exc.StackTrace);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (bw != null)
                {
                    bw.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }

            }

            return fileData;
        }

        /// <summary>
        /// Returns the database server's current time from GETDATE(), so timestamps come from the
        /// server clock instead of the client's. The value is carried as a string, and
        /// Convert.ToDateTime turns a null string into DateTime.MinValue. After a failure, which
        /// also shows a message box, the caller therefore gets MinValue and not an exception.
        /// </summary>
        public static DateTime getServerDateTime()
        {
            String query = "select GetDate()";

            SqlDataReader reader = null;
            string serverDate = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                reader = new SqlCommand(query, conn)
                {
                    CommandType = CommandType.Text
                }.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    serverDate = DataReaderUtils.GetDateTimeOrNull(reader, 0);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }

            // The string is parsed using the current culture, so it has to round-trip in the
            // format GetDateTimeOrNull produced on this same machine.
            return Convert.ToDateTime(serverDate);
        }

         /// <summary>
         /// Writes one SubscriptionTransaction row for a PayPal payment: payment method, id,
         /// intent, payer details, the last four card digits, state, creation time, amount and tax.
         /// Only the first funding instrument and the first transaction are read. A payment whose
         /// transactions list is empty throws, and the error appears in a message box.
         /// </summary>
         public static void saveSubscriptionTransaction(Int64 subscriptionId, PayPal.Api.Payment payment)
        {

            string query = "INSERT INTO SubscriptionTransaction (SubscriptionId,PP_PaymentMethod,PP_PaymentId,PP_Intent,PP_PayerId,PP_PayerFirstName " +
          ",PP_PayerLastName,PP_CCLastFour,PP_State,PP_TransactionDate,PP_TransactionAmount,PP_TransactionTax,Created) VALUES " +
          "(@SubscriptionId, @PP_PaymentMethod, @PP_PaymentId, @PP_Intent, @PP_PayerId, @PP_PayerFirstName, @PP_PayerLastName,@PP_CCLastFour, @PP_State,@PP_TransactionDate,  @PP_TransactionAmount, @PP_TransactionTax, CURRENT_TIMESTAMP) ";

            try
            {
                userProfile_conn= UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand command = new SqlCommand(query, userProfile_conn);
                command.Parameters.Add("@SubscriptionId", SqlDbType.BigInt).Value = subscriptionId;
                command.Parameters.Add("@PP_PaymentMethod", SqlDbType.VarChar, 20).Value = StringUtils.dbNullIfNull(payment.payer.payment_method);
                command.Parameters.Add("@PP_PaymentId", SqlDbType.VarChar, 40).Value = StringUtils.dbNullIfNull(payment.id);
                command.Parameters.Add("@PP_Intent", SqlDbType.VarChar, 15).Value = StringUtils.dbNullIfNull(payment.intent);

                // When payer_info is missing, all three payer parameters still have to be added as
                // DBNull, because the INSERT names every parameter and would fail if one were
                // absent.
                if (payment.payer.payer_info != null)
                {
                    command.Parameters.Add("@PP_PayerId", SqlDbType.VarChar, 100).Value = StringUtils.dbNullIfNull(payment.payer.payer_info.payer_id);
                    command.Parameters.Add("@PP_PayerFirstName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(payment.payer.payer_info.first_name);
                    command.Parameters.Add("@PP_PayerLastName", SqlDbType.VarChar, 50).Value = StringUtils.dbNullIfNull(payment.payer.payer_info.last_name);
                }
                else
                {
                    command.Parameters.Add("@PP_PayerId", SqlDbType.VarChar, 100).Value = DBNull.Value;
                    command.Parameters.Add("@PP_PayerFirstName", SqlDbType.VarChar, 50).Value = DBNull.Value;
                    command.Parameters.Add("@PP_PayerLastName", SqlDbType.VarChar, 50).Value = DBNull.Value;

                }
                string ccLastFour = null;

                if (payment.payer.funding_instruments != null)
                {
                    // This indexes the first funding instrument without checking the list length
                    // or its credit_card, so an empty list or a non-card instrument throws instead
                    // of storing NULL.
                    ccLastFour = GetLast(payment.payer.funding_instruments[0].credit_card.number, 4);
                }
                command.Parameters.Add("@PP_CCLastFour", SqlDbType.VarChar, 4).Value = StringUtils.dbNullIfNull(ccLastFour);
                command.Parameters.Add("@PP_State", SqlDbType.VarChar, 30).Value = StringUtils.dbNullIfNull(payment.state);
                // create_time is the PayPal timestamp as a string, and SqlClient converts it to
                // DateTime when it sends the parameter. A value it cannot parse makes the insert
                // fail.
                command.Parameters.Add("@PP_TransactionDate", SqlDbType.DateTime).Value = StringUtils.dbNullIfNull(payment.create_time);
                command.Parameters.Add("@PP_TransactionAmount", SqlDbType.Money).Value = StringUtils.dbNullIfNull(payment.transactions[0].amount.total);
                // Tax is optional in the PayPal amount. When details is null, @PP_TransactionTax
                // is set to DBNull so that the parameter still exists.
                if (payment.transactions[0].amount.details != null)
                {
                    command.Parameters.Add("@PP_TransactionTax", SqlDbType.Money).Value = StringUtils.dbNullIfNull(payment.transactions[0].amount.details.tax);
                }
                else
                {
                    command.Parameters.Add("@PP_TransactionTax", SqlDbType.Money).Value = DBNull.Value;
                }

                command.CommandType = CommandType.Text;
                command.ExecuteNonQuery();
            }
            catch (InvalidOperationException ex)
            {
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
                    userProfile_conn.Close();
                }
            }
        }

         /// <summary>
         /// Returns the last tail_length characters of source, or the whole string if it is not
         /// longer than that. For example, ("123456789", 4) gives "6789", and ("12", 4) gives "12".
         /// A null source throws on source.Length, and a negative tail_length makes Substring's
         /// start index exceed the string length, which throws.
         /// </summary>
         public static string GetLast(string source, int tail_length)
         {
             if (tail_length >= source.Length)
                 return source;
             return source.Substring(source.Length - tail_length);
         }

         /// <summary>
         /// Updates the free-trial and payment flags on one subscription and extends SubEndDate. In
         /// SQL Server, adding an integer to a datetime adds that many days, so every call moves
         /// the end date 3650 days further out. Calling it twice therefore adds the extension
         /// twice.
         /// </summary>
         public static void updateSubscription(Int64 subscriptionId, string freeTrial, bool paymentFlag)
         {

             string query = "UPDATE Subscription SET FreeTrial = @FreeTrial, PaymentFlag = @PaymentFlag, SubEndDate = SubEndDate + 3650 " +
          "Where SubscriptionId = @SubscriptionId ";

             try
             {
                 userProfile_conn = UserProfileDatabase.GetConnection();
                 userProfile_conn.Open();

                 SqlCommand command = new SqlCommand(query, userProfile_conn);
                 command.Parameters.Add("@FreeTrial", SqlDbType.VarChar, 10).Value = StringUtils.dbNullIfNull(freeTrial);
                 // paymentFlag is a non-nullable bool, so dbNullIfNull always passes it through as
                 // true or false.
                 command.Parameters.Add("@PaymentFlag", SqlDbType.Bit).Value = StringUtils.dbNullIfNull(paymentFlag);
                 command.Parameters.Add("@SubscriptionId", SqlDbType.BigInt).Value = subscriptionId;

                 command.CommandType = CommandType.Text;
                 command.ExecuteNonQuery();
             }
             catch (InvalidOperationException ex)
             {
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
                     userProfile_conn.Close();
                 }
             }
         }


         /// <summary>
         /// Returns the EmailOptOut flag of the first Lead whose email matches, and false when no
         /// lead matches. A NULL EmailOptOut makes GetBoolean throw; the error is shown in a
         /// message box and false is returned, so the caller cannot tell that case from "not opted
         /// out".
         /// </summary>
         public static Boolean isOptedOutLeadEmail(string email)
         {
             Boolean optedOut = false;
             SqlDataReader reader = null;
             try
             {
                 conn = CrmDatabase.GetConnection();
                 conn.Open();
                  string query = "select EmailOptOut from Lead where email = @Email";
                 SqlCommand command = new SqlCommand(query, conn)
                 {
                     CommandType = CommandType.Text
                 };
                 // A null email is sent as DBNull, which matches no row, so the result is false.
                 command.Parameters.AddWithValue("@Email", (object)email ?? DBNull.Value);
                 reader = command.ExecuteReader();
                 if (reader.HasRows)
                 {
                     reader.Read();
                     optedOut = reader.GetBoolean(0);
                 }
             }
             catch (InvalidOperationException ex)
             {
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

             return optedOut;
         }
        /* This method is to get the EmailOptOut flag set for the contact
        * 
        * */
         public static Boolean isOptedOutContactEmail(string email)
         {
             Boolean optedOut = false;
             SqlDataReader reader = null;
             try
             {
                 conn = CrmDatabase.GetConnection();
                 conn.Open();
                  string query = "select EmailOptOut from Contact where email = @Email";

                
                 SqlCommand command = new SqlCommand(query, conn)
                 {
                     CommandType = CommandType.Text
                 };
                 command.Parameters.AddWithValue("@Email", (object)email ?? DBNull.Value);
                 reader = command.ExecuteReader();
                 if (reader.HasRows)
                 {
                     reader.Read();
                     optedOut = reader.GetBoolean(0);
                 }
             }
             catch (InvalidOperationException ex)
             {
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

             return optedOut;
         }


        /*
         This method is to get the database stored Paypal configuration data
         * */
         public static PaypalConfigModel getPaypalConfig()
         {
             PaypalConfigModel payPalConfigModel = new PaypalConfigModel();
           string query = "select * from PaypalConfig where Id = 1";
             SqlDataReader reader = null;
             try
             {
                 userProfile_conn = UserProfileDatabase.GetConnection();
                 userProfile_conn.Open();

                 reader = new SqlCommand(query, userProfile_conn)
                 {
                     CommandType = CommandType.Text
                 }.ExecuteReader();
                 if (reader.HasRows)
                 {
                     reader.Read();
                     payPalConfigModel.setMode(DataReaderUtils.GetStringOrNull(reader, 2));
                     payPalConfigModel.setConnectionTimeout(DataReaderUtils.GetInt32OrNull(reader, 3));
                     payPalConfigModel.setRequestRetries(DataReaderUtils.GetInt32OrNull(reader, 4));
                     payPalConfigModel.setClientId(DataReaderUtils.GetStringOrNull(reader, 5));
                     payPalConfigModel.setClientSecret(DataReaderUtils.GetStringOrNull(reader, 6));
                 }
             }
             catch (InvalidOperationException ex)
             {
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
                     userProfile_conn.Close();
                 }
             }
             return payPalConfigModel;
         }
    }
}
