/*
 * Drives the notes panel for the record on view, and also sets up attachment lists and closes
 * inline field editors. A module name picks a per-module loader: WORKPLACE_STATE, or activityType
 * in the Activity state. That loader clears flpNoteControlViewer and noteControls and adds one
 * NoteControl per note row. Edit, Save, Delete and Cancel share the form fields isNewNote, noteId
 * and moduleId: Edit fills the boxes and clears isNewNote, Save creates or updates through
 * EditTableUtils, and Save and Delete then reload the list and reset the inputs. Every query here
 * opens the shared conn field.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Collections;
using System.Xml.Xsl;
using System.Security.Permissions;
using System.Drawing.Printing;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using CrmDemo.Controls;
namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Builds the command text by appending the id to the end of query, so query must end where
        /// a value fits. For example, "select * from LeadNote where LeadId = " with 42 becomes
        /// "select * from LeadNote where LeadId = 42". The reader comes back open on an open conn;
        /// nothing in this method closes either one.
        /// </summary>
        private SqlDataReader sqlDataReader(String query, Int64 _moduleId)
        {
            // Int64 is turned into its decimal text by string concatenation, so a negative id
            // keeps its minus sign, e.g. -5 appends "-5".
            query += _moduleId;
            // conn is a form field shared with the note loaders, so this call replaces whatever
            // connection the field held before.
            conn = CrmDatabase.GetConnection();
            SqlDataReader reader = null;
            try
            {
                conn.Open();
                SqlCommand command;
                command = new SqlCommand(query, conn);
                command.CommandType = CommandType.Text;
                // ExecuteReader is called without CommandBehavior.CloseConnection, so closing the
                // returned reader does not by itself close conn.
                reader = command.ExecuteReader();
                
                return reader;
            }
            catch (SqlException e)
            {
                MessageBox.Show(e.Message);
                return reader;
            }
            catch (InvalidOperationException ie)
            {
                MessageBox.Show(ie.Message);
                return reader;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return reader;
            }
        }

        /// <summary>
        /// Maps WORKPLACE_STATE straight to a populate method, with no Activity-to-activityType
        /// mapping. A state of "Activity", "PriceBook" or any other unlisted name reaches default,
        /// which leaves both the header label and the current note list unchanged.
        /// </summary>
        private void populateModuleNotes(long id)
        {
            switch (WORKPLACE_STATE)
            {
                case "Lead":
                    populateLeadNotes(id);
                    break;
                case "Account":
                    populateAccountNotes(id);
                    break;
                case "Contact":
                    populateContactNotes(id);
                    break;
                case "Opportunity":
                    populateOpportunityNotes(id);
                    break;
                case "Task":
                    populateTaskNotes(id);
                    break;
                case "Event":
                    populateEventNotes(id);
                    break;
                case "Call":
                    populateCallNotes(id);
                    break;
                case "Product":
                    populateProductNotes(id);
                    break;
                case "Vendor":
                    populateVendorNotes(id);
                    break;
                case "Quote":
                    populateQuoteNotes(id);
                    break;
                case "SalesOrder":
                    populateSalesOrderNotes(id);
                    break;
                case "Invoice":
                    populateInvoiceNotes(id);
                    break;
                case "PurchaseOrder":
                    populatePurchaseOrderNotes(id);
                    break;
                case "Campaign":
                    populateCampaignNotes(id);
                    break;
                case "Case":
                    populateCaseNotes(id);
                    break;
                case "Solution":
                    populateSolutionNotes(id);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each populate method sets the header text first and then reloads the list, so the label
        /// always names the module whose notes follow.
        /// </summary>
        private void populateLeadNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Lead";
            loadAllLeadNote(id);
        }

        private void populateAccountNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Account";
            loadAllAccountNote(id);
        }

        private void populateContactNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Contact";
            loadAllContactNote(id);
        }

        private void populateOpportunityNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Opportunity";
            loadAllOpportunityNote(id);
        }

        private void populateCampaignNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Campaign";
            loadAllCampaignNote(id);
        }

        private void populateVendorNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Vendor";
            loadAllVendorNote(id);
        }

        private void populateProductNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Product";
            loadAllProductNote(id);
        }

        private void populateSolutionNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Solution";
            loadAllSolutionNote(id);
        }

        private void populateCaseNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Case";
            loadAllCaseNote(id);
        }

        /// <summary>
        /// No case in populateModuleNotes calls this method; the PriceBook list is reached from
        /// btnSave_Click and loadAllNote instead.
        /// </summary>
        private void populatePriceBookNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Price Book";
            loadAllPriceBookNote(id);
        }

        private void populateQuoteNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Quote";
            loadAllQuoteNote(id);
        }

        private void populateSalesOrderNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Sales Order";
            loadAllSalesOrderNote(id);
        }

        private void populateInvoiceNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Invoice";
            loadAllInvoiceNote(id);
        }

        private void populatePurchaseOrderNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Purchase Order";
            loadAllPurchaseOrderNote(id);
        }

        private void populateTaskNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Task";
            loadAllTaskNote(id);
        }

        private void populateEventNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Event";
            loadAllEventNote(id);
        }

        private void populateCallNotes(long id)
        {
            lblNotesForThis.Text = "Notes for this Note";
            loadAllCallNote(id);
        }

        /**
         * Attachment-related methods
         */
        private void populateLeadAttachments(long id)
        {
            // Every attachment method runs in the same order: headers first, then
            // attachmentTableName is set to the module name plus "Attachment", then
            // populateAttachmentData receives the bare module name and the record id.
            populateAttachmentHeaders();
            attachmentTableName = "LeadAttachment";
            populateAttachmentData("Lead", id);
        }

        private void populateAccountAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "AccountAttachment";
            populateAttachmentData("Account", id);
        }

        private void populateContactAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "ContactAttachment";
            populateAttachmentData("Contact", id);
        }

        private void populateCampaignAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "CampaignAttachment";
            populateAttachmentData("Campaign", id);
        }

        private void populateOpportunityAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "OpportunityAttachment";
            populateAttachmentData("Opportunity", id);
        }

        private void populateVendorAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "VendorAttachment";
            populateAttachmentData("Vendor", id);
        }

        private void populateProductAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "ProductAttachment";
            populateAttachmentData("Product", id);
        }

        private void populateSolutionAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "SolutionAttachment";
            populateAttachmentData("Solution", id);
        }

        private void populateCaseAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "CaseAttachment";
            populateAttachmentData("Case", id);
        }

        /// <summary>
        /// Expense is set up here for attachments, but none of the note switches in this class has
        /// an Expense case.
        /// </summary>
        private void populateExpenseAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "ExpenseAttachment";
            populateAttachmentData("Expense", id);
        }

        private void populatePriceBookAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "PriceBookAttachment";
            populateAttachmentData("PriceBook", id);
        }

        private void populateQuoteAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "QuoteAttachment";
            populateAttachmentData("Quote", id);
        }

        private void populateSalesOrderAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "SalesOrderAttachment";
            populateAttachmentData("SalesOrder", id);
        }

        private void populateInvoiceAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "InvoiceAttachment";
            populateAttachmentData("Invoice", id);
        }

        private void populatePurchaseOrderAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "PurchaseOrderAttachment";
            populateAttachmentData("PurchaseOrder", id);
        }

        private void populateTaskAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "TaskAttachment";
            populateAttachmentData("Task", id);
        }

        private void populateEventAttachments(long id)
        {
            populateAttachmentHeaders();
            attachmentTableName = "EventAttachment";
            populateAttachmentData("Event", id);
        }

        /// <summary>
        /// fieldValueControls is enumerated as DictionaryEntry pairs. The three editable row types
        /// are tested one by one, and hideEditControl is called on whichever type matches; entries
        /// of any other type are skipped.
        /// </summary>
        private void hideAllEditControls()
        {
            foreach (DictionaryEntry entry in fieldValueControls)
            {

                // The cast to UserControl runs before the type test, so each value must be a
                // UserControl or null. A null value passes the cast, fails every test, and is
                // skipped.
                if ((UserControl)entry.Value is FieldValueEditableControl)
                {
                   FieldValueEditableControl dataRow = (FieldValueEditableControl)entry.Value;
                   dataRow.hideEditControl();

                }
                else if ((UserControl)entry.Value is FieldValueEditableControl2)
                {
                    FieldValueEditableControl2 dataRow = (FieldValueEditableControl2)entry.Value;
                    dataRow.hideEditControl();
                }
                else if ((UserControl)entry.Value is FieldValueEditableControl3)
                {
                    FieldValueEditableControl3 dataRow = (FieldValueEditableControl3)entry.Value;
                    dataRow.hideEditControl();
                }
            }
        }

        /// <summary>
        /// Works like hideAllEditControls, but it calls hideAllControls on every row except the one
        /// whose key equals key.
        /// </summary>
        private void hideAllControlsButThis(int key)
        {
            foreach (DictionaryEntry entry in fieldValueControls)
            {
                if ((UserControl)entry.Value is FieldValueEditableControl)
                {
                    FieldValueEditableControl dataRow = (FieldValueEditableControl)entry.Value;
                    // Equals is called on the boxed dictionary key, so a row is only spared when
                    // its key is an Int32 with the same value. A key of 3 spares the entry stored
                    // under int 3, but not one stored under long 3.
                    if (!entry.Key.Equals(key))
                        dataRow.hideAllControls();
                }
                else if ((UserControl)entry.Value is FieldValueEditableControl2)
                {
                    FieldValueEditableControl2 dataRow = (FieldValueEditableControl2)entry.Value;
                    if (!entry.Key.Equals(key))
                        dataRow.hideAllControls();
                }
                else if ((UserControl)entry.Value is FieldValueEditableControl3)
                {
                    FieldValueEditableControl3 dataRow = (FieldValueEditableControl3)entry.Value;
                    if (!entry.Key.Equals(key))
                        dataRow.hideAllControls();
                }
            }
        }

        /// <summary>
        /// These hover and leave handlers all make the same call. Moving the pointer over the
        /// header, top strip or main view, or out of any detail table, closes every open inline
        /// editor at once.
        /// </summary>
        private void tlpHeader_MouseHover(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void flpTop_MouseHover(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        /// <summary>
        /// Leave fires when keyboard focus moves out of the table, unlike the MouseLeave handlers,
        /// which fire when the pointer exits; both close the editors.
        /// </summary>
        private void tlpModuleInfo_Leave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpModuleInfo_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpAddressInfo_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpDescriptionInfo_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpProductDetails_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpTermsAndConditions_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpSolutionInfo_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void tlpCommentInfo_MouseLeave(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        private void flpViewMain_MouseHover(object sender, EventArgs e)
        {
            hideAllEditControls();
        }

        /// <summary>
        /// Entering the content box is what reveals the title area and the Save/Cancel links for a
        /// new note.
        /// </summary>
        private void txtNoteContent_Enter(object sender, EventArgs e)
        {
            showNotesControls();
        }

        /// <summary>
        /// Used after a successful save or delete. It hides the title area, shows the content box
        /// again, clears both boxes, and then reloads through populateModuleNotes. In the Activity
        /// state, or for PriceBook, that reload finds no case, so the list stays as the caller
        /// loaded it.
        /// </summary>
        private void resetNotesControls()
        {
            panelAddATitle.Visible = false;
            txtNoteTitle.Visible = false;
            panelSaveCancel.Visible = false;
            lblNoteContent.Visible = true;
            txtNoteContent.Visible = true;
            // The boxes are cleared after the caller has already passed their Text to
            // EditTableUtils, so the values that were saved are not affected.
            txtNoteContent.Clear();
            txtNoteTitle.Clear();
            populateModuleNotes(moduleId);

        }

        /// <summary>
        /// Shows the title panel with the "add a title" prompt in place of lblNoteTitle, plus
        /// Save/Cancel. It does not change txtNoteTitle's visibility, and it does not touch the
        /// contents of either box.
        /// </summary>
        private void showNotesControls()
        {
            panelAddATitle.Visible = true;
            lblNoteTitle.Visible = false;
            lblAddaTitle.Visible = true;
            panelSaveCancel.Visible = true;
        }

        /// <summary>
        /// Unlike resetNotesControls, this only hides the title and Save/Cancel areas: no text is
        /// cleared and no list is reloaded.
        /// </summary>
        private void hideNotesControls()
        {
            panelAddATitle.Visible = false;
            txtNoteTitle.Visible = false;
            panelSaveCancel.Visible = false;
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Setting isNewNote back to true means that an edit started with the Edit link and
            // then cancelled cannot turn the next Save into an update of that note.
            isNewNote = true;
            hideNotesControls();
            // Only the content box is cleared here; txtNoteTitle keeps its text while hidden.
            txtNoteContent.Clear();
        }

        /// <summary>
        /// Saves the typed note for the current module. isNewNote chooses between create and
        /// update: true inserts a new note for moduleId, and false updates the note that
        /// getNoteId() returns. After an update, isNewNote is set back to true, so the next save
        /// creates a note unless Edit is clicked again. In the Activity state the activity type
        /// picks the case. A state with no case saves nothing and leaves the inputs as typed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In the Activity state the switch key is activityType, so an activity whose type is
            // "Call" runs the Call case, exactly as WORKPLACE_STATE "Call" would.
            switch (WORKPLACE_STATE.Equals("Activity") ? activityType : WORKPLACE_STATE)
            {
                case "Account":
                    if (isNewNote)
                    {
                        // The create call reads txtNoteTitle.Text and txtNoteContent.Text before
                        // resetNotesControls clears them; reversing these steps would save empty
                        // strings.
                        EditTableUtils.createAccountNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllAccountNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        // getNoteId() supplies the note chosen by HandleEditLink_Clicked, which
                        // also stored that note's id in the noteId field and set isNewNote to
                        // false.
                        EditTableUtils.updateAccountNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllAccountNote(moduleId);
                        resetNotesControls();
                        // The flag is restored only after the update and the reload, so any later
                        // Save starts a new note unless Edit is clicked again.
                        isNewNote = true;
                    }
                    break;

                case "Call":
                    if (isNewNote)
                    {
                        EditTableUtils.createCallNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllCallNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateCallNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllCallNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Campaign":
                    if (isNewNote)
                    {
                        EditTableUtils.createCampaignNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllCampaignNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateCampaignNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllCampaignNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Case":
                    if (isNewNote)
                    {
                        EditTableUtils.createCaseNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllCaseNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateCaseNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllCaseNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Contact":
                    if (isNewNote)
                    {
                        EditTableUtils.createContactNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllContactNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateContactNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllContactNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Event":
                    if (isNewNote)
                    {
                        EditTableUtils.createEventNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllEventNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateEventNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllEventNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Invoice":
                    if (isNewNote)
                    {
                        EditTableUtils.createInvoiceNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllInvoiceNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateInvoiceNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllInvoiceNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Lead":
                    if (isNewNote)
                    {
                        EditTableUtils.createLeadNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllLeadNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateLeadNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllLeadNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Opportunity":
                    if (isNewNote)
                    {
                        EditTableUtils.createOpportunityNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllOpportunityNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateOpportunityNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllOpportunityNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                // PriceBook is handled here and in loadAllNote, but not in populateModuleNotes, so
                // the list shown after this save comes only from loadAllPriceBookNote.
                case "PriceBook":
                    if (isNewNote)
                    {
                        EditTableUtils.createPriceBookNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllPriceBookNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updatePriceBookNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllPriceBookNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Product":
                    if (isNewNote)
                    {
                        EditTableUtils.createProductNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllProductNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateProductNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllProductNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "PurchaseOrder":
                    if (isNewNote)
                    {
                        EditTableUtils.createPurchaseOrderNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllPurchaseOrderNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updatePurchaseOrderNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllPurchaseOrderNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Quote":
                    if (isNewNote)
                    {
                        EditTableUtils.createQuoteNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllQuoteNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateQuoteNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllQuoteNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "SalesOrder":
                    if (isNewNote)
                    {
                        EditTableUtils.createSalesOrderNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllSalesOrderNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateSalesOrderNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllSalesOrderNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Solution":
                    if (isNewNote)
                    {
                        EditTableUtils.createSolutionNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllSolutionNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateSolutionNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllSolutionNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Task":
                    if (isNewNote)
                    {
                        EditTableUtils.createTaskNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllTaskNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateTaskNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllTaskNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                case "Vendor":
                    if (isNewNote)
                    {
                        EditTableUtils.createVendorNote(moduleId, username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllVendorNote(moduleId);
                        resetNotesControls();
                    }
                    else
                    {
                        EditTableUtils.updateVendorNote(moduleId, getNoteId(), username, txtNoteTitle.Text, txtNoteContent.Text);
                        loadAllVendorNote(moduleId);
                        resetNotesControls();
                        isNewNote = true;
                    }
                    break;

                // An unmatched module writes nothing and skips resetNotesControls, so the boxes
                // and the Save/Cancel links stay visible as typed.
                default:
                    break;
            }
        }

        /// <summary>
        /// Subscribes the form to a control's four link events. Each loader builds new NoteControl
        /// objects after clearing the old ones, so a given control is registered once. Each handler
        /// receives the index that was passed to the NoteControl constructor.
        /// </summary>
        private void registerNoteEvents(NoteControl noteControl)
        {
            noteControl.EditLink_Clicked += new NoteControl.EditLink_ClickedHandler(HandleEditLink_Clicked);
            noteControl.DelLink_Clicked += new NoteControl.DelLink_ClickedHandler(HandleDelLink_Clicked);
            noteControl.MoreLink_Clicked += new NoteControl.MoreLink_ClickedHandler(HandleMoreLink_Clicked);
            noteControl.WrittenByLink_Clicked += new NoteControl.WrittenByLink_ClickedHandler(HandleWrittenByLink_Clicked);
        }

        /// <summary>
        /// The index is used directly in noteControls. This holds because every loader clears
        /// noteControls and then adds controls in the same order as it numbers them from 0, so
        /// index i is the i-th row read.
        /// </summary>
        private void HandleEditLink_Clicked(Int32 index)
        {
            NoteControl noteControl = noteControls[index];
            currentlySavedIndex = index;
            // The note's current text and title are copied into the input boxes, so Save sends the
            // edited text and not the label text.
            txtNoteContent.Text = noteControl.getNoteCotentLabel();
            txtNoteTitle.Text = noteControl.getNoteTitleLabel();
            // isNewNote false plus the stored noteId is what makes the next Save take the update
            // branch for this module.
            isNewNote = false;
            noteId = noteControl.getNoteId();
            showNotesControls();
        }

        /// <summary>
        /// Deletes only after the user answers Yes; on No, nothing is changed. WORKPLACE_STATE
        /// (the activity type in the Activity state) is passed to deleteNote as the module name,
        /// and the list is reloaded for that same module.
        /// </summary>
        private void HandleDelLink_Clicked(Int32 index)
        {
            // The control is looked up before the confirmation box appears; with No, nothing else
            // in the method runs.
            NoteControl noteControl = noteControls[index];                           
            // Uses the same module choice as btnSave_Click, so in the Activity state the activity
            // type names both the note table passed to deleteNote and the list that is reloaded.
            string module = WORKPLACE_STATE.Equals("Activity") ? activityType : WORKPLACE_STATE;

            DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                // The noteId field is overwritten only once the user confirms, so an answer of No
                // leaves any pending edit's id as it was.
                noteId = noteControl.getNoteId();
                EditTableUtils.deleteNote(module, noteId);
                // The list is reloaded for the same module string that was passed to deleteNote;
                // then resetNotesControls clears and hides the input area.
                loadAllNote(module, moduleId);
                resetNotesControls();
            }
        }

        private void HandleMoreLink_Clicked(Int32 index)
        {

        }

        private void HandleWrittenByLink_Clicked(Int32 index)
        {

        }

        /// <summary>
        /// Covers the same module names as the btnSave_Click switch, which in the Activity state
        /// means activity types as well. An unmatched name changes nothing, so the list shown
        /// before the delete stays on screen.
        /// </summary>
        private void loadAllNote(String module, Int64 moduleId)
        {
            switch (module)
            {
                case "Lead":
                    loadAllLeadNote(moduleId);
                    break;
                case "Contact":
                    loadAllContactNote(moduleId);
                    break;
                case "Account":
                    loadAllAccountNote(moduleId);
                    break;
                case "Opportunity":
                    loadAllOpportunityNote(moduleId);
                    break;
                case "Campaign":
                    loadAllCampaignNote(moduleId);
                    break;
                case "Case":
                    loadAllCaseNote(moduleId);
                    break;
                case "Solution":
                    loadAllSolutionNote(moduleId);
                    break;
                case "Product":
                    loadAllProductNote(moduleId);
                    break;
                case "Vendor":
                    loadAllVendorNote(moduleId);
                    break;
                case "Task":
                    loadAllTaskNote(moduleId);
                    break;
                case "Event":
                    loadAllEventNote(moduleId);
                    break;
                case "Call":
                    loadAllCallNote(moduleId);
                    break;
                case "PriceBook":
                    loadAllPriceBookNote(moduleId);
                    break;
                case "Quote":
                    loadAllQuoteNote(moduleId);
                    break;
                case "SalesOrder":
                    loadAllSalesOrderNote(moduleId);
                    break;
                case "Invoice":
                    loadAllInvoiceNote(moduleId);
                    break;
                case "PurchaseOrder":
                    loadAllPurchaseOrderNote(moduleId);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The viewer and noteControls are both cleared first, so indexes start again at 0 and
        /// match the order in which rows are added. Rows come newest first by Modified, so index 0
        /// is the most recently modified note.
        /// </summary>
        private void loadAllLeadNote(Int64 leadId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // The left outer join keeps notes whose WrittenBy has no matching UserAccount row; for
            // those rows the joined name parts are NULL.
            String query = "select ln.NoteId, ln.LeadId, ua.FirstName + ' ' + ua.LastName As WrittenBy, ln.NoteTitle, ln.NoteContent, ln.Created, ln.Modified " +
                            "from LeadNote ln left outer join UserAccount ua on ln.WrittenBy = ua.UserId where ln.LeadId = " +
                            "@leadId order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand command;
                SqlDataReader reader;
                command = new SqlCommand(query, conn);
                command.CommandType = CommandType.Text;
                // The id is sent as a parameter and not appended to the text, unlike
                // sqlDataReader; AddWithValue infers the SQL type from the Int64 value.
                command.Parameters.AddWithValue("@leadId", leadId);
                reader = command.ExecuteReader();
                // i counts rows read and is passed to each NoteControl as its index, which later
                // handlers use to find the control in noteControls.
                Int32 i = 0;
                while (reader.Read())
                {
                    // Columns are read by ordinal: 0 NoteId, 2 WrittenBy, 3 NoteTitle, 4 NoteContent
                    // and 6 Modified. Reordering the select list changes what each setter receives.
                    NoteControl noteControl = new NoteControl(i++);
                    noteControl.setNoteId(reader.GetInt32OrNull(0));
                    noteControl.setNoteContentLabel(reader.GetStringOrNull(4));
                    noteControl.setNoteTitleLabel(reader.GetStringOrNull(3));
                    noteControl.setWrittenByLink(reader.GetStringOrNull(2));
                    noteControl.setDateModifiedLabel(reader.GetDateTimeOrNull(6));
                    noteControls.Add(noteControl);
                    // Events are registered before the control is added to the viewer, so the
                    // links respond as soon as the control is shown.
                    registerNoteEvents(noteControl);
                    flpNoteControlViewer.Controls.Add(noteControl);
                }
            }
            catch (SqlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (InvalidOperationException ie)
            {
                MessageBox.Show(ie.Message);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                // finally closes the shared conn after success and after every caught exception
                // alike, so the next loader or sqlDataReader call can open conn again.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Same steps and column ordinals as loadAllLeadNote, but it reads AccountNote rows
        /// filtered by AccountId.
        /// </summary>
        private void loadAllAccountNote(Int64 accountId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // The select list keeps the lead query's order: NoteId, owner id, WrittenBy,
            // NoteTitle, NoteContent, Created, Modified. This lets ordinals 0, 2, 3, 4 and 6 below
            // read the same fields.
            String query = "select an.NoteId, an.AccountId, ua.FirstName + ' ' + ua.LastName As WrittenBy, an.NoteTitle, an.NoteContent, an.Created, an.Modified " +
                           "from AccountNote an left outer join UserAccount ua on an.WrittenBy = ua.UserId where an.AccountId = " +
                            "@accountId order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand command;
                SqlDataReader reader;
                command = new SqlCommand(query, conn);
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@accountId", accountId);
                reader = command.ExecuteReader();
                Int32 i = 0;
                while (reader.Read())
                {
                    // Index numbering, event registration and viewer order follow the same rules
                    // as in loadAllLeadNote, so noteControls[i] is the i-th account note, newest
                    // first.
                    NoteControl noteControl = new NoteControl(i++);
                    noteControl.setNoteId(reader.GetInt32OrNull(0));
                    noteControl.setNoteContentLabel(reader.GetStringOrNull(4));
                    noteControl.setNoteTitleLabel(reader.GetStringOrNull(3));
                    noteControl.setWrittenByLink(reader.GetStringOrNull(2));
                    noteControl.setDateModifiedLabel(reader.GetDateTimeOrNull(6));
                    noteControls.Add(noteControl);
                    registerNoteEvents(noteControl);
                    flpNoteControlViewer.Controls.Add(noteControl);
                }
            }
            catch (SqlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (InvalidOperationException ie)
            {
                MessageBox.Show(ie.Message);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                // conn is closed here even when a catch block has shown an error, matching the
                // other loaders.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Same steps and column ordinals as loadAllLeadNote, but it reads ContactNote rows
        /// filtered by ContactId.
        /// </summary>
        private void loadAllContactNote(Int64 contactId)
        {
            flpNoteControlViewer.Controls.Clear();
            noteControls.Clear();

            // The WHERE clause contains a double space before @contactId; SQL ignores the extra
            // whitespace, so the parameter binds the same way as in the other loaders.
            String query = "select cn.NoteId, cn.ContactId, ua.FirstName + ' ' + ua.LastName As WrittenBy, cn.NoteTitle, cn.NoteContent, cn.Created, cn.Modified " +
                           "from ContactNote cn left outer join UserAccount ua on cn.WrittenBy = ua.UserId " +
                           "where cn.ContactId =  @contactId order by Modified desc";

            try
            {
                conn = CrmDatabase.GetConnection();
                conn.Open();
                SqlCommand command;
                SqlDataReader reader;
                command = new SqlCommand(query, conn);
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@contactId", contactId);
                reader = command.ExecuteReader();

                // The counter restarts at 0 on every load, which keeps indexes in step with the
                // freshly cleared noteControls list.
                Int32 i = 0;

                while (reader.Read())
                {
                    NoteControl noteControl = new NoteControl(i++);
                    noteControl.setNoteId(reader.GetInt32OrNull(0));
                    noteControl.setNoteContentLabel(reader.GetStringOrNull(4));
                    noteControl.setNoteTitleLabel(reader.GetStringOrNull(3));
                    noteControl.setWrittenByLink(reader.GetStringOrNull(2));
                    noteControl.setDateModifiedLabel(reader.GetDateTimeOrNull(6));
                    noteControls.Add(noteControl);
                    registerNoteEvents(noteControl);
                    flpNoteControlViewer.Controls.Add(noteControl);
                }
            }
            catch (SqlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (InvalidOperationException ie)
            {
                MessageBox.Show(ie.Message);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                // As in the other loaders, the connection is closed whether or not every row was
                // read.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

       
    }
}
