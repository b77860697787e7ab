/*
 * Loads one logged e-mail into read-only fields and lists its attachments so the user can open or
 * save them. viewEmail runs the record's e-mail query and keeps the row whose first column equals
 * the requested id. It then reads the attachment rows from the table that attachmentTable picks
 * for the module. Attachment ids are kept in attachmentIds in the same order as the list box
 * lines, so a selected index maps straight to an id for downloadSelected. Open downloads to a
 * temporary file and hands it to openFile; Save downloads to the default folder and reports the
 * path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Shows one e-mail logged under a record (lead, contact, opportunity, quote, sales order,
    /// invoice or purchase order) read-only, with its attachments, which can be opened or saved.
    /// </summary>
    public partial class frmEmailViewer : Form
    {
        /// <summary>
        /// Opened and closed inside viewEmail only; it is not held open between calls.
        /// </summary>
        private SqlConnection conn = null;
        /// <summary>
        /// Picks both the attachment table and the download method, so it must match one of the
        /// names in those switches exactly, or attachments are neither listed nor downloadable.
        /// </summary>
        private string module;
        /// <summary>
        /// Parallel to lstAttachments.Items: entry i is the id of list line i. Both are only
        /// appended to, in the same loop, so a second viewEmail call on one form appends a second
        /// set.
        /// </summary>
        private List<int> attachmentIds = new List<int>();

        public frmEmailViewer()
        {
            InitializeComponent();
        }

        public void setModule(string module)
        {
            this.module = module;
        }

        /// <summary>
        /// Loads the e-mail from the same query as the record's e-mail grid, then its attachments.
        /// </summary>
        public void viewEmail(string module, long moduleId, int emailId)
        {
            this.module = module;
            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                // The query returns every e-mail of the record; the wanted one is picked out in
                // the loop.
                SqlCommand cmd = new SqlCommand(EditTableUtils.getEmailsQuery(module, moduleId), conn);
                cmd.CommandType = CommandType.Text;
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Column 0 is the e-mail id. If no row matches, all fields stay empty; if
                    // several matched, the last one would win.
                    if (DataReaderUtils.GetInt64OrNull(dr, 0) != emailId) continue;
                    txtFrom.Text = DataReaderUtils.GetStringOrNull(dr, 2);
                    txtTo.Text = DataReaderUtils.GetStringOrNull(dr, 3);
                    txtCc.Text = DataReaderUtils.GetStringOrNull(dr, 4);
                    txtBcc.Text = DataReaderUtils.GetStringOrNull(dr, 5);
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(dr, 6);
                    webBody.DocumentText = DataReaderUtils.GetStringOrNull(dr, 7);
                    txtDateSent.Text = DataReaderUtils.GetDateTimeOrNull_FullDateTime(dr, 8);
                    txtSentBy.Text = DataReaderUtils.GetStringOrNull(dr, 9) + " " + DataReaderUtils.GetStringOrNull(dr, 10);
                    this.Text = "E-mail: " + txtSubject.Text;
                }
                // The first reader is closed before the attachment command runs on the same
                // connection.
                dr.Close();

                // Null for any module outside attachmentTable's switch, which skips the attachment
                // query and leaves both buttons disabled.
                string table = attachmentTable();
                if (table != null)
                {
                    cmd = new SqlCommand("select EmailAttachmentId, FileName, Size from " + table + " where EmailId = @EmailId", conn);
                    cmd.Parameters.Add(new SqlParameter("@EmailId", (long)emailId));
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        attachmentIds.Add(DataReaderUtils.GetInt32OrNull(dr, 0));
                        // Each line shows name and size, e.g. a 2048-byte file a.pdf appears as
                        // "a.pdf (2048 bytes)".
                        lstAttachments.Items.Add(DataReaderUtils.GetStringOrNull(dr, 1) + " (" + DataReaderUtils.GetInt64OrNull(dr, 2) + " bytes)");
                    }
                    dr.Close();
                }
            }
            catch (Exception ex)
            {
                // Any error is shown and loading stops; fields already filled stay filled.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            // Runs after the finally, even after an error: the buttons are enabled only when at
            // least one attachment was listed, and the first one is selected so a click has a
            // target.
            btnOpen.Enabled = btnSave.Enabled = attachmentIds.Count > 0;
            if (attachmentIds.Count > 0) lstAttachments.SelectedIndex = 0;
        }

        private string attachmentTable()
        {
            switch (module)
            {
                case "Lead": return "LeadEmailAttachment";
                case "Contact": return "ContactEmailAttachment";
                case "Quote": return "QuoteEmailAttachment";
                case "SalesOrder": return "SalesOrderEmailAttachment";
                case "Invoice": return "InvoiceEmailAttachment";
                case "PurchaseOrder": return "PurchaseOrderEmailAttachment";
            }
            return null;
        }

        /// <summary>
        /// Writes the selected attachment to the e-mail attachment folder (or a temporary file) and
        /// returns its path, or null.
        /// </summary>
        private string downloadSelected(bool toTemp)
        {
            // Returns null with nothing selected, and for modules outside the switch below; both
            // callers turn null into a failure message.
            if (lstAttachments.SelectedIndex < 0) return null;
            int id = attachmentIds[lstAttachments.SelectedIndex];
            switch (module)
            {
                case "Lead": return toTemp ? EditTableUtils.downloadFileToTempFolder_LeadEmailAttachment(id) : EditTableUtils.downloadFileToDefaultFolder_LeadEmailAttachment(id);
                case "Contact": return toTemp ? EditTableUtils.downloadFileToTempFolder_ContactEmailAttachment(id) : EditTableUtils.downloadFileToDefaultFolder_ContactEmailAttachment(id);
                case "Quote": return toTemp ? EditTableUtils.downloadFileToTempFolder_QuoteEmailAttachment(id) : EditTableUtils.downloadFileToDefaultFolder_QuoteEmailAttachment(id);
                case "SalesOrder": return toTemp ? EditTableUtils.downloadFileToTempFolder_SalesOrderEmailAttachment(id) : EditTableUtils.downloadFileToDefaultFolder_SalesOrderEmailAttachment(id);
                case "Invoice": return toTemp ? EditTableUtils.downloadFileToTempFolder_InvoiceEmailAttachment(id) : EditTableUtils.downloadFileToDefaultFolder_InvoiceEmailAttachment(id);
                case "PurchaseOrder": return toTemp ? EditTableUtils.downloadFileToTempFolder_PurchaseOrderEmailAttachment(id) : EditTableUtils.downloadFileToDefaultFolder_PurchaseOrderEmailAttachment(id);
            }
            return null;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string path = downloadSelected(true);
            if (path != null) openFile(path);
            else MessageBox.Show("The attachment could not be downloaded");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string path = downloadSelected(false);
            MessageBox.Show(path != null ? "File downloaded to " + path : "The attachment could not be downloaded");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a file with the desktop's program for it.
        /// </summary>
        internal static void openFile(string path)
        {
            try
            {
                // On failure the path is still shown, since the download itself already succeeded.
                ShellOpen.Start(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The file is at " + path + " but could not be opened: " + ex.Message);
            }
        }
    }
}
