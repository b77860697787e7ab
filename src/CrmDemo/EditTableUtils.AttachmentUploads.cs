/*
 * Moves file contents between the application and the database. Each upload method opens its own
 * connection and passes a record key, file name, size and raw bytes to a per-entity stored
 * procedure. It then returns the integer id the procedure writes to an output parameter, or -1 on
 * any failure. The download methods run a stored procedure, take the first row's first column as
 * the file bytes, and write them over any existing file in a folder taken from application
 * settings. One method sets an attachment id on an expense row, and a name check refuses stored
 * receipt names that are rooted or contain dot-only segments; each database method opens and
 * closes its own connection, so no state carries between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CrmDemo
{
    static partial class EditTableUtils
    {
        public static int uploadSolutionFileToDatabase(long solutionNumber, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            // Starts as the failure sentinel, so any exit before a successful parse returns -1.
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADSOLUTIONATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                // SqlParameter(name, value) infers the SQL type from the .NET value: the long key
                // and size go as bigint, attachedBy as int and the byte array as varbinary. A null
                // fileName or bytes leaves that parameter without a value, which SQL Server treats
                // as not supplied. The call then fails unless the procedure gives it a default,
                // and the method returns -1.
                comm.Parameters.Add(new SqlParameter("@SolutionNumber", solutionNumber));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                // The output is typed Int to match the returned id; its Value is only filled in
                // once ExecuteNonQuery has returned.
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                // Going through ToString turns a DBNull output into an empty string, which
                // Convert.ToInt32 rejects with a FormatException, so the catch yields -1. A
                // returned id of 57 arrives as a boxed int, becomes "57" and parses to 57.
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                // Failures are only written to the console and never rethrown, so the caller
                // learns of them solely through the -1 return.
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                // conn is still null only when GetConnection itself threw; otherwise the
                // connection is closed here on both paths, including after a failed Open or
                // procedure call.
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadExpenseFileToDatabase(long expenseNumber, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UploadExpenseAttachment", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@ExpenseNumber", expenseNumber));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                // A DBNull or non-numeric @AttachmentId makes this conversion throw, and the catch
                // below turns that into -1.
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadCaseFileToDatabase(long caseNumber, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADCASEATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                // The key parameter name must match the one the procedure declares; a mismatch
                // makes the call fail and the method return -1.
                comm.Parameters.Add(new SqlParameter("@CaseNumber", caseNumber));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadPriceBookFileToDatabase(long priceBookId, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADPRICEBOOKATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@PriceBookId", priceBookId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadQuoteFileToDatabase(long quoteNumber, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADQUOTEATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@QuoteNumber", quoteNumber));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadSalesOrderFileToDatabase(long soNumber, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADSALESORDERATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@SONumber", soNumber));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadInvoiceFileToDatabase(long invoiceNumber, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADINVOICEATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@InvoiceNumber", invoiceNumber));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadPurchaseOrderFileToDatabase(long purchaseOrderId, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADPURCHASEORDERATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@PurchaseOrderId", purchaseOrderId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadTaskFileToDatabase(long taskId, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADTASKATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@TaskId", taskId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return attachmentId;
        }
        public static int uploadEventFileToDatabase(long eventId, string fileName, long size, int attachedBy, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADEVENTATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EventId", eventId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@AttachedBy", attachedBy));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@AttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        public static int uploadLeadEmailAttachmentToDatabase(long emailId, string fileName, long size, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADLEADEMAILATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EmailId", emailId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                // The name differs from the record uploads' output parameter and must match the
                // procedure's declared name, or the call fails and -1 is returned.
                SqlParameter output = new SqlParameter("@EmailAttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        public static int uploadContactEmailAttachmentToDatabase(long emailId, string fileName, long size, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADCONTACTEMAILATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EmailId", emailId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@EmailAttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                // A DBNull output reaches Convert.ToInt32 as an empty string and throws, so the
                // result is -1 rather than 0.
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        /// <summary>
        /// Quote email attachments go through P_UPLOADQUOTEEMAILATTACHMENT; the result is the new
        /// id or -1.
        /// </summary>
        public static int uploadQuoteEmailAttachmentToDatabase(long emailId, string fileName, long size, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADQUOTEEMAILATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EmailId", emailId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@EmailAttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        /// <summary>
        /// Invoice email attachments go through P_UPLOADINVOICEEMAILATTACHMENT; the result is the
        /// new id or -1.
        /// </summary>
        public static int uploadInvoiceEmailAttachmentToDatabase(long emailId, string fileName, long size, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADINVOICEEMAILATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EmailId", emailId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@EmailAttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        /// <summary>
        /// Sales order email attachments go through P_UPLOADSALESORDEREMAILATTACHMENT; the result
        /// is the new id or -1.
        /// </summary>
        public static int uploadSalesOrderEmailAttachmentToDatabase(long emailId, string fileName, long size, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADSALESORDEREMAILATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EmailId", emailId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@EmailAttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        /// <summary>
        /// Purchase order email attachments go through P_UPLOADPURCHASEORDEREMAILATTACHMENT; the
        /// result is the new id or -1.
        /// </summary>
        public static int uploadPurchaseOrderEmailAttachmentToDatabase(long emailId, string fileName, long size, byte[] bytes)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            int attachmentId = -1;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_UPLOADPURCHASEORDEREMAILATTACHMENT", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@EmailId", emailId));
                comm.Parameters.Add(new SqlParameter("@FileName", fileName));
                comm.Parameters.Add(new SqlParameter("@Size", size));
                comm.Parameters.Add(new SqlParameter("@Blob", bytes));
                SqlParameter output = new SqlParameter("@EmailAttachmentId", SqlDbType.Int);
                output.Direction = ParameterDirection.Output;
                comm.Parameters.Add(output);
                comm.ExecuteNonQuery();
                attachmentId = Convert.ToInt32(output.Value.ToString());
                conn.Dispose();
                comm.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                attachmentId = -1;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

            }
            return attachmentId;
        }
        /// <summary>
        /// Writes the stored logo into the folder named by the LogoPath setting under the fixed
        /// name Constants.LOGO. It returns nothing and reports no failure to its caller.
        /// </summary>
        public static void downloadLogoToDefaultFolder()
        {
            string targetFolderPath = Properties.Settings.Default.LogoPath;
            downloadLogoFromDatabase(targetFolderPath);
        }
        private static void downloadLogoFromDatabase(string targetFolderPath)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            SqlDataReader oRead = null;

            byte[] oFile = null;
            string fullFileName;
            string fileName = "";

            System.IO.FileStream fs = null;
            System.IO.BinaryWriter bw = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_DownloadLogo", conn);
                comm.CommandType = CommandType.StoredProcedure;

                // P_DownloadLogo takes no parameters; only the first row's first column is used,
                // and any further rows or columns are ignored.
                oRead = comm.ExecuteReader();
                // With no rows nothing is written, so any logo file already in the folder stays as
                // it was.
                if (oRead.HasRows)
                {
                    oRead.Read();
                    // A NULL logo column also skips the write and leaves the earlier file
                    // untouched.
                    if (oRead.GetValue(0) != DBNull.Value)
                    {
                        oFile = (byte[])oRead.GetValue(0);
                        fullFileName = Constants.LOGO;
                        // The reader is closed once the bytes are in memory, before the file is
                        // opened.
                        oRead.Close();

                        int arraySize = 100;

                        byte[] outByte = new byte[arraySize];

                        // The path is built by plain concatenation, so LogoPath must end with a
                        // directory separator. A folder setting "out" and a name "x.png" would
                        // give "outx.png", outside the folder.
                        fileName = targetFolderPath + fullFileName;

                        // FileMode.Create creates the file or truncates an existing one. A missing
                        // folder or denied access throws here and is only logged.
                        fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        bw = new System.IO.BinaryWriter(fs);

                        // The whole blob is written from memory in one call; no chunking is
                        // involved.
                        bw.Write(oFile);
                        bw.Flush();
                        fs.Flush();

                        fs.Close();
                    }
                }


            }
            catch (Exception e)
            {
                // Errors go to the console only, and the method still returns normally to its
                // caller.
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
            }
            finally
            {
                // The finally block closes the connection, writer and stream even when writing
                // failed partway, so the file handle is not left open.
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
        }

        /// <summary>
        /// Sets ReceiptAttachmentId on the Expense row whose ExpenseNumber matches. If no row
        /// matches, nothing changes and no error is raised.
        /// </summary>
        public static void setReceiptAttachmentIdByExpenseNumber(long expenseNumber, int receiptAttachmentId)
        {
            // Both values are numeric, so their text forms go straight into the statement. For
            // example, expense 1200 and attachment 57 give "update Expense set ReceiptAttachmentId
            // = 57 where ExpenseNumber = 1200".
            string query = "update Expense set ReceiptAttachmentId = " + receiptAttachmentId + " where ExpenseNumber = " + expenseNumber;
            SqlConnection conn = CrmDatabase.GetConnection();
            SqlDataReader reader = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand comm = new SqlCommand(query, conn);
                comm.CommandType = CommandType.Text;
                // ExecuteReader runs the UPDATE; the statement returns no result set, so the
                // reader is kept only to be closed in the finally block.
                reader = comm.ExecuteReader();
            }
            catch (Exception e)
            {
                // Unlike the other methods, a failure here is shown to the user in a WPF message
                // box instead of the console, and is not rethrown.
                System.Windows.MessageBox.Show(e.Message);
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
        /// Writes the receipt with the given attachment id into the ExpensePath folder. It returns
        /// the stored file name that was used, or an empty string when nothing was written or
        /// anything failed.
        /// </summary>
        public static string downloadReceiptToDefaultFolder(int attachmentId)
        {
            string targetFolderPath = Properties.Settings.Default.ExpensePath;
            string fileName = downloadReceiptFromDatabase(targetFolderPath, attachmentId);
            return fileName;

        }

        /// <summary>
        /// Fetches the blob and its stored name through P_DownloadReceipt and vets the name with
        /// isRelativeFileName before any file is created. It then writes the bytes to
        /// targetFolderPath followed by that name.
        /// </summary>
        private static string downloadReceiptFromDatabase(string targetFolderPath, int attachmentId)
        {
            SqlConnection conn = null;
            SqlCommand comm = null;
            SqlDataReader oRead = null;

            byte[] oFile = null;
            string fullFileName = "";
            string fileName = "";

            System.IO.FileStream fs = null;
            System.IO.BinaryWriter bw = null;
            try
            {

                conn = CrmDatabase.GetConnection();
                conn.Open();
                comm = new SqlCommand("P_DownloadReceipt", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));

                oRead = comm.ExecuteReader();
                // When no row matches, Read returns false and the GetValue call below throws; the
                // catch then makes the method return an empty string.
                oRead.Read();
                // A NULL blob skips the write and leaves fullFileName empty, so the caller also
                // gets an empty string.
                if (oRead.GetValue(0) != DBNull.Value)
                {
                    oFile = (byte[])oRead.GetValue(0);
                    // Column 1 holds the name the receipt was stored under.
                    string storedFileName = DataReaderUtils.GetStringOrNull(oRead, 1);
                    // The stored name is appended to the target folder, so a rooted path or a
                    // dot-only segment such as .. is refused before any file is opened. Throwing
                    // here sends control to the catch, which clears the returned name.
                    if (!isRelativeFileName(storedFileName))
                    {
                        throw new System.IO.IOException("Invalid receipt file name: " + storedFileName);
                    }
                    fullFileName = storedFileName;
                    oRead.Close();

                    int arraySize = 100;
                    byte[] outByte = new byte[arraySize];

                    // The path is joined by plain concatenation, so ExpensePath needs its trailing
                    // separator. A name like scans\r1.pdf passes the check and lands in a
                    // subfolder, which must already exist for FileStream to open it.
                    fileName = targetFolderPath + fullFileName;

                    // FileMode.Create replaces any earlier copy of a receipt with the same name.
                    fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    bw = new System.IO.BinaryWriter(fs);

                    bw.Write(oFile);
                    bw.Flush();
                    fs.Flush();
                    fs.Close();
                }


            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + "\t- " + e.StackTrace);
                // Clearing the name on failure keeps callers from treating an unwritten or partly
                // written file as downloaded.
                fullFileName = "";
            }
            finally
            {
                // Cleanup runs on every path. When the name check threw, bw and fs are still null
                // and only the connection is closed.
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

            // The result is the stored name relative to the folder, not the full path, so a caller
            // must prepend ExpensePath to open the file.
            return fullFileName;

        }

        /// <summary>
        /// Accepts a stored file name only if it stays inside the folder it is appended to. Rooted
        /// names fail, and so does any segment, split on either slash, that is two or more
        /// characters of nothing but spaces and dots. For example, r1.pdf and scans/r1.pdf pass,
        /// while C:\x.pdf fails as rooted and scans\..\r1.pdf fails on its .. segment.
        /// </summary>
        private static bool isRelativeFileName(string name)
        {
            // Null and empty names return true and are not refused by this check.
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }
            // IsPathRooted covers drive and leading-slash forms, such as C:\x.pdf and \x.pdf.
            if (System.IO.Path.IsPathRooted(name))
            {
                return false;
            }
            foreach (string part in name.Split('\\', '/'))
            {
                // Trimming spaces and dots empties segments such as .., ... and ". . ", which is
                // four characters long and trims to nothing. A single . has length 1 and is
                // allowed, while ordinary names like a.b keep their letters and pass.
                if (part.Length > 1 && part.Trim(' ', '.').Length == 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
