/*
 * Handles the main window's search, paging, delete, PDF and email actions, its related-record
 * grids and many menu items. Nearly every handler branches on the WORKPLACE_STATE string, which
 * names the module being shown, and acts on moduleId, the record currently open. Search and paging
 * handlers change the shared offset and pageSize, redraw the range label and call search, which
 * rebuilds the grid for the current module. Deletes run at once for administrators; everyone else
 * goes through a frmPIN dialog whose OKClicked event reaches HandlePINOkClicked. Editor dialogs
 * opened from sub-grids report back through SaveClicked handlers that reload that sub-grid for
 * moduleId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CrmDemo
{
	public partial class frmCRM : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Clicks on the products sub-grid only act while a vendor is shown. Column 0 opens the
		/// product for editing, column 2 opens it in the viewer, and cell 1 holds the product id.
		/// </summary>
		void dgvProducts2_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = dgvProducts2.Rows[e.RowIndex];
			long id = Convert.ToInt64(row.Cells[1].Value.ToString());
			switch (WORKPLACE_STATE) {
				case "Vendor":
					if (e.ColumnIndex == 0) {
						frmProduct frm_product = new frmProduct();
						frm_product.setIsNew(false);
						frm_product.setProductId(id);
						// A save in the editor calls HandleVendorProductSave_Clicked, so the
						// vendor's product list reflects the edit.
						frm_product.SaveClicked += HandleVendorProductSave_Clicked;
						frm_product.ShowDialog();
					} else if (e.ColumnIndex == 2) {
						viewWorplaceItem("Product", id, null);
					}
					break;
			}
		}
		
		/// <summary>
		/// Deletes in two modes. In grid mode it deletes every ticked row. In form mode it deletes
		/// the single record that is open. Either way showModules reloads the list at the end.
		/// </summary>
		private void btnDel_Click(System.Object sender, System.EventArgs e)
		{
			if (Constants.IS_GRID_VIEW) {
				//GRID MODE
				List<long> ids = new List<long>();
				List<DataModel.CheckedModule> checkedModules = new List<DataModel.CheckedModule>();
				for (int i = 0; i <= dataGridMain.Rows.Count - 1; i++) {
					// A checkbox cell a user has never touched can still be null, so the null test
					// must run before the bool cast. Cell 1 is the tick box, cell 2 the record id
					// and cell 4 the activity type.
					if (dataGridMain.Rows[i].Cells[1].Value != null) {
						if (((bool)dataGridMain.Rows[i].Cells[1].Value) == true) {
							DataModel.CheckedModule checkedModule = new DataModel.CheckedModule();
							checkedModule.setCheckedId(Convert.ToInt64(dataGridMain.Rows[i].Cells[2].Value.ToString()));
							checkedModule.setActivityType(dataGridMain.Rows[i].Cells[4].Value.ToString());
							checkedModules.Add(checkedModule);
						}
					}
				}
				if (checkedModules.Count > 0) {
					DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you want to delete these record/records?", "Delete", MessageBoxButtons.YesNo);
					if (dialogResult == DialogResult.Yes) {
						// Administrators delete the whole batch in one call. Other users must
						// confirm with a PIN, and the same checked list is handed to the PIN form
						// so HandlePINOkClicked can delete it afterwards.
						if (isAdmin == true) {
							EditTableUtils.deleteModule(WORKPLACE_STATE, checkedModules);
						} else {
							frmPIN = new CrmDemo.frmPIN();
							frmPIN.setCheckedModules(WORKPLACE_STATE, checkedModules);
							frmPIN.OKClicked += HandlePINOkClicked;
							frmPIN.ShowDialog();
						}
					}
				} else {
					System.Windows.Forms.MessageBox.Show("Select at least one record");
				}
			} else {
				//FORM MODE
				List<DataModel.CheckedModule> checkedModules = new List<DataModel.CheckedModule>();
				List<long> ids = new List<long>();
				ids.Add(moduleId);
				DataModel.CheckedModule checkedModule = new DataModel.CheckedModule();
				checkedModule.setCheckedId(moduleId);
				checkedModule.setActivityType(activityType);
				checkedModules.Add(checkedModule);
				DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you want to delete this record?", "Delete", MessageBoxButtons.YesNo);
				if (dialogResult == DialogResult.Yes) {
					if (isAdmin == true) {
						// Activity records are stored by type, so the open record is deleted with
						// the task, event or call call that matches activityType. Any other type
						// deletes nothing.
						if (WORKPLACE_STATE.Equals("Activity")) {
							if (activityType.Equals("Task")) {
								EditTableUtils.deleteTask(checkedModule.getCheckedId());
							} else if (activityType.Equals("Event")) {
								EditTableUtils.deleteEvent(checkedModule.getCheckedId());
							} else if (activityType.Equals("Call")) {
								EditTableUtils.deleteCall(checkedModule.getCheckedId());
							}
						} else {
							EditTableUtils.deleteModule(WORKPLACE_STATE, checkedModules);

							// Expense deletions also write an "Expense Deleted" history entry for
							// the same id, after the delete call.
							if (WORKPLACE_STATE.Equals("Expense")) {
								EditTableUtils.addExpenseHistory(moduleId, "Expense Deleted");
							}
						}
					} else {
						frmPIN = new CrmDemo.frmPIN();
						frmPIN.setCheckedModules(WORKPLACE_STATE, checkedModules);
						frmPIN.OKClicked += HandlePINOkClicked;
						frmPIN.ShowDialog();
					}
				}
			}
			// Runs even when the user answers No or the PIN fails; the list is reloaded either
			// way. ShowDialog blocks, so with a PIN this happens only after the PIN dialog has
			// closed.
			showModules();
		}
		
		
		/// <summary>
		/// Runs when the PIN dialog reports back. On a match it disposes that dialog, then deletes
		/// each checked item. Activity items are deleted by their own type, and any other module is
		/// deleted one id at a time, with expense history logged just as btnDel logs it. On a
		/// mismatch nothing is deleted and a message is shown.
		/// </summary>
		private void HandlePINOkClicked(bool matched, List<DataModel.CheckedModule> checkedModules, string module)
		{
			if (matched == true) {
				frmPIN.Dispose();
				if (module.Equals("Activity")) {
					foreach (DataModel.CheckedModule checkedModule in checkedModules) {
						if (checkedModule.getActivityType().Equals("Task")) {
							EditTableUtils.deleteTask(checkedModule.getCheckedId());
						} else if (checkedModule.getActivityType().Equals("Event")) {
							EditTableUtils.deleteEvent(checkedModule.getCheckedId());
						} else if (checkedModule.getActivityType().Equals("Call")) {
							EditTableUtils.deleteCall(checkedModule.getCheckedId());
						}
					}
				} else {
					foreach (DataModel.CheckedModule checkedModule in checkedModules) {
						EditTableUtils.deleteModule(module, checkedModule.getCheckedId());

						if (module.Equals("Expense")) {
							EditTableUtils.addExpenseHistory(checkedModule.getCheckedId(), "Expense Deleted");
						}
					}
				}
			} else {
				System.Windows.Forms.MessageBox.Show("The PIN doesn't match");
			}
		}
		
		/// <summary>
		/// Reloads the list for the current module. Task, Event, Call and Activity all go to the
		/// shared activities view. A state with no case here leaves the screen unchanged.
		/// </summary>
		private void showModules()
		{
			switch (WORKPLACE_STATE) {
				case "Lead":
					showLeads();
					break;
				case "Account":
					showAccounts();
					break;
				case "Contact":
					showContacts();
					break;
				case "Opportunity":
					showOpportunities();
					break;
				case "Campaign":
					showCampaigns();
					break;
				case "Product":
					showProducts();
					break;
				case "Vendor":
					showVendors();
					break;
					
				//ORDERS
				case "Quote":
					showQuotes();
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
				
				//SERVICE
				case "Case":
					showCases();
					break;
				case "Solution":
					showSolutions();
					break;
					
				//ACTIVITY
				case "Task":
					showActivities();
					break;
				case "Event":
					showActivities();
					break;
				case "Call":
					showActivities();
					break;
					
					
				//BUSINESS
				case "Expense":
					showExpenses();
					break;

				case "Activity":
					showActivities();
					break;
			}
			
		}
		
		/// <summary>
		/// Only a product view offers this link. It opens a blank lead preset to the open product,
		/// and a save reloads the product's lead list.
		/// </summary>
		private void linkNewLead2_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			switch(WORKPLACE_STATE) {
				case "Product":
					frmLead frm_lead2 = new frmLead();
					frm_lead2.setProductId(moduleId);
					frm_lead2.setIsNewLeadProductRole(true);
					frm_lead2.setIsNew(true);
					frm_lead2.SaveClicked += HandleLeadProductSave_Clicked;
					frm_lead2.ShowDialog();
					break;
			}
		}
		
		
		/// <summary>
		/// Both save callbacks reload their sub-grid for moduleId, so they must run while the same
		/// product is still open.
		/// </summary>
		private void HandleLeadProductSave_Clicked()
		{
			populateLeadProductRole_Data(moduleId);
		}
		
		private void HandleAccountProductSave_Clicked()
		{
			populateAccountProductRole_Data(moduleId);
		}
		
		
		
		
		private void linkNewAccount_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			switch (WORKPLACE_STATE) {
				case "Product":
					frmAccount frm_account = new frmAccount();
					frm_account.setProductId(moduleId);
					frm_account.setIsNewAccountProductRole(true);
					frm_account.setIsNew(true);
					frm_account.SaveClicked += HandleAccountProductSave_Clicked;
					frm_account.ShowDialog();
					break;
			}
		}
		
		
		
		/// <summary>
		/// Opens a new solution with its product lookup preset to the open product; a save reloads
		/// the product's solutions sub-grid.
		/// </summary>
		private void linkNewSolution_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			switch (WORKPLACE_STATE) {
				case "Product":
					frmSolution frm_solution = new frmSolution();
					frm_solution.setIsNew(true);
					frm_solution.setProductLookup(moduleId);
					frm_solution.SaveClicked += HandleSolutionProductSave_Clicked;
					frm_solution.ShowDialog();
					break;
			}
		}
		
		private void HandleSolutionProductSave_Clicked()
		{
			populateSolutions_Data("Product", moduleId);
		}
		
		
		/// <summary>
		/// Switches to the grid panel, then rebuilds the column headers and the rows for the
		/// current module, in that order. The rows use the current offset and pageSize. An unknown
		/// state only shows the empty grid panel.
		/// </summary>
		private void search()
		{
			string wp = WORKPLACE_STATE;
			showGridViewPanel();
			switch (wp) {
				case "Activity":
					populateActivityHeaders();
					populateActivityData();
					break;
				case "Lead":
					populateLeadHeaders();
					populateLeadData();
					break;
				case "Account":
					populateAccountHeaders();
					populateAccountData();
					break;
				case "Contact":
					populateContactHeaders();
					populateContactData();
					break;
				case "Opportunity":
					populateOpportunityHeaders();
					populateOpportunityData();
					break;
				case "Campaign":
					populateCampaignHeaders();
					populateCampaignData();
					break;
				case "Quote":
					populateQuoteHeaders();
					populateQuoteData();
					break;
				case "SalesOrder":
					populateSalesOrderHeaders();
					populateSalesOrderData();
					break;
				case "Invoice":
					populateInvoiceHeaders();
					populateInvoiceData();
					break;
				case "PurchaseOrder":
					populatePurchaseOrderHeaders();
					populatePurchaseOrderData();
					break;
				case "Vendor":
					populateVendorHeaders();
					populateVendorData();
					break;
				case "Product":
					populateProductHeaders();
					populateProductData();
					break;
				case "PriceBook":
					populatePriceBookHeaders();
					populatePriceBookData();
					break;
				case "Case":
					populateCaseHeaders();
					populateCaseData();
					break;
				case "Solution":
					populateSolutionHeaders();
					populateSolutionData();
					break;
				case "Expense":
					populateExpenseHeaders();
					populateExpenseData();
					break;
			}
		}
		
		/// <summary>
		/// Enter starts a new search from the first page, just like btnGo.
		/// </summary>
		private void txtSearch_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				resetPaging();
				search();
			}
		}
		
		private void btnGo_Click(System.Object sender, System.EventArgs e)
		{
			resetPaging();
			search();
		}
		
		/// <summary>
		/// Moves one page forward: with offset 0 and pageSize 20, offset becomes 20 and the label
		/// reads "21 to 40", then search reloads the rows.
		/// </summary>
		private void btnNavigateNext_Click(System.Object sender, System.EventArgs e)
		{
			offset += pageSize;
			setRangeLabel();
			search();
		}
		
		/// <summary>
		/// Moves one page back by pageSize, then redraws the label and searches again.
		/// </summary>
		private void btnNavigatePrevious_Click(System.Object sender, System.EventArgs e)
		{
			offset -= pageSize;
			setRangeLabel();
			search();
		}
		
		/// <summary>
		/// Shows a 1-based range worked out only from offset and pageSize, not from how many rows
		/// came back: offset 30 with pageSize 10 gives "31 to 40".
		/// </summary>
		private void setRangeLabel()
		{
			lblRange.Text = (offset + 1) + " to " + (pageSize + offset);
		}
		
		/// <summary>
		/// A module list opened from its button, and a new search, start at the first page.
		/// </summary>
		private void resetPaging()
		{
			offset = 0;
			setRangeLabel();
		}
		
		/// <summary>
		/// Indexes 0 to 4 map to 10, 20, 30, 40 and 50 rows per page, and each resets to the first
		/// page. Any other index keeps the old size and offset but still searches and saves.
		/// </summary>
		private void cboRecordsPerPage_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (cboRecordsPerPage.SelectedIndex == 0) {
				pageSize = 10;
				offset = 0;
				setRangeLabel();
			} else if (cboRecordsPerPage.SelectedIndex == 1) {
				pageSize = 20;
				offset = 0;
				setRangeLabel();
			} else if (cboRecordsPerPage.SelectedIndex == 2) {
				pageSize = 30;
				offset = 0;
				setRangeLabel();
			} else if (cboRecordsPerPage.SelectedIndex == 3) {
				pageSize = 40;
				offset = 0;
				setRangeLabel();
			} else if (cboRecordsPerPage.SelectedIndex == 4) {
				pageSize = 50;
				offset = 0;
				setRangeLabel();
			}
			search();
			// Saves the size as a string under the RecordsPerPage setting, so it stays in effect
			// for later sessions.
			Properties.Settings.Default["RecordsPerPage"] = pageSize.ToString();
			Properties.Settings.Default.Save();
		}
		
		private void administratorToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			frmAdministrator frm = new frmAdministrator();
			frm.ShowDialog();
		}
		
		/// <summary>
		/// Builds a file name from module and record id, for example "Invoice_42" for invoice 42,
		/// and sends it to the matching pdf generator with true. States other than the four order
		/// types do nothing.
		/// </summary>
		private void menuExportToPDF_Click(System.Object sender, System.EventArgs e)
		{
			string state = WORKPLACE_STATE;
			
			string filename = "";
			switch (state) {
				case "Quote":
					filename = "Quote_" + moduleId;
					pdf.generateQuote(filename, true);
					break;
				case "SalesOrder":
					filename = "SalesOrder_" + moduleId;
					pdf.generateSalesOrder(filename, true);
					break;
				case "Invoice":
					filename = "Invoice_" + moduleId;
					pdf.generateInvoice(filename, true);
					break;
				case "PurchaseOrder":
					filename = "PurchaseOrder_" + moduleId;
					pdf.generatePurchaseOrder(filename, true);
					break;
			}
		}
		
		/// <summary>
		/// Only the left button opens the menu. The click point is relative to the button, so it is
		/// converted to screen coordinates before the context menu is placed.
		/// </summary>
		private void btnMoreActions_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {
				Point buttonPoint = btnMoreActions.PointToScreen(e.Location);
				contextMenuMoreActions.Show(buttonPoint);
			}
		}
		
		private void customerInformationFileToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			frmCompanyProfile frm = new frmCompanyProfile();
			frm.ShowDialog();
		}
		
		/// <summary>
		/// These send callbacks ignore the status flag and always reload the emails sub-grid of the
		/// open record.
		/// </summary>
		private void HandleLeadEmailSend_Clicked(bool status)
		{
			populateEmailsData("Lead", moduleId);
		}
		
		private void HandleContactEmailSend_Clicked(bool status)
		{
			populateEmailsData("Contact", moduleId);
		}
		
		private void HandleQuoteEmailSend_Clicked(bool status)
		{
			populateEmailsData("Quote", moduleId);
		}
		
		private void HandleSalesOrderEmailSend_Clicked(bool status)
		{
			populateEmailsData("SalesOrder", moduleId);
		}
		
		private void HandleInvoiceEmailSend_Clicked(bool status)
		{
			populateEmailsData("Invoice", moduleId);
		}
		
		private void HandlePurchaseOrderEmailSend_Clicked(bool status)
		{
			populateEmailsData("PurchaseOrder", moduleId);
		}
		
		/// <summary>
		/// Emails the open quote, sales order or invoice. The PDF is generated first with false,
		/// then attached from that module's configured output folder with a ".pdf" ending. The
		/// subject and body templates are filled with companyName, moduleId, and the date and
		/// amount read from the same pdf object after generation. The recipient is contact_email.
		/// Other states create the email form but never show it.
		/// </summary>
		private void menuSendEmail_Click(System.Object sender, System.EventArgs e)
		{
			string state = WORKPLACE_STATE;
			string filename = "";
			frmEmail frmEmail = new frmEmail();
			switch (state) {
				case "Quote":
					filename = "Quote_" + moduleId;
					pdf.generateQuote(filename, false);
					frmEmail.setUserId(userId);
					frmEmail.setFromTextbox(username);
					frmEmail.setToTextbox(contact_email);
					frmEmail.setSubjectTextbox(string.Format(EmailTemplates.QUOTE_NOTIFICATION_SUBJECT, companyName, moduleId));
					frmEmail.setHtmlBody(string.Format(EmailTemplates.QUOTE_NOTIFICATION_BODY, moduleId, moduleId, pdf.getQuoteDate(), pdf.getQuoteAmount(), companyName));
					frmEmail.setModule("Quote");
					frmEmail.setModuleId(moduleId);
					frmEmail.setSentBy(userId);
					frmEmail.SendClicked += HandleQuoteEmailSend_Clicked;
					frmEmail.attachFile(Properties.Settings.Default.QuotePath + filename + ".pdf");
					frmEmail.ShowDialog();
					break;
				case "SalesOrder":			
					filename = "SalesOrder_" + moduleId;
					pdf.generateSalesOrder(filename, false);
					frmEmail.setUserId(userId);
					frmEmail.setFromTextbox(username);
					frmEmail.setToTextbox(contact_email);
					frmEmail.setSubjectTextbox(string.Format(EmailTemplates.SALESORDER_NOTIFICATION_SUBJECT, companyName, moduleId));
					frmEmail.setHtmlBody(string.Format(EmailTemplates.SALESORDER_NOTIFICATION_BODY, moduleId, moduleId, pdf.getSalesOrderDate(), pdf.getSalesOrderAmount(), companyName));
					frmEmail.setModule("SalesOrder");
					frmEmail.setModuleId(moduleId);
					frmEmail.setSentBy(userId);
					frmEmail.SendClicked += HandleSalesOrderEmailSend_Clicked;
					frmEmail.attachFile(Properties.Settings.Default.SalesOrderPath + filename + ".pdf");
					frmEmail.ShowDialog();
					break;
				case "Invoice":
					filename = "Invoice_" + moduleId;
					pdf.generateInvoice(filename, false);
					frmEmail.setUserId(userId);
					frmEmail.setFromTextbox(username);
					frmEmail.setToTextbox(contact_email);
					frmEmail.setSubjectTextbox(string.Format(EmailTemplates.INVOICE_NOTIFICATION_SUBJECT, companyName, moduleId));
					frmEmail.setHtmlBody(string.Format(EmailTemplates.INVOICE_NOTIFICATION_BODY, moduleId, moduleId, pdf.getInvoiceDate(), pdf.getInvoiceAmount(), companyName));
					frmEmail.setModule("Invoice");
					frmEmail.setModuleId(moduleId);
					frmEmail.setSentBy(userId);
					frmEmail.SendClicked += HandleInvoiceEmailSend_Clicked;
					frmEmail.attachFile(Properties.Settings.Default.InvoicePath + filename + ".pdf");
					frmEmail.ShowDialog();
					break;
			}
		}
		
		private void changePasswordToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			frmChangePassword frm = new frmChangePassword();
			frm.setUsername(username);
			frm.ShowDialog();
		}
		
		private void aboutRapidCRMToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog();
		}
		
		private void exitToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}
		
		/// <summary>
		/// Toggles the details panel. showModuleInfo is kept in step with flowLayoutPanel2's
		/// visibility so the next click flips it back.
		/// </summary>
		private void btnFullModule_Click(System.Object sender, System.EventArgs e)
		{
			if (showModuleInfo) {
				flowLayoutPanel2.Visible = false;
				showModuleInfo = false;
			} else {
				flowLayoutPanel2.Visible = true;
				showModuleInfo = true;
			}
			
		}
		
		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			editWorplaceItemFromView();
		}
		
		/// <summary>
		/// Returns to the grid layout and hides the calendar panel.
		/// </summary>
		private void btnGridView_Click(System.Object sender, System.EventArgs e)
		{
			showGridViewPanel();
			hideCalendarPanel();
		}
		
		
		
		/// <summary>
		/// Cell 2 holds the member account's id. Column 0 edits it with the open account set as
		/// parent, column 1 deletes it, and column 3 opens it in the viewer.
		/// </summary>
		private void dgvMemberAccounts_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = dgvMemberAccounts.Rows[e.RowIndex];
			long id = Convert.ToInt64(row.Cells[2].Value.ToString());
			
			List<long> ids = new List<long>();
			ids.Add(id);
			
			string ws = WORKPLACE_STATE;
			
			if (e.ColumnIndex == 0) {
				frmAccount frm = new frmAccount();
				frm.setEditMode(id);
                frm.setParentAccountId(moduleId);
				frm.SaveClicked += HandleMemberAccountSave_Clicked;
				frm.ShowDialog();
			} else if (e.ColumnIndex == 1) {
				// Deletes without a confirmation prompt. Non-admins use the PIN dialog, and the
				// sub-grid is reloaded after that dialog closes, whatever the result.
				if (isAdmin == true) {
					EditTableUtils.deleteAccount(ids);
					populateMemberAccountsData(moduleId);
				} else {
					frmPIN = new CrmDemo.frmPIN();
					frmPIN.setModuleIds("Account", ids);
					frmPIN.OKClicked += HandlePINOkClicked;
					frmPIN.ShowDialog();
					populateMemberAccountsData(moduleId);
				}
			} else if (e.ColumnIndex == 3) {
				viewWorplaceItem("Account", id, null);
			}
		}
		
		/// <summary>
		/// Any item on this tool strip shows the accounts list, whichever button was clicked.
		/// </summary>
		private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			showAccounts();
			hideCalendarPanel();
		}
		
		private void toolStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
		{
			hideCalendarPanel();
		}
		
		/// <summary>
		/// Each module button shows its list, shows the New button, hides the dashboard panel and
		/// controls, and shows the grid-view button. The Solutions and Price Books buttons only do
		/// the first two steps.
		/// </summary>
		private void tsbSalesOrders_Click(object sender, EventArgs e)
		{
			showSalesOrders();
			showNewButton();
			hideDashboardPanel();
			hideDashboardControls();
			showGridViewButton();
		}
		
		private void tsbPurchaseOrders_Click(object sender, EventArgs e)
		{
			showPurchaseOrders();
			showNewButton();
			hideDashboardPanel();
			hideDashboardControls();
			showGridViewButton();
		}
		
		private void tsbProducts_Click(object sender, EventArgs e)
		{
			showProducts();
			showNewButton();
			hideDashboardPanel();
			hideDashboardControls();
			showGridViewButton();
			showGridViewButton();
		}
		
		private void tsbVendors_Click(object sender, EventArgs e)
		{
			showVendors();
			showNewButton();
			hideDashboardPanel();
			hideDashboardControls();
			showGridViewButton();
		}
		
		private void tsbCases_Click(object sender, EventArgs e)
		{
			showCases();
			showNewButton();
			hideDashboardPanel();
			hideDashboardControls();
			showGridViewButton();
		}
		
		private void tsbSolutions_Click(object sender, EventArgs e)
		{
			showSolutions();
			showNewButton();
		}
		
		private void tsbPriceBooks_Click(object sender, EventArgs e)
		{
			showPriceBooks();
			showNewButton();
		}
		
		
		/// <summary>
		/// Cell 1 is the contact-role row id, cell 2 the contact id and cell 3 the account id.
		/// Column 0 removes the role after a Yes, with no PIN step. Columns 4 and 5 open the
		/// contact or the account.
		/// </summary>
		private void dgvContactRoles_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = dgvContactRoles.Rows[e.RowIndex];
			long id = Convert.ToInt64(row.Cells[1].Value.ToString());
			if (e.ColumnIndex == 0) {
				System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you want to remove?", "Remove", MessageBoxButtons.YesNo);
				
				if (dialogResult == System.Windows.Forms.DialogResult.Yes) {
					EditTableUtils.deleteOpportunityContactRole_ById(id);
					populateOpportunityContactRole(moduleId);
				}
			} else if (e.ColumnIndex == 4) {
				long contactId = Convert.ToInt64(row.Cells[2].Value.ToString());
				viewWorplaceItem("Contact", contactId, null);
			} else if (e.ColumnIndex == 5) {
				long accountId = Convert.ToInt64(row.Cells[3].Value.ToString());
				viewWorplaceItem("Account", accountId, null);
			}
		}
		
		/// <summary>
		/// Only acts in a product view; cell 3 holds the solution id. Column 0 edits it, column 2
		/// views it, and column 1 deletes it with no confirmation prompt, then reloads the
		/// product's solutions.
		/// </summary>
		private void dgvSolutions_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = dgvSolutions.Rows[e.RowIndex];
			long id = Convert.ToInt64(row.Cells[3].Value.ToString());
			
			List<long> ids = new List<long>();
			ids.Add(id);
			
			switch(WORKPLACE_STATE) {
				case "Product":
					if (e.ColumnIndex == 0) {
						frmSolution frmSolution = new frmSolution();
						frmSolution.setIsNew(false);
						frmSolution.setSolutionId(id);
						frmSolution.SaveClicked += HandleSolutionProductSave_Clicked;
						frmSolution.ShowDialog();
					} else if (e.ColumnIndex == 1) {
						if (isAdmin == true) {
							EditTableUtils.deleteSolution(ids);
							populateSolutions_Data("Product", moduleId);
						} else {
							frmPIN = new CrmDemo.frmPIN();
							frmPIN.setModuleIds("Solution", ids);
							frmPIN.OKClicked += HandlePINOkClicked;
							frmPIN.ShowDialog();
							populateSolutions_Data("Product", moduleId);
						}
					} else if (e.ColumnIndex == 2) {
						viewWorplaceItem("Solution", id, null);
					}
					break;
			}
		}
		
		/// <summary>
		/// Only acts in a product view; cell 2 holds the lead id. Column 0 edits the lead with the
		/// product attached. Column 1 asks for confirmation, then deletes it directly for admins or
		/// through the PIN dialog for others, and reloads the lead sub-grid in both cases.
		/// </summary>
		private void dgvLeads_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = dgvLeads.Rows[e.RowIndex];
			long id = Convert.ToInt64(row.Cells[2].Value.ToString());
			
			List<long> ids = new List<long>();
			ids.Add(id);
			
			switch(WORKPLACE_STATE) {
				case "Product":
					if (e.ColumnIndex == 0) {
						frmLead frmLead = new frmLead();
						frmLead.setEditMode(id);
						frmLead.setProductId(moduleId);
						frmLead.SaveClicked += HandleLeadProductSave_Clicked;
						frmLead.ShowDialog();
					} else if (e.ColumnIndex == 1) {
						System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
						
						if (dialogResult == System.Windows.Forms.DialogResult.Yes) {
							if (isAdmin == true) {
								EditTableUtils.deleteLead(ids);
								populateLeadProductRole_Data(moduleId);
							} else {
								frmPIN = new CrmDemo.frmPIN();
								frmPIN.setModuleIds("Lead", ids);
								frmPIN.OKClicked += HandlePINOkClicked;
								frmPIN.ShowDialog();
								populateLeadProductRole_Data(moduleId);
							}
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Same pattern as the lead grid, for accounts linked to the open product. Here the editor
		/// is opened with setIsNew(false) and setAccountId rather than setEditMode.
		/// </summary>
		private void dgvAccounts_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridViewRow row = dgvAccounts.Rows[e.RowIndex];
			long id = Convert.ToInt64(row.Cells[2].Value.ToString());
			
			List<long> ids = new List<long>();
			ids.Add(id);
			
			switch(WORKPLACE_STATE) {
				case "Product":
					if (e.ColumnIndex == 0) {
						frmAccount frmAccount = new frmAccount();
						frmAccount.setIsNew(false);
						frmAccount.setAccountId(id);
						frmAccount.setProductId(moduleId);
						frmAccount.SaveClicked += HandleAccountProductSave_Clicked;
						frmAccount.ShowDialog();
					} else if (e.ColumnIndex == 1) {
						System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
						
						if (dialogResult == System.Windows.Forms.DialogResult.Yes) {
							if (isAdmin == true) {
								EditTableUtils.deleteAccount(ids);
								populateAccountProductRole_Data(moduleId);
							} else {
								frmPIN = new CrmDemo.frmPIN();
								frmPIN.setModuleIds("Account", ids);
								frmPIN.OKClicked += HandlePINOkClicked;
								frmPIN.ShowDialog();
								populateAccountProductRole_Data(moduleId);
							}
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Emails the open purchase order to contact_email. submenuToVendor below is identical
		/// except that it sends to vendor_email. Both only act in the PurchaseOrder state.
		/// </summary>
		private void submenuToContact_Click(object sender, EventArgs e)
		{
			string state = WORKPLACE_STATE;
			string filename = "";
			frmEmail frmEmail = new frmEmail();
			switch (state) {
				case "PurchaseOrder":
					filename = "PurchaseOrder_" + moduleId;
					pdf.generatePurchaseOrder(filename, false);
					frmEmail.setUserId(userId);
					frmEmail.setFromTextbox(username);
					frmEmail.setToTextbox(contact_email);
					frmEmail.setSubjectTextbox(string.Format(EmailTemplates.PURCHASEORDER_NOTIFICATION_SUBJECT, companyName, moduleId));
					frmEmail.setHtmlBody(string.Format(EmailTemplates.PURCHASEORDER_NOTIFICATION_BODY, moduleId, moduleId, pdf.getPODate(), pdf.getPurchaseOrderAmount(), companyName));
					frmEmail.setModule("PurchaseOrder");
					frmEmail.setModuleId(moduleId);
					frmEmail.setSentBy(userId);
					frmEmail.SendClicked += HandlePurchaseOrderEmailSend_Clicked;
					frmEmail.attachFile(Properties.Settings.Default.PurchaseOrderPath + filename + ".pdf");
					frmEmail.ShowDialog();
					break;
			}
		}
		
		private void submenuToVendor_Click(object sender, EventArgs e)
		{
			string state = WORKPLACE_STATE;
			string filename = "";
			frmEmail frmEmail = new frmEmail();
			switch (state) {
				case "PurchaseOrder":
					filename = "PurchaseOrder_" + moduleId;
					pdf.generatePurchaseOrder(filename, false);
					frmEmail.setUserId(userId);
					frmEmail.setFromTextbox(username);
					frmEmail.setToTextbox(vendor_email);
					frmEmail.setSubjectTextbox(string.Format(EmailTemplates.PURCHASEORDER_NOTIFICATION_SUBJECT, companyName, moduleId));
					frmEmail.setHtmlBody(string.Format(EmailTemplates.PURCHASEORDER_NOTIFICATION_BODY, moduleId, moduleId, pdf.getPODate(), pdf.getPurchaseOrderAmount(), companyName));
					frmEmail.setModule("PurchaseOrder");
					frmEmail.setModuleId(moduleId);
					frmEmail.setSentBy(userId);
					frmEmail.SendClicked += HandlePurchaseOrderEmailSend_Clicked;
					frmEmail.attachFile(Properties.Settings.Default.PurchaseOrderPath + filename + ".pdf");
					frmEmail.ShowDialog();
					break;
			}
		}
		
		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}
		
		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmPreferences frm = new frmPreferences();
			frm.ShowDialog();
		}
		
		/// <summary>
		/// The Leads and Account/Contact report entries each open a new modal report form from
		/// ReportForms.
		/// </summary>
		private void leadByIndustryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.Leads.frmLeadsByIndustry frmLeadsByIndustry = new CrmDemo.ReportForms.Leads.frmLeadsByIndustry();
			frmLeadsByIndustry.ShowDialog();
		}
		
		private void leadBySourceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.Leads.frmLeadsBySource frmLeadsBySource = new CrmDemo.ReportForms.Leads.frmLeadsBySource();
			frmLeadsBySource.ShowDialog();
		}
		
		private void leadByOwnershipToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.Leads.frmLeadsByOwnership frmLeadsByOwnership = new CrmDemo.ReportForms.Leads.frmLeadsByOwnership();
			frmLeadsByOwnership.ShowDialog();
		}
		
		private void todaysLeadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.Leads.frmTodaysLeads frmTodaysLeads = new CrmDemo.ReportForms.Leads.frmTodaysLeads();
			frmTodaysLeads.ShowDialog();
		}
		
		private void leadByStatusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.Leads.frmLeadsByStatus frmLeadsByStatus = new CrmDemo.ReportForms.Leads.frmLeadsByStatus();
			frmLeadsByStatus.ShowDialog();
		}
		
		private void accountsByIndustryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.AccountAndContact.frmAccountsByIndustry frmAccountsByIndustry = new CrmDemo.ReportForms.AccountAndContact.frmAccountsByIndustry();
			frmAccountsByIndustry.ShowDialog();
		}
		
		private void contactMailingListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CrmDemo.ReportForms.AccountAndContact.frmContactMailingList frmContactMailingList = new CrmDemo.ReportForms.AccountAndContact.frmContactMailingList();
			frmContactMailingList.ShowDialog();
		}
		
	}
	
}
