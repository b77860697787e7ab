/*
 * Pulls stored file content out of SQL Server through stored procedures and writes it to disk: one
 * method writes the company logo, and the rest write attachments for many kinds of records. For
 * each record kind there is a default-folder wrapper that takes its folder from the
 * ModuleAttachmentPath setting, a temp wrapper that builds a path from the system temp folder plus
 * a fresh GUID, and a worker that both wrappers call. The worker runs that kind's procedure with
 * @AttachmentId, takes the bytes from column 5 of the first row and the name from the @FileName
 * output parameter, writes the file and returns its full path. Failures are caught, printed to the
 * console and turned into a null return, so callers see no exceptions. These methods keep no state
 * between calls; each call opens and closes its own connection, writer and stream.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.IO;

namespace CrmDemo
{
    internal static partial class EditTableUtils
    {
        #region CompanyLogo
        /// <summary>
        /// Writes the company logo stored in the database to tagetFolderPath + fileName and returns
        /// nothing, so a caller can only tell success by looking for the file. The two strings are
        /// joined by plain concatenation, so tagetFolderPath must end in a separator: "C:\Logos\" +
        /// "logo.png" gives C:\Logos\logo.png, while "C:\Logos" + "logo.png" gives
        /// C:\Logoslogo.png.
        /// </summary>
        private static void downloadLogoFromDatabase(string tagetFolderPath, string fileName)
        {

            // Every disposable starts as null so the finally block can tell which ones were
            // created before a failure and close only those.
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                // Each call takes its own connection from CrmDatabase.GetConnection and opens it
                // here; the finally block closes it on every path out of the method.
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                // P_DownloadLogo is called with no parameters, so the logo written is whichever
                // value the procedure puts in the first column of its first row.
                prdAvgCmd = new SqlCommand("P_DownloadLogo", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;

                // The result of Read is not checked. When the procedure returns no row, GetValue
                // below throws, the catch prints the error and no file is created.
                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                // A NULL logo column arrives as DBNull.Value. In that case nothing is written and
                // control goes straight to the cleanup.
                if (dr.GetValue(0) != System.DBNull.Value)
                {
                    // The whole image is held in memory as one byte array. The reader is closed at
                    // once because nothing else is read from it.
                    FileContent = ((Byte[])dr.GetValue(0));
                    dr.Close();



                    //Size of the BLOB buffer.
                    int bufferSize = 100;


                    byte[] outByte = new byte[bufferSize];

                    //File name to be created.
                    strFileToSave = tagetFolderPath + fileName;

                    //Open a write connection to the file. 
                    fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                                  System.IO.FileAccess.Write);
                    // The stream opened just above uses FileMode.Create, which creates the file or
                    // truncates an existing one, so downloading the logo again replaces the
                    // earlier copy. BinaryWriter.Write(byte[]) copies the array without a length
                    // prefix, so the file holds exactly the stored bytes.
                    wObject = new System.IO.BinaryWriter(fsObject);

                    //Write out the file.
                    wObject.Write(FileContent);
                    // Flush moves any bytes the writer still buffers into the file stream before
                    // the finally block closes both.
                    wObject.Flush();
                }
            }
            catch (Exception ex)
            {
                // The error goes only to the console as the message followed by a tab and the
                // stack trace. The method is void, so callers get no other signal.
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
            }
            finally
            {
                // Cleanup order is connection, then writer, then stream. Closing the BinaryWriter
                // also closes the FileStream it wraps, so the later fsObject.Close acts on an
                // already closed stream, which FileStream allows.
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }
        #endregion


        #region Lead Attachment Download
        /// <summary>
        /// Downloads a lead attachment into the folder named by the ModuleAttachmentPath
        /// application setting. It returns the full path written, or null on failure. The setting
        /// must end in a directory separator, because the worker appends the file name to it by
        /// plain concatenation.
        /// </summary>
        public static String downloadFileToDefaultFolder_LeadAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_LeadAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Downloads a lead attachment under the system temp folder and returns the path written,
        /// or null on failure.
        /// </summary>
        public static String downloadFileToTempFolder_LeadAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            // Path.GetTempPath ends in a separator, but nothing follows the GUID it is joined to
            // here. The worker then appends the file name right after the GUID, so no subdirectory
            // is involved: the file lands in the temp folder itself, named as the GUID followed
            // directly by, for example, report.pdf. A new GUID is drawn on each call, so repeated
            // downloads of the same attachment get distinct paths.
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_LeadAttachment(attachmentId, tempdirectory);
        }

        public static String downloadFileFromDatabase_LeadAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            // Holds only the bare file name taken from the output parameter, never a directory
            // part.
            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADLEADATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                // The attachment id is the only input. Because an int variable is passed as the
                // value, SqlParameter infers SqlDbType.Int for it.
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                // @FileName is an output VARCHAR whose Size of 250 limits how many characters of
                // the name are read back from the procedure.
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                // The content is read by position, so the procedure's first result set must keep
                // it in its sixth column. A NULL there makes this cast throw, and a missing row
                // makes GetValue throw; both cases end in the catch.
                FileContent = ((Byte[])dr.GetValue(5));
                // The reader must be closed before Fileparam.Value is read. SqlClient fills output
                // parameters only once the result set has been consumed, so reading the value
                // earlier would not give the name.
                dr.Close();

                // Path.GetFileName keeps only the part after the last separator, so a stored name
                // such as D:\Uploads\plan.docx becomes plan.docx. If the parameter comes back
                // NULL, DBNull's ToString gives an empty string and the path below is just the
                // folder.
                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                // With the folder C:\Attachments\ and the name plan.docx, the stream above opens
                // C:\Attachments\plan.docx. FileMode.Create truncates any file already there.
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                // Flush has to happen here, before the return, so the bytes reach the stream while
                // it is still open. The finally block closes it afterwards.
                wObject.Flush();

                // The finally block still runs after this return is evaluated, closing the
                // connection, writer and stream before the caller receives the path.
                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                // The exception is not rethrown; null is the only failure signal the caller gets.
                return null;
            }
            finally
            {
                // Runs on success and on failure. Objects never created are still null and are
                // skipped.
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Contact Attachment Download
        /// <summary>
        /// Contact-attachment counterpart of the lead default-folder wrapper. It uses the same
        /// ModuleAttachmentPath folder and the same null-on-failure result.
        /// </summary>
        public static String downloadFileToDefaultFolder_ContactAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_ContactAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Builds the temp path the same way as the lead version. The result is the temp folder,
        /// then a fresh GUID, then the stored file name with no separator in between.
        /// </summary>
        public static String downloadFileToTempFolder_ContactAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_ContactAttachment(attachmentId, tempdirectory);
        }

        public static String downloadFileFromDatabase_ContactAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADCONTACTATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                // Closing the reader here is what makes the @FileName output value available on
                // the next line.
                dr.Close();

                // Only the last path segment of the stored name is kept and appended to
                // tagetFolderPath.
                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                // The returned path is where the bytes were just written. It is null only if
                // something above threw.
                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Account Attachment Download
        /// <summary>
        /// Account-attachment download into the shared ModuleAttachmentPath folder. Because every
        /// record kind writes there by bare file name, an account file and, say, a lead file with
        /// the same name replace each other.
        /// </summary>
        public static String downloadFileToDefaultFolder_AccountAttachment(int attachmentId)
        {

            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_AccountAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for account attachments. The GUID prefix keeps each download's file
        /// name distinct inside the temp folder.
        /// </summary>
        public static String downloadFileToTempFolder_AccountAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_AccountAttachment(attachmentId, tempdirectory);
        }

        public static String downloadFileFromDatabase_AccountAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADACCOUNTATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                // Content is again taken positionally from column 5, so this method depends on the
                // procedure's column order just as the other workers do.
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                // A name like Contracts\2nd\offer.pdf becomes offer.pdf here, so directory parts
                // stored with the name are dropped.
                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Task Attachment Download
        /// <summary>
        /// Task-attachment download into the configured module folder. It returns the written path
        /// or null.
        /// </summary>
        public static String downloadFileToDefaultFolder_TaskAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_TaskAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for task attachments, with the same GUID-prefixed file name in the
        /// temp folder.
        /// </summary>
        public static String downloadFileToTempFolder_TaskAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_TaskAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Task-attachment worker that runs P_DOWNLOADTASKATTACHMENT. Its input, output parameter,
        /// column index and cleanup match the lead worker.
        /// </summary>
        public static String downloadFileFromDatabase_TaskAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADTASKATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                // The reader is closed before the output parameter is read, in the same order as
                // in every other worker here; swapping these two steps would leave the name
                // unavailable.
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                // FileMode.Create on the stream just above means an existing file with the same
                // name in tagetFolderPath is truncated and replaced, not kept alongside.
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Event Attachment Download
        /// <summary>
        /// Event-attachment download into the ModuleAttachmentPath folder.
        /// </summary>
        public static String downloadFileToDefaultFolder_EventAttachment(int attachmentId)
        {

            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_EventAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for event attachments. The path passed on is the temp folder plus a
        /// GUID, with no trailing separator.
        /// </summary>
        public static String downloadFileToTempFolder_EventAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_EventAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Event-attachment worker that runs P_DOWNLOADEVENTATTACHMENT. A missing row or NULL
        /// content ends in the catch and a null return, as in the other workers.
        /// </summary>
        public static String downloadFileFromDatabase_EventAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADEVENTATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                // attachmentId is passed as an int value, so the parameter goes out typed as Int
                // without an explicit SqlDbType.
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                // The bare name from @FileName is appended to tagetFolderPath below without any
                // separator being added.
                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Call Attachment Download
        /// <summary>
        /// Call-attachment download into the ModuleAttachmentPath folder. It returns the written
        /// path or null.
        /// </summary>
        public static String downloadFileToDefaultFolder_CallAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_CallAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for call attachments, built like the others from GetTempPath and a
        /// new GUID.
        /// </summary>
        public static String downloadFileToTempFolder_CallAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_CallAttachment(attachmentId, tempdirectory);
        }

        public static String downloadFileFromDatabase_CallAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADCALLATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                // Returning inside try still triggers the finally block, so resources are closed
                // on the success path as well as after an exception.
                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Campaign Attachment Download

        /// <summary>
        /// Campaign-attachment download into the ModuleAttachmentPath folder.
        /// </summary>
        public static String downloadFileToDefaultFolder_CampaignAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_CampaignAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for campaign attachments.
        /// </summary>
        public static String downloadFileToTempFolder_CampaignAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_CampaignAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Campaign-attachment worker that runs P_DOWNLOADCAMPAIGNATTACHMENT, with the same
        /// parameter layout and result shape as the lead worker.
        /// </summary>
        public static String downloadFileFromDatabase_CampaignAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADCAMPAIGNATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                // Closing the writer also closes the underlying file stream, so the next check
                // closes an already closed stream without error.
                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Opportunity Attachment Download

        /// <summary>
        /// Opportunity-attachment download into the ModuleAttachmentPath folder.
        /// </summary>
        public static String downloadFileToDefaultFolder_OpportunityAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_OpportunityAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for opportunity attachments.
        /// </summary>
        public static String downloadFileToTempFolder_OpportunityAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_OpportunityAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Opportunity-attachment worker that runs P_DOWNLOADOPPORTUNITYATTACHMENT and returns the
        /// written path or null.
        /// </summary>
        public static String downloadFileFromDatabase_OpportunityAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADOPPORTUNITYATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                // The Size of 250 caps the characters of the file name that come back through this
                // output parameter.
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Vendor Attachment Download

        /// <summary>
        /// Vendor-attachment download into the ModuleAttachmentPath folder.
        /// </summary>
        public static String downloadFileToDefaultFolder_VendorAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_VendorAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for vendor attachments. Two calls for the same id produce two
        /// different files, because each draws its own GUID.
        /// </summary>
        public static String downloadFileToTempFolder_VendorAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_VendorAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Vendor-attachment worker that runs P_DOWNLOADVENDORATTACHMENT and follows the same read,
        /// close, name and write order as the others.
        /// </summary>
        public static String downloadFileFromDatabase_VendorAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADVENDORATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Product Attachment Download

        /// <summary>
        /// Product-attachment download into the ModuleAttachmentPath folder.
        /// </summary>
        public static String downloadFileToDefaultFolder_ProductAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_ProductAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for product attachments.
        /// </summary>
        public static String downloadFileToTempFolder_ProductAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_ProductAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Product-attachment worker that runs P_DOWNLOADPRODUCTATTACHMENT.
        /// </summary>
        public static String downloadFileFromDatabase_ProductAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADPRODUCTATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                // Write(byte[]) above copies the stored bytes without any length header, so the
                // file on disk is byte-for-byte the database content.
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Solution Attachment Download
        /// <summary>
        /// Solution-attachment download into the ModuleAttachmentPath folder.
        /// </summary>
        public static String downloadFileToDefaultFolder_SolutionAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_SolutionAttachment(attachmentId, tagetFolderPath);
        }


        /// <summary>
        /// Expense-attachment download into the same configured folder. It sits in this region, and
        /// its worker is defined after the solution worker.
        /// </summary>
        public static String downloadFileToDefaultFolder_ExpenseAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_ExpenseAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for solution attachments.
        /// </summary>
        public static String downloadFileToTempFolder_SolutionAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_SolutionAttachment(attachmentId, tempdirectory);
        }

        /// <summary>
        /// Solution-attachment worker that runs P_DOWNLOADSOLUTIONATTACHMENT with the same
        /// parameters and column layout as the lead worker.
        /// </summary>
        public static String downloadFileFromDatabase_SolutionAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;

            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DOWNLOADSOLUTIONATTACHMENT", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;

    
                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        public static String downloadFileFromDatabase_ExpenseAttachment(int attachmentId, String tagetFolderPath)
        {
            SqlConnection dataConnection = null;
            SqlCommand prdAvgCmd = null;
            SqlDataReader dr = null;
            Byte[] FileContent = null;
 
            String strFile;
            String strFileToSave = "";
            System.IO.FileStream fsObject = null;
            System.IO.BinaryWriter wObject = null;
            try
            {
                dataConnection = CrmDatabase.GetConnection();
                dataConnection.Open();
                prdAvgCmd = new SqlCommand("P_DownloadExpenseAttachment", dataConnection);
                prdAvgCmd.CommandType = CommandType.StoredProcedure;
                prdAvgCmd.Parameters.Add(new SqlParameter("@AttachmentId", attachmentId));
                SqlParameter Fileparam = new SqlParameter("@FileName", SqlDbType.VarChar);
                Fileparam.Direction = ParameterDirection.Output;
                Fileparam.Size = 250;


                prdAvgCmd.Parameters.Add(Fileparam);

                dr = prdAvgCmd.ExecuteReader();
                dr.Read();
                FileContent = ((Byte[])dr.GetValue(5));
                // The reader is closed before the output parameter is read, as in the other
                // workers.
                dr.Close();

                strFile = Path.GetFileName(Fileparam.Value.ToString());

                //Size of the BLOB buffer.
                int bufferSize = 100;


                byte[] outByte = new byte[bufferSize];

                //File name to be created.
                strFileToSave = tagetFolderPath + strFile;

                //Open a write connection to the file. 
                fsObject = new System.IO.FileStream(strFileToSave, System.IO.FileMode.Create,
                                              System.IO.FileAccess.Write);
                wObject = new System.IO.BinaryWriter(fsObject);

                //Write out the file.
                wObject.Write(FileContent);
                wObject.Flush();

                return strFileToSave;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (dataConnection != null)
                    dataConnection.Close();

                if (wObject != null)
                    wObject.Close();

                if (fsObject != null)
                    fsObject.Close();
            }
        }

        #endregion


        #region Case Attachment Download
        /// <summary>
        /// Case-attachment download into the ModuleAttachmentPath folder. It passes the configured
        /// path to downloadFileFromDatabase_CaseAttachment and returns that method's result.
        /// </summary>
        public static String downloadFileToDefaultFolder_CaseAttachment(int attachmentId)
        {
            String tagetFolderPath = "";
            tagetFolderPath = Properties.Settings.Default.ModuleAttachmentPath;
            return downloadFileFromDatabase_CaseAttachment(attachmentId, tagetFolderPath);
        }

        /// <summary>
        /// Temp-folder variant for case attachments. It hands
        /// downloadFileFromDatabase_CaseAttachment the temp folder followed directly by a fresh
        /// GUID, just as the other temp wrappers do.
        /// </summary>
        public static String downloadFileToTempFolder_CaseAttachment(int attachmentId)
        {
            String tagetFolderPath = System.IO.Path.GetTempPath();
            String folderName = System.Guid.NewGuid().ToString();
            String tempdirectory = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString();
            return downloadFileFromDatabase_CaseAttachment(attachmentId, tempdirectory);
        }
        #endregion
    }
}
