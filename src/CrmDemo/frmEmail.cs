/*
 * Runs an email compose window. The user fills From, To, Cc, Bcc and Subject, edits an HTML body
 * in an editor that is put into design mode on load, and attaches files, each listed as an
 * AttachmentControl row. The toolbar handlers either run editing commands on the current selection
 * or paste HTML snippets at the caret. On Send, btnSend_Click builds a MailMessage, sends it over
 * SMTP, and then stores the email and each attachment through EditTableUtils in the table picked
 * by the module string. Callers set module, moduleId and userId before the form loads, because
 * both Load and Send branch on them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO;
using System.Net;
using CrmDemo.Controls;
using System.Data.SqlClient;
using mshtml;
using System.Diagnostics;

namespace CrmDemo
{
    public partial class frmEmail : Form
    {
        /// <summary>
        /// Signature for SendClicked. The flag tells listeners how the send ended.
        /// </summary>
        internal delegate void SendClickHandler(bool status);
        /// <summary>
        /// Raised only on the success path of btnSend_Click, with true, after the mail is sent and
        /// stored and just before the form closes. A failed send shows a message box and never
        /// raises it.
        /// </summary>
        internal event SendClickHandler SendClicked;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Copied into SmtpClient.EnableSsl on each send. This file only reads it, so it stays
        /// true.
        /// </summary>
        private bool enableSSL = true;
        /// <summary>
        /// One entry per attached file, in display order. Each control's index must equal its
        /// position here, because HandleDeleteButton_Clicked looks it up by that index.
        /// </summary>
        private List<AttachmentControl> attachmentControls = new List<AttachmentControl>();
        /// <summary>
        /// Mirrors pnlBcc.Visible, so btnAddBcc_Click knows which way to toggle.
        /// </summary>
        private bool bccExist = false;
        private static SqlConnection conn;
        private int userId;
        private string username;
        private long moduleId;
        /// <summary>
        /// Picks both the database tables used after a send and whether Insert Contents is shown on
        /// load. Send handles the values Lead, Contact, Invoice, Quote, SalesOrder and
        /// PurchaseOrder.
        /// </summary>
        private string module;
        private int sentBy;
        /// <summary>
        /// HTML supplied by the caller through setHtmlBody. It is pasted into the editor only when
        /// Insert Contents is clicked, not on load.
        /// </summary>
        private string htmlBody = "";


        public frmEmail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the whole file into memory and stores it as an attachment row of the given lead
        /// email. Returns -1 if the file is gone or any step throws, and otherwise whatever the
        /// database helper returns.
        /// </summary>
        public int uploadLeadEmailAttachment(long emailId, String fileName)
        {
            if (!File.Exists(fileName))
            {
                // A missing file is reported as -1, the same value as a failure inside the try.
                return -1;
            }

            FileStream fileStream = null;

            try
            {
                // Create the file stream from a specified fileName
                fileStream = new FileStream(fileName, FileMode.Open);
                FileInfo fileInfo = new FileInfo(fileName);

                long fileLength = fileInfo.Length;
                // Throws OverflowException for files of 2 GB or more. The catch below turns that
                // into -1 before anything is stored.
                int fileLengthInt = Convert.ToInt32(fileLength);

                // Read the file into a local array of bytes
                byte[] fileData = new byte[fileLengthInt];

                // Close the file, don't forget to close it
                fileStream.Read(fileData, 0, fileLengthInt);
                fileStream.Close();

                // The stored name is fileInfo.Name, so only the file name is kept, not the folder.
                // For C:\docs\a.pdf it is "a.pdf", with the length in bytes.
                int result = EditTableUtils.uploadLeadEmailAttachmentToDatabase(emailId, fileInfo.Name, fileLength, fileData);
                return result;
            }
            catch (Exception ex)
            {
                // Errors are only written to the console. The caller gets -1 and btnSend_Click
                // does not check it.
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return -1;
            }
        }


        /// <summary>
        /// Same steps as uploadLeadEmailAttachment, but the bytes go to the contact email
        /// attachment store.
        /// </summary>
        public int uploadContactEmailAttachment(long emailId, String fileName)
        {
            if (!File.Exists(fileName))
            {
                return -1;
            }

            FileStream fileStream = null;

            try
            {
                // Create the file stream from a specified fileName
                fileStream = new FileStream(fileName, FileMode.Open);
                FileInfo fileInfo = new FileInfo(fileName);

                long fileLength = fileInfo.Length;
                int fileLengthInt = Convert.ToInt32(fileLength);

                // Read the file into a local array of bytes
                byte[] fileData = new byte[fileLengthInt];

                // Close the file, don't forget to close it
                fileStream.Read(fileData, 0, fileLengthInt);
                fileStream.Close();

                int result = EditTableUtils.uploadContactEmailAttachmentToDatabase(emailId, fileInfo.Name, fileLength, fileData);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return -1;
            }
        }


        /// <summary>
        /// Same read-then-store steps, stored against a quote email header.
        /// </summary>
        public int uploadQuoteEmailAttachment(long emailId, String fileName)
        {
            if (!File.Exists(fileName))
            {
                return -1;
            }

            FileStream fileStream = null;

            try
            {
                // Create the file stream from a specified fileName
                fileStream = new FileStream(fileName, FileMode.Open);
                FileInfo fileInfo = new FileInfo(fileName);

                long fileLength = fileInfo.Length;
                int fileLengthInt = Convert.ToInt32(fileLength);

                // Read the file into a local array of bytes
                byte[] fileData = new byte[fileLengthInt];

                // Close the file, don't forget to close it
                fileStream.Read(fileData, 0, fileLengthInt);
                fileStream.Close();

                int result = EditTableUtils.uploadQuoteEmailAttachmentToDatabase(emailId, fileInfo.Name, fileLength, fileData);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Same read-then-store steps, stored against an invoice email header.
        /// </summary>
        public int uploadInvoiceEmailAttachment(long emailId, String fileName)
        {
            if (!File.Exists(fileName))
            {
                return -1;
            }

            FileStream fileStream = null;

            try
            {
                // Create the file stream from a specified fileName
                fileStream = new FileStream(fileName, FileMode.Open);
                FileInfo fileInfo = new FileInfo(fileName);

                long fileLength = fileInfo.Length;
                int fileLengthInt = Convert.ToInt32(fileLength);

                // Read the file into a local array of bytes
                byte[] fileData = new byte[fileLengthInt];

                // Close the file, don't forget to close it
                fileStream.Read(fileData, 0, fileLengthInt);
                fileStream.Close();

                int result = EditTableUtils.uploadInvoiceEmailAttachmentToDatabase(emailId, fileInfo.Name, fileLength, fileData);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return -1;
            }
        }


        /// <summary>
        /// Same read-then-store steps, stored against a sales order email header.
        /// </summary>
        public int uploadSalesOrderEmailAttachment(long emailId, String fileName)
        {
            if (!File.Exists(fileName))
            {
                return -1;
            }

            FileStream fileStream = null;

            try
            {
                // Create the file stream from a specified fileName
                fileStream = new FileStream(fileName, FileMode.Open);
                FileInfo fileInfo = new FileInfo(fileName);

                long fileLength = fileInfo.Length;
                int fileLengthInt = Convert.ToInt32(fileLength);

                // Read the file into a local array of bytes
                byte[] fileData = new byte[fileLengthInt];

                // Close the file, don't forget to close it
                fileStream.Read(fileData, 0, fileLengthInt);
                fileStream.Close();

                int result = EditTableUtils.uploadSalesOrderEmailAttachmentToDatabase(emailId, fileInfo.Name, fileLength, fileData);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return -1;
            }
        }


        /// <summary>
        /// Same read-then-store steps, stored against a purchase order email header.
        /// </summary>
        public int uploadPurchaseOrderEmailAttachment(long emailId, String fileName)
        {
            if (!File.Exists(fileName))
            {
                return -1;
            }

            FileStream fileStream = null;

            try
            {
                // Create the file stream from a specified fileName
                fileStream = new FileStream(fileName, FileMode.Open);
                FileInfo fileInfo = new FileInfo(fileName);

                long fileLength = fileInfo.Length;
                int fileLengthInt = Convert.ToInt32(fileLength);

                // Read the file into a local array of bytes
                byte[] fileData = new byte[fileLengthInt];

                // Close the file, don't forget to close it
                fileStream.Read(fileData, 0, fileLengthInt);
                fileStream.Close();

                int result = EditTableUtils.uploadPurchaseOrderEmailAttachmentToDatabase(emailId, fileInfo.Name, fileLength, fileData);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                return -1;
            }
        }

        /// <summary>
        /// Checks the required fields, sends the message, and then records it for the current
        /// module. If any exception happens, a message box shows it and the form stays open with
        /// its contents, so the user can try again.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // The typed From text is only written to the database record. The message header uses
            // the configured sender address instead.
            string from = txtFrom.Text;
            string to = txtTo.Text;
            // Cc and Bcc are added to the message only when this helper returns non-null. The same
            // values are stored with the email record.
            string cc = StringUtils.nullIfNull(txtCc.Text);
            string bcc = StringUtils.nullIfNull(txtBcc.Text);
            string subject = txtSubject.Text;
            string body = "";
            long emailHeaderId;
            MailMessage message = new MailMessage();

            // Both To and Subject must be non-empty. Whitespace counts as text here, so a To of "
            // " passes this check and fails later inside MailAddressCollection.Add.
            if (!txtTo.Text.Equals("") && !txtSubject.Text.Equals(""))
            {
                message.From = new MailAddress(EmailCredentials.SENDER_EMAIL, Constants.USER_FULL_NAME);
                // Add parses the To text as an address list. A malformed address throws here,
                // inside the try, and is shown by the last catch.
                message.To.Add(to);
                if (cc != null) message.CC.Add(cc);
                if (bcc != null) message.Bcc.Add(bcc);
                message.Subject = subject;
                // Replies go to the logged-in user's address, while the From address is the shared
                // sender account.
                message.ReplyTo = new MailAddress(Constants.USERNAME);
                message.IsBodyHtml = true;
                // DocumentText is the whole HTML document of the editor, including the html and
                // body tags. It is used both as the mail body and as the stored body.
                message.Body = body = webBrowser1.DocumentText;
                string filePath = "";
                try
                {
                    // Each attachment is opened from its file path here. A path that no longer
                    // exists throws before any network work starts, and the catch below shows it.
                    foreach (AttachmentControl ac in attachmentControls)
                    {
                        AttachmentControl attach = ac as AttachmentControl;
                        filePath = attach.getFilePath();
                        message.Attachments.Add(new Attachment(filePath));
                    }
                    SmtpClient smtp = new SmtpClient(EmailCredentials.SMTP_ADDRESS, EmailCredentials.PORT);
                    smtp.Credentials = new NetworkCredential(EmailCredentials.SENDER_USERNAME, EmailCredentials.SENDER_PASSWORD);
                    // Server, port and login all come from EmailCredentials. Only the SSL flag
                    // comes from this form.
                    smtp.EnableSsl = enableSSL;

                    frmStatusBar statusBarForm = new frmStatusBar();
                    statusBarForm.setStatus("Sending email. Please wait");
                    statusBarForm.startTimer();
                    // ShowDialog is modal, so smtp.Send below starts only once the status form has
                    // closed.
                    statusBarForm.ShowDialog();

                    smtp.Send(message);
                    // Disposing the message releases the attachment file handles. That happens
                    // before the upload methods below reopen the same files (Mono's Dispose leaves
                    // the attachments open, so they are disposed first).
                    message.Attachments.Dispose();
                    message.Dispose();


                    // If module is null or matches no case, nothing is stored, but the event still
                    // fires and the form still closes.
                    switch (module)
                    {
                        case "Lead":
                            // Stores the header first, because its returned id is the key each
                            // attachment row is saved under. "Rapid Email" is passed as the last
                            // argument of every insert.
                            emailHeaderId = EditTableUtils.insertLeadEmailtoDB(moduleId, from, to, cc, bcc, subject, body, userId, "Rapid Email");
                            foreach (AttachmentControl ac in attachmentControls)
                            {
                                AttachmentControl attach = ac as AttachmentControl;
                                filePath = attach.getFilePath();
                                // Reopens each attached file from disk. This works only because
                                // the message was disposed above and no longer holds the files.
                                uploadLeadEmailAttachment(emailHeaderId, filePath);
                            }
                            break;
                        case "Contact":
                            emailHeaderId = EditTableUtils.insertContactEmailtoDB(moduleId, from, to, cc, bcc, subject, body, userId, "Rapid Email");
                            foreach (AttachmentControl ac in attachmentControls)
                            {
                                AttachmentControl attach = ac as AttachmentControl;
                                filePath = attach.getFilePath();
                                uploadContactEmailAttachment(emailHeaderId, filePath);
                            }
                            break;
                        case "Invoice":
                            // Invoices do extra work after storing: an activity entry built from
                            // the invoice id, then the invoice is flagged as sent.
                            emailHeaderId = EditTableUtils.insertInvoiceEmailtoDB(moduleId, from, to, cc, bcc, subject, body, userId, "Rapid Email");
                            foreach (AttachmentControl ac in attachmentControls)
                            {
                                AttachmentControl attach = ac as AttachmentControl;
                                filePath = attach.getFilePath();
                                uploadInvoiceEmailAttachment(emailHeaderId, filePath);
                            }
                            // The moduleId fills placeholder {0} of the detail text. For invoice
                            // 42, {0} becomes "42".
                            string results = String.Format(DetailStrings.DETAILS_INVOICE_MARKED_AS_SENT, moduleId);
                            EditTableUtils.addInvoiceActivity(moduleId, results, Constants.USERID);

                            EditTableUtils.setInvoiceMarkedAsSent(moduleId);
                            break;
                        case "Quote":
                            emailHeaderId = EditTableUtils.insertQuoteEmailtoDB(moduleId, from, to, cc, bcc, subject, body, userId, "Rapid Email");
                            foreach (AttachmentControl ac in attachmentControls)
                            {
                                AttachmentControl attach = ac as AttachmentControl;
                                filePath = attach.getFilePath();
                                uploadQuoteEmailAttachment(emailHeaderId, filePath);
                            }
                            break;
                        case "SalesOrder":
                            emailHeaderId = EditTableUtils.insertSalesOrderEmailtoDB(moduleId, from, to, cc, bcc, subject, body, userId, "Rapid Email");
                            foreach (AttachmentControl ac in attachmentControls)
                            {
                                AttachmentControl attach = ac as AttachmentControl;
                                filePath = attach.getFilePath();
                                uploadSalesOrderEmailAttachment(emailHeaderId, filePath);
                            }
                            break;
                        case "PurchaseOrder":
                            emailHeaderId = EditTableUtils.insertPurchaseOrderEmailtoDB(moduleId, from, to, cc, bcc, subject, body, userId, "Rapid Email");
                            foreach (AttachmentControl ac in attachmentControls)
                            {
                                AttachmentControl attach = ac as AttachmentControl;
                                filePath = attach.getFilePath();
                                uploadPurchaseOrderEmailAttachment(emailHeaderId, filePath);
                            }
                            break;
                    }

                    // Only the success path reaches this point, so the status is always true here.
                    bool sendStatus = true;
                    if (SendClicked != null)
                    {
                        // Listeners run before Close, while the form and its fields are still
                        // alive.
                        SendClicked(sendStatus);
                    }
                    this.Close();

                }
                catch (SmtpException smtpExcep)
                {
                    MessageBox.Show(smtpExcep.Message);
                }
                catch (SqlException sqlExcep)
                {
                    MessageBox.Show(sqlExcep.Message);
                }
                catch (Exception excep)
                {
                    MessageBox.Show(excep.Message);
                }

            }
            else
            {
                // When both fields are empty, neither branch matches and no message is shown.
                if (txtTo.Text.Equals("") && !txtSubject.Text.Equals(""))
                {
                    MessageBox.Show("To cannot be empty");
                }
                else if (!txtTo.Text.Equals("") && txtSubject.Text.Equals(""))
                {
                    MessageBox.Show("Subject cannot be empty");
                }
            }
        }

        /// <summary>
        /// Adds a file as an attachment row without a dialog, so callers can attach files in code,
        /// for example a generated document. A missing file or one of 2 GB or more throws before
        /// the row is added, so nothing appears and the error goes only to the console.
        /// </summary>
        public void attachFile(string filePath)
        {
            string fileName = "";
            long size;
            int ctr = 0;
            int sizeInInt;
            AttachmentControl ac = new AttachmentControl();


            try
            {
                FileInfo fileInfo = new FileInfo(filePath);
                size = fileInfo.Length;
                sizeInInt = Convert.ToInt32(size);
                fileName = fileInfo.Name;
                // The new control's index is the current count, which is the position it will take
                // in attachmentControls. The first attachment gets 0, the second 1.
                ac.setIndex(attachmentControls.Count);
                // The label shows the name and size, for example "report.pdf (20480 bytes)".
                ac.setFileNameLabel(fileName + " (" + sizeInInt + " bytes)");
                ac.setFilePath(filePath);
                ac.DeleteButton_Clicked += HandleDeleteButton_Clicked;
                // The row is added to flpEmail, the top-down panel holding the header fields, so
                // attachments appear under Subject.
                flpEmail.Controls.Add(ac);
                attachmentControls.Add(ac);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Same steps as attachFile, applied to the file chosen in an open-file dialog. A cancelled
        /// dialog changes nothing.
        /// </summary>
        private void btnAttach_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFD = new OpenFileDialog();
            openFD.FilterIndex = 1;
            DialogResult dr = openFD.ShowDialog();
            string filePath = "";
            string fileName = "";
            long size;
            int ctr = 0;
            int sizeInInt;

            if (dr == DialogResult.OK)
            {
                filePath = openFD.FileName;
                AttachmentControl ac = new AttachmentControl();

                try
                {
                    FileInfo fileInfo = new FileInfo(filePath);
                    size = fileInfo.Length;
                    sizeInInt = Convert.ToInt32(size);
                    fileName = fileInfo.Name;
                    ac.setIndex(attachmentControls.Count);
                    ac.setFileNameLabel(fileName + " (" + sizeInInt + " bytes)");
                    ac.setFilePath(filePath);
                    ac.DeleteButton_Clicked += HandleDeleteButton_Clicked;
                    flpEmail.Controls.Add(ac);
                    attachmentControls.Add(ac);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Removes the attachment whose delete button was pressed, then renumbers the rest.
        /// Example: with rows 0, 1, 2, deleting 1 leaves the old 0 and old 2, renumbered to 0 and
        /// 1. Without the renumbering, a later delete of the last row would pass index 2 and fail.
        /// </summary>
        private void HandleDeleteButton_Clicked(int index)
        {   
            AttachmentControl ac = attachmentControls[index];
            flpEmail.Controls.Remove(ac);
            attachmentControls.Remove(ac);
            for (int i = 0; i < attachmentControls.Count; i++)
                attachmentControls[i].setIndex(i);
        }

        /// <summary>
        /// Shows or hides the Bcc row and flips the button text. Hiding the row does not clear
        /// txtBcc, and btnSend_Click reads it either way.
        /// </summary>
        private void btnAddBcc_Click(object sender, EventArgs e)
        {
            if (!bccExist)
            {
                pnlBcc.Visible = true;
                btnAddBcc.Text = "Remove Bcc";
                bccExist = true;
            }
            else
            {
                pnlBcc.Visible = false;
                btnAddBcc.Text = "Add Bcc";
                bccExist = false;
            }
        }

        /// <summary>
        /// Opens a separate, non-modal window that shows the editor body's inner HTML as plain text
        /// in a RichTextBox.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form f = new Form();
            f.Text = "html";
            f.Width = 300;
            f.Height = 400;
            f.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.BackColor = Color.White;
            RichTextBox rtb = new RichTextBox();
            String innerHtml = webBrowser1.Document.Body.InnerHtml;
            rtb.Text = innerHtml;
            rtb.Dock = DockStyle.Fill;
            f.Controls.Add(rtb);
            f.Show();
        }

        public string getFromTextbox()
        {
            return this.txtFrom.Text;
        }

        public void setFromTextbox(string text)
        {
            this.txtFrom.Text = text;
        }

        public string getToTextbox()
        {
            return this.txtTo.Text;
        }

        public void setToTextbox(string text)
        {
            this.txtTo.Text = text;
        }

        public string getCcTextbox()
        {
            return this.txtCc.Text;
        }

        public void setCcTextbox(string text)
        {
            this.txtCc.Text = text;
        }

        public string getBccTextbox()
        {
            return this.txtBcc.Text;
        }

        public void setBccTextbox(string text)
        {
            this.txtBcc.Text = text;
        }

        public string getSubjectTextbox()
        {
            return this.txtSubject.Text;
        }

        public void setSubjectTextbox(string text)
        {
            this.txtSubject.Text = text;
        }

        /// <summary>
        /// Only stores the HTML. btnInsertTemplate_Click pastes it at the caret when clicked.
        /// </summary>
        public void setHtmlBody(string html)
        {
            htmlBody = html;
        }

        public int getUserId()
        {
            return userId;
        }

        public void setUserId(int userId)
        {
            this.userId = userId;
        }

        public string getUsername()
        {
            return username;
        }

        public void setUsername(string username)
        {
            this.username = username;
        }

        public long getModuleId()
        {
            return moduleId;
        }

        public void setModuleId(long id)
        {
            this.moduleId = id;
        }

        public string getModule()
        {
            return module;
        }

        /// <summary>
        /// Set before the form is shown, because frmEmail_Load reads module to decide whether
        /// Insert Contents is visible.
        /// </summary>
        public void setModule(string module)
        {
            this.module = module;
        }

        public int getSentBy()
        {
            return sentBy;
        }

        public void setSentBy(int sentBy)
        {
            this.sentBy = sentBy;
        }

        private void tsbBold_Click(object sender, EventArgs e)
        {

        }

        private void tsbItalic_Click(object sender, EventArgs e)
        {

        }

        private void tsbUnderline_Click(object sender, EventArgs e)
        {

        }

        private void tsbStrikethrough_Click(object sender, EventArgs e)
        {

        }

        private void tsbSubscript_Click(object sender, EventArgs e)
        {

        }

        private void tsbSuperscript_Click(object sender, EventArgs e)
        {

        }

        private void tsbFontColor_Click(object sender, EventArgs e)
        {

        }

        private void tsbAlignLeft_Click(object sender, EventArgs e)
        {

        }

        private void tsbAlignRight_Click(object sender, EventArgs e)
        {

        }

        private void tsbAlignJustify_Click(object sender, EventArgs e)
        {

        }

        private void tsbAlignCenter_Click(object sender, EventArgs e)
        {

        }

        private void tsbDecreaseIndent_Click(object sender, EventArgs e)
        {

        }

        private void tsbRemoveFormatting_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads a blank page and turns on design mode, which makes the whole document editable.
        /// Every ExecCommand and pasteHTML handler below depends on that. Insert Contents is hidden
        /// for Lead and Contact and shown for any other module, including null.
        /// </summary>
        private void frmEmail_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate("about:blank");
            // DomDocument exposes the underlying MSHTML document. designMode and selection are set
            // or read through it, not through the managed wrapper.
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            doc.designMode = "On";

            if (module != null && module.Equals("Lead"))
            {
                btnInsertTemplate.Visible = false;
            }
            else if (module != null && module.Equals("Contact"))
            {
                btnInsertTemplate.Visible = false;
            }
            else
            {
                btnInsertTemplate.Visible = true;
            }
        }

        /// <summary>
        /// Each formatting button passes no value and does not show the browser's own dialog. The
        /// command acts on the current selection or caret in the editor.
        /// </summary>
        private void tsbBold_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Bold", false, nothing);
        }

        private void tsbItalic_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Italic", false, nothing);
        }

        private void tsbUnderline_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Underline", false, nothing);
        }

        private void tsbStrikethrough_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Strikethrough", false, nothing);
        }

        private void tsbSubscript_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Subscript", false, nothing);
        }

        private void tsbSuperscript_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Superscript", false, nothing);
        }

        /// <summary>
        /// Asks for a color and applies it as a #RRGGBB hex string. For R=255, G=128 and B=0, the
        /// string is "#FF8000". Cancelling the dialog leaves the text unchanged.
        /// </summary>
        private void tsbFontColor_Click_1(object sender, EventArgs e)
        {
            using (ColorDialog colorDlg = new ColorDialog())
            {
                if (colorDlg.ShowDialog() == DialogResult.OK)
                {
                    string colorStr = string.Format("#{0:X2}{1:X2}{2:X2}", colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B);
                    webBrowser1.Document.ExecCommand("ForeColor", false, colorStr);
                }
            }
        }

        /// <summary>
        /// The size is the first character of the item text, so "3X" gives "3". Items 1X to 6X map
        /// to font sizes 1 to 6. An item whose text starts with two digits would pass only the
        /// first digit.
        /// </summary>
        private void tsbFontSize_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string fontSizeVal = e.ClickedItem.Text.Substring(0, 1);
            webBrowser1.Document.ExecCommand("FontSize", false, fontSizeVal);
        }

        private void tsbFont_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu text is passed unchanged as the font family name, so each item's text must
            // match the name of an installed font.
            webBrowser1.Document.ExecCommand("FontName", false, e.ClickedItem.Text);
        }

        private void tsbAlignLeft_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("JustifyLeft", false, nothing);
        }

        private void tsbAlignRight_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("JustifyRight", false, nothing);
        }

        private void tsbAlignJustify_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("JustifyFull", false, nothing);
        }

        private void tsbAlignCenter_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("JustifyCenter", false, nothing);
        }

        private void tsbIncreaseIndent_Click(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Indent", false, nothing);
        }

        private void tsbDecreaseIndent_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("Outdent", false, nothing);
        }

        private void tsbRemoveFormatting_Click_1(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("RemoveFormat", false, nothing);
        }

        /// <summary>
        /// CreateLink and UnLink act on the current selection in the editable document. No URL is
        /// passed from this code.
        /// </summary>
        private void tsbInsertLink_Click(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("CreateLink", false, nothing);
        }

        private void tsbRemoveLink_Click(object sender, EventArgs e)
        {
            object nothing = null;
            webBrowser1.Document.ExecCommand("UnLink", false, nothing);
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {


        }

        private void webBrowser1_DocumentCompleted_1(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            String hTMLToInsert = "<hr>";
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            Object HTMLSelection = doc.selection.createRange();
            ((dynamic)HTMLSelection).pasteHTML(hTMLToInsert);
            ((dynamic)HTMLSelection).collapse(false);
            ((dynamic)HTMLSelection).select();
        }

        /// <summary>
        /// Pastes the caller-supplied htmlBody where the caret is, replacing any selected content.
        /// If htmlBody was never set, it pastes the empty string it starts with.
        /// </summary>
        private void btnInsertTemplate_Click(object sender, EventArgs e)
        {
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            // This is the paste pattern used for every insert here. createRange takes the current
            // selection, pasteHTML replaces it, collapse(false) moves the range to the end of what
            // was pasted, and select() puts the caret there, so typing continues after the insert.
            Object HTMLSelection = doc.selection.createRange();
            ((dynamic)HTMLSelection).pasteHTML(htmlBody);
            ((dynamic)HTMLSelection).collapse(false);
            ((dynamic)HTMLSelection).select();
        }

        /// <summary>
        /// The handler is attached before ShowDialog, because the insert-table form raises
        /// OKClicked while it is still open modally.
        /// </summary>
        private void tsbTable_Click(object sender, EventArgs e)
        {
            frmInsertTable frmTable = new frmInsertTable();
            frmTable.OKClicked += HandleInsertTableOKClicked;
            frmTable.ShowDialog();
        }

        /// <summary>
        /// Receives the table HTML built by the insert-table form and pastes it at the caret.
        /// </summary>
        private void HandleInsertTableOKClicked(string html)
        {
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            Object HTMLSelection = doc.selection.createRange();
            ((dynamic)HTMLSelection).pasteHTML(html);
            ((dynamic)HTMLSelection).collapse(false);
            ((dynamic)HTMLSelection).select();
        }

        /// <summary>
        /// Inserts a bordered, shaded block quote holding one empty div, so the caret has a line
        /// inside the quote to type into.
        /// </summary>
        private void tsbBlockQuote_Click(object sender, EventArgs e)
        {
            String html = "<blockquote style=\"border: 1px solid rgb(204, 204, 204); padding: 7px; background-color: rgb(245, 245, 245);\">" +
                            "<div>&nbsp;</div>" +
                          "</blockquote>";
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            Object HTMLSelection = doc.selection.createRange();
            ((dynamic)HTMLSelection).pasteHTML(html);
            ((dynamic)HTMLSelection).collapse(false);
            ((dynamic)HTMLSelection).select();
        }

        /// <summary>
        /// Same pattern as the table button. The image form raises InsertClicked with ready-made
        /// HTML, which the handler below pastes at the caret.
        /// </summary>
        private void tsbImage_Click(object sender, EventArgs e)
        {
            frmInsertImage frmImage = new frmInsertImage();
            frmImage.InsertClicked += HandleInsertImageOKClicked;
            frmImage.ShowDialog();
        }

        private void HandleInsertImageOKClicked(string html)
        {
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            Object HTMLSelection = doc.selection.createRange();
            ((dynamic)HTMLSelection).pasteHTML(html);
            ((dynamic)HTMLSelection).collapse(false);
            ((dynamic)HTMLSelection).select();
        }

        /// <summary>
        /// The horizontal-rule button wired in the designer. It pastes a single &lt;hr&gt; at the
        /// caret and leaves the caret after it.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            String hTMLToInsert = "<hr>";
            HTMLDocument doc = (HTMLDocument)webBrowser1.Document.DomDocument;
            Object HTMLSelection = doc.selection.createRange();
            ((dynamic)HTMLSelection).pasteHTML(hTMLToInsert);
            ((dynamic)HTMLSelection).collapse(false);
            ((dynamic)HTMLSelection).select();
        }
    }
}
