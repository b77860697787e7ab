/*
 * Handles the record-detail actions of the main CRM window: deleting the open record, removing or
 * opening rows in its related-record grids, and opening child forms that create records linked to
 * it. Nearly all handlers read two shared fields and branch on the state string: WORKPLACE_STATE,
 * the module name of the record in view, and moduleId, its id. Most create flows follow one
 * pattern. A child form is given moduleId as its lookup, a SaveClicked handler is attached, the
 * form is shown modally, and the handler reloads the matching related list for moduleId. Grid
 * handlers read ids from fixed cell positions and pick the action by the clicked column index;
 * deletes ask for confirmation first and reload the list afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Deletes the record in view after a Yes/No confirmation, then reloads the list for the
        /// current module. Admins delete directly, while other users go through frmPIN, which
        /// receives the same module state and record list. For example, an admin in state
        /// "Activity" with activityType "Call" reaches deleteCall(moduleId) and then
        /// showActivities().
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result2 = MessageBox.Show("Are you sure you want to delete this record?", "Delete", MessageBoxButtons.YesNo);

            List<long> moduleIds = new List<long>();
            moduleIds.Add(moduleId);

            // The delete calls take a list of CheckedModule entries. Here it holds one entry: the
            // record in view, with its id and activity type. It is built before the answer is
            // checked, so it is ready for both the admin path and the PIN path.
            List<CheckedModule> checkedModules = new List<CheckedModule>();
            CheckedModule cm = new CheckedModule();
            cm.setCheckedId(moduleId);
            cm.setActivityType(activityType);
            checkedModules.Add(cm);

            // Only a Yes answer reaches any delete or reload; No leaves the record and the list as
            // they are.
            if (result2 == DialogResult.Yes)
            {
                if (isAdmin)
                {
                    // Activities are split by activityType, and each kind has its own delete. An
                    // activityType other than Task, Event or Call deletes nothing, though the list
                    // still reloads below.
                    if (WORKPLACE_STATE.Equals("Activity"))
                    {
                        if (activityType.Equals("Task"))
                        {
                            EditTableUtils.deleteTask(moduleId);
                        }
                        else if (activityType.Equals("Event"))
                        {
                            EditTableUtils.deleteEvent(moduleId);
                        }
                        else if (activityType.Equals("Call"))
                        {
                            EditTableUtils.deleteCall(moduleId);
                        }
                    }
                    else
                    {
                        // Every other module goes through the shared deleteModule, which receives
                        // the module name and the one-entry list.
                        EditTableUtils.deleteModule(WORKPLACE_STATE, checkedModules);
                    }
                }
                else
                {
                    // Non-admin deletes are handed to frmPIN with the module and record list.
                    // HandlePINOkClicked is attached before ShowDialog so the OK event raised
                    // while the dialog is open reaches it.
                    frmPIN = new frmPIN();
                    frmPIN.setCheckedModules(WORKPLACE_STATE, checkedModules);
                    frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                    frmPIN.ShowDialog();
                }
                // The reload runs after either path, including once the PIN dialog has closed. It
                // shows the list for the module that was in view.
                switch (WORKPLACE_STATE)
                {
                    case "Lead":
                        showLeads();
                        break;
                    case "Contact":
                        showContacts();
                        break;
                    case "Account":
                        showAccounts();
                        break;
                    case "Opportunity":
                        showOpportunities();
                        break;
                    case "Campaign":
                        showCampaigns();
                        break;
                    case "Case":
                        showCases();
                        break;
                    case "Product":
                        showProducts();
                        break;
                    case "Vendor":
                        showVendors();
                        break;
                    case "Quote":
                        break;
                    case "SalesOrder":
                        showSalesOrders();
                        break;
                    case "Invoice":
                        showInvoices();
                        break;
                    case "PurchaseOrder":
                        showPurchaseOrders();
                        break;
                    case "PriceBook":
                        showPriceBooks();
                        break;
                    case "Activity":
                        showActivities();
                        break;
                    case "Expense":
                        // For expenses, a history entry is written against the deleted id before
                        // the expense list reloads.
                        EditTableUtils.addExpenseHistory(moduleId, "Expense Deleted");
                        showExpenses();
                        break;
                }
            }
        }

        private void dataGridMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Opens the email sync dialog modally for the user name held in username.
        /// </summary>
        private void syncEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmSyncEmail frmSyncEmail = new frmSyncEmail();
            frmSyncEmail.setUserName(username);
            frmSyncEmail.ShowDialog();
        }

        private void flpViewMain_Click(object sender, EventArgs e)
        {
            flpViewMain.Focus();
        }

        /// <summary>
        /// Row actions in the emails grid: cell 1 of the row holds the email id, column 0 deletes
        /// and column 3 opens the email. The id is read before the column is checked, so
        /// Convert.ToInt32 throws for any click on a row whose cell 1 is null or not numeric.
        /// </summary>
        private void dgvEmails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dataGridViewRow = (DataGridViewRow)dgvEmails.Rows[e.RowIndex];

            int emailId = Convert.ToInt32(dataGridViewRow.Cells[1].Value.ToString());

            if (e.ColumnIndex == 0)
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dataGridViewRow.Cells[e.ColumnIndex];
                DialogResult result2 = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);

                if (result2 == DialogResult.Yes)
                {
                    // Each module has its own email delete, after which the grid reloads for the
                    // same module and moduleId. In a module not listed here the confirmation still
                    // shows, but nothing is deleted.
                    if (WORKPLACE_STATE.Equals("Lead"))
                    {
                        EditTableUtils.deleteLeadEmail(emailId);
                        populateEmailsData("Lead", moduleId);
                    }
                    else if (WORKPLACE_STATE.Equals("Contact"))
                    {
                        EditTableUtils.deleteContactEmail(emailId);
                        populateEmailsData("Contact", moduleId);
                    }
                    else if (WORKPLACE_STATE.Equals("Quote"))
                    {
                        EditTableUtils.deleteQuoteEmail(emailId);
                        populateEmailsData("Quote", moduleId);
                    }
                    else if (WORKPLACE_STATE.Equals("SalesOrder"))
                    {
                        EditTableUtils.deleteSalesOrderEmail(emailId);
                        populateEmailsData("SalesOrder", moduleId);
                    }
                    else if (WORKPLACE_STATE.Equals("Invoice"))
                    {
                        EditTableUtils.deleteInvoiceEmail(emailId);
                        populateEmailsData("Invoice", moduleId);
                    }
                    else if (WORKPLACE_STATE.Equals("PurchaseOrder"))
                    {
                        EditTableUtils.deletePurchaseOrderEmail(emailId);
                        populateEmailsData("PurchaseOrder", moduleId);
                    }
                }
            }
            else if (e.ColumnIndex == 3)
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dataGridViewRow.Cells[e.ColumnIndex];

                // The viewer receives the module name and the parent record id along with the
                // email id.
                frmEmailViewer frmEmailViewer = new frmEmailViewer();
                frmEmailViewer.setModule(WORKPLACE_STATE);
                frmEmailViewer.viewEmail(WORKPLACE_STATE, moduleId, emailId);
                frmEmailViewer.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the campaign picker for the lead or contact in view. In any other state the picker
        /// object is created but never shown.
        /// </summary>
        private void linkAddCampaigns_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmAddCampaigns frmAddCampaigns = new frmAddCampaigns();
            if (WORKPLACE_STATE.Equals("Lead"))
            {
                frmAddCampaigns.setModuleId(moduleId);
                frmAddCampaigns.setModuleName("Lead");
                frmAddCampaigns.showAddToLead();
                frmAddCampaigns.setModuleLabel("Lead");
                // Appending an empty string turns the numeric id into its decimal text for the
                // label.
                frmAddCampaigns.setNameLabel(moduleId + "");
                // Copying moduleId into a local fixes the id the lambda uses. A lambda reading the
                // field would see whichever record is open when the event fires, not the one the
                // picker was opened for.
                var leadId = moduleId;
                frmAddCampaigns.AddToLeadClicked += new frmAddCampaigns.AddToLeadClickHandler(cl => HandleAddToLead_Clicked(cl, leadId));
                // Show, not ShowDialog, so this window stays usable while the lookup is open. The
                // handler acts on the record whose id was captured when the lookup was opened.
                frmAddCampaigns.Show();
            }
            else if (WORKPLACE_STATE.Equals("Contact"))
            {
                frmAddCampaigns.setModuleId(moduleId);
                frmAddCampaigns.setModuleName("Contact");
                frmAddCampaigns.showAddToContact();
                frmAddCampaigns.setModuleLabel("Contact");
                frmAddCampaigns.setNameLabel(moduleId + "");
                var contactId = moduleId;
                frmAddCampaigns.AddToContactClicked += new frmAddCampaigns.AddToContactClickHandler(cl => HandleAddToContact_Clicked(cl, contactId));
                frmAddCampaigns.Show();
            }
        }
        /// <summary>
        /// This runs when the non-modal lookup raises its event; leadId is the lead the lookup was
        /// opened for, and its list reloads only while that lead is still in view.
        /// </summary>
        private void HandleAddToLead_Clicked(CampaignLookup cl, long leadId)
        {
            // The picked campaign ids and the single member status chosen in the picker apply to
            // every insert in the loop. An empty id list adds nothing and reloads nothing.
            List<long> campaignIds = cl.getCampaignIds();
            string memberStatus = cl.getMemberStatus();
            foreach (var campaignId in campaignIds)
            {
                // campaignId is each picked campaign. The list reloads after every insert, so
                // picking three campaigns loads it three times.
                EditTableUtils.addCampaignToLead(leadId, campaignId, memberStatus);
                if (WORKPLACE_STATE.Equals("Lead") && moduleId == leadId)
                    populateLeadCampaignsData(leadId);
            }
        }
        /// <summary>
        /// Contact counterpart of HandleAddToLead_Clicked. contactId is the contact the picker was
        /// opened for, captured when it opened, and each picked campaign is added to it with the
        /// single member status from the picker.
        /// </summary>
        private void HandleAddToContact_Clicked(CampaignLookup cl, long contactId)
        {
            List<long> campaignIds = cl.getCampaignIds();
            string memberStatus = cl.getMemberStatus();
            foreach (var campaignId in campaignIds)
            {
                // The list reloads after every insert, once per picked campaign, while the contact
                // is still in view.
                EditTableUtils.addCampaignToContact(contactId, campaignId, memberStatus);
                if (WORKPLACE_STATE.Equals("Contact") && moduleId == contactId)
                    populateContactCampaignsData(contactId);
            }
        }

        /// <summary>
        /// Sends mail to the address held in moduleEmail for the record in view.
        /// </summary>
        private void linkSendEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sendEmailWorplaceItem(moduleEmail);
        }

        /// <summary>
        /// Row actions in a record's campaigns grid: cell 2 holds the campaign member id and cell 3
        /// the campaign id. Column 0 edits the member status, column 1 removes the membership and
        /// column 4 opens the campaign. Both ids are read before the column is checked.
        /// </summary>
        private void dgvCampaigns_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dataGridViewRow = (DataGridViewRow)dgvCampaigns.Rows[e.RowIndex];

            long memberId = Convert.ToInt64(dataGridViewRow.Cells[2].Value.ToString());
            long campaignId = Convert.ToInt64(dataGridViewRow.Cells[3].Value.ToString());

            if (e.ColumnIndex == 0)
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dataGridViewRow.Cells[e.ColumnIndex];
                frmUpdateCampaignMemberStatus frmCampMem = new frmUpdateCampaignMemberStatus();
                frmCampMem.setMemberId(memberId);
                frmCampMem.setCampaignId(campaignId);
                // The save handler reloads the campaign list of the lead or contact in view.
                frmCampMem.SaveClicked += new frmUpdateCampaignMemberStatus.SaveClickHandler(HandleUpdateCampaignStatusSave_Clicked);
                frmCampMem.ShowDialog();
            }
            else if (e.ColumnIndex == 1)
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)dataGridViewRow.Cells[e.ColumnIndex];
                DialogResult result2 = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);

                if (result2 == DialogResult.Yes)
                {
                    // Both branches remove the same campaign member row; only the list that
                    // reloads differs. In any other state nothing is removed.
                    if (WORKPLACE_STATE.Equals("Lead"))
                    {
                        EditTableUtils.deleteCampaignMember(memberId);
                        populateLeadCampaignsData(moduleId);
                    }
                    else if (WORKPLACE_STATE.Equals("Contact"))
                    {
                        EditTableUtils.deleteCampaignMember(memberId);
                        populateContactCampaignsData(moduleId);
                    }
                }
            }
            else if (e.ColumnIndex == 4)
            {
                // Opens the campaign by its campaign id from cell 3, not by the member id.
                viewWorplaceItem("Campaign", campaignId, (string)null);
            }
        }

        /// <summary>
        /// The state is read when the save event fires, so the reload picks the lead or contact
        /// campaign list of the record in view at that moment.
        /// </summary>
        private void HandleUpdateCampaignStatusSave_Clicked()
        {
            if (WORKPLACE_STATE.Equals("Lead"))
            {
                populateLeadCampaignsData(moduleId);
            }
            else if (WORKPLACE_STATE.Equals("Contact"))
            {
                populateContactCampaignsData(moduleId);
            }
        }

        /// <summary>
        /// Opens a new competitor form tied to the opportunity in view.
        /// </summary>
        private void linkNewCompetitor_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCompetitor frmCompetitor = new frmCompetitor();
            frmCompetitor.setIsNew(true);
            frmCompetitor.setOpportunityId(moduleId);
            // The same HandleCompetitorSave_Clicked serves the new form here and the edit forms in
            // the competitors grid, and each reloads competitors by moduleId.
            frmCompetitor.SaveClicked += new frmCompetitor.SaveClickHandler(HandleCompetitorSave_Clicked);
            frmCompetitor.ShowDialog();
        }

        private void HandleCompetitorSave_Clicked()
        {
            populateOpportunityCompetitors(moduleId);
        }

        /// <summary>
        /// Opens the invitee lookup for the event in view and attaches one handler per button. Each
        /// handler adds the picked ids as invitees of moduleId, tagged User, Lead or Contact, and
        /// reloads the invitee list once after its loop.
        /// </summary>
        private void linkAddInvitee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmInviteesLookup frmInviteesLookup = new frmInviteesLookup();
            frmInviteesLookup.setEventId(moduleId);

            //add user
            frmInviteesLookup.AddUsersClicked += new frmInviteesLookup.AddUsersClickHandler(HandleAddUsers_Clicked);
            frmInviteesLookup.AddUsersAndSendEmailClicked += new frmInviteesLookup.AddUsersAndSendEmailClickHandler(HandleAddUsersAndSendEmail_Clicked);

            //add leads
            frmInviteesLookup.AddLeadsClicked += new frmInviteesLookup.AddLeadsClickHandler(HandleAddLeads_Clicked);
            frmInviteesLookup.AddLeadsAndSendEmailClicked += new frmInviteesLookup.AddLeadsAndSendEmailClickHandler(HandleAddLeadsAndSendEmail_Clicked);

            //add contacts
            frmInviteesLookup.AddContactsClicked += new frmInviteesLookup.AddContactsClickHandler(HandleAddContacts_Clicked);
            frmInviteesLookup.AddContactsAndSendEmailClicked += new frmInviteesLookup.AddContactsAndSendEmailClickHandler(HandleAddContactsAndSendEmail_Clicked);
            frmInviteesLookup.ShowDialog();
        }
        /// <summary>
        /// User ids arrive as int, while lead and contact ids arrive as long. An empty list inserts
        /// nothing but still reloads the invitees.
        /// </summary>
        private void HandleAddUsers_Clicked(List<int> checkedIds)
        {
            foreach (var checkedId in checkedIds)
            {
                EditTableUtils.addParticipantToEventInvitee(moduleId, checkedId, "User");
            }
            populateEventInvitees(moduleId);
        }
        private void HandleAddUsersAndSendEmail_Clicked(List<int> checkedIds)
        {
            foreach (var checkedId in checkedIds)
            {
                EditTableUtils.addParticipantToEventInvitee(moduleId, checkedId, "User");
            }
            populateEventInvitees(moduleId);
        }
        /// <summary>
        /// Leads are added with the Lead tag, one insert per checked id, then one reload.
        /// </summary>
        private void HandleAddLeads_Clicked(List<long> checkedIds)
        {
            foreach (var checkedId in checkedIds)
            {
                EditTableUtils.addParticipantToEventInvitee(moduleId, checkedId, "Lead");
            }
            populateEventInvitees(moduleId);
        }
        private void HandleAddLeadsAndSendEmail_Clicked(List<long> checkedIds)
        {
            foreach (var checkedId in checkedIds)
            {
                EditTableUtils.addParticipantToEventInvitee(moduleId, checkedId, "Lead");
            }
            populateEventInvitees(moduleId);
        }
        /// <summary>
        /// Contacts are added with the Contact tag, one insert per checked id, then one reload.
        /// </summary>
        private void HandleAddContacts_Clicked(List<long> checkedIds)
        {
            foreach (var checkedId in checkedIds)
            {
                EditTableUtils.addParticipantToEventInvitee(moduleId, checkedId, "Contact");
            }
            populateEventInvitees(moduleId);
        }
        private void HandleAddContactsAndSendEmail_Clicked(List<long> checkedIds)
        {
            foreach (var checkedId in checkedIds)
            {
                EditTableUtils.addParticipantToEventInvitee(moduleId, checkedId, "Contact");
            }
            populateEventInvitees(moduleId);
        }
        
        /// <summary>
        /// Opens a new opportunity form linked to the record in view. Account and Contact set the
        /// matching lookup, while Product marks the form as a new opportunity role for the product
        /// id. Each branch attaches the handler that reloads its own list; in any other state the
        /// form is not shown.
        /// </summary>
        private void linkNewOpportunity_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmOpportunity frmOpportunity = new frmOpportunity();
            switch (module)
            {
                case "Account":
                    frmOpportunity.setAccountLookup(moduleId);
                    frmOpportunity.setIsNew(true);
                    frmOpportunity.SaveClicked += new frmOpportunity.SaveClickHandler(HandleAccountOpportunitySave_Clicked);
                    frmOpportunity.ShowDialog();
                    break;
                case "Contact":
                    frmOpportunity.setContactLookup(moduleId);
                    frmOpportunity.setIsNew(true);
                    frmOpportunity.SaveClicked += new frmOpportunity.SaveClickHandler(HandleContactOpportunitySave_Clicked);
                    frmOpportunity.ShowDialog();
                    break;
                case "Product":
                    frmOpportunity.setIsNew(true);
                    frmOpportunity.setIsNewOpportunityRole(true);
                    frmOpportunity.setProductId(moduleId);
                    frmOpportunity.SaveClicked += new frmOpportunity.SaveClickHandler(HandleProductOpportunitySave_Clicked);
                    frmOpportunity.ShowDialog();
                    break;
            }
        }
        /// <summary>
        /// These handlers reload the related list of moduleId once a child form reports a save.
        /// They read moduleId when the event fires; because the form is modal, the user cannot open
        /// another record in the main window while it is up.
        /// </summary>
        private void HandleAccountOpportunitySave_Clicked()
        {
            populateAccountOpportunitiesData(moduleId);
        }
        private void HandleContactOpportunitySave_Clicked()
        {
            populateContactOpportunitiesData(moduleId);
        }
        private void HandleProductOpportunitySave_Clicked()
        {
            populateOpportunityProductRole_Data(moduleId);
        }

        /// <summary>
        /// Opens a new contact form linked to the account, vendor or product in view, and for
        /// Product also flags it as a new contact product role. In Campaign state nothing opens
        /// here; link_NewContact_LinkClicked is the handler that opens a contact form tied to a
        /// campaign.
        /// </summary>
        private void linkNewContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmContact frmContact = new frmContact();
            switch (module)
            {
                case "Account":
                    frmContact.setAccountLookup(moduleId);
                    frmContact.setIsNew(true);
                    frmContact.SaveClicked += new frmContact.SaveClickHandler(HandleContactAccountSave_Clicked);
                    frmContact.ShowDialog();
                    break;
                case "Campaign":
                    break;
                case "Vendor":
                    frmContact.setVendorLookup(moduleId);
                    frmContact.setIsNew(true);
                    frmContact.SaveClicked += new frmContact.SaveClickHandler(HandleContactVendorSave_Clicked);
                    frmContact.ShowDialog();
                    break;
                case "Product":
                    frmContact.setProductId(moduleId);
                    frmContact.setIsNewContactProductRole(true);
                    frmContact.setIsNew(true);
                    frmContact.SaveClicked += new frmContact.SaveClickHandler(HandleContactProductSave_Clicked);
                    frmContact.ShowDialog();
                    break;
            }
        }
        /// <summary>
        /// Reloads the product's contact roles after the product branch above saves.
        /// </summary>
        private void HandleContactProductSave_Clicked()
        {
            populateContactProductRole_Data(moduleId);
        }
        private void HandleContactAccountSave_Clicked()
        {
            populateAccountContactsData(moduleId);
        }

        /// <summary>
        /// Quote, sales order and invoice reloads pass the parent module name along with moduleId,
        /// so one populate method serves every parent kind. For example, after a quote is saved
        /// from an account, the call is populateQuotes_Data("Account", moduleId).
        /// </summary>
        private void HandleContactQuoteSave_Clicked()
        {
            populateQuotes_Data("Contact", moduleId);
        }
        private void HandleAccountQuoteSave_Clicked()
        {
            populateQuotes_Data("Account", moduleId);
        }
        private void HandleOpportunityQuoteSave_Clicked()
        {
            populateQuotes_Data("Opportunity", moduleId);
        }

        private void HandleContactSalesOrderSave_Clicked()
        {
            populateSalesOrders_Data("Contact", moduleId);
        }
        private void HandleQuoteSalesOrderSave_Clicked()
        {
            populateSalesOrders_Data("Quote", moduleId);
        }
        private void HandleAccountSalesOrderSave_Clicked()
        {
            populateSalesOrders_Data("Account", moduleId);
        }
        private void HandleOpportunitySalesOrderSave_Clicked()
        {
            populateSalesOrders_Data("Opportunity", moduleId);
        }

        private void HandleContactInvoiceSave_Clicked()
        {
            populateInvoices_Data("Contact", moduleId);
        }
        private void HandleSalesOrderInvoiceSave_Clicked()
        {
            populateInvoices_Data("SalesOrder", moduleId);
        }
        private void HandleAccountInvoiceSave_Clicked()
        {
            populateInvoices_Data("Account", moduleId);
        }

        /// <summary>
        /// Purchase orders and vendor contacts use a separate populate method for each parent kind
        /// rather than a module name argument.
        /// </summary>
        private void HandleContactPurchaseOrderSave_Clicked()
        {
            populateContactPurchaseOrders_Data(moduleId);
        }
        private void HandleVendorPurchaseOrderSave_Clicked()
        {
            populateVendorPurchaseOrders_Data(moduleId);
        }
        private void HandleVendorContactSave_Clicked()
        {
            populateVendorContactsData(moduleId);
        }

        /// <summary>
        /// Reloads the contacts of the campaign in view.
        /// </summary>
        private void HandleContactCampaignSave_Clicked()
        {
            populateCampaignContacts(moduleId);
        }

        /// <summary>
        /// Reloads vendor contacts after the Vendor branch of linkNewContact_LinkClicked saves. It
        /// performs the same reload as HandleVendorContactSave_Clicked.
        /// </summary>
        private void HandleContactVendorSave_Clicked()
        {
            populateVendorContactsData(moduleId);
        }

        /// <summary>
        /// Opens a new quote form linked to the account, contact or opportunity in view, with the
        /// handler that reloads that parent's quote list. The handler is attached before ShowDialog
        /// because ShowDialog blocks until the form closes, so a save raised while it is open needs
        /// a subscriber already in place.
        /// </summary>
        private void linkNewQuote_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmQuote frmQuote = new frmQuote();
            switch (module)
            {
                case "Account":
                    frmQuote.setAccountLookup(moduleId);
                    frmQuote.setIsNew(true);
                    frmQuote.SaveClicked += new frmQuote.SaveClickHandler(HandleAccountQuoteSave_Clicked);
                    frmQuote.ShowDialog();
                    break;
                case "Contact":
                    frmQuote.setContactLookup(moduleId);
                    frmQuote.setIsNew(true);
                    frmQuote.SaveClicked += new frmQuote.SaveClickHandler(HandleContactQuoteSave_Clicked);
                    frmQuote.ShowDialog();
                    break;
                case "Opportunity":
                    frmQuote.setOpportunityLookup(moduleId);
                    frmQuote.setIsNew(true);
                    frmQuote.SaveClicked += new frmQuote.SaveClickHandler(HandleOpportunityQuoteSave_Clicked);
                    frmQuote.ShowDialog();
                    break;

            }
        }

        /// <summary>
        /// Same pattern as for quotes, plus a Quote parent: a sales order can be created from a
        /// quote, and its list reloads through populateSalesOrders_Data with the module name
        /// "Quote".
        /// </summary>
        private void linkNewSalesOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmSalesOrder frmSalesOrder = new frmSalesOrder();
            switch (module)
            {
                case "Account":
                    frmSalesOrder.setAccountLookup(moduleId);
                    frmSalesOrder.setIsNew(true);
                    frmSalesOrder.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleAccountSalesOrderSave_Clicked);
                    frmSalesOrder.ShowDialog();
                    break;
                case "Contact":
                    frmSalesOrder.setContactLookup(moduleId);
                    frmSalesOrder.setIsNew(true);
                    frmSalesOrder.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleContactSalesOrderSave_Clicked);
                    frmSalesOrder.ShowDialog();
                    break;
                case "Opportunity":
                    frmSalesOrder.setOpportunityLookup(moduleId);
                    frmSalesOrder.setIsNew(true);
                    frmSalesOrder.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleOpportunitySalesOrderSave_Clicked);
                    frmSalesOrder.ShowDialog();
                    break;
                case "Quote":
                    frmSalesOrder.setQuoteLookup(moduleId);
                    frmSalesOrder.setIsNew(true);
                    frmSalesOrder.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleQuoteSalesOrderSave_Clicked);
                    frmSalesOrder.ShowDialog();
                    break;

            }
        }

        /// <summary>
        /// Invoices can be created from an account, a contact or a sales order; other states open
        /// nothing.
        /// </summary>
        private void linkNewInvoice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmInvoice frmInvoice = new frmInvoice();
            switch (module)
            {

                case "Account":
                    frmInvoice.setAccountLookup(moduleId);
                    frmInvoice.setIsNew(true);
                    frmInvoice.SaveClicked += new frmInvoice.SaveClickHandler(HandleAccountInvoiceSave_Clicked);
                    frmInvoice.ShowDialog();
                    break;
                case "Contact":
                    frmInvoice.setContactLookup(moduleId);
                    frmInvoice.setIsNew(true);
                    frmInvoice.SaveClicked += new frmInvoice.SaveClickHandler(HandleContactInvoiceSave_Clicked);
                    frmInvoice.ShowDialog();
                    break;
                case "SalesOrder":
                    frmInvoice.setSalesOrderLookup(moduleId);
                    frmInvoice.setIsNew(true);
                    frmInvoice.SaveClicked += new frmInvoice.SaveClickHandler(HandleSalesOrderInvoiceSave_Clicked);
                    frmInvoice.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Only the Account state acts. The new account form takes moduleId as its parent account,
        /// and the member accounts list reloads on save.
        /// </summary>
        private void linkMemberAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmAccount frmAccount = new frmAccount();
            switch (module)
            {
                case "Account":
                    frmAccount.setParentAccountNameByAccountId(moduleId);
                    frmAccount.setIsNew(true);
                    frmAccount.SaveClicked += new frmAccount.SaveClickHandler(HandleMemberAccountSave_Clicked);
                    frmAccount.ShowDialog();
                    break;
            }
        }
        private void HandleMemberAccountSave_Clicked()
        {
            populateMemberAccountsData(moduleId);
        }
        /// <summary>
        /// Cases can be linked to an account, contact, opportunity or product. Each branch sets the
        /// matching lookup and a handler that reloads cases for that module name.
        /// </summary>
        private void linkNewCase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmCase frmCase = new frmCase();
            switch (module)
            {
                case "Account":
                    frmCase.setAccountLookup(moduleId);
                    frmCase.setIsNew(true);
                    frmCase.SaveClicked += new frmCase.SaveClickHandler(HandleCaseAccountSave_Clicked);
                    frmCase.ShowDialog();
                    break;
                case "Contact":
                    frmCase.setContactLookup(moduleId);
                    frmCase.setIsNew(true);
                    frmCase.SaveClicked += new frmCase.SaveClickHandler(HandleCaseContactSave_Clicked);
                    frmCase.ShowDialog();
                    break;
                case "Opportunity":
                    frmCase.setOpportunityLookup(moduleId);
                    frmCase.setIsNew(true);
                    frmCase.SaveClicked += new frmCase.SaveClickHandler(HandleCaseOpportunitySave_Clicked);
                    frmCase.ShowDialog();
                    break;
                case "Product":
                    frmCase.setProductLookup(moduleId);
                    frmCase.setIsNew(true);
                    frmCase.SaveClicked += new frmCase.SaveClickHandler(HandleCaseProductSave_Clicked);
                    frmCase.ShowDialog();
                    break;
            }
        }
        private void HandleCaseAccountSave_Clicked()
        {
            populateCases_Data("Account", moduleId);
        }
        private void HandleCaseContactSave_Clicked()
        {
            populateCases_Data("Contact", moduleId);
        }
        private void HandleCaseOpportunitySave_Clicked()
        {
            populateCases_Data("Opportunity", moduleId);
        }
        private void HandleCaseProductSave_Clicked()
        {
            populateCases_Data("Product", moduleId);
        }

        /// <summary>
        /// Purchase orders open only from a contact or a vendor; in any other state the form is not
        /// shown.
        /// </summary>
        private void linkNewPurchaseOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String module = WORKPLACE_STATE;
            frmPurchaseOrder frmPurchaseOrder = new frmPurchaseOrder();
            switch (module)
            {
                case "Contact":
                    frmPurchaseOrder.setContactLookup(moduleId);
                    frmPurchaseOrder.setIsNew(true);
                    frmPurchaseOrder.SaveClicked += new frmPurchaseOrder.SaveClickHandler(HandleContactPurchaseOrderSave_Clicked);
                    frmPurchaseOrder.ShowDialog();
                    break;
                case "Vendor":
                    frmPurchaseOrder.setVendorLookup(moduleId);
                    frmPurchaseOrder.setIsNew(true);
                    frmPurchaseOrder.SaveClicked += new frmPurchaseOrder.SaveClickHandler(HandleVendorPurchaseOrderSave_Clicked);
                    frmPurchaseOrder.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Opens the contact role mapping for the opportunity in view, and its contact roles reload
        /// on save. Unlike the other create links, it does not check WORKPLACE_STATE.
        /// </summary>
        private void linkAddContactRole_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmContactRoleMapping frmContactRoleMapping = new frmContactRoleMapping();
            frmContactRoleMapping.setOpportunityId(moduleId);
            frmContactRoleMapping.SaveClicked += new frmContactRoleMapping.SaveClickHandler(HandleContactRoleMappingSave_Clicked);
            frmContactRoleMapping.ShowDialog();
        }

        private void HandleContactRoleMappingSave_Clicked()
        {
            populateOpportunityContactRole(moduleId);
        }

        /// <summary>
        /// Row actions in the campaign's leads grid, where moduleId is the campaign id. Column 0
        /// edits the member status starting from the current one, column 1 removes the lead from
        /// the campaign and column 4 opens the lead.
        /// </summary>
        private void dgvCampaignLeads_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dataGridViewRow = (DataGridViewRow)dgvCampaignLeads.Rows[e.RowIndex];
            // In this grid cell 10 holds the member status, cell 2 the member id and cell 3 the
            // lead id. The contacts grid keeps the status in cell 9 instead.
            String memberStatus = dataGridViewRow.Cells[10].Value.ToString();
            long memberId = Convert.ToInt64(dataGridViewRow.Cells[2].Value.ToString());
            if (e.ColumnIndex == 0)
            {
                frmUpdateCampaignMemberStatus frmCampMem = new frmUpdateCampaignMemberStatus();
                frmCampMem.setMemberStatus(memberStatus);
                frmCampMem.setMemberId(memberId);
                frmCampMem.SaveClicked += new frmUpdateCampaignMemberStatus.SaveClickHandler(HandleUpdateCampaignLeadStatusSave_Clicked);
                frmCampMem.ShowDialog();
            }
            //delete
            else if (e.ColumnIndex == 1)
            {
                DialogResult result2 = MessageBox.Show("Are you sure you want to remove?", "Remove", MessageBoxButtons.YesNo);
                if (result2 == DialogResult.Yes)
                {
                    memberId = Convert.ToInt64(dataGridViewRow.Cells[2].Value.ToString());
                    EditTableUtils.deleteCampaignMember(memberId);
                    populateCampaignLeads(moduleId);
                }
            }
            else if (e.ColumnIndex == 4)
            {
                // Opens the lead itself, using the lead id from cell 3 rather than the member id.
                long leadId = Convert.ToInt64(dataGridViewRow.Cells[3].Value.ToString());
                viewWorplaceItem("Lead", leadId, (string)null);
            }
        }

        private void HandleUpdateCampaignLeadStatusSave_Clicked()
        {
            populateCampaignLeads(moduleId);
        }

        /// <summary>
        /// Contacts counterpart of the campaign leads grid, with the same column actions. Status
        /// edits and removals reload the campaign's contact list.
        /// </summary>
        private void dgvCampaignContacts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dataGridViewRow = (DataGridViewRow)dgvCampaignContacts.Rows[e.RowIndex];
            // The status is in cell 9 here, not cell 10 as in the leads grid. Both grids keep the
            // ids in cells 2 and 3.
            String memberStatus = dataGridViewRow.Cells[9].Value.ToString();
            long memberId = Convert.ToInt64(dataGridViewRow.Cells[2].Value.ToString());
            if (e.ColumnIndex == 0)
            {
                frmUpdateCampaignMemberStatus frmCampMem = new frmUpdateCampaignMemberStatus();
                frmCampMem.setMemberStatus(memberStatus);
                frmCampMem.setMemberId(memberId);
                frmCampMem.SaveClicked += new frmUpdateCampaignMemberStatus.SaveClickHandler(HandleUpdateCampaignContactStatusSave_Clicked);
                frmCampMem.ShowDialog();
            }
            //delete
            else if (e.ColumnIndex == 1)
            {
                DialogResult result2 = MessageBox.Show("Are you sure you want to remove?", "Remove", MessageBoxButtons.YesNo);
                if (result2 == DialogResult.Yes)
                {
                    memberId = Convert.ToInt64(dataGridViewRow.Cells[2].Value.ToString());
                    EditTableUtils.deleteCampaignMember(memberId);
                    populateCampaignContacts(moduleId);
                }
            }
            else if (e.ColumnIndex == 4)
            {
                // Opens the contact itself by its contact id, not by the member id.
                long contactId = Convert.ToInt64(dataGridViewRow.Cells[3].Value.ToString());
                viewWorplaceItem("Contact", contactId, (string)null);
            }
        }

        private void HandleUpdateCampaignContactStatusSave_Clicked()
        {
            populateCampaignContacts(moduleId);
        }

        /// <summary>
        /// Opens a blank lead form in campaign-member mode with moduleId as the campaign id, and
        /// reloads the campaign's leads on save.
        /// </summary>
        private void linkNewLead_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmLead frmlead = new frmLead();
            frmlead.setIsNew(true);
            frmlead.setIsNewCampaignMember(true);
            frmlead.setCampaignId(moduleId);
            frmlead.Text = "Create Lead";
            frmlead.SaveClicked += new frmLead.SaveClickHandler(HandleCampaignLeadSave_Clicked);
            frmlead.ShowDialog();
        }

        private void HandleCampaignLeadSave_Clicked()
        {
            populateCampaignLeads(moduleId);
        }

        /// <summary>
        /// Contact version of linkNewLead_LinkClicked: a blank contact form in campaign-member mode
        /// for the campaign in view.
        /// </summary>
        private void link_NewContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmContact frmcontact = new frmContact();
            frmcontact.setIsNew(true);
            frmcontact.setIsNewCampaignMember(true);
            frmcontact.setCampaignId(moduleId);
            frmcontact.Text = "Create Contact";
            frmcontact.SaveClicked += new frmContact.SaveClickHandler(HandleCampaignContactSave_Clicked);
            frmcontact.ShowDialog();
        }

        private void HandleCampaignContactSave_Clicked()
        {
            populateCampaignContacts(moduleId);
        }

        /// <summary>
        /// Opens the lead picker with an empty name label; its add event adds the picked leads to
        /// the campaign in view.
        /// </summary>
        private void linkAddExistingLeads_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmAddLeads frmAddLeads = new frmAddLeads();
            frmAddLeads.setNameLabel("");
            frmAddLeads.AddToCampaignClicked += new frmAddLeads.AddToCampaignClickHandler(HandleLeadAddToCampaign_Clicked);
            frmAddLeads.ShowDialog();
        }

        /// <summary>
        /// Uses the same addCampaignToLead as HandleAddToLead_Clicked, with the roles swapped: here
        /// each loop value is a lead and moduleId is the campaign. The list reloads once after all
        /// inserts, so three picked leads mean three inserts and one reload. The notice shows
        /// before any insert, whatever leads were picked.
        /// </summary>
        private void HandleLeadAddToCampaign_Clicked(LeadLookup ll)
        {
            List<long> leadIds = ll.getLeadIds();
            string memberStatus = ll.getMemberStatus();
            MessageBox.Show("Please note that the email opted out leads will not be added to the campaign");
            foreach (var leadId in leadIds)
            {
                EditTableUtils.addCampaignToLead(leadId, moduleId, memberStatus);
            }
            populateCampaignLeads(moduleId);
        }

        private void linkAddExistingContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmAddContacts frmAddContacts = new frmAddContacts();
            frmAddContacts.setNameLabel("");
            frmAddContacts.AddToCampaignClicked += new frmAddContacts.AddToCampaignClickHandler(HandleContactAddToCampaign_Clicked);
            frmAddContacts.ShowDialog();
        }

        /// <summary>
        /// Contact counterpart: each picked contact is added to campaign moduleId with the one
        /// member status, and the contacts list reloads once at the end.
        /// </summary>
        private void HandleContactAddToCampaign_Clicked(ContactLookup cl)
        {
            List<long> contactIds = cl.getContactIds();
            string memberStatus = cl.getMemberStatus();
            MessageBox.Show("Please note that the email opted out contacts will not be added to the campaign");
            foreach (var contactId in contactIds)
            {
                EditTableUtils.addCampaignToContact(contactId, moduleId, memberStatus);
            }
            populateCampaignContacts(moduleId);
        }

        /// <summary>
        /// Row actions in the opportunity's competitors grid: cell 2 holds the competitor id and
        /// cell 4 the website. Columns 0 and 3 both open the existing competitor for editing,
        /// column 1 deletes it and column 4 opens the website.
        /// </summary>
        private void dgvCompetitors_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow dataGridViewRow = (DataGridViewRow)dgvCompetitors.Rows[e.RowIndex];
            int competitorId = Convert.ToInt32(dataGridViewRow.Cells[2].Value.ToString());
            // Convert.ToString returns an empty string for a null value rather than throwing, so
            // an empty website cell reaches the empty check below and nothing opens.
            string url = Convert.ToString(dataGridViewRow.Cells[4].Value);

            //edit btn
            if (e.ColumnIndex == 0)
            {
                frmCompetitor frmComp = new frmCompetitor();
                frmComp.setCreateCompetitorLabel("Create Competitor for {Opportunity}");
                // setIsNew(false) together with the competitor id opens the form on the existing
                // competitor, and the save handler reloads the list.
                frmComp.setIsNew(false);
                frmComp.setOpportunityId(moduleId);
                frmComp.setCompetitorId(competitorId);
                frmComp.SaveClicked += new frmCompetitor.SaveClickHandler(HandleCompetitorSave_Clicked);
                frmComp.ShowDialog();
            }
            //remove btn
            else if (e.ColumnIndex == 1)
            {
                DialogResult result2 = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);

                if (result2 == DialogResult.Yes)
                {
                    EditTableUtils.deleteOpportunityCompetitor(competitorId);
                    populateOpportunityCompetitors(moduleId);
                }
            }
            //link
            else if (e.ColumnIndex == 3)
            {
                frmCompetitor frmComp = new frmCompetitor();
                frmComp.setCreateCompetitorLabel("Create Competitor for {Opportunity}");
                frmComp.setIsNew(false);
                frmComp.setOpportunityId(moduleId);
                frmComp.setCompetitorId(competitorId);
                frmComp.SaveClicked += new frmCompetitor.SaveClickHandler(HandleCompetitorSave_Clicked);
                frmComp.ShowDialog();
            }
            else if (e.ColumnIndex == 4)
            {
                if (url != null && !url.Equals(""))
                {
                    // A value without a scheme separator gets an http prefix, so a bare host name
                    // becomes an absolute http address. A value that already names another scheme,
                    // such as ftp, keeps it and fails the scheme test below. Only absolute http or
                    // https addresses reach ShellOpen.Start, which receives the normalized
                    // AbsoluteUri.
                    string link = url.Contains("://") ? url : "http://" + url;
                    Uri uri;
                    if (Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                        ShellOpen.Start(uri.AbsoluteUri);
                }
            }
        }
    }
}
