/*
 * Static helpers of a partial class that read and update account, sub-account and subscription
 * rows in the user-profile database, total invoice payments in the CRM database, and send HTML
 * notification emails over SMTP. Each database method gets a connection into a shared static field
 * (userProfile_conn or conn), opens it, runs one command, reads at most the first row, and closes
 * the connection in a finally block. Failures are shown in a message box and the method returns
 * whatever default it started with. The notification emails take their recipient from the
 * Environment setting through getReceiverEmailAddress. The subscription checks combine the
 * FreeTrial code, PaymentFlag and SubEndDate against getServerDateTime.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Windows;
using CrmDemo.DataModel;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        public static String getServerByPrimaryUsername(String primaryUsername)
        {
            // Only the username is a bound parameter. The column, table and filter names are fixed
            // literals.
            String selectStatement = "select " + "[Server]" + " from " + "Account" + " where " + "Username" + " = @Username";

            String server = "";

            try
            {
                // The connection is kept in the shared static field so the finally block can reach
                // it. Every call overwrites that field.
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                // The value is lowercased before binding, so it matches a stored Username only if
                // the lowercase form is equal to it under the column's collation.
                cmd.Parameters.AddWithValue("@Username", primaryUsername.ToLower());
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    // Only the first row is read, so with duplicate usernames the rest are
                    // ignored. There is no ORDER BY, so the server decides which row comes first.
                    reader.Read();
                    server = DataReaderUtils.GetStringOrNull(reader, 0);
                }
            }
            catch (InvalidOperationException e)
            {
                // Both catch blocks act the same way: show the message, then fall through to
                // return the current value of server ("" unless the read already succeeded).
                MessageBox.Show(e.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the sql connection
                if (userProfile_conn != null)
                {
                    // Runs even when Open or the query threw. Closing the connection also ends the
                    // reader, which is never closed on its own here.
                    userProfile_conn.Close();
                }
            }
            return server;
        }

        /// <summary>
        /// Builds an HTML notice about a new account and mails it to the address from
        /// getReceiverEmailAddress. Every text field goes through WebUtility.HtmlEncode so
        /// characters like &lt; and &amp; show as text, not markup; "A&amp;B Ltd" becomes
        /// "A&amp;amp;B Ltd". The account number is a long and is added unencoded. Only Send is
        /// inside the try, so exceptions while building the message or adding the recipient reach
        /// the caller. Send failures are shown in a message box.
        /// </summary>
        public static void sendAccountCreationEmail_ToRT(long accountNumber,String username, String companyName, String street, String city, String state, String phone, DateTime datetime, String type, String subscriptionTerm)
        {
            //Boolean to enable ssl
            Boolean enable_ssl = true;

            //Subject of the email
            String subject = "New Account Created";

            //Body of the email
            String body = "A new client was created.";
            body += "<br><br>Company Name : " + WebUtility.HtmlEncode(companyName);
            body += "<br>Account Number : " + accountNumber;
            body += "<br>Street : " + WebUtility.HtmlEncode(street);
            body += "<br>City : " + WebUtility.HtmlEncode(city);
            body += "<br>State : " + WebUtility.HtmlEncode(state);
            body += "<br>Phone : " + WebUtility.HtmlEncode(phone);
            // ToShortDateString uses the current culture's short date pattern, so the text depends
            // on the sending machine's regional settings.
            body += "<br>Date Created : " + WebUtility.HtmlEncode(datetime.ToShortDateString());
            body += "<br>Subscription Term : " + WebUtility.HtmlEncode(subscriptionTerm);
            
            body += "<br><br>Please call the client to proceed";
            body += "<br>Thanks.";
            
            //Get the receiver email
            String to = getReceiverEmailAddress();

            // initialize a new instance of the MailMessage
            MailMessage mail = new MailMessage();

            //Set the from address
            mail.From = new MailAddress(EmailCredentials.SENDER_EMAIL);
            
            //Set the to address
            mail.To.Add(to);


            mail.Subject = subject;
            mail.Body = body;
            // Without IsBodyHtml the <br> tags and encoded entities would show up literally in the
            // received mail.
            mail.IsBodyHtml = true;

            // initialize an instance of the SmtpClient class,
            // set its host, port, ssl and authentication information.
            SmtpClient smtp = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT)
            {
                Credentials = new System.Net.NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD),
                EnableSsl = enable_ssl
            };

            // send an email message
            try
            {
                smtp.Send(mail);
                // Dispose runs only after Send returns normally. If Send throws, control jumps to
                // the catch blocks, which show the message and return.
                mail.Dispose();
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Sends the welcome message to the new user. The username is used as the recipient
        /// address, so it must parse as an email address when added to To. The subject carries the
        /// username as plain text. The HTML body has only fixed text plus the account number, so
        /// nothing in it is encoded. Error handling is the same as the other senders.
        /// </summary>
        public static void sendAccountCreationEmail_ToClient(long accountNumber, String username)
        {
            //Boolean to enable ssl
            Boolean enable_ssl = true;

            //Subject of the email
            String subject = "Your primary username " + username + ", has been created";

            //Body of the email
            String body = "<h3>Welcome to RapidCRM!</h3>";
            body += "<br>You can login to your free-trial for 30 days.";
            body += "<br> If you need the paid subscription, please call us.";
            body += "<br>Our website is www.zenmeno.example";
            body += "<br>Your AccountNumber is " + accountNumber + " .Please refer to the account number when calling.";
            body += "<br><br>Enjoy!";
            body += "<br>The Brightfield Team";

       
            // initialize a new instance of the MailMessage  
            MailMessage mail = new MailMessage();

            //Set the from address
            mail.From = new MailAddress(EmailCredentials.SENDER_EMAIL, Constants.COMPANY_NAME);

            //Set the to address
            mail.To.Add(username);


            mail.Subject = subject;
            mail.Body = body;
            mail.IsBodyHtml = true;

            // initialize an instance of the SmtpClient class,  
            // set its host, port, ssl and authentication information.  
            SmtpClient smtp = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT)
            {
                Credentials = new System.Net.NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD),
                EnableSsl = enable_ssl
            };

            // send an email message   
            try
            {
                // A failed send is shown in a message box and the welcome mail is not retried.
                smtp.Send(mail);
                mail.Dispose();
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same flow as sendAccountCreationEmail_ToRT. The body starts with a NEW USER section for
        /// the added person, followed by the existing client's details. Every text field is
        /// HTML-encoded; the account number goes in unencoded.
        /// </summary>
        public static void sendNewUserCreationToExistingClientEmail_ToRT(String username, String firstName, String lastName, long accountNumber, String companyName, String street, String city, String state, String phone, DateTime datetime, String type, String subscriptionTerm)
        {
            //Boolean to enable ssl
            Boolean enable_ssl = true;

            //Subject of the email
            String subject = "New User Added to an existing Client";

            //Body of the email
            String body = "A new user was added to an existing client.";
            body += "<br><br>NEW USER:";
            // The username is encoded here because this body is HTML, while the welcome mail puts
            // the username only in the plain-text subject.
            body += "<br>Username : " + WebUtility.HtmlEncode(username);
            body += "<br>First Name : " + WebUtility.HtmlEncode(firstName);
            body += "<br>Last Name : " + WebUtility.HtmlEncode(lastName);

            body += "<br><br>EXISTING CLIENT:";
            body += "<br><br>Company Name : " + WebUtility.HtmlEncode(companyName);
            body += "<br>Account Number : " + accountNumber;
            body += "<br>Street : " + WebUtility.HtmlEncode(street);
            body += "<br>City : " + WebUtility.HtmlEncode(city);
            body += "<br>State : " + WebUtility.HtmlEncode(state);
            body += "<br>Phone : " + WebUtility.HtmlEncode(phone);
            body += "<br>Date Created : " + WebUtility.HtmlEncode(datetime.ToShortDateString());
            body += "<br>Subscription Term : " + WebUtility.HtmlEncode(subscriptionTerm);
            
            body += "<br><br>Please call the client for the subscription payment.";
            body += "<br>Thanks.";
            


            //Get the receiver email
            String to = getReceiverEmailAddress();

            // initialize a new instance of the MailMessage
            MailMessage mail = new MailMessage();

            //Set the from address
            mail.From = new MailAddress(EmailCredentials.SENDER_EMAIL);

            //Set the to address
            mail.To.Add(to);


            mail.Subject = subject;
            mail.Body = body;
            mail.IsBodyHtml = true;

            // initialize an instance of the SmtpClient class,
            // set its host, port, ssl and authentication information.
            SmtpClient smtp = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT)
            {
                Credentials = new System.Net.NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD),
                EnableSsl = enable_ssl
            };

            // send an email message
            try
            {
                smtp.Send(mail);
                mail.Dispose();
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same structure as the new-user notice, with a USER ACTIVATED heading and different
        /// closing text. It only sends mail; the Active flag is changed by
        /// activateSubUser_UserprofileDB.
        /// </summary>
        public static void sendUserActivatedToExistingClientEmail_ToRT(String username, String firstName, String lastName, long accountNumber, String companyName, String street, String city, String state, String phone, DateTime datetime, String type, String subscriptionTerm)
        {

            //Boolean to enable ssl
            Boolean enable_ssl = true;

            //Subject of the email
            String subject = "The existing User activated for an existing Client";

            //Body of the email
            String body = "The existing User activated for an existing Client.";

            body += "<br><br>USER ACTIVATED:";
            body += "<br>Username : " + WebUtility.HtmlEncode(username);
            body += "<br>First Name : " + WebUtility.HtmlEncode(firstName);
            body += "<br>Last Name : " + WebUtility.HtmlEncode(lastName);

            body += "<br><br>EXISTING CLIENT:";
            body += "<br><br>Company Name : " + WebUtility.HtmlEncode(companyName);
            body += "<br>Account Number : " + accountNumber;
            body += "<br>Street : " + WebUtility.HtmlEncode(street);
            body += "<br>City : " + WebUtility.HtmlEncode(city);
            body += "<br>State : " + WebUtility.HtmlEncode(state);
            body += "<br>Phone : " + WebUtility.HtmlEncode(phone);
            body += "<br>Date Created : " + WebUtility.HtmlEncode(datetime.ToShortDateString());
            body += "<br>Subscription Term : " + WebUtility.HtmlEncode(subscriptionTerm);
            

            body += "<br><br>Please call the client for the subscription payment. Or adjust billing";
            body += "<br>Thanks.";
            
            //Get the receiver email
            String to = getReceiverEmailAddress();

            // initialize a new instance of the MailMessage
            MailMessage mail = new MailMessage();

            //Set the from address
            mail.From = new MailAddress(EmailCredentials.SENDER_EMAIL);

            //Set the to address
            mail.To.Add(to);


            mail.Subject = subject;
            mail.Body = body;
            mail.IsBodyHtml = true;

            // initialize an instance of the SmtpClient class,
            // set its host, port, ssl and authentication information.
            SmtpClient smtp = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT)
            {
                Credentials = new System.Net.NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD),
                EnableSsl = enable_ssl
            };

            // send an email message
            try
            {
                smtp.Send(mail);
                mail.Dispose();
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Returns the Environment value from application settings unchanged.
        /// getReceiverEmailAddress reads the same setting directly rather than calling this method.
        /// </summary>
        public static String getEnvironment()
        {
            return CrmDemo.Properties.Settings.Default.Environment;
        }

        /// <summary>
        /// Maps the Environment setting to a notice recipient. The comparison uppercases the
        /// setting first, so "qa", "Qa" and "QA" all pick RECEIVER_EMAIL_QA, and "prod" in any case
        /// picks RECEIVER_EMAIL. Any other value, such as "DEV" or "", returns "". A null setting
        /// throws at ToUpper, and the exception reaches the caller.
        /// </summary>
        public static String getReceiverEmailAddress()
        {
            String environment = CrmDemo.Properties.Settings.Default.Environment;

            String _to = "";
            if (environment.ToUpper().Equals("QA"))
                _to = EmailCredentials.RECEIVER_EMAIL_QA;
            else if (environment.ToUpper().Equals("PROD"))
                _to = EmailCredentials.RECEIVER_EMAIL;
            return _to;
        }

        /// <summary>
        /// Same structure as the activation notice, with a USER DEACTIVATED heading. The Active
        /// flag itself is cleared by deactivateSubUser_UserprofileDB.
        /// </summary>
        public static void sendUserDeactivatedToExistingClientEmail_ToRT(String username, String firstName, String lastName, long accountNumber, String companyName, String street, String city, String state, String phone, DateTime datetime, String type, String subscriptionTerm)
        {

            //Boolean to enable ssl
            Boolean enable_ssl = true;

            //Subject of the email
            String subject = "The existing User deactivated for an existing Client";

            //Body of the email
            String body = "The existing User deactivated for an existing Client.";

            body += "<br><br>USER DEACTIVATED:";
            body += "<br>Username : " + WebUtility.HtmlEncode(username);
            body += "<br>First Name : " + WebUtility.HtmlEncode(firstName);
            body += "<br>Last Name : " + WebUtility.HtmlEncode(lastName);

            body += "<br><br>EXISTING CLIENT:";
            body += "<br><br>Company Name : " + WebUtility.HtmlEncode(companyName);
            body += "<br>Account Number : " + accountNumber;
            body += "<br>Street : " + WebUtility.HtmlEncode(street);
            body += "<br>City : " + WebUtility.HtmlEncode(city);
            body += "<br>State : " + WebUtility.HtmlEncode(state);
            body += "<br>Phone : " + WebUtility.HtmlEncode(phone);
            body += "<br>Date Created : " + WebUtility.HtmlEncode(datetime.ToShortDateString());
            body += "<br>Subscription Term : " + WebUtility.HtmlEncode(subscriptionTerm);
            
            body += "<br><br>Please call the client for the subscription payment. Or adjust billings.";
            body += "<br>Thanks.";



            //Get the receiver email
            String to = getReceiverEmailAddress();

            // initialize a new instance of the MailMessage
            MailMessage mail = new MailMessage();

            //Set the from address
            mail.From = new MailAddress(EmailCredentials.SENDER_EMAIL);

            //Set the to address
            mail.To.Add(to);


            mail.Subject = subject;
            mail.Body = body;
            mail.IsBodyHtml = true;

            // initialize an instance of the SmtpClient class,
            // set its host, port, ssl and authentication information.
            SmtpClient smtp = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT)
            {
                Credentials = new System.Net.NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD),
                EnableSsl = enable_ssl
            };

            // send an email message
            try
            {
                smtp.Send(mail);
                mail.Dispose();
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Same lookup, lowercasing and error handling as getServerByPrimaryUsername, but reads the
        /// database column. Returns "" when no row is found or on failure.
        /// </summary>
        public static String getDatabaseByPrimaryUsername(String primaryUsername)
        {
            String selectStatement = "select " + "[database]" + " from " + "Account" + " where " + "Username" + " = @Username";

            String database = "";

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();

                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername.ToLower());
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    database = DataReaderUtils.GetStringOrNull(reader, 0);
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return database;
        }

        /// <summary>
        /// Same pattern as the other username lookups, but reads the ServerGroup column. Returns ""
        /// when there is no row or on error.
        /// </summary>
        public static String getServerGroupByPrimaryUsername(String primaryUsername)
        {
            String selectStatement = "select " + "[ServerGroup]" + " from " + "Account" + " where " + "Username" + " = @Username";

            String serverGroup = "";
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername.ToLower());
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();

                    serverGroup = DataReaderUtils.GetStringOrNull(reader, 0);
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return serverGroup;
        }

        /// <summary>
        /// Same pattern as the other username lookups, but reads the instance column. Returns ""
        /// when there is no match or on error.
        /// </summary>
        public static String getInstanceByPrimaryUsername(String primaryUsername)
        {
            String selectStatement = "select " + "[instance]" + " from " + "Account" + " where " + "Username" + " = @Username";

            String instance = "";

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername.ToLower());
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    instance = DataReaderUtils.GetStringOrNull(reader, 0);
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return instance;
        }

        /// <summary>
        /// Reads the port column and returns it as the string from GetStringOrNull, not as a
        /// number, so callers must parse it. Returns "" when there is no row or on failure.
        /// </summary>
        public static String getPortByPrimaryUsername(String primaryUsername)
        {
            String selectStatement = "select " + "[port]" + " from " + "Account" + " where " + "Username" + " = @Username";

            String port = "";

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername.ToLower());
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    port = DataReaderUtils.GetStringOrNull(reader, 0);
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return port;
        }

        /// <summary>
        /// Sets Active = 1 on the SubAccount row matching both the account number and the username.
        /// The account number is a long added straight into the SQL text; the username is a
        /// parameter, and null becomes "". If no row matches, the update changes nothing and
        /// nothing is reported. Errors are shown in a message box and not rethrown.
        /// </summary>
        public static void activateSubUser_UserprofileDB(long accountNumber, String username)
        {
            String updateCommand = "Update SubAccount Set Active = 1 Where AccountNumber = " + accountNumber + " And username = @Username";
            SqlDataReader reader = null;
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();


                SqlCommand cmd = new SqlCommand(updateCommand, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                // The username is not lowercased here, unlike the Account lookups, so the match
                // follows the column's collation.
                cmd.Parameters.AddWithValue("@Username", username ?? "");
                // ExecuteReader runs the UPDATE. The reader it returns has no rows and is closed
                // in finally before the connection.
                reader = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the reader
                if (reader != null)
                    reader.Close();
                //close the sql connection
                if (userProfile_conn != null)
                    userProfile_conn.Close();
            }
        }

        /// <summary>
        /// Mirror of activateSubUser_UserprofileDB that sets Active = 0 for the matching account
        /// number and username, with the same parameter and error handling.
        /// </summary>
        public static void deactivateSubUser_UserprofileDB(long accountNumber, String username)
        {
            String updateCommand = "Update SubAccount Set Active = 0 Where AccountNumber = " + accountNumber + " And username = @Username";
            SqlDataReader reader = null;
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();


                SqlCommand cmd = new SqlCommand(updateCommand, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", username ?? "");
                reader = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the reader
                if (reader != null)
                    reader.Close();
                //close the sql connection
                if (userProfile_conn != null)
                    userProfile_conn.Close();
            }
        }

        public static void createUser_UserprofileDB(long accountNumber, String username, String encryptedPassword, String firstname, String lastName, String title, String phone)
        {
            long subAccountNumber;
            SqlDataReader reader = null;
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();

                // set up the command object used to run the stored procedure
                SqlCommand cmd = new SqlCommand("dbo.P_InsertSubAccount", userProfile_conn);
                cmd.CommandType = CommandType.StoredProcedure;

                // set up the parameters
                cmd.Parameters.Add(new SqlParameter("@AccountNumber", accountNumber));
                cmd.Parameters.Add(new SqlParameter("@Username", StringUtils.dbNullIfNull(username)));
                cmd.Parameters.Add(new SqlParameter("@Password", StringUtils.dbNullIfNull(encryptedPassword)));
                cmd.Parameters.Add(new SqlParameter("@FirstName", StringUtils.dbNullIfNull(firstname)));
                cmd.Parameters.Add(new SqlParameter("@LastName", StringUtils.dbNullIfNull(lastName)));
                cmd.Parameters.Add(new SqlParameter("@Title", StringUtils.dbNullIfNull(title)));
                cmd.Parameters.Add(new SqlParameter("@Phone", StringUtils.dbNullIfNull(phone)));

                // this next one is an an output parameter and will
                // contain the sub account number for the newly inserted row
                // after the stored procedure completes.
                SqlParameter outputIdParam = new SqlParameter("@SubAccountNumber", SqlDbType.BigInt);
                // The parameter must be marked Output before execution so the procedure's value is
                // copied back into outputIdParam.
                outputIdParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(outputIdParam);

                // The connection is opened only now, after all parameters are set up.
                userProfile_conn.Open();

                reader = cmd.ExecuteReader();
                
                // SqlClient fills output parameters only after the reader is closed, so this Close
                // must come before outputIdParam.Value is read.
                reader.Close();
                // If the procedure leaves the output unset, Value is DBNull, its ToString is "",
                // and Convert.ToInt64 throws FormatException, which the catch shows as a message.
                subAccountNumber = Convert.ToInt64(outputIdParam.Value.ToString());

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the sql connection
                if (userProfile_conn != null)
                    userProfile_conn.Close();
                //close the reader
                if (reader != null)
                    reader.Close();
            }
        }


        /// <summary>
        /// Creates the default subscription row through dbo.P_InsertSubscription: Monthly term,
        /// FreeTrial "Y", and NULL next renewal, first billing and cancellation reason. The start
        /// is this machine's DateTime.Now, not getServerDateTime. The end is exactly 720 hours
        /// later, so a start at 09:15 ends at 09:15 thirty days on. isValidSubscription treats "Y"
        /// as a trial that is valid up to that end time.
        /// </summary>
        public static void createDefaultSubscription_UserprofileDB(long accountNumber)
        {
            int subscriptionId;
            SqlDataReader reader = null;
            DateTime subStartTime = System.DateTime.Now;
            // TimeSpan(30, 0, 0, 0) is 30 days, 0 hours, 0 minutes, 0 seconds.
            DateTime subEndTime = subStartTime.Add(new TimeSpan(30, 0, 0, 0));
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();

                // set up the command object used to run the stored procedure
                SqlCommand cmd = new SqlCommand("dbo.P_InsertSubscription", userProfile_conn);
                cmd.CommandType = CommandType.StoredProcedure;

                // set up the parameters
                cmd.Parameters.Add(new SqlParameter("@AccountNumber", accountNumber));
                cmd.Parameters.Add(new SqlParameter("@Term", "Monthly"));
                cmd.Parameters.Add(new SqlParameter("@SubStartDate", subStartTime));
                cmd.Parameters.Add(new SqlParameter("@SubEndDate", subEndTime));
                // DBNull.Value is passed explicitly so these parameters are sent as SQL NULL.
                cmd.Parameters.Add(new SqlParameter("@NextRenewalDate", DBNull.Value));
                cmd.Parameters.Add(new SqlParameter("@FreeTrial", "Y"));
                cmd.Parameters.Add(new SqlParameter("@FirstBillingDate", DBNull.Value));
                cmd.Parameters.Add(new SqlParameter("@CancellationReasonCode", DBNull.Value));
                
                // this next one is an an output parameter and will
                // contain the subscription ID for the newly inserted row
                // after the stored procedure completes.
                SqlParameter outputIdParam = new SqlParameter("@SubscriptionId", SqlDbType.Int);
                // Marks the parameter as Output so the procedure's new subscription id is copied
                // back after execution.
                outputIdParam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(outputIdParam);

                userProfile_conn.Open();

                reader = cmd.ExecuteReader();
                
                subscriptionId = Convert.ToInt32(outputIdParam.Value.ToString());

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the sql connection
                if (userProfile_conn != null)
                    userProfile_conn.Close();
                //close the reader
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Loads the subscription joined to the Account of the user from getPrimaryUsername. That
        /// username is not lowercased, and null becomes "". Columns are mapped by position 0 to 5
        /// in the order of the select list. A new Subscription is returned even when no row exists
        /// or an error occurs, so the caller then gets default values.
        /// </summary>
        public static Subscription getPrimaryUsernameSubscription_UserprofileDB()
        {
            String primaryUsername = getPrimaryUsername();

            String selectStatement = "select" +
"      a.AccountNumber," +
"      s.SubscriptionId," +
"      s.SubStartDate," +
"      s.SubEndDate," +
"      s.FreeTrial," +
"      s.PaymentFlag" +
"  from Account a" +
"  inner join Subscription s" +
"  on a.AccountNumber = s.AccountNumber" +
"  where a.Username = @Username";

            Subscription subscription = new Subscription();

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();

                userProfile_conn.Open();



                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername ?? "");
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    // With several Subscription rows for one account, only the first returned is
                    // used. There is no ORDER BY, so the server picks which.
                    reader.Read();

                    subscription.setAccountNumber(DataReaderUtils.GetInt64OrNull(reader, 0));
                    subscription.setSubscriptionId(DataReaderUtils.GetInt64OrNull(reader, 1));
                    // GetDateTime and GetBoolean throw on NULL. Setters that already ran keep
                    // their values, so an error part way through returns a partly filled
                    // subscription.
                    subscription.setSubStartDate(reader.GetDateTime(2));
                    subscription.setSubEndDate(reader.GetDateTime(3));
                    subscription.setFreeTrial(DataReaderUtils.GetStringOrNull(reader, 4));
                    subscription.setPaymentFlag(reader.GetBoolean(5));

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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return subscription;
        }

        /// <summary>
        /// Returns AccountNumber for the primary user. Returns 0 when there is no matching row,
        /// when the query fails, or when the username was null and so bound as "".
        /// </summary>
        public static long getPrimaryUsernameAccountNumber_UserprofileDB()
        {
            String primaryUsername = getPrimaryUsername();

            String selectStatement = "select" +
"      AccountNumber" +
"  from Account" +
"  where Username = @Username";

            long accountNumber = 0;

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername ?? "");
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    // The result of GetInt64OrNull is assigned directly to the long.
                    accountNumber = DataReaderUtils.GetInt64OrNull(reader, 0);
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return accountNumber;
        }

        /// <summary>
        /// Reads the primary user's ShowAds flag and defaults to false. A missing row writes a
        /// console line instead of showing a message box. A NULL ShowAds makes GetBoolean throw,
        /// which is caught, shown, and leaves false.
        /// </summary>
        public static Boolean getPrimaryUserShowAdsFlag_UserprofileDB()
        {
            String primaryUsername = getPrimaryUsername();

            String selectStatement = "select"+
"   ShowAds"+
"  from Account"+
"  where Username = @Username";

            Boolean showAds = false;

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername ?? "");
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    showAds = reader.GetBoolean(0);
                }
                else
                {
                    
                    // Goes only to the console, so a user running the desktop app sees nothing and
                    // the method returns false.
                    System.Console.WriteLine("No rows found for Account");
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return showAds;
        }

        /// <summary>
        /// Returns the FreeTrial code of the first Subscription row for the account, or "" if there
        /// is none. The account number is a long added into the SQL text. A NULL value makes
        /// GetString throw; the catch shows the message and "" is returned.
        /// </summary>
        public static String getFreeTrialFlag(long accountNumber)
        {
            String selectStatement = "select FreeTrial from Subscription where AccountNumber = " + accountNumber;

            String _freeTrial = "";

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    _freeTrial = reader.GetString(0);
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return _freeTrial;
        }

        /// <summary>
        /// Returns PaymentFlag of the first Subscription row for the account. Returns false when
        /// there is no row, on any error, or when a NULL value makes GetBoolean throw.
        /// </summary>
        public static Boolean getPaymentFlag(long accountNumber)
        {
            String selectStatement = "select PaymentFlag from Subscription where AccountNumber = " + accountNumber;

            Boolean paymentFlag = false;
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    paymentFlag = reader.GetBoolean(0);
                    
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return paymentFlag;
        }

        /// <summary>
        /// Decides whether the account may use the product. FreeTrial "Y" is valid while server
        /// time is at or before SubEndDate, and also shows the days left. "N" together with
        /// PaymentFlag true is valid. Everything else returns false: no row, a failed query, an
        /// expired trial, "N" unpaid, or any other code such as lowercase "y".
        /// </summary>
        public static Boolean isValidSubscription(long accountNumber)
        {
            Boolean result = false;

            // Server time is taken once, before the query, and compared with SubEndDate as stored,
            // with no time-zone conversion.
            DateTime serverTime = getServerDateTime();
            // new DateTime() is DateTime.MinValue. It is used only if no row is read, and then
            // _freeTrial stays "", so endTime is never compared.
            DateTime endTime = new DateTime();

            String selectStatement = "select SubEndDate, FreeTrial, PaymentFlag from Subscription where AccountNumber = " + accountNumber;

            String _freeTrial = "";
            Boolean paymentFlag = false;
            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();
                    endTime = reader.GetDateTime(0);
                    _freeTrial = reader.GetString(1);
                    paymentFlag = reader.GetBoolean(2);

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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            // Runs after the connection is closed. A failed or empty query leaves _freeTrial as
            // "", which falls to the final branch and returns false.
            if (_freeTrial.Equals("Y"))
            {
                // The end date counts as still valid, so a trial whose SubEndDate equals the
                // server time is accepted.
                if (serverTime <= endTime)
                {
                    result = true;
                    // TotalDays is fractional, and Convert.ToInt32 rounds to the nearest whole
                    // number with halves going to even: 2.6 days shows 3, 2.5 shows 2, and 0.4
                    // shows 0 on the last day.
                    int dateDiff =  Convert.ToInt32((endTime - serverTime).TotalDays);
                    MessageBox.Show("Your Trial expires in " + dateDiff + " days", "Days Left");
                }
            }
            else if (_freeTrial.Equals("N") && paymentFlag)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Applies the same rules to a Subscription already loaded, for example by
        /// getPrimaryUsernameSubscription_UserprofileDB, without a query. Only getServerDateTime is
        /// called. There is no try block, so a null subscription or a null FreeTrial value throws
        /// to the caller. The trial message wording differs slightly from the overload above.
        /// </summary>
        public static Boolean isValidSubscription(Subscription subscription)
        {
            Boolean result = false;

            DateTime serverTime = getServerDateTime();

            DateTime endTime;
            endTime = default(DateTime);

            String _freeTrial = "";
            Boolean paymentFlag = false;

            endTime = subscription.getSubEndDate();
            _freeTrial = subscription.getFreeTrial();
            paymentFlag = subscription.isPaymentFlag();


            if (_freeTrial.Equals("Y"))
            {
                // An expired trial leaves result false and shows no message.
                if (serverTime <= endTime)
                {
                    result = true;
                    int dateDiff = Convert.ToInt32((endTime - serverTime).TotalDays);
                    MessageBox.Show("Your Free Trial expires in " + dateDiff + " days", "Days Left");
                }
            }
            else if (_freeTrial.Equals("N") && paymentFlag)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Totals AmountReceived for one invoice in the CRM database, using the shared conn field
        /// rather than userProfile_conn. GROUP BY returns one row per invoice, so an invoice with
        /// no payments returns no row and the method returns "". Errors are shown and also give "".
        /// </summary>
        public static string getTotalPaymentsByInvoiceNumber(long invoiceNumber)
        {
            String selectStatement = "select InvoiceNumber, " +
                                         "SUM(AmountReceived) As TotalPaymentsMade" +
                                    " from Payments where InvoiceNumber = " + invoiceNumber + 
                                    " group by InvoiceNumber";


            SqlDataReader reader = null;
            String totalPaymentsMadeStr = "";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, conn);
                cmd.CommandType = CommandType.Text;
                reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();

                    // Column 1 is the SUM alias. Its value comes back as the string from
                    // GetDecimalOrNull.
                    totalPaymentsMadeStr = DataReaderUtils.GetDecimalOrNull(reader, 1);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the reader
                if (reader != null)
                {
                    // The reader is closed before the connection, in finally, so both are released
                    // even after an exception.
                    reader.Close();
                }
                //close the sql connection
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return totalPaymentsMadeStr;
        }

        /// <summary>
        /// Numeric form of getTotalPaymentsByInvoiceNumber: the same query, but the result is
        /// converted to double, and 0 is returned when there are no payments or on error.
        /// </summary>
        public static double getTotalPaymentsByInvoiceNumber_Double(long invoiceNumber)
        {
            String selectStatement = "select InvoiceNumber, " +
                                         "SUM(AmountReceived) As TotalPaymentsMade" +
                                    " from Payments where InvoiceNumber = " + invoiceNumber +
                                    " group by InvoiceNumber";


            
            double totalPaymentsMade = 0;

            SqlDataReader reader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, conn);
                cmd.CommandType = CommandType.Text;
                reader = cmd.ExecuteReader();

                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    reader.Read();

                    totalPaymentsMade = Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(reader, 1));
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                //close the reader
                if (reader != null)
                {
                    reader.Close();
                }
                //close the sql connection
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return totalPaymentsMade;
        }


        /// <summary>
        /// Loads the company details from the primary user's Account row. Because of select *,
        /// columns 0 to 8 are mapped by position as AccountNumber, CompanyName, Street, City,
        /// State, Zip, Country, Phone, Fax. Adding or reordering Account columns before these would
        /// shift the mapping. With no row, an empty CompanyProfile is returned and a console line
        /// is written.
        /// </summary>
        public static CompanyProfile getCompanyProfile_UserprofileDB()
        {
            String primaryUsername = getPrimaryUsername();

            String selectStatement = "select *" +
                                 "  from Account" +
                                 "  where Username = @Username";

            CompanyProfile companyProfile = new CompanyProfile();

            try
            {
                userProfile_conn = UserProfileDatabase.GetConnection();
                userProfile_conn.Open();

                SqlCommand cmd = new SqlCommand(selectStatement, userProfile_conn);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@Username", primaryUsername ?? "");
                SqlDataReader reader = cmd.ExecuteReader();


                // Call Read before accessing data.
                if (reader.HasRows)
                {
                    // Only the first matching Account row is read, so duplicate usernames are
                    // ignored.
                    reader.Read();
                    
                    companyProfile.setAccountNumber(DataReaderUtils.GetInt64OrNull(reader, 0));
                    companyProfile.setCompanyName(DataReaderUtils.GetStringOrNull(reader, 1));
                    companyProfile.setStreet(DataReaderUtils.GetStringOrNull(reader, 2));
                    companyProfile.setCity(DataReaderUtils.GetStringOrNull(reader, 3));
                    companyProfile.setState(DataReaderUtils.GetStringOrNull(reader, 4));
                    companyProfile.setZip(DataReaderUtils.GetStringOrNull(reader, 5));
                    companyProfile.setCountry(DataReaderUtils.GetStringOrNull(reader, 6));
                    companyProfile.setPhone(DataReaderUtils.GetStringOrNull(reader, 7));
                    companyProfile.setFax(DataReaderUtils.GetStringOrNull(reader, 8));
                    
                    
                }
                else
                {
                    System.Console.WriteLine("No rows found for Account");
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
                //close the sql connection
                if (userProfile_conn != null)
                {
                    userProfile_conn.Close();
                }
            }
            return companyProfile;
        }
    }
}
