/*
 * Attaches files to, and fetches them from, whichever CRM record the form is showing, and fills
 * the activity grids for that record. The form's WORKPLACE_STATE string picks the record kind, and
 * for activities activityType picks it too. Each handler switches on that kind and passes
 * moduleId, the open record's id, to the matching EditTableUtils routine. Uploading reads the
 * chosen file into memory, hands its name, size and bytes to a per-kind database helper, and then
 * reloads that kind's attachment list. Clicks in the attachment grid delete an attachment or open
 * a context menu, and the add-products link opens a lookup dialog whose callback links the picked
 * products to the record. The two activity loaders share the form's conn field: each call opens it
 * and closes it in finally.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;

using System.Data.SqlClient;
using CrmDemo;
using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmCRM : System.Windows.Forms.Form
    {
        #region LINKS
        /// <summary>
        /// Lets the user pick a file and attaches it to the open record. Cancelling the dialog does
        /// nothing. For Activity records only Task and Event have an upload branch, and a state
        /// matching no case goes to default. In both cases the chosen file is dropped without any
        /// message to the user.
        /// </summary>
        void linkBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The filter string is read as label|pattern pairs. It has 18 segments separated by
            // bars, so the file-type dropdown shows nine entries.
            dlg.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*|JPeg Image|*.jpg|Bitmap Image|*.bmp|Gif Image|*.gif|*.doc|*.docx|*.xls|*.xlsx|*.ppt|*.pptx|*.vsd|*.vsdx";
            // FilterIndex is one-based, so 1 preselects the first entry, the text files one.
            dlg.FilterIndex = 1;
            DialogResult result = dlg.ShowDialog();
            string fileName = "";
            string state = "";
            if (result == DialogResult.OK)
            {
                fileName = dlg.FileName;
                // The case labels below are exact, case-sensitive string matches. A state such as
                // "lead" in lower case falls to default and uploads nothing.
                state = WORKPLACE_STATE;
                switch(state)
                {
                    case "Activity" :
                        if (activityType.Equals("Task"))
                        {
                            // The upload runs before the populate call so the reloaded grid
                            // includes the new attachment. The integer status from the upload is
                            // not inspected, so the grid is reloaded even after a -1.
                            uploadTaskFile(moduleId, fileName, Constants.USERID);
                            populateTaskAttachments(moduleId);
                        }
                        else if (activityType.Equals("Event"))
                        {
                            // Events use their own upload helper and attachment list. The id
                            // passed is still moduleId, so moduleId must hold the event's id while
                            // activityType is "Event".
                            uploadEventFile(moduleId, fileName, Constants.USERID);
                            populateEventAttachments(moduleId);
                        }
                        break;
                    case "Lead" :
                        // Each case from here on follows one pattern: the kind's upload method,
                        // then its populate method, both given moduleId.
                        uploadLeadFile(moduleId, fileName, Constants.USERID);
                        populateLeadAttachments(moduleId);
                        break;
                    case "Account" :
                        uploadAccountFile(moduleId, fileName, Constants.USERID);
                        populateAccountAttachments(moduleId);
                        break;
                    case "Contact" :
                        uploadContactFile(moduleId, fileName, Constants.USERID);
                        populateContactAttachments(moduleId);
                        break;
                    case "Campaign" :
                        uploadCampaignFile(moduleId, fileName, Constants.USERID);
                        populateCampaignAttachments(moduleId);
                        break;
                    case "Opportunity" :
                        uploadOpportunityFile(moduleId, fileName, Constants.USERID);
                        populateOpportunityAttachments(moduleId);
                        break;
                    case "Quote" :
                        uploadQuoteFile(moduleId, fileName, Constants.USERID);
                        populateQuoteAttachments(moduleId);
                        break;
                    case "SalesOrder" :
                        uploadSalesOrderFile(moduleId, fileName, Constants.USERID);
                        populateSalesOrderAttachments(moduleId);
                        break;
                    case "Invoice" :
                        uploadInvoiceFile(moduleId, fileName, Constants.USERID);
                        populateInvoiceAttachments(moduleId);
                        break;
                    case "PurchaseOrder" :
                        uploadPurchaseOrderFile(moduleId, fileName, Constants.USERID);
                        populatePurchaseOrderAttachments(moduleId);
                        break;
                    case "Vendor" :
                        uploadVendorFile(moduleId, fileName, Constants.USERID);
                        populateVendorAttachments(moduleId);
                        break;
                    case "Product" :
                        uploadProductFile(moduleId, fileName, Constants.USERID);
                        populateProductAttachments(moduleId);
                        break;
                    case "PriceBook" :
                        uploadPriceBookFile(moduleId, fileName, Constants.USERID);
                        populatePriceBookAttachments(moduleId);
                        break;
                    case "Case" :
                        uploadCaseFile(moduleId, fileName, Constants.USERID);
                        populateCaseAttachments(moduleId);
                        break;
                    case "Solution" :
                        uploadSolutionFile(moduleId, fileName, Constants.USERID);
                        populateSolutionAttachments(moduleId);
                        break;
                    case "Expense" :
                        uploadExpenseFile(moduleId, fileName, Constants.USERID);
                        populateExpenseAttachments(moduleId);
                        // Expense records also get a history entry, written after the upload and
                        // the grid refresh. It is written whatever the upload returned, including
                        // -1 for a missing or unreadable file.
                        EditTableUtils.addExpenseHistory(moduleId, "Receipt Attached");
                        break;
                    default :
                        break;
                }
            }
        }
        #endregion

        #region FILES
        #region UPLOAD
        /// <summary>
        /// Reads the whole file into a byte array and stores it as an attachment of the given lead
        /// through EditTableUtils, returning that helper's integer result. Returns -1 when the path
        /// does not exist or when any step throws, and writes the message and stack trace to the
        /// console. The other upload methods below repeat these steps and differ only in the helper
        /// they call.
        /// </summary>
        public int uploadLeadFile(long leadId, String fileName, int attachedBy)
        {
            // Check if file exists with its full path    
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    // FileMode.Open throws if the file disappeared after the existence check. That
                    // exception lands in the catch below and yields -1.
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    // Convert.ToInt32 throws OverflowException for files of 2^31 bytes or more. A
                    // 3 GB file (3,221,225,472 bytes) therefore returns -1 through the catch, and
                    // nothing is stored.
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    // The stream is closed before the database call, so the file handle is
                    // released while the insert runs.
                    inputStream.Close();
                    // Only fileInfo.Name, the last path segment, is passed on: "C:\docs\q3.pdf" is
                    // stored as "q3.pdf". The size goes as the original long, next to the byte
                    // array sized from it.
                    int success = CrmDemo.EditTableUtils.uploadLeadFileToDatabase(leadId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    // -1 is the failure value shared by every upload method, whether the failure
                    // was a read error, an overflow or a database exception thrown by the helper.
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps as uploadLeadFile, stored against an account. Returns -1 for a
        /// missing path or any exception, and otherwise the helper's status.
        /// </summary>
        public int uploadAccountFile(long accountId, String fileName, int attachedBy)
        {
            // Check if file exists with its full path    
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    // The account id and the bare file name go to the account helper. Only its
                    // return value reaches the caller.
                    int success = CrmDemo.EditTableUtils.uploadAccountFileToDatabase(accountId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a contact. Returns -1 when the file is
        /// missing, cannot be opened, is 2^31 bytes or larger, or the helper throws.
        /// </summary>
        public int uploadContactFile(long contactId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadContactFileToDatabase(contactId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a campaign. The browse handler calls it for
        /// the "Campaign" state and then reloads the campaign attachment list.
        /// </summary>
        public int uploadCampaignFile(long campaignId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadCampaignFileToDatabase(campaignId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against an opportunity. Returns -1 on a missing path
        /// or any exception, and otherwise the value returned by uploadOpportunityFileToDatabase.
        /// </summary>
        public int uploadOpportunityFile(long opportunityId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadOpportunityFileToDatabase(opportunityId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a vendor. The file's bytes, name and size are
        /// passed unchanged to the vendor helper.
        /// </summary>
        public int uploadVendorFile(long vendorId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadVendorFileToDatabase(vendorId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a product. Returns -1 on a missing path or any
        /// exception.
        /// </summary>
        public int uploadProductFile(long productId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadProductFileToDatabase(productId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, keyed by the solution number. The browse handler passes
        /// moduleId for it.
        /// </summary>
        public int uploadSolutionFile(long solutionNumber, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadSolutionFileToDatabase(solutionNumber, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, keyed by the expense number. The browse handler writes the
        /// "Receipt Attached" history entry after this returns, whatever its result.
        /// </summary>
        public int uploadExpenseFile(long expenseNumber, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadExpenseFileToDatabase(expenseNumber, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, keyed by the case number. Returns -1 on a missing path or any
        /// exception.
        /// </summary>
        public int uploadCaseFile(long caseNumber, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadCaseFileToDatabase(caseNumber, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a price book. Returns the helper's status, or
        /// -1 on failure.
        /// </summary>
        public int uploadPriceBookFile(long priceBookId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadPriceBookFileToDatabase(priceBookId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, keyed by the quote number. Returns -1 on a missing path or
        /// any exception.
        /// </summary>
        public int uploadQuoteFile(long quoteNumber, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadQuoteFileToDatabase(quoteNumber, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, keyed by the sales order number. The name and size come from
        /// FileInfo, as in the other upload methods.
        /// </summary>
        public int uploadSalesOrderFile(long soNumber, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadSalesOrderFileToDatabase(soNumber, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, keyed by the invoice number. Returns -1 on a missing path or
        /// any exception.
        /// </summary>
        public int uploadInvoiceFile(long invoiceNumber, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadInvoiceFileToDatabase(invoiceNumber, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a purchase order. Returns the helper's status,
        /// or -1 on failure.
        /// </summary>
        public int uploadPurchaseOrderFile(long purchaseOrderId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadPurchaseOrderFileToDatabase(purchaseOrderId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against a task. The browse handler chooses it when the
        /// state is "Activity" and activityType is "Task".
        /// </summary>
        public int uploadTaskFile(long taskId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadTaskFileToDatabase(taskId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Same read-and-store steps, stored against an event. The browse handler chooses it when
        /// the state is "Activity" and activityType is "Event".
        /// </summary>
        public int uploadEventFile(long eventId, String fileName, int attachedBy)
        {
            if (File.Exists(fileName))
            {
                // If file found, open it
                System.IO.FileStream inputStream = null;
                try
                {
                    inputStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
                    long numBytes = fileInfo.Length;
                    int intBytes = System.Convert.ToInt32(numBytes);
                    byte[] data = new byte[intBytes];
                    inputStream.Read(data, 0, intBytes);
                    inputStream.Close();
                    int success = CrmDemo.EditTableUtils.uploadEventFileToDatabase(eventId, fileInfo.Name, numBytes, attachedBy, data);
                    return success;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message + "\t- " + ex.StackTrace);
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        #endregion
        #region DOWNLOAD
        /// <summary>
        /// Asks the download helper for the open record kind to write the attachment with this id
        /// to the default folder, and returns that helper's string. The result starts empty and
        /// stays empty when the state matches no case, or when an Activity's activityType is not
        /// Task, Event or Call. Unlike the browse handler, the Activity branch here also covers
        /// Call.
        /// </summary>
        public string downloadFileToDefaultFolder(int attachmentId)
        {
            string error = "";
            string state = "";
            state = WORKPLACE_STATE;
            // The same case-sensitive state names as the browse handler select the helper. Only
            // one helper runs per call.
            switch(state)
            {
                case "Activity" :
                    if (activityType.Equals("Task"))
                    {
                        error = EditTableUtils.downloadFileToDefaultFolder_TaskAttachment(attachmentId);
                    }
                    else if (activityType.Equals("Event"))
                    {
                        error = EditTableUtils.downloadFileToDefaultFolder_EventAttachment(attachmentId);
                    }
                    else if (activityType.Equals("Call"))
                    {
                        error = EditTableUtils.downloadFileToDefaultFolder_CallAttachment(attachmentId);
                    }
                    break;
                case "Lead" :
                    error = EditTableUtils.downloadFileToDefaultFolder_LeadAttachment(attachmentId);
                    break;
                case "Account" :
                    error = EditTableUtils.downloadFileToDefaultFolder_AccountAttachment(attachmentId);
                    break;
                case "Contact" :
                    error = EditTableUtils.downloadFileToDefaultFolder_ContactAttachment(attachmentId);
                    break;
                case "Campaign" :
                    error = EditTableUtils.downloadFileToDefaultFolder_CampaignAttachment(attachmentId);
                    break;
                case "Opportunity" :
                    error = EditTableUtils.downloadFileToDefaultFolder_OpportunityAttachment(attachmentId);
                    break;
                case "Quote" :
                    error = EditTableUtils.downloadFileToDefaultFolder_QuoteAttachment(attachmentId);
                    break;
                case "SalesOrder" :
                    error = EditTableUtils.downloadFileToDefaultFolder_SalesOrderAttachment(attachmentId);
                    break;
                case "Invoice" :
                    error = EditTableUtils.downloadFileToDefaultFolder_InvoiceAttachment(attachmentId);
                    break;
                case "PurchaseOrder" :
                    error = EditTableUtils.downloadFileToDefaultFolder_PurchaseOrderAttachment(attachmentId);
                    break;
                case "Vendor" :
                    error = EditTableUtils.downloadFileToDefaultFolder_VendorAttachment(attachmentId);
                    break;
                case "Product" :
                    error = EditTableUtils.downloadFileToDefaultFolder_ProductAttachment(attachmentId);
                    break;
                case "PriceBook" :
                    error = EditTableUtils.downloadFileToDefaultFolder_PriceBookAttachment(attachmentId);
                    break;
                case "Case" :
                    error = EditTableUtils.downloadFileToDefaultFolder_CaseAttachment(attachmentId);
                    break;
                case "Solution" :
                    error = EditTableUtils.downloadFileToDefaultFolder_SolutionAttachment(attachmentId);
                    break;
                case "Expense" :
                    error = EditTableUtils.downloadFileToDefaultFolder_ExpenseAttachment(attachmentId);
                    break;
                default :
                    break;
            }
            // Whatever the chosen helper returned is passed straight back. The empty starting
            // string is returned when no helper ran.
            return error;
        }
        /// <summary>
        /// Same dispatch as downloadFileToDefaultFolder, but to the temp-folder helpers. This
        /// switch has no Expense case, so for an Expense record it takes default and returns the
        /// empty starting string without calling any helper.
        /// </summary>
        public string downloadFileToTempFolder(int attachmentId)
        {
            string error = "";
            string state = "";
            state = WORKPLACE_STATE;
            switch(state)
            {
                case "Activity" :
                    if (activityType.Equals("Task"))
                    {
                        error = EditTableUtils.downloadFileToTempFolder_TaskAttachment(attachmentId);
                    }
                    else if (activityType.Equals("Event"))
                    {
                        error = EditTableUtils.downloadFileToTempFolder_EventAttachment(attachmentId);
                    }
                    else if (activityType.Equals("Call"))
                    {
                        error = EditTableUtils.downloadFileToTempFolder_CallAttachment(attachmentId);
                    }
                    break;
                case "Lead" :
                    error = EditTableUtils.downloadFileToTempFolder_LeadAttachment(attachmentId);
                    break;
                case "Account" :
                    error = EditTableUtils.downloadFileToTempFolder_AccountAttachment(attachmentId);
                    break;
                case "Contact" :
                    error = EditTableUtils.downloadFileToTempFolder_ContactAttachment(attachmentId);
                    break;
                case "Campaign" :
                    error = EditTableUtils.downloadFileToTempFolder_CampaignAttachment(attachmentId);
                    break;
                case "Opportunity" :
                    error = EditTableUtils.downloadFileToTempFolder_OpportunityAttachment(attachmentId);
                    break;
                case "Quote" :
                    error = EditTableUtils.downloadFileToTempFolder_QuoteAttachment(attachmentId);
                    break;
                case "SalesOrder" :
                    error = EditTableUtils.downloadFileToTempFolder_SalesOrderAttachment(attachmentId);
                    break;
                case "Invoice" :
                    error = EditTableUtils.downloadFileToTempFolder_InvoiceAttachment(attachmentId);
                    break;
                case "PurchaseOrder" :
                    error = EditTableUtils.downloadFileToTempFolder_PurchaseOrderAttachment(attachmentId);
                    break;
                case "Vendor" :
                    error = EditTableUtils.downloadFileToTempFolder_VendorAttachment(attachmentId);
                    break;
                case "Product" :
                    error = EditTableUtils.downloadFileToTempFolder_ProductAttachment(attachmentId);
                    break;
                case "PriceBook" :
                    error = EditTableUtils.downloadFileToTempFolder_PriceBookAttachment(attachmentId);
                    break;
                case "Case" :
                    error = EditTableUtils.downloadFileToTempFolder_CaseAttachment(attachmentId);
                    break;
                case "Solution" :
                    error = EditTableUtils.downloadFileToTempFolder_SolutionAttachment(attachmentId);
                    break;
                default :
                    break;
            }
            // Returns the helper's string, or the empty initial value when no case or activity
            // type matched.
            return error;
        }
        #endregion
        #region EVENTS
        #region DATAGRIDVIEW EVENTS
        /// <summary>
        /// Handles clicks on content cells of the attachment grid. Cell 1 of the clicked row must
        /// hold the attachment id as text, because it is parsed and stored in currentAttachmentId
        /// before the column is checked. The context menu's actions can therefore use that id.
        /// Column 0 deletes, column 2 opens the menu, and any other column only updates the stored
        /// id.
        /// </summary>
        void dgvAttachments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dr = dgvAttachments.Rows[e.RowIndex];
            currentAttachmentId = Convert.ToInt32(dr.Cells[1].Value.ToString());
            if (e.ColumnIndex == 0)
            {
                // Deletion waits for a Yes/No confirmation. Answering No leaves both the
                // attachment and the grid unchanged.
                DialogResult result = MessageBox.Show("Are you sure you want to delete?",
                    "Delete", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // The delete helper is given the state string together with the id, since
                    // attachment ids are looked up per record kind.
                    EditTableUtils.deleteAttachment(WORKPLACE_STATE, currentAttachmentId);
                    // The grid is reloaded right after the delete so the removed row disappears.
                    // This uses populateAttachmentData with the state string, not the per-kind
                    // populate methods used after an upload.
                    populateAttachmentData(WORKPLACE_STATE, moduleId);
                    // Expense records log the removal in their history, after the delete and the
                    // refresh.
                    if (WORKPLACE_STATE.Equals("Expense"))
                        EditTableUtils.addExpenseHistory(moduleId, "Receipt Removed");
                }
            }
            else if (e.ColumnIndex == 2)
            {
                DataGridViewLinkCell linkCell = (DataGridViewLinkCell)dr.Cells[e.ColumnIndex];
                // The menu opens over the grid at the point given by this form's X and Y members,
                // not at the clicked cell. Its items act on the currentAttachmentId set above.
                contextMenuAttachment.Show(dgvAttachments, new Point(this.X, this.Y));
            }
        }
        #endregion
        #endregion
        #endregion
        #region ADD PRODUCT EVENTS
        /// <summary>
        /// Opens the product lookup dialog set up for the open record kind. Only Account, Lead,
        /// Contact and Opportunity have cases. For any other state the dialog object is created but
        /// never shown.
        /// </summary>
        void linkAddProducts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            string state = WORKPLACE_STATE;
            
            frmAddProducts addProducts = new frmAddProducts();
            switch(state)
            {
                case ("Account") :
                    // Each case makes the same three calls on the dialog before showing it: it
                    // sets the name label, shows the add button for this kind, and subscribes the
                    // matching callback.
                    addProducts.setNameLabel("Value");
                    addProducts.showAddToAccount();
                    // The callback is subscribed before ShowDialog, which blocks until the dialog
                    // closes, so it is in place for any AddToAccountClicked raised while the modal
                    // dialog is open.
                    addProducts.AddToAccountClicked += new frmAddProducts.AddToAccountClickHandler(HandleAddToAccount_Clicked);
                    addProducts.ShowDialog();
                    break;
                case ("Lead") :
                    addProducts.setNameLabel("Value");
                    addProducts.showAddToLead();
                    addProducts.AddToLeadClicked += new frmAddProducts.AddToLeadClickHandler(HandleAddToLead_Clicked);
                    addProducts.ShowDialog();
                    break;
                case ("Contact") :
                    addProducts.setNameLabel("Value");
                    addProducts.showAddToContact();
                    addProducts.AddToContactClicked += new frmAddProducts.AddToContactClickHandler(HandleAddToContact_Clicked);
                    addProducts.ShowDialog();
                    break;
                case ("Opportunity") :
                    addProducts.setNameLabel("Value");
                    addProducts.showAddToOpportunity();
                    addProducts.AddToOpportunityClicked += new frmAddProducts.AddToOpportunityClickHandler(HandleAddToOpportunity_Clicked);
                    addProducts.ShowDialog();
                    break;
                default :
                    break;
            }
            
        }
        /// <summary>
        /// Callback from the lookup dialog. It links every selected product id to the current lead
        /// with one EditTableUtils call per id, then reloads the lead's product grid once after the
        /// loop. With an empty id list nothing is inserted, but the grid is still reloaded.
        /// </summary>
        void HandleAddToLead_Clicked(ProductLookup pl)
        {
            List<long> productIds = pl.getProductIds();
            foreach (long productId in productIds)
            {
                EditTableUtils.addLeadProductRole(moduleId, productId);
            }
            populateProducts_Data("Lead", moduleId);
        }
        /// <summary>
        /// Same as the lead callback, for contacts: one role insert per picked product id against
        /// moduleId, then a single product grid reload.
        /// </summary>
        void HandleAddToContact_Clicked(ProductLookup pl)
        {
            List<long> productIds = pl.getProductIds();
            foreach (long productId in productIds)
            {
                EditTableUtils.addContactProductRole(moduleId, productId);
            }
            populateProducts_Data("Contact", moduleId);
        }
        /// <summary>
        /// Same as the lead callback, for opportunities: one role insert per picked product id,
        /// then a single reload of the opportunity's product grid.
        /// </summary>
        void HandleAddToOpportunity_Clicked(ProductLookup pl)
        {
            List<long> productIds = pl.getProductIds();
            foreach (long productId in productIds)
            {
                EditTableUtils.addOpportunityProductRole(moduleId, productId);
            }
            populateProducts_Data("Opportunity", moduleId);
        }
        /// <summary>
        /// Same as the lead callback, for accounts: it links each picked product to the account in
        /// moduleId, then reloads the product grid once.
        /// </summary>
        void HandleAddToAccount_Clicked(ProductLookup pl)
        {
            List<long> productIds = pl.getProductIds();
            foreach (long productId in productIds)
            {
                EditTableUtils.addAccountProductRole(moduleId, productId);
            }
            populateProducts_Data("Account", moduleId);
        }
        #endregion
        #region DATA POPULATING FUNCTIONS
        /// <summary>
        /// Fills the open-activities grid for the given module name and record id. EditTableUtils
        /// builds the query text, and it runs on the form's shared conn, which is opened here and
        /// closed in finally. Any failure, from connecting through reading, shows its message in a
        /// box. The grid then keeps whatever rows were added before the failure.
        /// </summary>
        private void populateOpenActivitiesData(string _module, long _moduleId)
        {
            string query = EditTableUtils.getOpenActivitiesQuery(_module, _moduleId);
            try
            {
                conn = CrmDatabase.GetConnection();
    
                SqlCommand cmd1 = new SqlCommand(query, conn);
                conn.Open();

                cmd1.CommandType = System.Data.CommandType.Text;
                SqlDataReader dr1 = cmd1.ExecuteReader();

                // The row count is taken once, and RemoveAt(0) repeats that many times, each pass
                // removing the current first row. With 3 rows the loop runs three times and
                // empties the grid. This clearing comes after ExecuteReader, so a failing query
                // leaves the old rows in place.
                int rowCount = dgvOpenActivities.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    { 
                        dgvOpenActivities.Rows.RemoveAt(0);
                    }
                }
                
                // HasRows decides whether the "no records" label is shown. The label is hidden
                // before the first row is added.
                if (dr1.HasRows)
                {
                    lblNoRecordOpenActivities.Visible = false;
                    while (dr1.Read())
                    {
                        // Columns are read by ordinal, so the query must return them in this
                        // order: id, code, org id, entity code, type, subject, start, end, due
                        // date, description, modified time. The date columns come back from the
                        // reader helper as strings.
                        long note_id             = DataReaderUtils.GetInt64OrNull(dr1, 0);
                        string note_code         = DataReaderUtils.GetStringOrNull(dr1, 1);
                        long org_id              = DataReaderUtils.GetInt64OrNull(dr1, 2);
                        string entity_code       = DataReaderUtils.GetStringOrNull(dr1, 3);
                        string activity_type     = DataReaderUtils.GetStringOrNull(dr1, 4);
                        string activity_subject  = DataReaderUtils.GetStringOrNull(dr1, 5);
                        string starts            = DataReaderUtils.GetDateTimeOrNull(dr1, 6);
                        string ends              = DataReaderUtils.GetDateTimeOrNull(dr1, 7);
                        string activity_due_date = DataReaderUtils.GetDateTimeOrNull(dr1, 8);
                        string description       = DataReaderUtils.GetStringOrNull(dr1, 9);
                        string modified_time     = DataReaderUtils.GetDateTimeOrNull(dr1, 10);
                        // The two action labels fill the grid's first two columns, ahead of the
                        // data values.
                        string edit   = "Edit";
                        string delete = "";
                        // Events get "Del" and tasks get "Close" as the second action label, and
                        // any other type leaves it empty. Equals is called on activity_type, so a
                        // null type throws, is caught below, and is shown in a message box.
                        if (activity_type.Equals("Event")) 
                        {
                            // event
                            delete = "Del";
                        }
                        else if (activity_type.Equals("Task"))
                        {
                            // task
                            delete = "Close";
                        }
                        // The 13-element array must match the grid's column order: the two action
                        // labels, then the 11 query values in the order read above.
                        dgvOpenActivities.Rows.Add(new object[] { edit, delete, note_id, note_code, org_id, entity_code, activity_type, activity_subject, starts, ends, activity_due_date, description, modified_time});
                    }
                }
                else
                {
                    lblNoRecordOpenActivities.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // conn is a form field that the other loader also uses. It is closed here whether
                // or not an exception occurred.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// Same load as populateOpenActivitiesData, using the closed-activities query, grid and "no
        /// records" label. Every row gets "Del" as its second action label, whatever its activity
        /// type.
        /// </summary>
        private void populateClosedActivitiesData(string _module, long _moduleId)
        {
            string query = EditTableUtils.getClosedActivitiesQuery(_module, _moduleId);
            try
            {
                conn = CrmDatabase.GetConnection();
    
                SqlCommand cmd1 = new SqlCommand(query, conn);
                conn.Open();

                cmd1.CommandType = System.Data.CommandType.Text;
                SqlDataReader dr1 = cmd1.ExecuteReader();

                // The grid is emptied the same way as in the open loader: the count is taken once,
                // then the first row is removed that many times.
                int rowCount = dgvClosedActivities.Rows.Count;
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    { 
                        dgvClosedActivities.Rows.RemoveAt(0);
                    }
                }
                
                if (dr1.HasRows)
                {
                    lblNoRecordClosedActivities.Visible = false;
                    while (dr1.Read())
                    {
                        // The same 11 ordinals as in the open-activities query, so both queries
                        // must return their columns in one shared order.
                        long note_id             = DataReaderUtils.GetInt64OrNull(dr1, 0);
                        string note_code         = DataReaderUtils.GetStringOrNull(dr1, 1);
                        long org_id              = DataReaderUtils.GetInt64OrNull(dr1, 2);
                        string entity_code       = DataReaderUtils.GetStringOrNull(dr1, 3);
                        string activity_type     = DataReaderUtils.GetStringOrNull(dr1, 4);
                        string activity_subject  = DataReaderUtils.GetStringOrNull(dr1, 5);
                        string starts            = DataReaderUtils.GetDateTimeOrNull(dr1, 6);
                        string ends              = DataReaderUtils.GetDateTimeOrNull(dr1, 7);
                        string activity_due_date = DataReaderUtils.GetDateTimeOrNull(dr1, 8);
                        string description       = DataReaderUtils.GetStringOrNull(dr1, 9);
                        string modified_time     = DataReaderUtils.GetDateTimeOrNull(dr1, 10);
                        string edit   = "Edit";
                        string delete = "Del";
                        
                        // The array is laid out as in the open loader: two action labels followed
                        // by the 11 values.
                        dgvClosedActivities.Rows.Add(new object[] { edit, delete, note_id, note_code, org_id, entity_code, activity_type, activity_subject, starts, ends, activity_due_date, description, modified_time});
                    }
                }
                else
                {
                    lblNoRecordClosedActivities.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the shared connection on every path, including after a failure shown in
                // the message box.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        #endregion
        #region HELPER FUNCTIONS
        /// <summary>
        /// Maps a flag to a display word: true gives "Sent" and false gives "Received".
        /// </summary>
        private string sentOrReceived(bool value)
        {
            if (value)
                return "Sent";
            return "Received";
        }
        #endregion
    }
}
