/*
 * Builds the single-record detail view of the CRM form. Both viewWorplaceItem overloads switch the
 * form out of grid mode, set a group of buttons, menus and panels visible for one module and
 * hidden for the others, then call that module's populate methods and its show...Panels method.
 * The parameterless overload reads the record id, activity type and email from the grid's selected
 * row unless Constants.IS_VIEWED_FROM_CALENDAR is set; the other overload takes them as arguments.
 * Product custom fields are read into the shared customFields list before the module switch,
 * rendered as editable controls by populateProductCustomFields, and saved one at a time by
 * HandleProductCustomFieldSaveClicked, which finds each control by its index. The register helpers
 * attach this form's handlers to header field controls.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.Rendering;
using PdfSharp.Pdf;
using CrmDemo;
using CrmDemo.Controls;
using CrmDemo.DataModel;
using System.Drawing.Drawing2D;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {

		/// <summary>
		/// Shows the detail view for a record whose module, id and activity type the caller
		/// supplies. Unlike the parameterless overload it never reads the grid: it sets
		/// WORKPLACE_STATE, this.moduleId, the activity type and the Lead/Contact email from its
		/// arguments, since the view's actions read those fields.
		/// </summary>
		private void viewWorplaceItem(string module, long id, string _activityType)
		{
			// tandemModule holds the same string as module. The toggles and the switch below read
			// tandemModule, while the closing send-email check reads module, so both give the same
			// result.
			string tandemModule = module;
			// WORKPLACE_STATE is set first because the Organize menu text below is built from it.
			WORKPLACE_STATE = module;
			// The id is stored before anything else reads it. The Product custom-field query and
			// the Vendor products grid below read this.moduleId, not the id argument.
			this.setModuleId(id);
			// The activity type is stored only for Activity records. For every other module, the
			// value left by an earlier call stays in place.
			if (module.Equals("Activity"))
				this.setActivityType(_activityType);
			else if (module.Equals("Lead"))
				this.moduleEmail = EditTableUtils.getLeadEmailByLeadId(id);
			else if (module.Equals("Contact"))
				this.moduleEmail = EditTableUtils.getContactEmailByContactId(id);
			// Reloads of this view (after a payment, credits, Organize View) keep this record, not
			// the grid's selected row, as for a record opened from the calendar.
			Constants.IS_VIEWED_FROM_CALENDAR = true;

			// Leaves grid mode. The header label shows the module name, Export is disabled, and
			// IS_GRID_VIEW is cleared so later code treats the form as showing a single record.
			panelFooterFilter.SendToBack();
			label2.Text = module;
			btnExport.Enabled = false;
			Constants.IS_GRID_VIEW = false;
			flpViewMain.Visible = true;

			//show Module Information panel
			if (showModuleInfo)
				flowLayoutPanel2.Visible = true;
			else
				flowLayoutPanel2.Visible = false;

			// These shared panel changes run before the per-module toggles. Each later block then
			// sets its controls for the current module, so moving from an Invoice to a Lead, for
			// example, leaves no invoice controls showing.
			hideCalendarPanel();
			enableModulePanels();
			hideGridViewPanel_DelAndEdit();
			// Example: module "Invoice" gives the menu text "Organize Invoice View".
			organizeViewToolStripMenuItem.Text = "Organize " + WORKPLACE_STATE + " View";

			// Only Leads get the Convert button.
			if (tandemModule.Equals("Lead"))
			{
				btnConvert.Visible = true;
			}
			else
			{
				btnConvert.Visible = false;
			}

			// The Expense block covers four controls: the category menu, expense history, the
			// attach-receipt button and the receipt panel.
			if (tandemModule.Equals("Expense"))
			{
				expenseCategoryToolStripMenuItem.Visible = true;
				flpExpenseHistory.Visible = true;
				btnAttachReceipt.Visible = true;
				pnlReceipt.Visible = true;

			}
			else
			{
				expenseCategoryToolStripMenuItem.Visible = false;
				flpExpenseHistory.Visible = false;
				btnAttachReceipt.Visible = false;
				pnlReceipt.Visible = false;
			}

			// The Invoice block turns on payment, credit, refund and activity sections together
			// with the comment button and the refund link. Every other module gets them all turned
			// off.
			if (tandemModule.Equals("Invoice"))
			{
				btnRecordPayment.Visible = true;
				flpPaymentReceived.Visible = true;
				flpCreditHistory.Visible = true;
				flpInvoiceActivities.Visible = true;
				btnAddComments.Visible = true;
				flpRefundHistory.Visible = true;
				linkIssueRefundAmount.Visible = true;
			}
			else
			{
				btnRecordPayment.Visible = false;
				flpPaymentReceived.Visible = false;
				flpCreditHistory.Visible = false;
				flpInvoiceActivities.Visible = false;
				btnAddComments.Visible = false;
				flpRefundHistory.Visible = false;
				linkIssueRefundAmount.Visible = false;
			}

			// Apply Credits is offered only while an Invoice is shown.
			if (!tandemModule.Equals("Invoice"))
			{
				applyCreditsToolStripMenuItem.Visible = false;
			}
			else
			{
				applyCreditsToolStripMenuItem.Visible = true;
			}

			// Account records show the credit panels and two extra grids. They also name tab pages
			// 1 and 2, so tabControl1 must have at least three pages or the indexing throws
			// ArgumentOutOfRangeException.
			if (tandemModule.Equals("Account"))
			{
				pnlReceivableCredits.Visible = true;
				pnlCreditsAvailable.Visible = true;

				dgvTransactions.Visible = true;
				dgvRecentInvoiceActivities.Visible = true;

				tabControl1.TabPages[1].Text = "Transactions";
				tabControl1.TabPages[2].Text = "Recent Invoice Activities";
			}
			else
			{
				pnlReceivableCredits.Visible = false;
				pnlCreditsAvailable.Visible = false;

				dgvTransactions.Visible = false;
				dgvRecentInvoiceActivities.Visible = false;

				// For other modules the two tabs stay in the control. Only their titles are
				// blanked.
				tabControl1.TabPages[1].Text = "";
				tabControl1.TabPages[2].Text = "";
			}

			// Quote can convert to a sales order, SalesOrder can convert to an invoice, and every
			// other module shows neither convert item.
			if (tandemModule.Equals("Quote"))
			{
				convertToSalesOrderToolStripMenuItem.Visible = true;
				convertToInvoiceToolStripMenuItem.Visible = false;
			}
			else if (tandemModule.Equals("SalesOrder"))
			{
				convertToSalesOrderToolStripMenuItem.Visible = false;
				convertToInvoiceToolStripMenuItem.Visible = true;
			}
			else
			{
				convertToSalesOrderToolStripMenuItem.Visible = false;
				convertToInvoiceToolStripMenuItem.Visible = false;
			}

			// PDF export and email sending are offered only for the four document modules: Quote,
			// SalesOrder, Invoice and PurchaseOrder.
			if (tandemModule.Equals("Quote") ||
				tandemModule.Equals("SalesOrder") ||
				tandemModule.Equals("Invoice") ||
				tandemModule.Equals("PurchaseOrder"))
			{
				menuExportToPDF.Visible = true;
				menuSendEmail.Visible = true;
			}
			else
			{
				menuExportToPDF.Visible = false;
				menuSendEmail.Visible = false;
			}

			// The campaign run panel and the stats grid appear only for Campaign records.
			if (tandemModule.Equals("Campaign"))
			{
				pnlRun.Visible = true;
				dgvCampaignStats.Visible = true;
			}
			else
			{
				pnlRun.Visible = false;
				dgvCampaignStats.Visible = false;
			}

			// The payment summary labels and boxes appear only for invoices. flpRefundItems is
			// hidden in the else branch but never shown in the Invoice branch, so while an invoice
			// is shown it keeps whatever visibility it already had.
			if (tandemModule.Equals("Invoice"))
			{
				lblLastPaymentMade.Visible = true;
				lblTotalPaymentsMade.Visible = true;
				lblBalanceDue.Visible = true;
				lblRefundItems.Visible = true;


				txtLastPaymentMade.Visible = true;
				txtTotalPaymentsMade.Visible = true;
				txtBalanceDue.Visible = true;
				txtRefundAmount.Visible = true;

			}
			else
			{
				lblLastPaymentMade.Visible = false;
				lblTotalPaymentsMade.Visible = false;
				lblBalanceDue.Visible = false;
				lblRefundItems.Visible = false;

				txtLastPaymentMade.Visible = false;
				txtTotalPaymentsMade.Visible = false;
				txtBalanceDue.Visible = false;
				txtRefundAmount.Visible = false;

				flpRefundItems.Visible = false;
			}

			// For Products, the custom-field list is read into the shared customFields field here,
			// before the switch. populateProductCustomFields iterates that list, so this query
			// must come first.
			if (tandemModule.Equals("Product"))
			{
				customFields = EditTableUtils.getCustomFieldsVByProductId(this.moduleId);

				// An empty list hides both the custom-field label and its panel. One or more
				// fields shows them.
				if (customFields.Count == 0)
				{
					lblCustomFields.Visible = false;
					flpCustomFields.Visible = false;
				}
				else
				{
					lblCustomFields.Visible = true;
					flpCustomFields.Visible = true;
				}
			}
			else
			{
				lblCustomFields.Visible = false;
				flpCustomFields.Visible = false;
			}

			adminControls();

			// Dispatches on the exact, case-sensitive module name. A name with no case falls to
			// default: the toggles above are applied, but no data is loaded and no module panels
			// are shown.
			switch (tandemModule)
			{
				case "Activity":

					// The activity type must be exactly "Task", "Event" or "Call". Any other value
					// loads nothing and shows no activity panels.
					if (_activityType.Equals("Task"))
					{
						// ACTIVITY DETAILS
						populateTaskFields(id);
						populateTaskNotes(id);
						populateTaskAttachments(id);
						showTaskPanels();
					}
					else if (_activityType.Equals("Event"))
					{
						// ACTIVITY DETAILS
						populateEventFields(id);
						populateEventNotes(id);
						populateEventAttachments(id);
						populateEventInvitees(id);
						showEventPanels();
					}
					else if (_activityType.Equals("Call"))
					{
						// ACTIVITY DETAILS
						populateCallFields(id);
						populateCallNotes(id);
						showCallPanels();
					}
					break;

				case "Lead":
					// Uses the email looked up near the top of this method.
					lead_email = this.moduleEmail;

					// HEADER FIELDS
					populateLeadFields(id);
					populateLeadNotes(id);
					populateLeadAttachments(id);
					populateProducts_Data("Lead", id);
					populateOpenActivitiesData("Lead", id);
					populateClosedActivitiesData("Lead", id);
					populateEmailsData("Lead", id);
					populateLeadCampaignsData(id);

					showLeadPanels();
					break;

				case "Account":
					// HEADER FIELDS
					populateAccountFields(id);
					populateAccountNotes(id);
					populateTransactionsData(id);
					populateRecentInvoiceActivitiesDataByAccountId(id);
					populateAccountAttachments(id);
					populateAccountOpportunitiesData(id);
					populateAccountContactsData(id);
					populateOpenActivitiesData("Account", id);
					populateClosedActivitiesData("Account", id);
					populateProducts_Data("Account", id);
					populateQuotes_Data("Account", id);
					populateSalesOrders_Data("Account", id);
					populateInvoices_Data("Account", id);
					populateMemberAccountsData(id);
					populateCases_Data("Account", id);

					// ORGANIZE VIEW ACCOUNT
					showAccountPanels();
					// Account is the only module that sets the Organize context menu and applies
					// organizeAccountView. Both run after showAccountPanels.
					setOrganizeContextMenu("Organize Account View");
					organizeAccountView();

					break;

				case "Contact":
					contact_email = this.moduleEmail;

					// HEADER FIELDS
					populateContactFields(id);
					populateContactNotes(id);
					populateContactAttachments(id);
					populateContactOpportunitiesData(id);
					populateOpenActivitiesData("Contact", id);
					populateClosedActivitiesData("Contact", id);
					populateProducts_Data("Contact", id);
					populateCases_Data("Contact", id);
					populateQuotes_Data("Contact", id);
					populateSalesOrders_Data("Contact", id);
					populateContactPurchaseOrders_Data(id);
					populateInvoices_Data("Contact", id);
					populateEmailsData("Contact", id);
					populateContactCampaignsData(id);

					showContactPanels();
					break;

				case "Opportunity":
					// HEADER FIELDS
					populateOpportunityFields(id);
					populateOpportunityNotes(id);
					populateOpportunityAttachments(id);
					populateOpportunityStageHistory(id);
					populateOpportunityCompetitors(id);
					populateOpenActivitiesData("Opportunity", id);
					populateClosedActivitiesData("Opportunity", id);
					populateProducts_Data("Opportunity", id);
					populateQuotes_Data("Opportunity", id);
					populateSalesOrders_Data("Opportunity", id);
					populateOpportunityContactRole(id);
					populateEmailsData("Opportunity", id);
					populateCases_Data("Opportunity", id);

					showOpportunityPanels();
					break;

				case "Campaign":
					// HEADER FIELDS
					populateCampaignFields(id);
					populateCampaignStatsAndTemplate(id);
					populateCampaignNotes(id);
					populateCampaignAttachments(id);
					populateOpenActivitiesData("Campaign", id);
					populateClosedActivitiesData("Campaign", id);
					populateCampaignLeads(id);
					populateCampaignContacts(id);

					showCampaignPanels();

					break;
				case "Quote":
					// HEADER FIELDS
					populateQuoteFields(id);
					populateQuoteNotes(id);
					populateQuoteAttachments(id);
					populateSalesOrders_Data("Quote", id);
					populateOpenActivitiesData("Quote", id);
					populateClosedActivitiesData("Quote", id);
					populateEmailsData("Quote", id);

					showQuotePanels();
					break;

				case "SalesOrder":
					// HEADER FIELDS
					populateSalesOrderFields(id);
					populateSalesOrderNotes(id);
					populateSalesOrderAttachments(id);
					populateInvoices_Data("SalesOrder", id);
					populateOpenActivitiesData("SalesOrder", id);
					populateClosedActivitiesData("SalesOrder", id);
					populateEmailsData("SalesOrder", id);

					showSalesOrderPanels();
					break;

				case "Invoice":
					// HEADER FIELDS
					populateInvoiceFields(id);
					populateInvoiceNotes(id);
					populatePaymentReceivedData(id);
					populateRefundHistoryData(id);
					populateCreditHistoryData(id);
					populateRecentInvoiceActivitiesDataByInvoiceNumber(id);
					populateInvoiceAttachments(id);
					populateOpenActivitiesData("Invoice", id);
					populateClosedActivitiesData("Invoice", id);
					populateEmailsData("Invoice", id);

					showInvoicePanels();
					break;

				case "PurchaseOrder":
					// HEADER FIELDS
					populatePurchaseOrderFields(id);
					populatePurchaseOrderNotes(id);
					populatePurchaseOrderAttachments(id);
					populateOpenActivitiesData("PurchaseOrder", id);
					populateClosedActivitiesData("PurchaseOrder", id);
					populateEmailsData("PurchaseOrder", id);

					showPurchaseOrderPanels();
					break;

				case "Vendor":
					// HEADER FIELDS
					populateVendorFields(id);
					populateVendorNotes(id);
					populateVendorAttachments(id);
					// This call passes this.moduleId, while the neighbouring calls pass id.
					populateVendorProducts_Data(this.moduleId);
					populateVendorPurchaseOrders_Data(id);
					populateVendorContactsData(id);
					populateOpenActivitiesData("Vendor", id);
					populateClosedActivitiesData("Vendor", id);

					showVendorPanels();
					break;

				case "Product":
					// HEADER FIELDS
					populateProductFields(id);
					// Builds controls from customFields, which was filled above from
					// this.moduleId, rather than querying by its own argument.
					populateProductCustomFields(id);
					populateProductNotes(id);
					populateProductAttachments(id);
					populateOpenActivitiesData("Product", id);
					populateClosedActivitiesData("Product", id);
					populateCases_Data("Product", id);
					populateSolutions_Data("Product", id);

					// RELATEDS
					populateContactProductRole_Data(id);
					populateLeadProductRole_Data(id);
					populateAccountProductRole_Data(id);
					populateOpportunityProductRole_Data(id);

					showProductPanels();
					break;

				case "PriceBook":
					// HEADER FIELDS
					populatePriceBookNotes(id);
					populatePriceBookAttachments(id);
					populateProducts_Data("PriceBook", id);

					showPriceBookPanels();
					break;

				case "Case":
					// HEADER FIELDS
					populateCaseFields(id);
					populateCaseNotes(id);
					populateCaseAttachments(id);
					populateOpenActivitiesData("Case", id);
					populateClosedActivitiesData("Case", id);

					showCasePanels();
					break;

				case "Solution":
					// HEADER FIELDS
					populateSolutionFields(id);
					populateSolutionNotes(id);
					populateSolutionAttachments(id);

					showSolutionPanels();
					break;

				case "Expense":
					// HEADER FIELDS
					populateExpenseFields(id);
					// The receipt image loader takes no id. It relies on whatever state the form
					// already holds for this record.
					loadReceiptImage();
					populateExpenseAttachments(id);
					populateExpenseHistoryData(id);

					showExpensePanels();
					break;

				default:
					break;
			}

			// The send-email controls appear only for Lead and Contact, the two modules whose
			// email this method stores.
			if (module.Equals("Lead") ||
				module.Equals("Contact"))
			{
				showSendEmail();
			}
			else
			{
				hideSendEmail();
			}
		}


		/// <summary>
		/// Opens the detail view for the module in WORKPLACE_STATE. Normally the record id is read
		/// from column 2 of the grid's first selected row. When IS_VIEWED_FROM_CALENDAR is set, the
		/// id comes from this.moduleId, which is how reloads keep showing the same record. In grid
		/// mode a row must be selected, or SelectedRows[0] throws.
		/// </summary>
		private void viewWorplaceItem()
		{
			long id = 0;
			string module = this.WORKPLACE_STATE;
			// Stays empty for every module except Activity, where the switch fills it.
			string _activityType = "";

			if (!Constants.IS_VIEWED_FROM_CALENDAR)
			{
				// Column 2 holds the record id as text. A null cell makes ToString throw, and
				// non-numeric text makes Convert.ToInt64 throw FormatException.
				id = Convert.ToInt64(this.dataGridMain.SelectedRows[0].Cells[2].Value.ToString());
				this.setModuleId(id);
			}
			else
			{
				// In calendar mode the grid selection is ignored, so the id reuses the value
				// already stored.
				id = this.moduleId;
			}

			panelFooterFilter.SendToBack();
			label2.Text = this.WORKPLACE_STATE;
			btnExport.Enabled = false;
			Constants.IS_GRID_VIEW=false;
			flpViewMain.Visible = true;

			//show Module Information panel
			if (showModuleInfo)
				flowLayoutPanel2.Visible = true;
			else
				flowLayoutPanel2.Visible = false;

			hideCalendarPanel();
			enableModulePanels();
			hideGridViewPanel_DelAndEdit();
			// Built from WORKPLACE_STATE, which this overload does not change.
			organizeViewToolStripMenuItem.Text = "Organize " + this.WORKPLACE_STATE + " View";

			if (module.Equals("Lead"))
			{
				btnConvert.Visible = true;				
			}
			else
			{
				btnConvert.Visible = false;
			}

			if (module.Equals("Expense"))
			{
				expenseCategoryToolStripMenuItem.Visible = true;
				flpExpenseHistory.Visible = true;
				btnAttachReceipt.Visible = true;
				pnlReceipt.Visible =  true;
				
			}
			else
			{
				expenseCategoryToolStripMenuItem.Visible = false;
				flpExpenseHistory.Visible = false;
				btnAttachReceipt.Visible = false;
				pnlReceipt.Visible =  false;
			}

			if (module.Equals("Invoice"))
			{
				btnRecordPayment.Visible = true;
				flpPaymentReceived.Visible = true;
				flpCreditHistory.Visible = true;
				flpInvoiceActivities.Visible = true;
				btnAddComments.Visible = true;
				flpRefundHistory.Visible = true;
				linkIssueRefundAmount.Visible = true;
			}
			else
			{
				btnRecordPayment.Visible = false;
				flpPaymentReceived.Visible = false;
				flpCreditHistory.Visible = false;
				flpInvoiceActivities.Visible = false;
				btnAddComments.Visible = false;
				flpRefundHistory.Visible = false;
				linkIssueRefundAmount.Visible = false;
			}

			if (!module.Equals("Invoice"))
			{
				applyCreditsToolStripMenuItem.Visible = false;
			}
			else
			{
				applyCreditsToolStripMenuItem.Visible = true;
			}

			if (module.Equals("Account"))
			{				
				pnlReceivableCredits.Visible = true;
				pnlCreditsAvailable.Visible = true;

				dgvTransactions.Visible = true;
				dgvRecentInvoiceActivities.Visible = true;

				tabControl1.TabPages[1].Text = "Transactions";
				tabControl1.TabPages[2].Text = "Recent Invoice Activities";
			}
			else
			{
				pnlReceivableCredits.Visible = false;
				pnlCreditsAvailable.Visible = false;

				dgvTransactions.Visible = false;
				dgvRecentInvoiceActivities.Visible = false;

				tabControl1.TabPages[1].Text = "";
				tabControl1.TabPages[2].Text = "";
			}

			if (module.Equals("Quote"))			
			{
				convertToSalesOrderToolStripMenuItem.Visible = true;
				convertToInvoiceToolStripMenuItem.Visible = false;
			}
			else if (module.Equals("SalesOrder"))
			{
				convertToSalesOrderToolStripMenuItem.Visible = false;
				convertToInvoiceToolStripMenuItem.Visible = true;
			}
			else
			{
				convertToSalesOrderToolStripMenuItem.Visible = false;
				convertToInvoiceToolStripMenuItem.Visible = false;
			}

			if (module.Equals("Quote") ||
				module.Equals("SalesOrder") ||
				module.Equals("Invoice") ||
				module.Equals("PurchaseOrder"))
			{
				menuExportToPDF.Visible = true;
				menuSendEmail.Visible = true;
			}
			else
			{
				menuExportToPDF.Visible = false;
				menuSendEmail.Visible = false;
			}

			if (module.Equals("Campaign"))
			{
				pnlRun.Visible = true;
				dgvCampaignStats.Visible = true;
			}
			else
			{
				pnlRun.Visible = false;
				dgvCampaignStats.Visible = false;
			}

			if (module.Equals("Invoice"))
			{
				lblLastPaymentMade.Visible = true;
				lblTotalPaymentsMade.Visible = true;
				lblBalanceDue.Visible = true;
				lblRefundItems.Visible = true;


				txtLastPaymentMade.Visible = true;
				txtTotalPaymentsMade.Visible = true;
				txtBalanceDue.Visible = true;
				txtRefundAmount.Visible =  true;

			}
			else
			{
				lblLastPaymentMade.Visible = false;
				lblTotalPaymentsMade.Visible = false;
				lblBalanceDue.Visible = false;
				lblRefundItems.Visible = false;

				txtLastPaymentMade.Visible = false;
				txtTotalPaymentsMade.Visible = false;
				txtBalanceDue.Visible = false;
				txtRefundAmount.Visible =  false;

				flpRefundItems.Visible = false;
			}

			// Same ordering rule as the other overload: customFields must be loaded here, before
			// populateProductCustomFields runs in the Product case.
			if (module.Equals("Product"))
			{
				customFields = EditTableUtils.getCustomFieldsVByProductId(this.moduleId);
				
				if (customFields.Count == 0)
				{
					lblCustomFields.Visible = false;
					flpCustomFields.Visible = false;
				}
				else
				{
					lblCustomFields.Visible = true;
					flpCustomFields.Visible = true;
				}			
			}
			else
			{
				lblCustomFields.Visible = false;
				flpCustomFields.Visible = false;
			}			

			adminControls();

			switch (module)
			{
				case "Activity":

					// The activity type comes from column 4 of the selected row in grid mode, and
					// from this.activityType in calendar mode.
					if (!Constants.IS_VIEWED_FROM_CALENDAR)
					{
						_activityType = this.dataGridMain.SelectedRows[0].Cells[4].Value.ToString();
						this.setActivityType(_activityType);
					}
					else
					{
						_activityType = this.activityType;
					}					

					if (_activityType.Equals("Task"))
					{
						// ACTIVITY DETAILS
						populateTaskFields(id);
						populateTaskNotes(id);
						populateTaskAttachments(id);
						showTaskPanels();
					}
					else if (_activityType.Equals("Event"))
					{
						// ACTIVITY DETAILS
						populateEventFields(id);
						populateEventNotes(id);
						populateEventAttachments(id);
						populateEventInvitees(id);
						showEventPanels();
					}
					else if (_activityType.Equals("Call"))
					{
						// ACTIVITY DETAILS
						populateCallFields(id);
						populateCallNotes(id);
						showCallPanels();
					}
					break;

				case "Lead":
					// The email is read from the grid column named "Email", so Lead grids need
					// that column. This read is not guarded by IS_VIEWED_FROM_CALENDAR, so a
					// selected row is required in calendar mode too.
					moduleEmail = this.dataGridMain.SelectedRows[0].Cells["Email"].Value.ToString();
					lead_email = this.moduleEmail;

					// HEADER FIELDS
					populateLeadFields(id);
					populateLeadNotes(id);
					populateLeadAttachments(id);
					populateProducts_Data("Lead", id);
					populateOpenActivitiesData("Lead", id);
					populateClosedActivitiesData("Lead", id);
					populateEmailsData("Lead", id);
					populateLeadCampaignsData(id);
					
					showLeadPanels();
					break;

				case "Account":
					// HEADER FIELDS
					populateAccountFields(id);
					populateAccountNotes(id);
					populateTransactionsData(id);
					populateRecentInvoiceActivitiesDataByAccountId(id);
					populateAccountAttachments(id);
					populateAccountOpportunitiesData(id);
					populateAccountContactsData(id);
					populateOpenActivitiesData("Account", id);
					populateClosedActivitiesData("Account", id);
					populateProducts_Data("Account", id);
					populateQuotes_Data("Account", id);
					populateSalesOrders_Data("Account", id);
					populateInvoices_Data("Account", id);
					populateMemberAccountsData(id);
					populateCases_Data("Account", id);

					// ORGANIZE VIEW ACCOUNT
					showAccountPanels();
					setOrganizeContextMenu("Organize Account View");
					organizeAccountView();

					break;

				case "Contact":
					// Same as the Lead case: needs an "Email" column and a selected row in both
					// modes.
					moduleEmail = this.dataGridMain.SelectedRows[0].Cells["Email"].Value.ToString();
					contact_email = this.moduleEmail;

					// HEADER FIELDS
					populateContactFields(id);
					populateContactNotes(id);
					populateContactAttachments(id);
					populateContactOpportunitiesData(id);
					populateOpenActivitiesData("Contact", id);
					populateClosedActivitiesData("Contact", id);
					populateProducts_Data("Contact", id);
					populateCases_Data("Contact", id);
					populateQuotes_Data("Contact", id);
					populateSalesOrders_Data("Contact", id);
					populateContactPurchaseOrders_Data(id);
					populateInvoices_Data("Contact", id);
					populateEmailsData("Contact", id);
					populateContactCampaignsData(id);

					showContactPanels();
					break;

				case "Opportunity":					
					// HEADER FIELDS
					populateOpportunityFields(id);
					populateOpportunityNotes(id);
					populateOpportunityAttachments(id);
					populateOpportunityStageHistory(id);
					populateOpportunityCompetitors(id);
					populateOpenActivitiesData("Opportunity", id);
					populateClosedActivitiesData("Opportunity", id);
					populateProducts_Data("Opportunity", id);
					populateQuotes_Data("Opportunity", id);
					populateSalesOrders_Data("Opportunity", id);
					populateOpportunityContactRole(id);
					populateEmailsData("Opportunity", id);
					populateCases_Data("Opportunity", id);

					showOpportunityPanels();
					break;

				case "Campaign":
					// HEADER FIELDS
					populateCampaignFields(id);
					populateCampaignStatsAndTemplate(id);					
					populateCampaignNotes(id);
					populateCampaignAttachments(id);
					populateOpenActivitiesData("Campaign", id);
					populateClosedActivitiesData("Campaign", id);
					populateCampaignLeads(id);
					populateCampaignContacts(id);
					
					showCampaignPanels();
					
					break;
				case "Quote":
					// HEADER FIELDS
					populateQuoteFields(id);
					populateQuoteNotes(id);
					populateQuoteAttachments(id);
					populateSalesOrders_Data("Quote", id);
					populateOpenActivitiesData("Quote", id);
					populateClosedActivitiesData("Quote", id);
					populateEmailsData("Quote", id);

					showQuotePanels();
					break;

				case "SalesOrder":
					// HEADER FIELDS
					populateSalesOrderFields(id);
					populateSalesOrderNotes(id);
					populateSalesOrderAttachments(id);
					populateInvoices_Data("SalesOrder", id);
					populateOpenActivitiesData("SalesOrder", id);
					populateClosedActivitiesData("SalesOrder", id);
					populateEmailsData("SalesOrder", id);

					showSalesOrderPanels();
					break;

				case "Invoice":
					// HEADER FIELDS
					populateInvoiceFields(id);
					populateInvoiceNotes(id);
					populatePaymentReceivedData(id);
					populateRefundHistoryData(id);
					populateCreditHistoryData(id);
					populateRecentInvoiceActivitiesDataByInvoiceNumber(id);
					populateInvoiceAttachments(id);
					populateOpenActivitiesData("Invoice", id);
					populateClosedActivitiesData("Invoice", id);
					populateEmailsData("Invoice", id);

					showInvoicePanels();
					break;

				case "PurchaseOrder":
					// HEADER FIELDS
					populatePurchaseOrderFields(id);
					populatePurchaseOrderNotes(id);
					populatePurchaseOrderAttachments(id);
					populateOpenActivitiesData("PurchaseOrder", id);
					populateClosedActivitiesData("PurchaseOrder", id);
					populateEmailsData("PurchaseOrder", id);

					showPurchaseOrderPanels();
					break;

				case "Vendor":
					// HEADER FIELDS
					populateVendorFields(id);
					populateVendorNotes(id);
					populateVendorAttachments(id);
					// As in the other overload, this passes this.moduleId. In grid mode it was set
					// from the row just above.
					populateVendorProducts_Data(this.moduleId);
					populateVendorPurchaseOrders_Data(id);
					populateVendorContactsData(id);
					populateOpenActivitiesData("Vendor", id);
					populateClosedActivitiesData("Vendor", id);
					
					showVendorPanels();
					break;

				case "Product":
					// HEADER FIELDS
					populateProductFields(id);
					// Renders the list loaded before the switch. Its controls are numbered in
					// order, and saving depends on those numbers.
					populateProductCustomFields(id);
					populateProductNotes(id);
					populateProductAttachments(id);
					populateOpenActivitiesData("Product", id);
					populateClosedActivitiesData("Product", id);
					populateCases_Data("Product", id);
					populateSolutions_Data("Product", id);

					// RELATEDS
					populateContactProductRole_Data(id);
					populateLeadProductRole_Data(id);
					populateAccountProductRole_Data(id);
					populateOpportunityProductRole_Data(id);

					showProductPanels();
					break;

				case "PriceBook":
					// HEADER FIELDS
					populatePriceBookNotes(id);
					populatePriceBookAttachments(id);
					populateProducts_Data("PriceBook", id);

					showPriceBookPanels();
					break;

				case "Case":
					// HEADER FIELDS
					populateCaseFields(id);
					populateCaseNotes(id);
					populateCaseAttachments(id);
					populateOpenActivitiesData("Case", id);
					populateClosedActivitiesData("Case", id);

					showCasePanels();
					break;

				case "Solution":
					// HEADER FIELDS
					populateSolutionFields(id);
					populateSolutionNotes(id);
					populateSolutionAttachments(id);

					showSolutionPanels();
					break;

				case "Expense":
					// HEADER FIELDS
					populateExpenseFields(id);
					loadReceiptImage();
					populateExpenseAttachments(id);
					populateExpenseHistoryData(id);

					showExpensePanels();
					break;

				default:
					break;
			}

			// Only Lead and Contact get the send-email controls, matching the emails captured in
			// their cases.
			if (module.Equals("Lead") ||
				module.Equals("Contact"))
			{
				showSendEmail();
			}
			else
			{
				hideSendEmail();
			}
		}

		
		/// <summary>
		/// Rebuilds the custom-field panel from customFields, adding one editable control per entry
		/// according to its data type. Entries with any other type get no control and use no index.
		/// The running index i therefore matches each control's position in
		/// flpCustomFields.Controls. Example: entries Text, Color, Boolean produce controls with
		/// indexes 0 and 1, at panel positions 0 and 1.
		/// </summary>
		private void populateProductCustomFields(long productId)
		{
			int i = 0; //index for controls rendered;
			// Clearing first means reopening a product does not stack a second set of controls,
			// and indexing starts again from 0.
			flpCustomFields.Controls.Clear();

			foreach (ProductV obj in customFields)
			{
				// Text, Number and Numeric all share the text control, and the stored data type
				// tells the control which one it has. The Boolean and DateTime checks below are
				// separate ifs, but the type names differ, so at most one control is added per
				// entry.
				if (obj.getDataType().Equals("Text") ||
					obj.getDataType().Equals("Number") ||
						obj.getDataType().Equals("Numeric"))
				{
					CustomFieldTextControl c = new CustomFieldTextControl();
					c.setFieldName(obj.getFieldName());
					c.setFieldLabelValue(obj.getFieldLabel());
					c.setFieldTextValue(obj.getFieldValue());
					c.setDataType(obj.getDataType());
					c.showSaveButton();
					// The index must be taken from i++ only when a control is actually added, so
					// that it stays equal to the control's position in the panel.
					c.setIndex(i++);
					// Every control type's save link reports its index to the same handler.
					c.SaveLink_Clicked += new CrmDemo.Controls.CustomFieldTextControl.SaveLink_ClickedHandler(HandleProductCustomFieldSaveClicked);
					this.flpCustomFields.Controls.Add(c);
				}
				else if (obj.getDataType().Equals("DropDownList"))
				{
					CustomFieldComboControl c = new CustomFieldComboControl();
					c.setFieldName(obj.getFieldName());
					c.setFieldLabelValue(obj.getFieldLabel());
					c.setFieldComboValue(obj.getFieldValue());
					c.setDataType(obj.getDataType());
					// The control keeps its dropdown table name, and its options are loaded from
					// that same table.
					c.setDropdownTable(obj.getDropdownTable());
					c.populateCombo(EditTableUtils.getItemsByTable(obj.getDropdownTable()));
					c.showSaveButton();
					c.setIndex(i++);
					c.SaveLink_Clicked += new CrmDemo.Controls.CustomFieldComboControl.SaveLink_ClickedHandler(HandleProductCustomFieldSaveClicked);
					this.flpCustomFields.Controls.Add(c);
				}

				if (obj.getDataType().Equals("Boolean"))
				{
					CustomFieldCheckboxControl c = new CustomFieldCheckboxControl();
					c.setFieldName(obj.getFieldName());
					c.setFieldLabelValue(obj.getFieldLabel());
					c.setFieldCheckboxValue(obj.getFieldValue());
					c.setDataType(obj.getDataType());
					c.showSaveButton();
					c.setIndex(i++);
					c.SaveLink_Clicked += new CrmDemo.Controls.CustomFieldCheckboxControl.SaveLink_ClickedHandler(HandleProductCustomFieldSaveClicked);
					this.flpCustomFields.Controls.Add(c);
				}

				if (obj.getDataType().Equals("DateTime"))
				{
					CustomFieldDateTimeControl c = new CustomFieldDateTimeControl();
					c.setFieldName(obj.getFieldName());
					c.setFieldLabelValue(obj.getFieldLabel());
					c.setFieldDateTimeValue(obj.getFieldValue());
					c.setDataType(obj.getDataType());
					c.showSaveButton();
					c.setIndex(i++);
					c.SaveLink_Clicked += new CrmDemo.Controls.CustomFieldDateTimeControl.SaveLink_ClickedHandler(HandleProductCustomFieldSaveClicked);
					this.flpCustomFields.Controls.Add(c);
				}
			}
		}

		/// <summary>
		/// Saves one product custom field. The handler takes the control at the reported index in
		/// flpCustomFields, reads its field name and current value, and writes them for
		/// this.moduleId, the product now shown. An index outside the panel's control count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void HandleProductCustomFieldSaveClicked(int index)
		{
			string _fieldName = "";
			string _fieldValue = "";

					// The type checks below choose the getter that matches the control. A control
					// of some other type is skipped without a write.
					UserControl c = (UserControl)this.flpCustomFields.Controls[index];

					if (c is CustomFieldTextControl)
					{
						CustomFieldTextControl temp = (CustomFieldTextControl)c;

						_fieldName = temp.getFieldName();
						_fieldValue = temp.getFieldValue();

						EditTableUtils.updateProductCustomField(this.moduleId, _fieldName, _fieldValue);
					}
					else if (c is CustomFieldComboControl)
					{
						CustomFieldComboControl temp = (CustomFieldComboControl)c;

						_fieldName = temp.getFieldName();
						_fieldValue = temp.getFieldValue();

						EditTableUtils.updateProductCustomField(this.moduleId, _fieldName, _fieldValue);
					}
					else if (c is CustomFieldCheckboxControl)
					{
						CustomFieldCheckboxControl temp = (CustomFieldCheckboxControl)c;

						_fieldName = temp.getFieldName();
						_fieldValue = temp.getFieldValue();

						EditTableUtils.updateProductCustomField(this.moduleId, _fieldName, _fieldValue);
					}
					else if (c is CustomFieldDateTimeControl)
					{
						CustomFieldDateTimeControl temp = (CustomFieldDateTimeControl)c;

						_fieldName = temp.getFieldName();
						// Date-time controls return their value through getFieldDateTimeValue
						// instead of getFieldValue. It is still passed on as a string, like the
						// other field types.
						_fieldValue = temp.getFieldDateTimeValue();

						EditTableUtils.updateProductCustomField(this.moduleId, _fieldName, _fieldValue);
					}
		}

		/// <summary>
		/// Attaches the link-click handler to a header link control. A null control is skipped.
		/// </summary>
		private void registerHeaderLinkEvents(CrmDemo.Controls.FieldValueLinkControl fieldValueLink)
		{
			if(fieldValueLink!=null)
				fieldValueLink.FieldValueLink_Clicked += new CrmDemo.Controls.FieldValueLinkControl.FieldValueLink_ClickedHandler(HandleFieldValueLink_Clicked);
		}

		/// <summary>
		/// Attaches this form's edit, save and cancel handlers. There is no null check, so callers
		/// must pass an existing control. Each call adds another set of handlers, so registering
		/// the same control twice makes every click run them twice.
		/// </summary>
		private void registerHeaderEditableEvents(CrmDemo.Controls.FieldValueEditableControl fieldValueEditable)
		{
			fieldValueEditable.EditLink_Clicked += new CrmDemo.Controls.FieldValueEditableControl.EditLink_ClickedHandler(HandleFieldValueEditable_Edit_Clicked);
			fieldValueEditable.SaveLink_Clicked += new CrmDemo.Controls.FieldValueEditableControl.SaveLink_ClickedHandler(HandleFieldValueEditable_Save_Clicked);
			fieldValueEditable.CancelLink_Clicked += new CrmDemo.Controls.FieldValueEditableControl.CancelLink_ClickedHandler(HandleFieldValueEditable_Cancel_Clicked);
		}

		/// <summary>
		/// Does the same for the second editable control type and also attaches its combo-change
		/// handler. Repeated registration again adds duplicate handlers.
		/// </summary>
		private void registerHeaderEditableEvents2(CrmDemo.Controls.FieldValueEditableControl2 fieldValueEditable)
		{
			fieldValueEditable.EditLink_Clicked += new CrmDemo.Controls.FieldValueEditableControl2.EditLink_ClickedHandler(HandleFieldValueEditable2_Edit_Clicked);
			fieldValueEditable.SaveLink_Clicked += new CrmDemo.Controls.FieldValueEditableControl2.SaveLink_ClickedHandler(HandleFieldValueEditable2_Save_Clicked);
			fieldValueEditable.CancelLink_Clicked += new CrmDemo.Controls.FieldValueEditableControl2.CancelLink_ClickedHandler(HandleFieldValueEditable2_Cancel_Clicked);
			fieldValueEditable.Combo_Changed += new CrmDemo.Controls.FieldValueEditableControl2.Combo_ChangedHandler(HandleFieldValueEditable2_Combo_Changed);
		}
    }   
}
