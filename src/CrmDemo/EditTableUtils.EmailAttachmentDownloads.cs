/*
 * Copies attachment files stored in the database out to disk, and builds the SQL text used to list
 * sales orders for a parent record. Each kind of attachment has three methods. The FromDatabase
 * method runs a stored procedure, reads the file bytes from the single result row and the file
 * name from an output parameter, writes the bytes to a folder path, and returns the full path it
 * wrote, or null on any failure. The DefaultFolder and TempFolder methods only choose that folder:
 * the default one comes from an application setting, and the temp one from the system temp path.
 * getSalesOrderQuery stands alone and only builds a query string; it does not run it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Design;



namespace CrmDemo
{
    internal static partial class EditTableUtils
    {

              
        /// <summary>
        /// Runs P_DOWNLOADCASEATTACHMENT for one attachment id and writes the returned bytes to
        /// tagetFolderPath plus the stored file name. It returns the written path, or null if any
        /// step throws. The steps must run in this order: execute the reader, read the row, close
        /// the reader, then read the output parameter. Every other FromDatabase method below
        /// follows the same pattern.
        /// </summary>
        public static string downloadFileFromDatabase_CaseAttachment(int attachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                // CrmDatabase supplies the connection object; this method opens it and the finally
                // block closes it, whether the method succeeds or fails.
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADCASEATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                // The procedure receives the record key as an input parameter and finds the
                // attachment from it.
                myCommand.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                // The file name comes back through an output parameter rather than a result
                // column; Size 250 sets the buffer that ADO.NET allocates for the returned
                // varchar.
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                // The result of Read is not checked, so if no row comes back, the GetValue call
                // that follows throws and the catch block returns null.
                myReader.Read();
                // Ordinal 5 is the binary column in this procedure's result row; a NULL value
                // there is DBNull, which fails the byte[] cast and also ends in the catch block.
                fileData = (byte[])myReader.GetValue(5);
                // SqlClient fills output parameters only after the reader is closed, so the reader
                // must be closed before fileNameParam.Value is read.
                myReader.Close();

                // GetFileName keeps only the last path segment of the stored name, so a stored
                // "C:\docs\report.pdf" becomes "report.pdf", and no folder part from the database
                // reaches the target path.
                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                // Plain string concatenation adds no separator, so the folder must end with one:
                // "C:\Att\" plus "report.pdf" gives "C:\Att\report.pdf", while "C:\Att" gives
                // "C:\Attreport.pdf". A null folder counts as empty, which leaves a path relative
                // to the working directory.
                currentFile = tagetFolderPath + fileName;
                // FileMode.Create replaces an existing file of the same name, so downloading the
                // same attachment twice overwrites the first copy. The directory must already
                // exist, or this call throws and the method returns null.
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                // The whole byte array is written in one call, and Flush pushes it to the file
                // before the path is returned.
                writer.Write(fileData);
                writer.Flush();
                // The path is returned only after every write has succeeded, and the finally block
                // still runs after this return value is set.
                return currentFile;
            }
            catch (Exception ex)
            {
                // Every exception is caught here: connection, procedure, cast, missing row and
                // file errors alike. The message and stack trace go to the console, and null is
                // returned, so callers must treat null as failure.
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                // The connection, writer and stream close in that order. Closing the BinaryWriter
                // also closes its FileStream, and calling Close again on a closed FileStream does
                // nothing, so the last check does no harm.
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Downloads a price book attachment into the folder named by the ModuleAttachmentPath
        /// setting. That setting value is used exactly as stored, so it must end with a path
        /// separator.
        /// </summary>
        public static string downloadFileToDefaultFolder_PriceBookAttachment(int attachmentId)
        {
            string defaultFolder = "";
            
            // The setting is read on every call, so a change to the saved setting takes effect on
            // the next download.
            defaultFolder = Properties.Settings.Default.ModuleAttachmentPath;

            return downloadFileFromDatabase_PriceBookAttachment(attachmentId, defaultFolder);
        }

        /// <summary>
        /// Downloads a price book attachment into the system temp location and returns the full
        /// path, or null on failure.
        /// </summary>
        public static string downloadFileToTempFolder_PriceBookAttachment(int attachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            // GetTempPath ends with a separator but the GUID does not, so the GUID becomes a
            // prefix of the file name inside the temp directory. For example, temp "C:\Temp\",
            // GUID "3f2a…" and file "list.pdf" give "C:\Temp\3f2a…list.pdf", and two downloads of
            // the same file get different names.
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_PriceBookAttachment(attachmentId, targetFolderStr);
        }

        public static string downloadFileFromDatabase_PriceBookAttachment(int attachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                // The procedure name is the only thing that selects which attachment table is
                // read; the parameters and the result shape are expected to match the case
                // procedure.
                myCommand = new SqlCommand("P_DOWNLOADPRICEBOOKATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // The column position is fixed at 5, so the procedure's result row must keep its
                // binary column at that position.
                fileData = (byte[])myReader.GetValue(5);
                // The reader is closed first, because the @FileName output value is not filled
                // until it is.
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                // As in the case download, the folder is joined to the file name with no separator
                // added.
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                // Returns null after logging, just as the other downloads do.
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Quote attachment wrapper that uses the ModuleAttachmentPath setting as the target
        /// folder, which it shares with every module attachment kind in this class.
        /// </summary>
        public static string downloadFileToDefaultFolder_QuoteAttachment(int attachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.ModuleAttachmentPath;

            return downloadFileFromDatabase_QuoteAttachment(attachmentId, defaultFolder);
        }

        /// <summary>
        /// Quote attachment wrapper that writes into the temp directory, with a fresh GUID prefixed
        /// to the file name.
        /// </summary>
        public static string downloadFileToTempFolder_QuoteAttachment(int attachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_QuoteAttachment(attachmentId, targetFolderStr);
        }

        /// <summary>
        /// Runs P_DOWNLOADQUOTEATTACHMENT and writes the file, with the same column ordinal, output
        /// parameter, return value and null-on-failure behavior as the other module attachment
        /// downloads.
        /// </summary>
        public static string downloadFileFromDatabase_QuoteAttachment(int attachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADQUOTEATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // The binary data is taken from ordinal 5 of the single row.
                fileData = (byte[])myReader.GetValue(5);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                // The result of the concatenation is returned to the caller as the saved file's
                // location.
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Sales order attachment wrapper that saves into the module attachment folder from the
        /// settings.
        /// </summary>
        public static string downloadFileToDefaultFolder_SalesOrderAttachment(int attachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.ModuleAttachmentPath;

            return downloadFileFromDatabase_SalesOrderAttachment(attachmentId, defaultFolder);
        }

        /// <summary>
        /// Sales order attachment wrapper that saves into the temp directory, with a GUID prefixed
        /// to the file name.
        /// </summary>
        public static string downloadFileToTempFolder_SalesOrderAttachment(int attachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_SalesOrderAttachment(attachmentId, targetFolderStr);
        }

        /// <summary>
        /// Sales order attachment download through P_DOWNLOADSALESORDERATTACHMENT, with the same
        /// steps and the same failure handling as the case download.
        /// </summary>
        public static string downloadFileFromDatabase_SalesOrderAttachment(int attachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADSALESORDERATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                fileData = (byte[])myReader.GetValue(5);
                // The reader must be closed before the output parameter is read.
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                // Any existing file at this path is overwritten.
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Invoice attachment wrapper that uses the ModuleAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_InvoiceAttachment(int attachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.ModuleAttachmentPath;

            return downloadFileFromDatabase_InvoiceAttachment(attachmentId, defaultFolder);
        }

        /// <summary>
        /// Invoice attachment wrapper that uses the temp directory, with a GUID name prefix.
        /// </summary>
        public static string downloadFileToTempFolder_InvoiceAttachment(int attachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_InvoiceAttachment(attachmentId, targetFolderStr);
        }

        /// <summary>
        /// Invoice attachment download through P_DOWNLOADINVOICEATTACHMENT; it returns the written
        /// path, or null after logging any exception.
        /// </summary>
        public static string downloadFileFromDatabase_InvoiceAttachment(int attachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADINVOICEATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // Ordinal 5 holds the bytes, as in the other module attachment procedures.
                fileData = (byte[])myReader.GetValue(5);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Purchase order attachment wrapper that uses the ModuleAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_PurchaseOrderAttachment(int attachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.ModuleAttachmentPath;

            return downloadFileFromDatabase_PurchaseOrderAttachment(attachmentId, defaultFolder);
        }

        /// <summary>
        /// Purchase order attachment wrapper that uses the temp directory, with a GUID name prefix.
        /// </summary>
        public static string downloadFileToTempFolder_PurchaseOrderAttachment(int attachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_PurchaseOrderAttachment(attachmentId, targetFolderStr);
        }

        /// <summary>
        /// Purchase order attachment download through P_DOWNLOADPURCHASEORDERATTACHMENT, following
        /// the same read, close, name, write order as the other downloads.
        /// </summary>
        public static string downloadFileFromDatabase_PurchaseOrderAttachment(int attachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADPURCHASEORDERATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // The bytes come from ordinal 5; a NULL or missing row ends in the catch block and
                // a null return.
                fileData = (byte[])myReader.GetValue(5);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }


        #region Email attachment

        /// <summary>
        /// Email attachment wrappers read EmailAttachmentPath, a separate setting from
        /// ModuleAttachmentPath, so email files and module files can go to different folders; this
        /// value also needs a trailing separator.
        /// </summary>
        public static string downloadFileToDefaultFolder_LeadEmailAttachment(int emailAttachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.EmailAttachmentPath;

            return downloadFileFromDatabase_LeadEmailAttachment(emailAttachmentId, defaultFolder);
        }

        /// <summary>
        /// Writes a lead email attachment into the temp directory, with a GUID prefix on the file
        /// name.
        /// </summary>
        public static string downloadFileToTempFolder_LeadEmailAttachment(int emailAttachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_LeadEmailAttachment(emailAttachmentId, targetFolderStr);
        }

        public static string downloadFileFromDatabase_LeadEmailAttachment(int emailAttachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADLEADEMAILATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                // The email procedures expect @EmailAttachmentId; passing @AttachmentId here would
                // not match the procedure's parameter name.
                myCommand.Parameters.Add(new SqlParameter("@EmailAttachmentId", emailAttachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // The email attachment result rows hold the binary data at ordinal 4, one position
                // earlier than in the module attachment procedures.
                fileData = (byte[])myReader.GetValue(4);
                // The reader is closed before @FileName is read, so that SqlClient has filled in
                // the output value.
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                // The folder and file name are joined as plain strings, so EmailAttachmentPath
                // must end with a separator.
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Contact email attachment wrapper that uses the EmailAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_ContactEmailAttachment(int emailAttachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.EmailAttachmentPath;

            return downloadFileFromDatabase_ContactEmailAttachment(emailAttachmentId, defaultFolder);
        }

        /// <summary>
        /// Contact email attachment wrapper that uses the temp directory, with a GUID prefix.
        /// </summary>
        public static string downloadFileToTempFolder_ContactEmailAttachment(int emailAttachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_ContactEmailAttachment(emailAttachmentId, targetFolderStr);
        }

        /// <summary>
        /// Contact email attachment download through P_DOWNLOADCONTACTEMAILATTACHMENT, reading the
        /// bytes from ordinal 4.
        /// </summary>
        public static string downloadFileFromDatabase_ContactEmailAttachment(int emailAttachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADCONTACTEMAILATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@EmailAttachmentId", emailAttachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // Ordinal 4 is used, as in every email attachment download in this region.
                fileData = (byte[])myReader.GetValue(4);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                // Returns the written path; null comes only from the catch block.
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Quote email attachment wrapper that uses the EmailAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_QuoteEmailAttachment(int emailAttachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.EmailAttachmentPath;

            return downloadFileFromDatabase_QuoteEmailAttachment(emailAttachmentId, defaultFolder);
        }

        /// <summary>
        /// Quote email attachment wrapper that uses the temp directory, with a GUID prefix.
        /// </summary>
        public static string downloadFileToTempFolder_QuoteEmailAttachment(int emailAttachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_QuoteEmailAttachment(emailAttachmentId, targetFolderStr);
        }

        public static string downloadFileFromDatabase_QuoteEmailAttachment(int emailAttachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADQUOTEEMAILATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@EmailAttachmentId", emailAttachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // An empty result or a NULL blob makes this line throw, and the method returns
                // null.
                fileData = (byte[])myReader.GetValue(4);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Sales order email attachment wrapper that uses the EmailAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_SalesOrderEmailAttachment(int emailAttachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.EmailAttachmentPath;

            return downloadFileFromDatabase_SalesOrderEmailAttachment(emailAttachmentId, defaultFolder);
        }

        /// <summary>
        /// Sales order email attachment wrapper that uses the temp directory, with a GUID prefix.
        /// </summary>
        public static string downloadFileToTempFolder_SalesOrderEmailAttachment(int emailAttachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_SalesOrderEmailAttachment(emailAttachmentId, targetFolderStr);
        }

        /// <summary>
        /// Sales order email attachment download through P_DOWNLOADSALESORDEREMAILATTACHMENT,
        /// following the email pattern with ordinal 4.
        /// </summary>
        public static string downloadFileFromDatabase_SalesOrderEmailAttachment(int emailAttachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADSALESORDEREMAILATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@EmailAttachmentId", emailAttachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                fileData = (byte[])myReader.GetValue(4);
                myReader.Close();

                // Only the last segment of the stored name is kept.
                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Invoice email attachment wrapper that uses the EmailAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_InvoiceEmailAttachment(int emailAttachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.EmailAttachmentPath;

            return downloadFileFromDatabase_InvoiceEmailAttachment(emailAttachmentId, defaultFolder);
        }

        /// <summary>
        /// Invoice email attachment wrapper that uses the temp directory, with a GUID prefix.
        /// </summary>
        public static string downloadFileToTempFolder_InvoiceEmailAttachment(int emailAttachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_InvoiceEmailAttachment(emailAttachmentId, targetFolderStr);
        }

        /// <summary>
        /// Invoice email attachment download through P_DOWNLOADINVOICEEMAILATTACHMENT, following
        /// the email pattern with ordinal 4.
        /// </summary>
        public static string downloadFileFromDatabase_InvoiceEmailAttachment(int emailAttachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADINVOICEEMAILATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@EmailAttachmentId", emailAttachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                fileData = (byte[])myReader.GetValue(4);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                // FileMode.Create creates the file or truncates an existing one before the bytes
                // are written.
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Purchase order email attachment wrapper that uses the EmailAttachmentPath setting.
        /// </summary>
        public static string downloadFileToDefaultFolder_PurchaseOrderEmailAttachment(int emailAttachmentId)
        {
            string defaultFolder = "";

            defaultFolder = Properties.Settings.Default.EmailAttachmentPath;

            return downloadFileFromDatabase_PurchaseOrderEmailAttachment(emailAttachmentId, defaultFolder);
        }

        /// <summary>
        /// Purchase order email attachment wrapper that uses the temp directory, with a GUID
        /// prefix.
        /// </summary>
        public static string downloadFileToTempFolder_PurchaseOrderEmailAttachment(int emailAttachmentId)
        {
            string pathStr = System.IO.Path.GetTempPath();
            string fileNameStr = System.Guid.NewGuid().ToString();
            string targetFolderStr = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();

            return downloadFileFromDatabase_PurchaseOrderEmailAttachment(emailAttachmentId, targetFolderStr);
        }

        /// <summary>
        /// Purchase order email attachment download through P_DOWNLOADPURCHASEORDEREMAILATTACHMENT,
        /// following the email pattern with ordinal 4.
        /// </summary>
        public static string downloadFileFromDatabase_PurchaseOrderEmailAttachment(int emailAttachmentId, string tagetFolderPath)
        {
            SqlConnection myConnection = null;
            SqlCommand myCommand = null;
            SqlDataReader myReader = null;
            byte[] fileData = null;
            string fileName;
            string currentFile = "";
            FileStream stream = null;
            BinaryWriter writer = null;
            try
            {
                myConnection = CrmDatabase.GetConnection();
                myConnection.Open();
                myCommand = new SqlCommand("P_DOWNLOADPURCHASEORDEREMAILATTACHMENT", myConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new SqlParameter("@EmailAttachmentId", emailAttachmentId));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                myCommand.Parameters.Add(fileNameParam);
                myReader = myCommand.ExecuteReader();
                myReader.Read();
                // The bytes are read from ordinal 4 of the single row.
                fileData = (byte[])myReader.GetValue(4);
                myReader.Close();

                fileName = Path.GetFileName(fileNameParam.Value.ToString());
                int bufferSize = 100;
                byte[] outByte = new byte[bufferSize];
                currentFile = tagetFolderPath + fileName;
                stream = new FileStream(currentFile, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(stream);
                writer.Write(fileData);
                writer.Flush();
                return currentFile;
            }
            catch (Exception ex)
            {
                // Failures are logged only to the console and come back as null.
                System.Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (writer != null)
                    writer.Close();
                if (stream != null)
                    stream.Close();
            }
        }


        #endregion

        #region Getting Query

        /// <summary>
        /// Builds, but does not run, a SELECT that lists sales orders with their related names,
        /// addresses and totals. A WHERE clause chosen by module limits the rows to one parent
        /// record's id.
        /// </summary>
        public static string getSalesOrderQuery(string module, long id)
        {
            // The owner is joined with an inner join, so a sales order whose owner id has no
            // UserAccount row is left out. Opportunity, quote, contact, account, carrier and
            // status are left outer joins, so a missing link only yields NULL columns. FullName
            // joins first and last name with a space.
            string query = "select so.SONumber, ua.FirstName + ' ' + ua.LastName As FullName, o.OpportunityId, o.OpportunityName," +
                            "so.subject, so.PurchaseOrder, so.CustomerNum, so.DueDate, q.QuoteNumber, " +
                            " c.ContactId, c.LastName,a.AccountId,a.AccountName, so.Pending, so.ExciseDuty, cr.Carrier, ss.Status, so.SalesCommission, " +
                            "  so.BillingStreet, so.BillingCity, so.BillingState,so.BillingZip, so.BillingCountry, so.ShippingStreet, so.ShippingCity, so.ShippingState,  " +
                            "so.ShippingZip,    so.ShippingCountry, so.SubTotal, so.Discount,so.Tax,so.AdjustmentPlusOrMinus, so.Adjustment,so.GrandTotal,  " +
                            "so.TermsAndConditions, so.Description   from SalesOrder so   inner join UserAccount ua on so.SalesOrderOwnerId = ua.UserId  " +
                            " left outer join Opportunity o on so.OpportunityId = o.OpportunityId   " +
                            "  left outer join Quote q on so.QuoteNumber = q.QuoteNumber  " +
                            " left outer join Contact c on so.ContactId = c.ContactId   " +
                            "  left outer join Account a on so.AccountId = a.AccountId " +
                            "   left outer join Carrier cr on so.CarrierId = cr.Id  " +
                            "    left outer join SalesOrderStatus ss on so.StatusId = ss.Id  ";

            // The module match is exact and case-sensitive; "account" matches no case.
            switch (module)
            {
                case "Account":
                    // The id is appended as its numeric text, so module "Account" with id 42 ends
                    // the query with " where so.AccountId = 42".
                    query = query + " where so.AccountId = " + id;
                    break;
                case "Contact":
                    query = query + " where so.ContactId = " + id;
                    break;
                case "Opportunity":
                    // This filter uses the opportunity key stored on the sales order itself.
                    query = query + " where so.OpportunityId = " + id;
                    break;
                case "Quote":
                    // The filter is on the joined Quote row, so only orders whose QuoteNumber
                    // matches an existing quote with that number are returned.
                    query = query + " where q.QuoteNumber = " + id;
                    break;
            }

            // For a module outside the four cases, no WHERE clause is added, so the query returns
            // every sales order that has a matching owner.
            return query;
        }


        #endregion
    }
}
