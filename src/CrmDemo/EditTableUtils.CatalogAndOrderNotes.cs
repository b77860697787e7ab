/*
 * Writes notes for CRM records (opportunities, vendors, products, solutions, cases, price books,
 * quotes, sales orders, invoices and calendar entries) by calling one SQL Server stored procedure
 * per action. Every method follows the same path: it puts a connection from
 * CrmDatabase.GetConnection into the class's shared conn field, builds a StoredProcedure
 * SqlCommand, binds named parameters, opens the connection, runs ExecuteReader and closes both
 * objects in finally. Every create method adds an Int output parameter @NoteId, update methods
 * send the note id as input, and delete methods send only the note id. Outside createCalendarNote,
 * the author comes from Constants.USERID and title and content pass through
 * StringUtils.dbNullIfNull. Errors raised inside the try appear only as a MessageBox, and every
 * method returns void.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;

using CrmDemo;


namespace CrmDemo
{
    static partial class EditTableUtils
    {
        public static void updateOpportunityNote(long opportunityId, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            // GetConnection runs before the try, so an exception from it goes straight to the
            // caller rather than to the message box. Its result is stored in the class-wide conn
            // field, which finally reads back.
            conn = CrmDatabase.GetConnection();
            // Declared outside the try so that finally can see it. It stays null if Open or
            // ExecuteReader throws, which is why finally checks it before closing.
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEOPPORTUNITYNOTE", conn);
                // With StoredProcedure, the command text is taken as a procedure name and
                // parameters are matched by name. The order of the Add calls therefore does not
                // have to follow the procedure's parameter list.
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@OpportunityId", opportunityId));
                // The author sent with the note is whatever Constants.USERID holds at the moment
                // of the call. Changing who is recorded means changing that value or this binding.
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                // A SqlParameter whose Value is a C# null is sent without a value, so SQL NULL has
                // to be passed as DBNull.Value. For that reason the title and content strings go
                // through StringUtils.dbNullIfNull before binding.
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                // Open comes only after the command is fully built. On a connection that is
                // already open it throws InvalidOperationException, which the catch below turns
                // into a message box.
                conn.Open();
                // Runs the procedure. The reader is never read from and is kept only so that
                // finally can close it.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                // Any failure from Open, parameter binding or the procedure is shown to the user
                // and swallowed. The method then returns normally, so callers get no exception to
                // react to.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closing here releases both objects on success and after a caught exception
                // alike. The null checks cover a reader that was never created.
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void deleteOpportunityNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEOPPORTUNITYNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                // noteId is an int, so @NoteId is inferred as SQL Int.
                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                // A failed delete is visible only as this message box. To the caller, a deleted
                // note and a failed call look the same.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createVendorNote(long vendorId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTVENDORNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@VendorId", vendorId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                // The (name, SqlDbType) constructor sets the type without a value. The Int type
                // has to be given explicitly because there is no value to infer it from.
                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                // With Direction set to Output, nothing is sent in for @NoteId, and SqlClient
                // stores what the procedure returns in outputParam.Value.
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                // With ExecuteReader, output parameter values are filled in only after the reader
                // has been closed, not while it is still open.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                // As in the other writes, an error from the insert becomes a message box and the
                // method returns as usual.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Runs on both paths, so the shared conn field is closed after every attempt that
                // got past GetConnection.
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updateVendorNote(long vendorId, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEVENDORNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@VendorId", vendorId));
                // The value passed as @WrittenBy on an edit is Constants.USERID at the time of the
                // edit.
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                // Only the procedure's side effect matters here. Nothing from the reader is
                // consumed before finally closes it.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void deleteVendorNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEVENDORNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                // Executes the delete. Whatever the procedure returns is dropped when finally
                // closes the reader.
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                // Caught instead of thrown, so a failed vendor note delete shows up only as this
                // dialog.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createProductNote(long productId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTPRODUCTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                // An output-only parameter: no value is supplied, so the SqlDbType given here is
                // the only type information SqlClient has for it.
                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                // Open comes directly before execution, so the connection is held open only for
                // this one call.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updateProductNote(long productId, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEPRODUCTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@ProductId", productId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                // Runs the update. No row count or output value is returned to the caller.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        /// <summary>
        /// Deletes a product note through dbo.P_DELETEPRODUCTNOTE, identified by note id alone.
        /// </summary>
        public static void deleteProductNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEPRODUCTNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                // Swallows the error after showing it, so callers continue as if nothing was
                // thrown.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createSolutionNote(long solutionNumber, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTSOLUTIONNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@SolutionNumber", solutionNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                // Same output @NoteId registration as the other inserts. Because it is Output
                // rather than InputOutput, no id is sent in.
                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createCalendarNote(int userId, string noteContent, DateTime created)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_InsertCalendarNote", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@UserId", userId));
                // noteContent is bound as given, without StringUtils.dbNullIfNull, unlike the
                // content in every other method here.
                cmd.Parameters.Add(new SqlParameter("@NoteContent", noteContent));
                // created is a DateTime, so SqlClient infers SQL DateTime. Values outside that
                // type's range, such as DateTime.MinValue, fail when the command runs and end up
                // in the message box.
                cmd.Parameters.Add(new SqlParameter("@Created", created));

                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updateSolutionNote(long solutionNumber, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATESOLUTIONNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@SolutionNumber", solutionNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                // Runs the solution note update. Errors from here on are reported only through the
                // catch below.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        /// <summary>
        /// Opens the given connection only when its State is Closed, so calling it on an open
        /// connection does nothing instead of raising the InvalidOperationException a second Open
        /// would. The parameter named conn hides the class's shared conn field inside this method,
        /// so only the connection passed in is touched. Any other state, such as Broken or
        /// Connecting, is left as is. A null argument throws NullReferenceException on the State
        /// read.
        /// </summary>
        public static void openConnectionIfClosed(SqlConnection conn)
        {
            if (conn.State == ConnectionState.Closed)
                conn.Open();
        }


        /// <summary>
        /// Deletes a solution note through dbo.P_DELETESOLUTIONNOTE by note id. It calls conn.Open
        /// directly rather than openConnectionIfClosed, so GetConnection must return a closed
        /// connection for the call to get past Open.
        /// </summary>
        public static void deleteSolutionNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETESOLUTIONNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createCaseNote(long caseNumber, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTCASENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@CaseNumber", caseNumber));
                // As in every method except createCalendarNote, the author is taken from
                // Constants.USERID.
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updateCaseNote(long caseNumber, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATECASENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@CaseNumber", caseNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                // A failed case note update is reported through this dialog and then swallowed.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void deleteCaseNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETECASENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // The shared conn field is closed here. A later call replaces it again with a new
                // GetConnection result.
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createPriceBookNote(long priceBookId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTPRICEBOOKNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                // The insert runs here, and output parameter values become available only after
                // finally closes the reader.
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updatePriceBookNote(long priceBookId, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEPRICEBOOKNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        /// <summary>
        /// Deletes a price book note through dbo.P_DELETEPRICEBOOKNOTE by note id only.
        /// </summary>
        public static void deletePriceBookNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEPRICEBOOKNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createQuoteNote(long quoteNumber, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTQUOTENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@QuoteNumber", quoteNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updateQuoteNote(long quoteNumber, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATEQUOTENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@QuoteNumber", quoteNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void deleteQuoteNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETEQUOTENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createSalesOrderNote(long soNumber, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTSALESORDERNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@SONumber", soNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void updateSalesOrderNote(long soNumber, int noteId, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UPDATESALESORDERNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));
                cmd.Parameters.Add(new SqlParameter("@SONumber", soNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        /// <summary>
        /// Deletes a sales order note through dbo.P_DELETESALESORDERNOTE, passing only the note id.
        /// </summary>
        public static void deleteSalesOrderNote(int noteId)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_DELETESALESORDERNOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@NoteId", noteId));

                conn.Open();
                rdr = cmd.ExecuteReader();
            }

            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }

        public static void createInvoiceNote(long invoiceNumber, string writtenBy, string noteTitle, string noteContent)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_INSERTINVOICENOTE", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                cmd.Parameters.Add(new SqlParameter("@WrittenBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@NoteTitle", StringUtils.dbNullIfNull(noteTitle)));
                cmd.Parameters.Add(new SqlParameter("@NoteContent", StringUtils.dbNullIfNull(noteContent)));

                SqlParameter outputParam = new SqlParameter("@NoteId", System.Data.SqlDbType.Int);
                outputParam.Direction = System.Data.ParameterDirection.Output;
                cmd.Parameters.Add(outputParam);

                conn.Open();
                rdr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                // As with every other write in this class, the exception ends here and the caller
                // sees a normal return.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closes the shared connection field and, if one was created, the reader,
                // whichever way the try block ended.
                if (conn != null)
                    conn.Close();

                if (rdr != null)
                    rdr.Close();
            }
        }
    }
}
