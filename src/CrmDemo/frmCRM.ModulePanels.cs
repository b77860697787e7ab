/*
 * Decides which related-record panels the CRM form's detail area shows for each module. Each
 * show…Panels method writes the Visible flag of a fixed list of flow layout panels. A panel the
 * module can display is shown only when that module's entry in ModuleViewSettings.Default contains
 * the panel's label, and every panel the module has no use for is hidden outright. The methods
 * share no state except the form's controls and the settings object, which is read again on every
 * call, so a changed setting takes effect the next time a method runs. Most panels are assigned in
 * every method, so the layout does not depend on which module was shown before; the few controls
 * only some methods touch keep the value the last one left.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using System.Security;
using System.Security.Permissions;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using Microsoft.Win32;
using System.Net.Mail;

namespace CrmDemo {
    public partial class frmCRM : Form {
        #region Methods: Selected Messages
        /// <summary>
        /// Lays out the panels for an opportunity record, driven by OpportunitySelected. Panels an
        /// opportunity can list are Notes, Attachments, Stage History, Competitors, Products, Open
        /// and Closed Activities, Quotes, Sales Orders, Contact Roles and Cases. Each is shown or
        /// hidden on its own label, and all other panels are forced off. The opportunities panel
        /// itself is always hidden, so a record never lists its own module. linkSendEmail and
        /// tlpPriceInfo are not touched here and keep whatever the previously shown module set.
        /// </summary>
        private void showOpportunityPanels() {
            // Each if/else is the same as assigning the result of the Contains test to Visible.
            // For example, if OpportunitySelected holds "Notes" and "Quotes" only, flpNotes and
            // flpQuotes become visible and flpAttachments, flpStageHistory and the rest of the
            // selectable panels are hidden.
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Stage History")) flpStageHistory.Visible = true; else flpStageHistory.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Competitors")) flpCompetitors.Visible = true; else flpCompetitors.Visible = false;
            // These panels hold related records an opportunity does not show, so they are hidden
            // without consulting the settings. Without these lines a panel left visible by another
            // module would stay on screen.
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Products")) flpProducts.Visible = true; else flpProducts.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Quotes")) flpQuotes.Visible = true; else flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Sales Orders")) flpSalesOrders.Visible = true; else flpSalesOrders.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Contact Roles")) flpContactRoles.Visible = true; else flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            if (ModuleViewSettings.Default.OpportunitySelected.Contains("Cases")) flpCases.Visible = true; else flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            // The placeholder is shown by every method in this group, whatever the settings hold.
            // If none of the module's labels are selected, it is the only panel this method leaves
            // visible.
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a lead record from LeadSelected. A lead can show Notes,
        /// Attachments, Products, Open and Closed Activities, Emails and Campaigns. Every other
        /// panel, including the leads panel itself, is hidden. Unlike most modules here, it also
        /// turns the send-email link on.
        /// </summary>
        private void showLeadPanels() {
            if (ModuleViewSettings.Default.LeadSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.LeadSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            if (ModuleViewSettings.Default.LeadSelected.Contains("Products")) flpProducts.Visible = true; else flpProducts.Visible = false;
            if (ModuleViewSettings.Default.LeadSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.LeadSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            // The Emails panel is selectable for leads, contacts, quotes, sales orders, invoices
            // and purchase orders only; every other method hides it outright.
            if (ModuleViewSettings.Default.LeadSelected.Contains("Emails")) flpEmails.Visible = true; else flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            if (ModuleViewSettings.Default.LeadSelected.Contains("Campaigns")) flpCampaigns.Visible = true; else flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
            // The link is set visible here and in showContactPanels, and hidden in the quote,
            // sales order, invoice and purchase order methods. Methods that do not assign it leave
            // the link as the previous module set it.
            linkSendEmail.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for an account record from AccountSelected. An account can list its
        /// Opportunities, Contacts, Products, Quotes, Sales Orders, Invoices, Member Accounts and
        /// Cases, plus Notes, Attachments and Open and Closed Activities. Each panel follows its
        /// own label. The accounts panel, the leads panel and the opportunity-only panels such as
        /// Stage History and Contact Roles are always hidden.
        /// </summary>
        private void showAccountPanels() {
            if (ModuleViewSettings.Default.AccountSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Opportunities")) flpOpportunities.Visible = true; else flpOpportunities.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Contacts")) flpContacts.Visible = true; else flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Products")) flpProducts.Visible = true; else flpProducts.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Quotes")) flpQuotes.Visible = true; else flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Sales Orders")) flpSalesOrders.Visible = true; else flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Invoices")) flpInvoices.Visible = true; else flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            // Member Accounts is offered only in this method; every other method hides
            // flpMemberAccounts unconditionally.
            if (ModuleViewSettings.Default.AccountSelected.Contains("Member Accounts")) flpMemberAccounts.Visible = true; else flpMemberAccounts.Visible = false;
            if (ModuleViewSettings.Default.AccountSelected.Contains("Cases")) flpCases.Visible = true; else flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a contact record from ContactSelected. A contact has the widest
        /// selectable set among the person-type modules: Notes, Attachments, Opportunities,
        /// Products, Open and Closed Activities, Quotes, Sales Orders, Invoices, Emails, Purchase
        /// Orders, Cases and Campaigns. The contacts panel itself is hidden. Like the lead layout,
        /// it ends by turning the send-email link on.
        /// </summary>
        private void showContactPanels() {
            if (ModuleViewSettings.Default.ContactSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Opportunities")) flpOpportunities.Visible = true; else flpOpportunities.Visible = false;
            // A contact record does not list other contacts, so this panel is hidden regardless of
            // the settings.
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Products")) flpProducts.Visible = true; else flpProducts.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Quotes")) flpQuotes.Visible = true; else flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Sales Orders")) flpSalesOrders.Visible = true; else flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Invoices")) flpInvoices.Visible = true; else flpInvoices.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Emails")) flpEmails.Visible = true; else flpEmails.Visible = false;
            // Purchase Orders can be selected for contacts and vendors only; the purchase order
            // module hides its own panel.
            if (ModuleViewSettings.Default.ContactSelected.Contains("Purchase Orders")) flpPurchaseOrders.Visible = true; else flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Cases")) flpCases.Visible = true; else flpCases.Visible = false;
            flpSolutions.Visible = false;
            if (ModuleViewSettings.Default.ContactSelected.Contains("Campaigns")) flpCampaigns.Visible = true; else flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
            linkSendEmail.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a campaign record from CampaignSelected. Only Notes,
        /// Attachments, Campaign Leads, Campaign Contacts and Open and Closed Activities follow the
        /// settings; every other panel is hidden. Campaign Leads and Campaign Contacts are offered
        /// in this method only, and they are separate from the plain leads and contacts panels,
        /// which stay off here.
        /// </summary>
        private void showCampaignPanels() {
            if (ModuleViewSettings.Default.CampaignSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.CampaignSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            // Each label is tested on its own, so "Campaign Leads" and "Campaign Contacts" can be
            // turned on or off independently.
            if (ModuleViewSettings.Default.CampaignSelected.Contains("Campaign Leads")) flpCampaignLeads.Visible = true; else flpCampaignLeads.Visible = false;
            if (ModuleViewSettings.Default.CampaignSelected.Contains("Campaign Contacts")) flpCampaignContacts.Visible = true; else flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.CampaignSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.CampaignSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for an event record from EventSelected. Besides Notes and
        /// Attachments, an event offers only Invitees, which no other module can show. Open and
        /// Closed Activities are hidden here, as they are for tasks and calls.
        /// </summary>
        private void showEventPanels() {
            if (ModuleViewSettings.Default.EventSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.EventSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            flpOpenActivities.Visible = false;
            flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            // flpInvitees is hidden by every other method, so it only ever becomes visible while
            // an event is shown and its label is selected.
            if (ModuleViewSettings.Default.EventSelected.Contains("Invitees")) flpInvitees.Visible = true; else flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            // The price-info table is hidden only by the event, task and call methods; no method
            // here shows it again. Other modules leave tlpPriceInfo as it was.
            tlpPriceInfo.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a task record from TaskSelected. Only Notes and Attachments
        /// follow the settings, and every other panel, including the price-info table, is hidden.
        /// The result matches the call layout line for line, with only the settings entry read
        /// being different.
        /// </summary>
        private void showTaskPanels() {
            if (ModuleViewSettings.Default.TaskSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.TaskSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            flpOpenActivities.Visible = false;
            flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            tlpPriceInfo.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a call record from CallSelected. As with tasks, only Notes and
        /// Attachments are selectable, every related-record panel is hidden, and tlpPriceInfo is
        /// turned off.
        /// </summary>
        private void showCallPanels() {
            if (ModuleViewSettings.Default.CallSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.CallSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            flpOpenActivities.Visible = false;
            flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            tlpPriceInfo.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a quote record from QuoteSelected. A quote can show Notes,
        /// Attachments, Open and Closed Activities, Sales Orders and Emails. The quotes panel
        /// itself is always hidden. The send-email link is switched off even when the Emails panel
        /// is selected.
        /// </summary>
        private void showQuotePanels() {
            if (ModuleViewSettings.Default.QuoteSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.QuoteSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.QuoteSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.QuoteSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            // Hidden so a quote record does not list quotes; the opportunity, account and contact
            // layouts are the ones that can show this panel.
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            if (ModuleViewSettings.Default.QuoteSelected.Contains("Sales Orders")) flpSalesOrders.Visible = true; else flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            if (ModuleViewSettings.Default.QuoteSelected.Contains("Emails")) flpEmails.Visible = true; else flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
            // Explicitly hiding the link stops it staying visible after a lead or contact was
            // shown, since those methods turn it on.
            linkSendEmail.Visible = false;
        }

        /// <summary>
        /// Lays out the panels for a sales order record from SalesOrderSelected. A sales order can
        /// show Notes, Attachments, Open and Closed Activities, Invoices and Emails, and never its
        /// own sales orders panel. The send-email link is hidden at the end, as in the quote
        /// layout.
        /// </summary>
        private void showSalesOrderPanels() {
            if (ModuleViewSettings.Default.SalesOrderSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.SalesOrderSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.SalesOrderSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.SalesOrderSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            // Invoices are selectable for accounts, contacts and sales orders; the invoice module
            // itself hides this panel.
            if (ModuleViewSettings.Default.SalesOrderSelected.Contains("Invoices")) flpInvoices.Visible = true; else flpInvoices.Visible = false;
            if (ModuleViewSettings.Default.SalesOrderSelected.Contains("Emails")) flpEmails.Visible = true; else flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
            linkSendEmail.Visible = false;
        }

        /// <summary>
        /// Lays out the panels for an invoice record from InvoiceSelected. The payment, credit and
        /// refund panels come first and are set only in this method. After them come the shared
        /// panels: Notes, Attachments, Open and Closed Activities and Emails follow the settings,
        /// and the rest are hidden. The send-email link is hidden at the end.
        /// </summary>
        private void showInvoicePanels() {
            // flpPaymentReceived, flpCreditHistory and flpRefundHistory are assigned only here.
            // When another module is shown after an invoice, nothing in this group hides them
            // again, so they keep the visibility this method gave them.
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Payments Received")) flpPaymentReceived.Visible = true; else flpPaymentReceived.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Credit History")) flpCreditHistory.Visible = true; else flpCreditHistory.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Refund History")) flpRefundHistory.Visible = true; else flpRefundHistory.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            if (ModuleViewSettings.Default.InvoiceSelected.Contains("Emails")) flpEmails.Visible = true; else flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
            linkSendEmail.Visible = false;
        }

        /// <summary>
        /// Lays out the panels for a purchase order record from PurchaseOrderSelected. It offers
        /// the same selectable set as the invoice layout minus the payment, credit and refund
        /// panels: Notes, Attachments, Open and Closed Activities and Emails. The purchase orders
        /// panel is hidden so the record does not list its own module, and the send-email link is
        /// turned off.
        /// </summary>
        private void showPurchaseOrderPanels() {
            if (ModuleViewSettings.Default.PurchaseOrderSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.PurchaseOrderSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.PurchaseOrderSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.PurchaseOrderSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            if (ModuleViewSettings.Default.PurchaseOrderSelected.Contains("Emails")) flpEmails.Visible = true; else flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
            linkSendEmail.Visible = false;
        }

        /// <summary>
        /// Lays out the panels for a price book record. It is the only method here that reads no
        /// settings entry: Notes, Attachments and Products are always shown, every other panel is
        /// hidden, and the placeholder is shown. Changing any ModuleViewSettings value has no
        /// effect on this layout.
        /// </summary>
        private void showPriceBookPanels() {
            flpNotes.Visible = true;
            flpAttachments.Visible = true;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            // The products panel is fixed on for price books, whereas other modules show it only
            // when their "Products" label is selected.
            flpProducts.Visible = true;
            flpOpenActivities.Visible = false;
            flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a case record from CaseSelected. A case offers Notes,
        /// Attachments and Open and Closed Activities only. Every related-record panel, including
        /// the cases panel itself, is hidden.
        /// </summary>
        private void showCasePanels() {
            if (ModuleViewSettings.Default.CaseSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.CaseSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.CaseSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.CaseSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for an expense record from ExpenseSelected. Only Attachments and
        /// Expense History follow the settings. Notes is always hidden, which makes this the one
        /// settings-driven layout without a selectable Notes panel. Everything else except the
        /// placeholder is turned off.
        /// </summary>
        private void showExpensePanels() {
            if (ModuleViewSettings.Default.ExpenseSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            // flpExpenseHistory is assigned only in this method, so after an expense it keeps its
            // state when another module's layout runs.
            if (ModuleViewSettings.Default.ExpenseSelected.Contains("Expense History")) flpExpenseHistory.Visible = true; else flpExpenseHistory.Visible = false;
            // Notes is forced off here, even if ExpenseSelected contains "Notes".
            flpNotes.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            flpOpenActivities.Visible = false;
            flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a solution record from SolutionSelected. Only Notes and
        /// Attachments are selectable, and every related-record panel, including the solutions
        /// panel, is hidden. Unlike the task and call layouts, it leaves tlpPriceInfo untouched.
        /// </summary>
        private void showSolutionPanels() {
            if (ModuleViewSettings.Default.SolutionSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.SolutionSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            flpOpenActivities.Visible = false;
            flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a product record from ProductSelected. A product can list
        /// Opportunities, Contacts, Leads, Accounts, Cases and Solutions that involve it, plus
        /// Notes, Attachments and Open and Closed Activities. This is the only method in which the
        /// leads, accounts and solutions panels can become visible. Both products panels are
        /// hidden.
        /// </summary>
        private void showProductPanels() {
            if (ModuleViewSettings.Default.ProductSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Opportunities")) flpOpportunities.Visible = true; else flpOpportunities.Visible = false; ;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Contacts")) flpContacts.Visible = true; else flpContacts.Visible = false;
            // flpLeads and flpAccounts are hidden by every other method, so they appear only in
            // this product layout and only when their labels are selected.
            if (ModuleViewSettings.Default.ProductSelected.Contains("Leads")) flpLeads.Visible = true; else flpLeads.Visible = false;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Accounts")) flpAccounts.Visible = true; else flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            if (ModuleViewSettings.Default.ProductSelected.Contains("Cases")) flpCases.Visible = true; else flpCases.Visible = false;
            // The solutions panel follows the "Solutions" label only here; it is hidden in all
            // other layouts, including the solution module's own.
            if (ModuleViewSettings.Default.ProductSelected.Contains("Solutions")) flpSolutions.Visible = true; else flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }

        /// <summary>
        /// Lays out the panels for a vendor record from VendorSelected. A vendor can show Notes,
        /// Attachments, Contacts, Open and Closed Activities, Purchase Orders and Products. Its
        /// products list goes to flpProducts2 rather than flpProducts, which is hidden.
        /// </summary>
        private void showVendorPanels() {
            if (ModuleViewSettings.Default.VendorSelected.Contains("Notes")) flpNotes.Visible = true; else flpNotes.Visible = false;
            if (ModuleViewSettings.Default.VendorSelected.Contains("Attachments")) flpAttachments.Visible = true; else flpAttachments.Visible = false;
            flpStageHistory.Visible = false;
            flpCompetitors.Visible = false;
            flpCampaignLeads.Visible = false;
            flpCampaignContacts.Visible = false;
            flpOpportunities.Visible = false;
            if (ModuleViewSettings.Default.VendorSelected.Contains("Contacts")) flpContacts.Visible = true; else flpContacts.Visible = false;
            flpLeads.Visible = false;
            flpAccounts.Visible = false;
            flpProducts.Visible = false;
            if (ModuleViewSettings.Default.VendorSelected.Contains("Open Activities")) flpOpenActivities.Visible = true; else flpOpenActivities.Visible = false;
            if (ModuleViewSettings.Default.VendorSelected.Contains("Closed Activities")) flpClosedActivities.Visible = true; else flpClosedActivities.Visible = false;
            flpQuotes.Visible = false;
            flpInvitees.Visible = false;
            flpSalesOrders.Visible = false;
            flpContactRoles.Visible = false;
            flpInvoices.Visible = false;
            flpEmails.Visible = false;
            if (ModuleViewSettings.Default.VendorSelected.Contains("Purchase Orders")) flpPurchaseOrders.Visible = true; else flpPurchaseOrders.Visible = false;
            flpMemberAccounts.Visible = false;
            flpCases.Visible = false;
            flpSolutions.Visible = false;
            flpCampaigns.Visible = false;
            // The "Products" label drives flpProducts2 here, while in the other modules it drives
            // flpProducts. This is the only line in the group that can make flpProducts2 visible.
            if (ModuleViewSettings.Default.VendorSelected.Contains("Products")) flpProducts2.Visible = true; else flpProducts2.Visible = false;
            flpPlaceHolder.Visible = true;
        }
        #endregion
    }
}
