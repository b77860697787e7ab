/*
 * Runs the program's CRM write operations as static methods that each make one stored procedure
 * call: campaign run statistics, password changes in both the CRM and the user profile database,
 * campaign member status, and creating, updating and deleting notes attached to records of many
 * modules. Each method follows the same steps: get a connection into a class-level field, build a
 * StoredProcedure command with named parameters, open the connection, execute, then close
 * everything in finally. deleteNote is the one entry point that maps a module name to the matching
 * delete method. Most methods show failures in a message box and return normally, only the two
 * password methods rethrow, and only updateCampaignStats returns a result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;


namespace CrmDemo
{
    static partial class EditTableUtils
    {
        //Update CampaignStatus
        public static bool updateCampaignStats(long campaignId, DateTime lastRunDate, int delivered, int bounces, int unsent, int totalEmailsSent)
        {
            // conn is a static field shared by every method in this class. Each call replaces it,
            // so two of these methods must not run at the same time, or one could close the
            // connection the other is using.
            conn = CrmDatabase.GetConnection();
            bool isUpdated = false;

            SqlDataReader dr = null;
            try
            {
                // The procedure name includes the dbo schema, so SQL Server finds it in dbo
                // whatever the default schema of the signed-in login is.
                SqlCommand cmd = new SqlCommand("dbo.P_UpdateCampaignStatus", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // SqlParameter infers a SQL datetime from a DateTime value, and that type cannot
                // hold dates before 1753. An unset DateTime (DateTime.MinValue) fails when the
                // command runs, the catch shows the error, and the method returns false.
                cmd.Parameters.Add(new SqlParameter("@LastRunDate", lastRunDate));
                // The counts are sent separately, and nothing here checks that they agree with
                // each other. For example, delivered 90, bounces 5 and unsent 5 with
                // totalEmailsSent 120 are sent exactly as given.
                cmd.Parameters.Add(new SqlParameter("@Delivered", delivered));
                cmd.Parameters.Add(new SqlParameter("@Bounces", bounces));
                cmd.Parameters.Add(new SqlParameter("@Unsent", unsent));
                cmd.Parameters.Add(new SqlParameter("@TotalEmailsSent", totalEmailsSent));
                // The audit column is always filled with the fixed Constants.USERID, whoever is
                // signed in.
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID)); //Putting Default UserId
                // SqlClient matches stored procedure parameters by name, so the order they are
                // added in does not matter.
                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                
                conn.Open();
                // The reader only makes the procedure run; no rows are read from it. If the
                // procedure updates one campaign row, RecordsAffected is 1 and the method returns
                // true.
                dr = cmd.ExecuteReader();
                // RecordsAffected counts rows changed by the procedure's insert, update and delete
                // statements, and is -1 when it changed none. So true means at least one row
                // changed, not merely that the procedure ran.
                if (dr.RecordsAffected > 0)
                    isUpdated = true;
            }
            catch (Exception ex)
            {
                // Every failure (opening the connection, a missing procedure, a SQL error) ends
                // here. The user sees the message and the method returns false instead of
                // throwing.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed whether the call succeeded or failed, so the shared
                // field is left closed and the next method can open it again.
                if (conn != null) conn.Close();
                // Both Close calls are guarded because the try can fail early. For example, if
                // conn.Open throws, ExecuteReader never runs and dr is still null.
                if (dr != null) dr.Close();
            }
            // false covers both a failed call and a successful call that touched no rows. Callers
            // cannot tell these apart.
            return isUpdated;
        }

        /// <summary>
        /// Sets the password in the CRM database only. updatePassword_UserProfileDB must be called
        /// separately to keep the two stores matching. Nothing here links the two calls, so if one
        /// fails the other is not rolled back.
        /// </summary>
        public static void updatePassword_CrmDB(string username, string password)
        {
            // Only @Username and @Password are sent, so the procedure decides which row that
            // username selects. The method returns nothing, so success shows only as the absence
            // of an exception.
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                // Both databases have a procedure named P_UpdatePassword. Which one runs depends
                // only on the connection, and here that is conn from CrmDatabase.
                SqlCommand cmd = new SqlCommand("dbo.P_UpdatePassword", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@Username", username));
                cmd.Parameters.Add(new SqlParameter("@Password", password));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                // Errors are shown and then rethrown, so the caller can tell whether the password
                // actually changed.
                System.Windows.MessageBox.Show(ex.Message);
                // A bare throw rethrows the same exception with its original stack trace, and the
                // finally block still runs first, so the connection is closed before the exception
                // reaches the caller.
                throw;
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Sets the password in the user profile database. That database uses its own shared
        /// userProfile_conn field, so this can use a different server from the CRM methods.
        /// </summary>
        public static void updatePassword_UserProfileDB(string username, string password, long primaryUserAccountNumber, bool isPrimaryUser)
        {
            // userProfile_conn is shared like conn. Overlapping calls to this method would replace
            // each other's connection.
            userProfile_conn = UserProfileDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UpdatePassword", userProfile_conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@Username", username));
                cmd.Parameters.Add(new SqlParameter("@Password", password));
                // The profile procedure also needs the primary account number and whether this
                // user is the primary one. The CRM procedure of the same name takes only the
                // username and password.
                cmd.Parameters.Add(new SqlParameter("@PrimaryUserAccountNumber", primaryUserAccountNumber));
                // SqlClient infers the parameter types from the values: isPrimaryUser is sent as a
                // bit and primaryUserAccountNumber, a long, as a bigint.
                cmd.Parameters.Add(new SqlParameter("@IsPrimaryUser", isPrimaryUser));
                
                userProfile_conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                throw;
            }
            finally
            {
                // Only userProfile_conn is closed here, so the CRM connection in conn, which other
                // methods in this class use, is not affected by this call.
                if (userProfile_conn != null) userProfile_conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Sends a note deletion to the procedure for the given module. module must match a case
        /// label exactly, including letter case, for example "SalesOrder" and not "salesorder".
        /// </summary>
        public static void deleteNote(String module, int noteId)
        {
            // A null or unrecognised module matches no case, so nothing is deleted and no error is
            // shown.
            switch (module)
            {
                // Each case only passes noteId on. For example, deleteNote("Task", 42) calls
                // deleteTaskNote(42), which runs P_DELETETASKNOTE with @NoteId set to 42.
                case "Lead":
                    {
                        deleteLeadNote(noteId);
                        break;
                    }
                // Every delete method receives only the note id, not the id of the record that
                // owns the note, so within a module's procedure the note id alone picks the note
                // to delete.
                case "Contact":
                    {
                        deleteContactNote(noteId);
                        break;
                    }
                case "Account":
                    {
                        deleteAccountNote(noteId);
                        break;
                    }
                case "Opportunity":
                    {
                        deleteOpportunityNote(noteId);
                        break;
                    }
                case "Campaign":
                    {
                        deleteCampaignNote(noteId);
                        break;
                    }
                case "Case":
                    {
                        deleteCaseNote(noteId);
                        break;
                    }
                case "Solution":
                    {
                        deleteSolutionNote(noteId);
                        break;
                    }
                case "Product":
                    {
                        deleteProductNote(noteId);
                        break;
                    }
                case "Vendor":
                    {
                        deleteVendorNote(noteId);
                        break;
                    }
                case "Task":
                    {
                        deleteTaskNote(noteId);
                        break;
                    }
                case "Event":
                    {
                        deleteEventNote(noteId);
                        break;
                    }
                case "Call":
                    {
                        deleteCallNote(noteId);
                        break;
                    }
                case "PriceBook":
                    {
                        deletePriceBookNote(noteId);
                        break;
                    }
                case "Quote":
                    {
                        deleteQuoteNote(noteId);
                        break;
                    }
                case "SalesOrder":
                    {
                        deleteSalesOrderNote(noteId);
                        break;
                    }
                case "Invoice":
                    {
                        deleteInvoiceNote(noteId);
                        break;
                    }
                case "PurchaseOrder":
                    {
                        // The delete methods called here catch their own errors and only show
                        // them, so deleteNote returns normally even when the procedure failed and
                        // no note was removed.
                        deletePurchaseOrderNote(noteId);
                        break;
                    }
            }
        }

        /// <summary>
        /// Deletes one lead note by id through P_DELETELEADNOTE; deleteNote sends its "Lead" case
        /// here. Any failure is shown in a message box and swallowed, so the caller gets no signal
        /// that it failed.
        /// </summary>
        public static void deleteLeadNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETELEADNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // noteId is an int variable, so C# picks the SqlParameter(string, object)
                // constructor and the value is sent. A literal 0 written here instead would match
                // the (string, SqlDbType) constructor and send no value.
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                // Any result set the procedure returns is never read and is thrown away when the
                // reader is closed in finally.
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }
        /**
         * Account
         * create/update/delete note.
         */
        public static void createAccountNote(long accountId, String writtenBy, String noteTitle, String noteContent)
        {
            // Creates a note on an account. @WrittenBy is always Constants.USERID, taken from the
            // application and not from the caller.
            conn = CrmDatabase.GetConnection();

            // dr starts as null so the finally block can tell whether ExecuteReader was reached
            // before it tries to close the reader.
            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTACCOUNTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                // Title and content go through StringUtils.dbNullIfNull. If the value of a
                // SqlParameter is plain null, SqlClient sends no value at all, and the procedure
                // then fails unless it declares a default.
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                // An output parameter carries no input value, so its SQL type has to be given
                // here. The procedure expects an @NoteId slot to write the new note's id into.
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                // With ExecuteReader, output parameter values such as @NoteId are filled in only
                // after the reader is closed, so any code that reads @NoteId has to come after
                // dr.Close.
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                // A failed insert is reported only through this message box. The method returns
                // normally, so the caller cannot tell whether a note was created.
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Updates an existing note. noteId picks the row and accountId is sent alongside it. Title
        /// and content follow the same null handling as on insert.
        /// </summary>
        public static void updateAccountNote(long accountId, int noteId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                // This runs the account update procedure. It sends the same parameters as
                // createAccountNote but with @NoteId as an input value rather than an output slot.
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEACCOUNTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // These parameters are bound by name, so their order differs from the insert
                // method without any effect.
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one campaign note through P_DELETECAMPAIGNNOTE. deleteNote uses this method for
        /// the "Campaign" module.
        /// </summary>
        public static void deleteCampaignNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECAMPAIGNNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one account note by id through P_DELETEACCOUNTNOTE; deleteNote sends its
        /// "Account" case here. Errors are shown and not passed on, as in the other delete methods.
        /// </summary>
        public static void deleteAccountNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEACCOUNTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void createCallNote(long callId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTCALLNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@CallId", callId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex) {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void updateCallNote(long callId, int noteId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATECALLNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@CallId", callId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one call note by id through P_DELETECALLNOTE; deleteNote sends its "Call" case
        /// here.
        /// </summary>
        public static void deleteCallNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECALLNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void createEventNote(long eventId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTEVENTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@EventId", eventId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void updateEventNote(long eventId, int noteId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEEVENTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@EventId", eventId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one event note by id through P_DELETEEVENTNOTE; deleteNote sends its "Event"
        /// case here.
        /// </summary>
        public static void deleteEventNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEEVENTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void createTaskNote(long taskId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTTASKNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@TaskId", taskId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void updateTaskNote(long taskId, int noteId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATETASKNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@TaskId", taskId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one task note by id through P_DELETETASKNOTE; deleteNote sends its "Task" case
        /// here.
        /// </summary>
        public static void deleteTaskNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETETASKNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        //Contact

        public static void createContactNote(long contactId, String writtenBy, String noteTitle, String noteContent)
        {
            // Creates a note on a contact, with @ContactId as the owner key.
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTCONTACTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        public static void updateContactNote(long contactId, int noteId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATECONTACTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@ContactId", contactId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one contact note by id through P_DELETECONTACTNOTE; deleteNote sends its
        /// "Contact" case here.
        /// </summary>
        public static void deleteContactNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECONTACTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        //************
        //Campaign
        //************
        #region "Campaign"
        /**
         * Campaign
         * create/update/delete note.
         */
        public static void createCampaignNote(long campaignId, String writtenBy, String noteTitle, String noteContent)
        {
            // Creates a note on a campaign, with @CampaignId as the owner key.
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTCAMPAIGNNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Sets the status of one campaign member. memberStatus is sent as given, so a null string
        /// sends no value; it is not converted to DBNull here.
        /// </summary>
        public static void updateCampaignMemberStatus(long memberId, string memberStatus)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATECAMPAIGNMEMBERSTATUS", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // memberId picks the member row. Nothing here checks which status strings are
                // allowed; the procedure decides whether a value is accepted.
                cmd.Parameters.Add(new SqlParameter("@MemberId", memberId));
                cmd.Parameters.Add(new SqlParameter("@MemberStatus", memberStatus));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Updates a campaign note. The parameter names must match the procedure's declared names
        /// exactly, because SqlClient binds them by name.
        /// </summary>
        public static void updateCampaignNote(long campaignId, int noteId, String writtenBy, String noteTitle, String noteContent)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATECAMPAIGNNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // @NoteId picks the campaign note to change, and @CampaignId is sent alongside it
                // as a bigint because campaignId is a long.
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@CampaignId", campaignId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Deletes one campaign note by id through P_DELETECAMPAIGNNOTE, with the same parameter
        /// and error handling as the other note deletes.
        /// </summary>
        public static void deleteCampaigntNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECAMPAIGNNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                conn.Open();
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dr != null) dr.Close();
            }
        }
#endregion

        /**
         * Opportunity
         * create/update/delete note.
         */
        public static void createOpportunityNote(long opportunityId, String writtenBy, String noteTitle, String noteContent)
        {
            // Creates a note on an opportunity, with @OpportunityId as the owner key. Errors are
            // shown to the user and not passed back to the caller.
            conn = CrmDatabase.GetConnection();

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTOPPORTUNITYNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));
                // As in the other inserts, the output slot is declared as an Int with no input
                // value, and the procedure fills it with the new note's id.
                cmd.Parameters.Add(new SqlParameter("@NoteId", System.Data.SqlDbType.Int)).Direction = System.Data.ParameterDirection.Output;
                conn.Open();
                // An error raised inside the procedure comes out of ExecuteReader as an exception,
                // and the catch below handles it.
                dr = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null) conn.Close();
                // The finally block also runs after the catch has shown an error, so this method
                // never returns with its connection still open.
                if (dr != null) dr.Close();
            }
        }
    }
}
