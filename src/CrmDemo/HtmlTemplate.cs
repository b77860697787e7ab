/*
 * Stores and retrieves e-mail templates, their HTML text blocks and their images in SQL Server. It
 * also writes HTML preview and image files under the CampaignPath setting. Template rows are
 * written either by inline SQL or by stored procedures, while text and image records return their
 * new ids through BigInt output parameters. loadTemplateImages ties these together: it reads a
 * template's image XML, downloads each listed image to CampaignPath as image<index>.jpeg, and
 * returns the image0.jpeg path that getEmbeddedImageHtml's cid reference expects. Most database
 * methods catch their own exceptions, show or log the message, and return a default value instead
 * of throwing.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;

namespace CrmDemo
{
    /// <summary>
    /// Static helper class whose only static state is conn; the image upload and download methods
    /// open their own local connection instead.
    /// </summary>
    static class HtmlTemplate
    {
        /// <summary>
        /// Connection used by the template, text and loader methods. Each of them replaces it with
        /// a fresh CrmDatabase.GetConnection() result and closes it in its finally block, so it
        /// holds no open connection once such a call returns.
        /// </summary>
        private static SqlConnection conn = null;

        /// <summary>
        /// Inserts a template row with inline SQL. TemplateTypeId is fixed to 1, Created is stamped
        /// with the server's CURRENT_TIMESTAMP, and Modified and both user columns are left null.
        /// Any exception is shown in a message box and yields false.
        /// </summary>
        public static bool createTemplate(String templateName, String html)
        {
            bool result = false;
            SqlDataReader rdr = null;

            String sqlStr = "INSERT INTO EmailTemplate (TemplateTypeId,TemplateName,Html,Created,Modified,CreatedBy,ModifiedBy) " +
                         "VALUES (1,@TemplateName,@Html,CURRENT_TIMESTAMP,null,null,null )";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlCmd = new SqlCommand(sqlStr, conn);
                sqlCmd.Parameters.Add("@TemplateName", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(templateName);
                sqlCmd.Parameters.Add("@Html", SqlDbType.Text).Value = StringUtils.dbNullIfNull(html);

                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.ExecuteNonQuery();

                // True means only that the statement ran without error; the new row's id is not
                // read back.
                result = true;
            }
            catch (System.InvalidOperationException ioex)
            {
                System.Windows.MessageBox.Show(ioex.Message);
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
            return result;
        }

        public static bool createTemplate(String templateName, String templateType, String textXML, String imageXML)
        {
            bool result = false;
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_InsertEmailTemplate", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@TemplateName", templateName));
                cmd.Parameters.Add(new SqlParameter("@TemplateType", templateType));
                cmd.Parameters.Add(new SqlParameter("@TextXML", StringUtils.dbNullIfNull(textXML)));
                cmd.Parameters.Add(new SqlParameter("@ImageXML", StringUtils.dbNullIfNull(imageXML)));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                SqlParameter templateIdparam = new SqlParameter("@TemplateId", SqlDbType.BigInt);
                templateIdparam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(templateIdparam);

                conn.Open();
                rdr = cmd.ExecuteReader();
                // The reader is closed before the output parameter is read, because SqlClient
                // fills output parameter values only once the reader has been closed; the second
                // Close in finally then has no effect.
                rdr.Close();

                long templateId = 0;
                // The value goes through ToString before conversion, so a DBNull output becomes an
                // empty string and Convert.ToInt64 throws FormatException, which the catch turns
                // into a false result.
                templateId = (Convert.ToInt64(templateIdparam.Value.ToString()));
                if (templateId > 0) result = true;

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
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
            return result;
        }

        public static long createTemplateText(String html)
        {
            long result = 0;
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_InsertTemplateText", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@Html", StringUtils.dbNullIfNull(html)));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));
                SqlParameter idparam = new SqlParameter("@Id", SqlDbType.BigInt);
                idparam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(idparam);

                conn.Open();
                rdr = cmd.ExecuteReader();
                rdr.Close();
                result = 0;
                result = (Convert.ToInt64(idparam.Value.ToString()));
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
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Overwrites the HTML of text block id through dbo.P_UpdateTemplateText, with
        /// Constants.USERID as modifier. Nothing is returned, so callers cannot tell whether a row
        /// matched, and errors only appear in a message box.
        /// </summary>
        public static void updateTemplateText(long id, String html)
        {
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;
            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UpdateTemplateText", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@Id", id));
                cmd.Parameters.Add(new SqlParameter("@Html", StringUtils.dbNullIfNull(html)));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                conn.Open();
                rdr = cmd.ExecuteReader();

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
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Updates the name and HTML of an EmailTemplate row by inline SQL. Returns true whenever
        /// the statement runs without an exception, including when no row has the given TemplateId,
        /// and false after showing any error.
        /// </summary>
        public static bool updateTemplate(long templateId, String templateName, String html)
        {
            bool result = false;
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            String sqlStr = "Update EmailTemplate Set TemplateName = @TemplateName, Html = @Html Where TemplateId = @TemplateId ";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand sqlCmd = new SqlCommand(sqlStr, conn);
                sqlCmd.Parameters.Add("@TemplateName", SqlDbType.VarChar, 150).Value = StringUtils.dbNullIfNull(templateName);
                sqlCmd.Parameters.Add("@Html", SqlDbType.Text).Value = StringUtils.dbNullIfNull(html);
                sqlCmd.Parameters.Add("@TemplateId", SqlDbType.Int).Value = templateId;

                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.ExecuteNonQuery();

                result = true;
            }
            catch (System.InvalidOperationException ioex)
            {
                System.Windows.MessageBox.Show(ioex.Message);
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
            return result;
        }

        /// <summary>
        /// Updates a template's name and XML columns through dbo.P_UpdateEmailTemplate, with
        /// Constants.USERID as modifier.
        /// </summary>
        public static bool updateTemplate(long templateId, String templateName, String templateType, String textXML, String imageXML)
        {
            bool result = false;
            conn = CrmDatabase.GetConnection();
            SqlDataReader rdr = null;

            try
            {
                SqlCommand cmd = new SqlCommand("dbo.P_UpdateEmailTemplate", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@TemplateId", templateId));
                cmd.Parameters.Add(new SqlParameter("@TemplateName", StringUtils.dbNullIfNull(templateName)));
                cmd.Parameters.Add(new SqlParameter("@TextXML", StringUtils.dbNullIfNull(textXML)));
                cmd.Parameters.Add(new SqlParameter("@ImageXML", StringUtils.dbNullIfNull(imageXML)));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));
                conn.Open();
                rdr = cmd.ExecuteReader();
                // The result is true only when the reader reports at least one affected row;
                // otherwise it stays false.
                if (rdr.RecordsAffected > 0) result = true;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // SQL errors go to the console rather than to a message box, so the caller sees
                // only a false result.
                Console.WriteLine(sqlEx.Message);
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
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches the first row of P_DownloadTemplateImageById for imageId, taking the blob from
        /// column 0 and a name from column 1, and then writes the blob through a FileStream. The
        /// blob is assigned before the file step, so if opening or writing the file throws, the
        /// catch only logs and the bytes are still returned. Null is returned when the column is
        /// DBNull.
        /// </summary>
        public static byte[] getTemplateImageBlobByImageId(long imageId)
        {
            SqlConnection cnn = null;
            SqlCommand cmd = null;
            SqlDataReader rdr = null;
            byte[] blob = null;
            String fileName = "";
            String targetFilePath = "";
            FileStream fStream = null;
            BinaryWriter bw = null;
            try
            {
                cnn = CrmDatabase.GetConnection();
                cnn.Open();
                cmd = new SqlCommand(@"P_DownloadTemplateImageById", cnn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@ImageId", imageId));
                rdr = cmd.ExecuteReader();
                // The Read result is not checked: with no row, GetValue throws, and the catch
                // leaves blob null.
                rdr.Read();
                if (rdr.GetValue(0) != DBNull.Value)
                {
                    blob = (byte[])(rdr.GetValue(0));
                    fileName = DataReaderUtils.GetStringOrNull(rdr, 1);
                    rdr.Close();

                    fStream = new FileStream(targetFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    bw = new BinaryWriter(fStream);
                    bw.Write(blob);
                    bw.Flush();
                    fStream.Flush();
                    fStream.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
                if (bw != null)
                {
                    bw.Close();
                }
                if (fStream != null)
                {
                    fStream.Close();
                }
            }
            return blob;
        }
        /// <summary>
        /// Decodes image bytes into a Bitmap that no longer depends on a stream. A null blob throws
        /// NullReferenceException, and bytes that are not an image make the Bitmap constructor
        /// throw ArgumentException; neither is caught here.
        /// </summary>
        public static Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            byte[] pData = blob;
            mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
            // Write leaves the stream positioned at its end, so the position is reset to 0 for the
            // Bitmap constructor to read from the first byte.
            mStream.Position = 0;
            Bitmap bm;
            using (Bitmap src = new Bitmap(mStream, false))
            {
                // GDI+ needs the source stream for the whole lifetime of a stream-based Bitmap.
                // Copying into a new Bitmap is what allows src and the MemoryStream to be disposed
                // before returning.
                bm = new Bitmap(src);
            }
            mStream.Dispose();
            return bm;
        }
        /// <summary>
        /// Reads a whole image file into memory and stores it through uploadTemplateImageToDatabase
        /// under its bare file name (FileInfo.Name, without the directory) and a null type. Returns
        /// the new image id, or -1 when the file does not exist or any step throws.
        /// </summary>
        public static long uploadTemplateImage(String fileName)
        {
            if (!File.Exists(fileName))
            {
                return -1;
            }
            else
            {
                FileStream fStream = null;
                try
                {
                    // initialize file stream
                    fStream = new FileStream(fileName, System.IO.FileMode.Open);
                    FileInfo fInfo = new FileInfo(fileName);
                    long numBytes = fInfo.Length;
                    // Convert.ToInt32 throws OverflowException for files larger than
                    // Int32.MaxValue bytes (about 2 GB), which ends in the catch and a -1 result.
                    int imageFileSize = Convert.ToInt32(numBytes);
                    Byte[] imageData = new Byte[imageFileSize];
                    fStream.Read(imageData, 0, imageFileSize);
                    fStream.Close();
                    //Upload image to database
                    long imageId = uploadTemplateImageToDatabase(fInfo.Name, null, numBytes, imageData);
                    return imageId;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
        }

        private static long uploadTemplateImageToDatabase(String fileName, String type, long size, byte[] bytes)
        {
            SqlConnection cnn = null;
            SqlCommand cmd = null;
            long imageId=-1;
            try
            {
                cnn = CrmDatabase.GetConnection();
                cnn.Open();
                cmd = new SqlCommand(@"P_UploadTemplateImage", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@FileName", StringUtils.dbNullIfNull(fileName)));
                cmd.Parameters.Add(new SqlParameter("@Type", StringUtils.dbNullIfNull(type)));
                cmd.Parameters.Add(new SqlParameter("@Size", size));
                cmd.Parameters.Add(new SqlParameter("@Blob", bytes));
                cmd.Parameters.Add(new SqlParameter("@CreatedBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));

                SqlParameter idparam = new SqlParameter("@Id", SqlDbType.BigInt);
                idparam.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(idparam);

                cmd.ExecuteNonQuery();
                // ExecuteNonQuery opens no reader, so the output value is already filled and can
                // be read straight away.
                imageId = (Convert.ToInt64(idparam.Value.ToString()));
                cnn.Dispose();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                imageId = -1;
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
            }
            return imageId;
        }

        /// <summary>
        /// Returns the Html column of the TemplateText row with the given id, or an empty string
        /// when no row matches or an error has been shown.
        /// </summary>
        public static String getTextById(long id)
        {
            String text = "";

            String sqlStr = "Select Html from TemplateText where Id = @Id";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();

                SqlCommand sqlCmd = new SqlCommand(sqlStr, conn);
                sqlCmd.CommandType = CommandType.Text;
                sqlCmd.Parameters.Add(new SqlParameter("@Id", id));

                SqlDataReader drObj = sqlCmd.ExecuteReader();
                if (drObj.HasRows)
                {
                    drObj.Read();
                    text = DataReaderUtils.GetStringOrNull(drObj, 0);
                }
            }
            catch (System.InvalidOperationException ioex)
            {
                System.Windows.MessageBox.Show(ioex.Message);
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
            return text;
        }

        /// <summary>
        /// Wraps htmlText in html and body tags and writes it to CampaignPath followed directly by
        /// text&lt;index&gt;.htm. No separator is added, so the setting must end with a path
        /// separator; index 2 gives ...text2.htm. File.CreateText replaces any existing file of
        /// that name.
        /// </summary>
        public static void createHtmlFile(String htmlText, int index)
        {
            String htmlStart = "<html><body>";
            String htmlEnd = "</body></html>";

            String filename = @Properties.Settings.Default.CampaignPath + "text" + index + ".htm";

             using (StreamWriter sw = File.CreateText(filename))
             {
                 sw.WriteLine(htmlStart);
                 sw.WriteLine(htmlText);
                 sw.WriteLine(htmlEnd);
             }
        }

        /// <summary>
        /// Writes the preview page Preview_&lt;templateId&gt;.htm under CampaignPath and returns
        /// its full path. It shares that name with createPreviewHtmlFile_OneColumnOneImage, so
        /// whichever of the two runs last for a template id owns the file.
        /// </summary>
        public static String createPreviewHtmlFile_Blank(String htmlText, long templateId)
        {
            String htmlStart = "<html><body>";
            String htmlEnd = "</body></html>";
            String filename = @Properties.Settings.Default.CampaignPath + "Preview_" + templateId + ".htm";
            using (StreamWriter sw = File.CreateText(filename))
            {
              sw.WriteLine(htmlStart);
              sw.WriteLine(htmlText);
              sw.WriteLine(htmlEnd);
            }
            return filename;
        }

        /// <summary>
        /// Writes to the same file as the blank preview, but places the image markup above the text
        /// inside the body.
        /// </summary>
        public static String createPreviewHtmlFile_OneColumnOneImage(String htmlText, String htmlImage, long templateId)
        {
            String htmlStart = "<html><body>";
            String htmlEnd = "</body></html>";
            String filename = @Properties.Settings.Default.CampaignPath + "Preview_" + templateId + ".htm";
            using (StreamWriter sw = File.CreateText(filename))
            {
                sw.WriteLine(htmlStart);
                sw.WriteLine(htmlImage);
                sw.WriteLine(htmlText);
                sw.WriteLine(htmlEnd);
            }
            return filename;
        }

        //*******************************************************
        //Download Image
        //*******************************************************

        // Download Template Image from Database - Default Path
        //globally accessible for CRM
        public static String downloadTemplateImageToDefaultFolder(long imageId, int index)
        {
            // The returned value is the written file path, or null when the download failed.
            String tempDirStr = "";
            tempDirStr = @Properties.Settings.Default.CampaignPath;
            return downloadTemplateImageFromDatabase(imageId, index, tempDirStr);
        }

        //Private utility function
        private static String downloadTemplateImageFromDatabase(long id, int index, String tagetFolderPath)
        {
            // Reads the first row of P_DownloadTemplateImage for id and writes the bytes of column
            // 4 to tagetFolderPath plus image<index>.jpeg, whatever name or format the image was
            // stored with; index 3 gives image3.jpeg. Returns that path, or null after logging
            // when there is no row or any step fails.
            SqlConnection cnn = null;
            SqlCommand cmd = null;
            SqlDataReader rdr = null;
            byte[] blob = null;
            String fileName;
            String fullFileName = "image" + index + ".jpeg";
            String targetFilePath = "";
            FileStream fStream = null;
            BinaryWriter bw = null;
            try
            {
                cnn = CrmDatabase.GetConnection();
                cnn.Open();
                cmd = new SqlCommand(@"P_DownloadTemplateImage", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@Id", id));
                SqlParameter fileNameParam = new SqlParameter("@FileName", SqlDbType.VarChar);
                fileNameParam.Direction = ParameterDirection.Output;
                fileNameParam.Size = 250;
                cmd.Parameters.Add(fileNameParam);

                rdr = cmd.ExecuteReader();
                rdr.Read();
                blob = (byte[])(rdr.GetValue(4));
                // The reader must be closed before fileNameParam.Value is read, because SqlClient
                // fills output parameters only when the reader closes.
                rdr.Close();
                fileName = fileNameParam.Value.ToString();

                // tagetFolderPath is joined without adding a separator, so it must already end
                // with one.
                targetFilePath = tagetFolderPath + fullFileName;

                fStream = new FileStream(targetFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                bw = new BinaryWriter(fStream);
                bw.Write(blob);
                bw.Flush();
                // The path is returned from inside try, but finally still runs before the caller
                // receives it, closing the writer and the stream so the file is complete by then.
                return targetFilePath;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return null;
            }
            finally
            {
                if (cnn != null)
                {
                    cnn.Close();
                }
                if (bw != null)
                {
                    bw.Close();
                }
                if (fStream != null)
                {
                    fStream.Close();
                }
            }
        }

        // Loader for Text
        public static String loadTemplateTexts(long templateId)
        {
            // Returns column 9 of the Select * row for templateId as a string, so the result
            // depends on the EmailTemplate column order. Returns null when no row matches or when
            // an error has been shown.
            String sqlStr = "Select * from EmailTemplate where templateId = @TemplateId";
            //Initialize
            String textXML = null;

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdObj = new SqlCommand(sqlStr, conn);
                cmdObj.Parameters.Add(new SqlParameter("@TemplateId", templateId));

                conn.Open();

                cmdObj.CommandType = CommandType.Text;
                SqlDataReader rObj = cmdObj.ExecuteReader();
                if (rObj.HasRows)
                {
                    rObj.Read();
                    textXML = DataReaderUtils.GetStringOrNull(rObj, 9);

                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (System.InvalidOperationException ioex)
            {
                System.Windows.MessageBox.Show(ioex.Message);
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

            return textXML;
        }

        // Loader for Image
        public static String loadTemplateImages(long templateId)
        {
            // Reads a template's image XML from column 4 of the Select * row and downloads every
            // image it lists into CampaignPath. The XML is expected to look like
            // <images><image><id>42</id><index>0</index></image></images>; that entry is written
            // to image0.jpeg. Returns null when no row or value was found.
            String sqlStr = "Select * from EmailTemplate where templateId = @TemplateId";
            String imageXML = null;
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmdObj = new SqlCommand(sqlStr, conn);
                cmdObj.Parameters.Add(new SqlParameter("@TemplateId", templateId));

                conn.Open();

                cmdObj.CommandType = CommandType.Text;
                SqlDataReader rObj = cmdObj.ExecuteReader();
                if (rObj.HasRows)
                {
                    rObj.Read();
                    // The XML is first parsed inside the try, so malformed XML is shown in a
                    // message box there. imageXML still keeps the text, however, so the parse
                    // below runs again outside any try, and its XmlException reaches the caller.
                    imageXML = DataReaderUtils.GetStringOrNull(rObj, 4);

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(imageXML);

                    XmlNodeList imageNodes = xmlDoc.DocumentElement.SelectNodes("/images/image");
                    XmlNode n = imageNodes[0];
                    String id = n.SelectSingleNode("id").InnerText;
                }
                else
                {
                    Console.WriteLine("No rows found for TemplateId " + templateId);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
            catch (System.InvalidOperationException ioex)
            {
                System.Windows.MessageBox.Show(ioex.Message);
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
            String firstImageFile = null;
            if (imageXML != null)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(imageXML);

                XmlNodeList imageNodes = xmlDoc.DocumentElement.SelectNodes("/images/image");

                foreach (XmlNode n in imageNodes)
                {
                    // Each image node must have numeric id and index children: a missing child
                    // throws NullReferenceException and a non-numeric value throws
                    // FormatException, neither caught here. A failed download, by contrast, only
                    // returns null, and the loop continues.
                    long nodeImageId = Convert.ToInt64(n.SelectSingleNode("id").InnerText);
                    int index = Convert.ToInt32(n.SelectSingleNode("index").InnerText);
                    HtmlTemplate.downloadTemplateImageToDefaultFolder(nodeImageId, index);
                }
                String templatePath = @Properties.Settings.Default.CampaignPath;
                // The returned path is built from the fixed name image0.jpeg, matching the cid
                // name used by getEmbeddedImageHtml, and not from any download result.
                firstImageFile = templatePath + "image0.jpeg";
            }
            return firstImageFile;
        }

        /// <summary>
        /// Builds an HTML e-mail body in which one image, referenced by content id image0, comes
        /// before htmlText.
        /// </summary>
        public static String getEmbeddedImageHtml(String htmlText, String filename)
        {
            String htmlStart = "<html><body>";
            String htmlEnd = "</body></html>";
            String emailText = "";

            //***cid requires name of the file to match***
            String imageName = "image0";
            String imageStr = @"<img src=""cid:" + imageName + @""">";
            // For htmlText "<p>Hi</p>" the result is <html><body><img
            // src="cid:image0"><p>Hi</p></body></html>, with no line breaks between the parts,
            // unlike the preview files, which are written line by line.
            emailText = htmlStart + imageStr + htmlText + htmlEnd;

            return emailText;
        }
    }
}
