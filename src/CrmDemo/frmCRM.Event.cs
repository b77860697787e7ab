/*
 * Loads the notes attached to one record of a given kind (campaign, opportunity, vendor, product,
 * solution, case, price book, quote, sales order, invoice, purchase order, task, event or call)
 * into the form's note panel, one NoteControl per database row. Each loader empties
 * flpNoteControlViewer and the noteControls list. It then runs a parameterized query against its
 * own note table, joined to UserAccount for the author's name, and for every row builds a control,
 * fills it, records it in noteControls, passes it to registerNoteEvents and adds it to the panel.
 * All loaders share the form's conn field, opening it at the start and closing it in finally, and
 * they report exceptions in a message box instead of rethrowing. The solution loader also
 * refreshes two comment count labels, and a click handler swaps the "add a title" label for the
 * title entry fields.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using CrmDemo.Controls;
using System.Linq;
namespace CrmDemo
{
    public partial class frmCRM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaces whatever notes the panel shows with the notes of the given campaign, newest
        /// modification first. Zero matching rows leaves the panel empty and shows no message; each
        /// matching row becomes one NoteControl. The other loadAll...Note methods below repeat
        /// these steps and differ only in table, key column and parameter name, so a change to the
        /// pattern here usually has to be made in each of them as well.
        /// </summary>
        private void loadAllCampaignNote(long campaignId)
        {
            // Both collections are cleared before any row is read so that noteControls and the
            // panel hold the same controls in the same order. Skipping either clear would mix
            // controls left over from the previously shown record with the new ones.
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // The left outer join keeps notes whose WrittenBy has no matching UserAccount row
            // instead of dropping them. For those notes the concatenated WrittenBy column normally
            // comes back NULL. Ordering by Modified desc puts the most recently changed note at
            // index 0. CampaignId (ordinal 1) and Created (ordinal 5) are selected but not read
            // below.
            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.CampaignId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " CampaignNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.CampaignId = @campaignId" +
            " order by Modified desc";

            // Every exception raised from here on is shown to the user and swallowed, so a caller
            // cannot tell a failed load from a campaign that has no notes.
            try
            {
                // conn is a form field shared by every loader, not a local variable. Each method
                // stores a new connection from CrmDatabase in it, opens it, and closes it in
                // finally before returning.
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                // AddWithValue infers the SQL type from the argument, so a long campaignId is sent
                // as bigint. The id travels as a parameter and is never concatenated into the SQL
                // text.
                Cmd.Parameters.AddWithValue("@campaignId", campaignId);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                // currIndex numbers the controls in reading order. With three matching notes the
                // controls get 0, 1 and 2, which are also their positions in noteControls because
                // that list was just emptied.
                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // These ordinals follow the select list: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4 NoteContent,
                    // 6 Modified. Inserting or moving a column in the query shifts them.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    // The reader was opened without sequential access, so the columns of the
                    // current row can be read in any order, as here, where ordinal 4 is read
                    // before 3 and 2.
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    // The control goes into noteControls and through registerNoteEvents before it
                    // is placed in the panel, so registerNoteEvents has already run on it when it
                    // is shown.
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                // SqlException covers failures reported by the data provider, for example while
                // opening the connection or running the query. The message is shown, and any
                // controls added before the failure stay in the panel.
                MessageBox.Show(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                // This handler and the SqlException handler come before catch (Exception) because
                // C# requires more specific exception types to precede a more general one. All
                // three handlers currently do the same thing.
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception ends up here, including one thrown by a NoteControl setter
                // or by registerNoteEvents partway through the rows.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after success and after any handled exception. The null check skips Close
                // only when conn holds no object at all.
                if (conn != null)
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as loadAllCampaignNote, reading OpportunityNote rows whose OpportunityId
        /// matches. Afterwards the panel holds only this opportunity's notes, newest modification
        /// first.
        /// </summary>
        private void loadAllOpportunityNote(long opportunityId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // Every loader's select list has the same shape: NoteId, owner key, WrittenBy,
            // NoteTitle, NoteContent, Created, Modified. The row-reading block is therefore the
            // same in each method, and only the key column at ordinal 1 changes.
            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.OpportunityId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " OpportunityNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.OpportunityId = @opportunityId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                // The connection is opened after the panel is cleared. If opening fails, the
                // exception is reported and the panel stays empty rather than keeping the previous
                // record's notes.
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                // The parameter name must match @opportunityId in the where clause exactly. If it
                // does not, ExecuteReader throws a SqlException, which is reported through the
                // message box like any other failure.
                Cmd.Parameters.AddWithValue("@opportunityId", opportunityId);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }


        /// <summary>
        /// Loads the vendor's notes into the panel. A vendorId with no notes simply leaves both the
        /// panel and noteControls empty.
        /// </summary>
        private void loadAllVendorNote(long vendorId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.VendorId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " VendorNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.VendorId = @vendorId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@vendorId", vendorId);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                // Read returns false once the rows are exhausted, so the loop body runs once per
                // note of this vendor and stops without an extra iteration.
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in ProductNote.
        /// </summary>
        private void loadAllProductNote(long productId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // Only ProductNote rows whose ProductId equals the argument reach the reader. Notes
            // belonging to other products are filtered out by the database, not in this code.
            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.ProductId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " ProductNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.ProductId = @productId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@productId", productId);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                // currIndex restarts at zero on every call, so these indexes are positions in the
                // current list rather than anything stored in the database. The note's own key is
                // set separately through setNoteId.
                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }


        /// <summary>
        /// Besides listing the solution's notes, this loader also writes a comment count into
        /// fvh_NoOfComments and fv_NoOfComments. It is the only loader in this file that updates
        /// anything besides the note panel.
        /// </summary>
        private void loadAllSolutionNote(long solutionNumber)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.SolutionNumber, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " SolutionNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.SolutionNumber = @solutionNumber" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@solutionNumber", solutionNumber);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;

                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }

                // The count is fetched through EditTableUtils after the reader loop has finished,
                // and it is looked up with the form's moduleId field rather than the
                // solutionNumber argument. The 0 assigned first is overwritten by that call.
                int noOfComments = 0;
                noOfComments = EditTableUtils.getNoOfCommentsBySolutionNumber(moduleId);
                // Both labels receive the same text; for example, a count of 4 shows "4" in each.
                // If any earlier step throws, these lines are skipped and both labels keep the
                // value from the previous load.
                fvh_NoOfComments.setFieldValueLabel(noOfComments.ToString());
                fv_NoOfComments.setFieldValueLabel(noOfComments.ToString());
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Lists CaseNote rows whose CaseNumber matches. Unlike loadAllSolutionNote, it leaves
        /// every count label unchanged.
        /// </summary>
        private void loadAllCaseNote(long caseNumber)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.CaseNumber, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " CaseNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.CaseNumber = @caseNumber" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@caseNumber", caseNumber);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    // currIndex++ hands the current value to the constructor and increments
                    // afterwards, so the first case note gets 0 and the next one gets 1.
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in PriceBookNote and matched on
        /// PriceBookId.
        /// </summary>
        private void loadAllPriceBookNote(long priceBookId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.PriceBookId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " PriceBookNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.PriceBookId = @priceBookId" +
            " order by Modified desc";

            // Nothing before this try can throw except the string concatenation, so every database
            // failure in this method goes through the handlers below.
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@priceBookId", priceBookId);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                // Because the panel and noteControls are both filled inside this loop, an
                // exception on the fifth row, for example, leaves four controls in each.
                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }



        /// <summary>
        /// Same steps as the loaders above, for notes stored in QuoteNote and matched on
        /// QuoteNumber.
        /// </summary>
        private void loadAllQuoteNote(long quoteNumber)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.QuoteNumber, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " QuoteNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.QuoteNumber = @quoteNumber" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                // The quoteNumber value is passed unchanged. No range check is made, so a number
                // that matches no quote just yields an empty panel.
                Cmd.Parameters.AddWithValue("@quoteNumber", quoteNumber);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in SalesOrderNote.
        /// </summary>
        private void loadAllSalesOrderNote(long salesOrderId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // The owning column in SalesOrderNote is SONumber, while the parameter is named
            // @salesOrderId. The where clause ties the two names together, so renaming the
            // parameter means editing both this query and the AddWithValue call below.
            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.SONumber, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " SalesOrderNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.SONumber = @salesOrderId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@salesOrderId", salesOrderId);

                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in InvoiceNote and matched on
        /// InvoiceNumber.
        /// </summary>
        private void loadAllInvoiceNote(long invoiceNumber)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.InvoiceNumber, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " InvoiceNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.InvoiceNumber = @invoiceNumber" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@invoiceNumber", invoiceNumber);

                // ExecuteReader is called without a CommandBehavior, so the reader stays tied to
                // conn, and conn is released by the Close in finally.
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in PurchaseOrderNote and matched on
        /// PurchaseOrderId.
        /// </summary>
        private void loadAllPurchaseOrderNote(long purchaseOrderId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.PurchaseOrderId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " PurchaseOrderNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.PurchaseOrderId = @purchaseOrderId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@purchaseOrderId", purchaseOrderId);

                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    // As in every loader, one NoteControl is created per row even when its title,
                    // content or author is NULL. Whatever the GetStringOrNull helpers return for
                    // those columns is passed on to the setters.
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in TaskNote and matched on TaskId.
        /// </summary>
        private void loadAllTaskNote(long taskId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.TaskId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " TaskNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.TaskId = @taskId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@taskId", taskId);

                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                // Rows arrive newest Modified first, so the panel shows the most recently changed
                // task note at the top of its control order.
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in EventNote and matched on EventId.
        /// </summary>
        private void loadAllEventNote(long eventId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.EventId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " EventNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.EventId = @eventId" +
            " order by Modified desc";

            try
            {
                // Calling any loader replaces the panel contents wholesale. If two loaders run one
                // after the other, only the second record's notes remain.
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@eventId", eventId);

                // Execute reader to returns rows from the query
                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }
        }

        /// <summary>
        /// Same steps as the loaders above, for notes stored in CallNote and matched on CallId.
        /// </summary>
        private void loadAllCallNote(long callId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            string selectString =
            " Select " +
            " n.NoteId, " +
            " n.CallId, " +
            " ua.FirstName + ' ' + ua.LastName As WrittenBy, " +
            " n.NoteTitle," +
            " n.NoteContent, " +
            " n.Created, " +
            " n.Modified " +
            " from " +
            " CallNote n " +
            " left outer join UserAccount ua on n.WrittenBy = ua.UserId " +
            " where " +
            " n.CallId = @callId" +
            " order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand Cmd = new SqlCommand(selectString, conn);
                Cmd.CommandType = CommandType.Text;
                Cmd.Parameters.AddWithValue("@callId", callId);

                SqlDataReader rdr = Cmd.ExecuteReader();

                int currIndex = 0;
                while (rdr.Read())
                {
                    NoteControl nc = new NoteControl(currIndex++);
                    // Same ordinals as the select list above: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4
                    // NoteContent, 6 Modified.
                    nc.setNoteId(DataReaderUtils.GetInt32OrNull(rdr, 0));
                    nc.setNoteContentLabel(DataReaderUtils.GetStringOrNull(rdr, 4));
                    nc.setNoteTitleLabel(DataReaderUtils.GetStringOrNull(rdr, 3));
                    nc.setWrittenByLink(DataReaderUtils.GetStringOrNull(rdr, 2));
                    nc.setDateModifiedLabel(DataReaderUtils.GetDateTimeOrNull(rdr, 6));
                    noteControls.Add(nc);
                    registerNoteEvents(nc);
                    flpNoteControlViewer.Controls.Add(nc);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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
                    conn.Close();
            }

        }

        /// <summary>
        /// Clicking the "add a title" label hides that label and shows the title label and text box
        /// in its place. Nothing in this handler reverses the swap, so further clicks on the hidden
        /// label cannot occur until something else makes it visible again.
        /// </summary>
        private void lblAddaTitle_Click(object sender, EventArgs e)
        {
            lblAddaTitle.Visible = false;
            lblNoteTitle.Visible = true;
            txtNoteTitle.Visible = true;
        }
    }
}
