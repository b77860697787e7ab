/*
 * Wires the main form's navigation: the workplace buttons load a module's list into dataGridMain,
 * and the list's actions open modal forms for new records, e-mail, prompts and receipts.
 * WORKPLACE_STATE, moduleId and activityType are the shared state: a list loader sets
 * WORKPLACE_STATE, the record view sets moduleId, and the New, e-mail, refund and expense handlers
 * read them back to know which record they act on. Each list loader runs in a fixed order (state,
 * paging reset, caption, headers, data, toolbar, grid) and ends in showModuleGrid; a button then
 * adds showModuleChrome. Record views fill their sections and call showSections to show only the
 * parts a record kind uses, while timers keep alerts, the notice line and the ad strip current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrmDemo.Controls;
using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Filled by sqlDataReader(query) and left open for the caller's reads; the caller closes
        /// it together with the reader, as populateCampaignFields does in its finally block.
        /// </summary>
        private SqlConnection conn;
        private SqlConnection userProfile_conn;

        #region state accessors
        private int getNoteId()
        {
            // noteId, moduleId and activityType are the current record's state, which the record
            // view handlers read back.
            return noteId;
        }

        private void setModuleId(long id)
        {
            // moduleId is the id of the record in the view; e-mail, refund and receipt handlers
            // all act on it.
            moduleId = id;
        }

        private void setActivityType(string type)
        {
            activityType = type;
        }

        /// <summary>
        /// Like sqlDataReader(query, id), for a query that already ends with its id. The connection
        /// stays open in conn for the caller's reads; null after an error.
        /// </summary>
        private SqlDataReader sqlDataReader(String query)
        {
            // Each call replaces conn, so the reader and connection from an earlier call must be
            // closed before the next call or that connection is no longer reachable from this
            // field.
            conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand command = new SqlCommand(query, conn);
                command.CommandType = CommandType.Text;
                // Returned while conn is still open; closing the reader and conn is left to the
                // caller.
                return command.ExecuteReader();
            }
            catch (Exception ex)
            {
                // On any failure the user sees the message and the caller gets null, which it must
                // test before reading.
                MessageBox.Show(ex.Message);
                return null;
            }
        }
        #endregion

        #region module lists
        /// <summary>
        /// The common end of every list loader: grid shown, calendar hidden.
        /// </summary>
        private void showModuleGrid()
        {
            // The grid panel shows first and IS_GRID_VIEW is set, which the custom-field and
            // expense-category handlers read to tell a list from a record view.
            showGridViewPanel();
            Constants.IS_GRID_VIEW = true;
            // Re-checks the admin menu on every list load, so a change of user after logoff shows
            // the right menu.
            adminControls();
            hideCalendarPanel();
            // Cleared so a record opened from this list is not treated as opened from the
            // calendar.
            Constants.IS_VIEWED_FROM_CALENDAR = false;
        }

        private void showContacts()
        {
            // WORKPLACE_STATE holds the enum name, for example "Contact"; btnNew_Click switches on
            // the same strings, so a renamed enum member would also need its case there.
            WORKPLACE_STATE = WorkplaceItems.Contact.ToString();
            // Paging is reset before the data loads, so the new list is not read with the previous
            // module's paging.
            resetPaging();
            label2.Text = "Contacts";
            populateContactHeaders();
            populateContactData();
            hideActivityControls();
            // Contacts is the only loader here that shows Send Email; btnSendMail_Click needs an
            // Email column, which the contact list supplies.
            showSendEmail();
            showModuleGrid();
        }

        private void showCampaigns()
        {
            WORKPLACE_STATE = WorkplaceItems.Campaign.ToString();
            resetPaging();
            label2.Text = "Campaigns";
            populateCampaignHeaders();
            populateCampaignData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        private void showOpportunities()
        {
            WORKPLACE_STATE = WorkplaceItems.Opportunity.ToString();
            resetPaging();
            label2.Text = "Opportunities";
            populateOpportunityHeaders();
            populateOpportunityData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        private void showSalesOrders()
        {
            WORKPLACE_STATE = WorkplaceItems.SalesOrder.ToString();
            resetPaging();
            label2.Text = "Sales Orders";
            populateSalesOrderHeaders();
            populateSalesOrderData();
            hideActivityControls();
            hideSendEmail();
            // Sales orders hide the Send Email sub-menus while purchase orders show them; each
            // list sets them itself so the previous module's setting does not carry over.
            hideSendEmailSubMenus();
            showModuleGrid();
        }

        private void showPurchaseOrders()
        {
            WORKPLACE_STATE = WorkplaceItems.PurchaseOrder.ToString();
            resetPaging();
            label2.Text = "Purchase Orders";
            populatePurchaseOrderHeaders();
            populatePurchaseOrderData();
            hideActivityControls();
            hideSendEmail();
            // Purchase orders are the one list here that shows the Send Email sub-menus.
            showSendEmailSubMenus();
            showModuleGrid();
        }

        private void showVendors()
        {
            WORKPLACE_STATE = WorkplaceItems.Vendor.ToString();
            resetPaging();
            label2.Text = "Vendors";
            populateVendorHeaders();
            populateVendorData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        private void showProducts()
        {
            WORKPLACE_STATE = WorkplaceItems.Product.ToString();
            resetPaging();
            label2.Text = "Products";
            populateProductHeaders();
            populateProductData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        private void showPriceBooks()
        {
            WORKPLACE_STATE = WorkplaceItems.PriceBook.ToString();
            resetPaging();
            label2.Text = "Price Books";
            populatePriceBookHeaders();
            populatePriceBookData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        private void showCases()
        {
            WORKPLACE_STATE = WorkplaceItems.Case.ToString();
            resetPaging();
            label2.Text = "Cases";
            populateCaseHeaders();
            populateCaseData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        private void showSolutions()
        {
            WORKPLACE_STATE = WorkplaceItems.Solution.ToString();
            resetPaging();
            label2.Text = "Solutions";
            populateSolutionHeaders();
            populateSolutionData();
            hideActivityControls();
            hideSendEmail();
            showModuleGrid();
        }

        /// <summary>
        /// What every workplace button does after loading its list (as btnQuotes_Click).
        /// </summary>
        private void showModuleChrome()
        {
            // Runs after the list loader, so the New button, dashboard hiding and grid-view button
            // apply on top of what showModuleGrid set.
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        /// <summary>
        /// Each workplace button and its toolbar twin run the same two steps: load the list, then
        /// the module chrome; the New form's save handler reloads with the loader alone.
        /// </summary>
        private void btnContacts_Click(object sender, EventArgs e) { showContacts(); showModuleChrome(); }
        private void toolStripButton6_Click(object sender, EventArgs e) { showContacts(); showModuleChrome(); }
        private void btnCampaigns_Click(object sender, EventArgs e) { showCampaigns(); showModuleChrome(); }
        private void toolStripButton7_Click(object sender, EventArgs e) { showCampaigns(); showModuleChrome(); }
        private void btnOpportunity_Click(object sender, EventArgs e) { showOpportunities(); showModuleChrome(); }
        private void btnProducts_Click(object sender, EventArgs e) { showProducts(); showModuleChrome(); }
        private void btnVendors_Click(object sender, EventArgs e) { showVendors(); showModuleChrome(); }
        private void btnPriceBook_Click(object sender, EventArgs e) { showPriceBooks(); showModuleChrome(); }
        private void btnPurchaseOrder_Click(object sender, EventArgs e) { showPurchaseOrders(); showModuleChrome(); }
        private void btnSalesOrder_Click(object sender, EventArgs e) { showSalesOrders(); showModuleChrome(); }
        private void btnCase_Click(object sender, EventArgs e) { showCases(); showModuleChrome(); }
        private void btnSolution_Click(object sender, EventArgs e) { showSolutions(); showModuleChrome(); }
        private void btnExpense_Click(object sender, EventArgs e) { showExpenses(); showModuleChrome(); }
        private void toolStripButtonExpense_Click(object sender, EventArgs e) { showExpenses(); showModuleChrome(); }
        private void toolStripButton4_Click(object sender, EventArgs e) { showInvoices(); showModuleChrome(); }
        #endregion

        #region navigation chrome
        private void showNewButton() { btnNew.Visible = true; }
        private void hideNewButton() { btnNew.Visible = false; }
        private void showGridViewButton() { btnGridView.Visible = true; }
        private void hideDashboardPanel() { flpDashboards.Visible = false; }

        /// <summary>
        /// Hides every dashboard-only control together so none of them stays on a module list.
        /// </summary>
        private void hideDashboardControls()
        {
            lblDashboards.Visible = false;
            cboDashboards.Visible = false;
            btnAddComponent.Visible = false;
            btnSetAsDefault.Visible = false;
        }

        private void showCalendarPanel()
        {
            pnlCalendar.Visible = true;
            // BringToFront puts the calendar above the grid panel that shares its area.
            pnlCalendar.BringToFront();
        }

        private void hideCalendarPanel() { pnlCalendar.Visible = false; }

        /// <summary>
        /// The list's own actions (Delete/Edit/View of checked or selected rows) belong to the grid;
        /// the record view has its action bar instead.
        /// </summary>
        private void showGridViewPanel_DelAndEdit()
        {
            btnDel.Visible = true;
            btnEdit.Visible = true;
            btnView.Visible = true;
        }

        private void hideGridViewPanel_DelAndEdit()
        {
            btnDel.Visible = false;
            btnEdit.Visible = false;
            btnView.Visible = false;
        }

        /// <summary>
        /// Keeps the admin-only menu in step with isAdmin after each screen change; deletes by
        /// non-admins go through frmPIN in the delete handlers.
        /// </summary>
        private void adminControls()
        {
            // Thin wrapper so every screen change updates the admin menu at one point.
            setAdministratorMenu();
        }
        #endregion

        #region list actions
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit works on the selected row; with none selected it stops with a message instead
            // of calling editWorplaceItem.
            if (dataGridMain.SelectedRows.Count == 0) { MessageBox.Show("Select a record first"); return; }
            editWorplaceItem();
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            // Same guard as Edit: viewing needs a selected row.
            if (dataGridMain.SelectedRows.Count == 0) { MessageBox.Show("Select a record first"); return; }
            viewGridRow();
        }

        private void dataGridMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which must not open a record.
            if (e.RowIndex < 0) return;
            // The clicked row is selected first because viewWorplaceItem reads the record from the
            // grid selection, not from the event.
            dataGridMain.Rows[e.RowIndex].Selected = true;
            viewGridRow();
        }

        /// <summary>
        /// Opens the selected row in the record view (viewWorplaceItem reads its id, activity type
        /// and e-mail from the grid).
        /// </summary>
        private void viewGridRow()
        {
            // Cleared so the record view knows it was opened from the list rather than from the
            // calendar.
            Constants.IS_VIEWED_FROM_CALENDAR = false;
            viewWorplaceItem();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // WORKPLACE_STATE is the enum name set by the list loaders; each case opens that
            // module's editor modally and hooks its SaveClicked to the module's list loader, so a
            // save reloads the list. A state with no case, such as an activity list, makes the
            // button do nothing.
            switch (WORKPLACE_STATE)
            {
                case "Lead":
                    frmLead frmL = new frmLead();
                    frmL.SaveClicked += new frmLead.SaveClickHandler(showLeads);
                    frmL.ShowDialog();
                    break;
                case "Account":
                    frmAccount frmA = new frmAccount();
                    frmA.SaveClicked += new frmAccount.SaveClickHandler(showAccounts);
                    frmA.ShowDialog();
                    break;
                case "Contact":
                    frmContact frmC = new frmContact();
                    frmC.SaveClicked += new frmContact.SaveClickHandler(showContacts);
                    frmC.ShowDialog();
                    break;
                case "Campaign":
                    frmCampaign frmCa = new frmCampaign();
                    frmCa.SaveClicked += new frmCampaign.SaveClickHandler(showCampaigns);
                    frmCa.ShowDialog();
                    break;
                case "Opportunity":
                    frmOpportunity frmO = new frmOpportunity();
                    frmO.SaveClicked += new frmOpportunity.SaveClickHandler(showOpportunities);
                    frmO.ShowDialog();
                    break;
                case "Quote":
                    frmQuote frmQ = new frmQuote();
                    frmQ.SaveClicked += new frmQuote.SaveClickHandler(showQuotes);
                    frmQ.ShowDialog();
                    break;
                case "SalesOrder":
                    frmSalesOrder frmS = new frmSalesOrder();
                    frmS.SaveClicked += new frmSalesOrder.SaveClickHandler(showSalesOrders);
                    frmS.ShowDialog();
                    break;
                case "Invoice":
                    frmInvoice frmI = new frmInvoice();
                    frmI.SaveClicked += new frmInvoice.SaveClickHandler(showInvoices);
                    frmI.ShowDialog();
                    break;
                case "PurchaseOrder":
                    frmPurchaseOrder frmPO = new frmPurchaseOrder();
                    frmPO.SaveClicked += new frmPurchaseOrder.SaveClickHandler(showPurchaseOrders);
                    frmPO.ShowDialog();
                    break;
                case "Vendor":
                    frmVendor frmV = new frmVendor();
                    frmV.SaveClicked += new frmVendor.SaveClickHandler(showVendors);
                    frmV.ShowDialog();
                    break;
                case "Product":
                    frmProduct frmP = new frmProduct();
                    frmP.SaveClicked += new frmProduct.SaveClickHandler(showProducts);
                    frmP.ShowDialog();
                    break;
                case "PriceBook":
                    frmPriceBook frmPB = new frmPriceBook();
                    frmPB.SaveClicked += new frmPriceBook.SaveClickHandler(showPriceBooks);
                    frmPB.ShowDialog();
                    break;
                case "Case":
                    frmCase frmCs = new frmCase();
                    frmCs.SaveClicked += new frmCase.SaveClickHandler(showCases);
                    frmCs.ShowDialog();
                    break;
                case "Solution":
                    frmSolution frmSo = new frmSolution();
                    frmSo.SaveClicked += new frmSolution.SaveClickHandler(showSolutions);
                    frmSo.ShowDialog();
                    break;
                case "Expense":
                    frmExpense frmE = new frmExpense();
                    frmE.SaveClicked += new frmExpense.SaveClickHandler(showExpenses);
                    frmE.ShowDialog();
                    break;
            }
        }

        private void btnNewTask_Click(object sender, EventArgs e)
        {
            frmTask frm = new frmTask();
            // Tasks, events and calls all reload the activities list on save.
            frm.SaveClicked += new frmTask.SaveClickHandler(showActivities);
            frm.ShowDialog();
        }

        private void btnNewEvent_Click(object sender, EventArgs e)
        {
            frmEvent frm = new frmEvent();
            frm.SaveClicked += new frmEvent.SaveClickHandler(showActivities);
            frm.ShowDialog();
        }

        private void btnNewCall_Click(object sender, EventArgs e)
        {
            frmCall frm = new frmCall();
            frm.SaveClicked += new frmCall.SaveClickHandler(showActivities);
            frm.ShowDialog();
        }

        /// <summary>
        /// One mail to every checked Lead/Contact row that has an address.
        /// </summary>
        private void btnSendMail_Click(object sender, EventArgs e)
        {
            // Rebuilt on each click so addresses from an earlier send are not reused.
            checkedEmailIds = new List<String>();
            foreach (DataGridViewRow row in dataGridMain.Rows)
            {
                // Cells[1] is read as the row's check box; a null value means never ticked. Lists
                // without an Email column add nothing and end in the message below.
                if (row.Cells[1].Value != null && (bool)row.Cells[1].Value && dataGridMain.Columns.Contains("Email"))
                {
                    string email = Convert.ToString(row.Cells["Email"].Value);
                    // Checked rows with a blank address are skipped; for example three ticked rows
                    // where one has no e-mail give two addresses.
                    if (!String.IsNullOrEmpty(email))
                        checkedEmailIds.Add(email);
                }
            }
            if (checkedEmailIds.Count == 0)
            {
                MessageBox.Show("Select at least one record with an email address");
                return;
            }
            frmEmail frmEmail = new frmEmail();
            frmEmail.setUserId(userId);
            frmEmail.setFromTextbox(username);
            // All addresses go on one To line, comma separated, so a single mail goes to every
            // recipient.
            frmEmail.setToTextbox(String.Join(",", checkedEmailIds));
            frmEmail.setSentBy(userId);
            frmEmail.ShowDialog();
        }
        #endregion

        #region record view sections
        /// <summary>
        /// Shows the module-information sections a record kind fills and hides the others; the
        /// header always shows.
        /// </summary>
        private void showSections(string title, bool address, bool description, bool price, bool stock,
            bool lineItems, bool terms, bool comments, bool recurring)
        {
            // The header and module information always show; every other section follows its flag,
            // so one call resets whatever the previous record kind showed.
            tlpHeader.Visible = true;
            lblModule.Text = title + " Information";
            lblModule.Visible = true;
            tlpModuleInfo.Visible = true;
            lblAddress.Visible = address;
            tlpAddressInfo.Visible = address;
            lblDescription.Visible = description;
            tlpDescriptionInfo.Visible = description;
            lblPriceInfo.Visible = price;
            tlpPriceInfo.Visible = price;
            lblStockInfo.Visible = stock;
            tlpStockInfo.Visible = stock;
            lblProductDetails.Visible = lineItems;
            flpProductDetails.Visible = lineItems;
            pnlTotals.Visible = lineItems;
            lblTermsAndConditions.Visible = terms;
            tlpTermsAndConditions.Visible = terms;
            // Solution information is always hidden here, including for Solution records.
            lblSolutionInfo.Visible = false;
            tlpSolutionInfo.Visible = false;
            lblCommentInfo.Visible = comments;
            tlpCommentInfo.Visible = comments;
            lblRecurringRange.Visible = recurring;
            // Issue Credits shows only when the title is exactly "Account".
            btnIssueCredits.Visible = title.Equals("Account");
        }

        /// <summary>
        /// Argument order is address, description, price, stock, line items, terms, comments,
        /// recurring; Lead, Account, Contact and Vendor show address and description only.
        /// </summary>
        private void showLeadFields() { showSections("Lead", true, true, false, false, false, false, false, false); }
        private void showAccountFields() { showSections("Account", true, true, false, false, false, false, false, false); }
        private void showContactFields() { showSections("Contact", true, true, false, false, false, false, false, false); }
        private void showVendorFields() { showSections("Vendor", true, true, false, false, false, false, false, false); }
        /// <summary>
        /// Quotes and orders add line items (with totals) and terms and conditions.
        /// </summary>
        private void showQuoteFields() { showSections("Quote", true, true, false, false, true, true, false, false); }
        private void showSalesOrderFields() { showSections("Sales Order", true, true, false, false, true, true, false, false); }
        private void showPurchaseOrderFields() { showSections("Purchase Order", true, true, false, false, true, true, false, false); }

        private void showInvoiceFields()
        {
            showSections("Invoice", true, true, false, false, true, true, false, false);
            // Invoices show the same sections as orders and also the refund items panel, which
            // showSections does not manage, so it is set after it.
            flpRefundItems.Visible = true;
        }

        private void showOpportunityFields() { showSections("Opportunity", false, true, false, false, false, false, false, false); }
        private void showSolutionFields() { showSections("Solution", false, true, false, false, false, false, false, false); }
        /// <summary>
        /// Cases are the only kind that shows the comment section.
        /// </summary>
        private void showCaseFields() { showSections("Case", false, true, false, false, false, false, true, false); }
        private void showProductFields() { showSections("Product", false, true, true, true, false, false, false, false); }
        /// <summary>
        /// Tasks and events show the recurring range label.
        /// </summary>
        private void showTaskFields() { showSections("Task", false, true, false, false, false, false, false, true); }
        private void showEventFields() { showSections("Event", false, true, false, false, false, false, false, true); }
        private void showCallFields() { showSections("Call", false, false, false, false, false, false, false, false); }
        private void showExpenseFields() { showSections("Expense", false, false, false, false, false, false, false, false); }
        private void showCampaignFields() { showSections("Campaign", false, true, false, false, false, false, false, false); }

        private void setOrganizeContextMenu(string text)
        {
            organizeViewToolStripMenuItem.Text = text;
        }

        /// <summary>
        /// Puts the account's related sections right after the module information, in the order
        /// chosen in Organize Account View (showAccountPanels has set which of them show).
        /// </summary>
        private void organizeAccountView()
        {
            // Maps each name stored by Organize Account View to its panel; names in the setting
            // that are not listed here are skipped.
            Dictionary<string, Control> sections = new Dictionary<string, Control>();
            sections["Notes"] = flpNotes;
            sections["Attachments"] = flpAttachments;
            sections["Opportunities"] = flpOpportunities;
            sections["Contacts"] = flpContacts;
            sections["Products"] = flpProducts;
            sections["Open Activities"] = flpOpenActivities;
            sections["Closed Activities"] = flpClosedActivities;
            sections["Quotes"] = flpQuotes;
            sections["Sales Orders"] = flpSalesOrders;
            sections["Invoices"] = flpInvoices;
            sections["Member Accounts"] = flpMemberAccounts;
            sections["Cases"] = flpCases;

            // Sections are placed starting right after flowLayoutPanel2. For example, with
            // flowLayoutPanel2 at index 3 and a setting of Cases then Notes, Cases moves to 4 and
            // Notes to 5, while sections not named in the setting keep their relative order after
            // them.
            int index = flpViewMain.Controls.GetChildIndex(flowLayoutPanel2) + 1;
            // Layout is suspended so the panel lays out once after all moves, not once per
            // SetChildIndex.
            flpViewMain.SuspendLayout();
            foreach (string name in ModuleViewSettings.Default.AccountSelected)
            {
                if (sections.ContainsKey(name))
                    flpViewMain.Controls.SetChildIndex(sections[name], index++);
            }
            flpViewMain.ResumeLayout();
        }

        /// <summary>
        /// Campaign view: header, module and description like the other populate methods.
        /// </summary>
        private void populateCampaignFields(long id)
        {
            SqlDataReader dr = sqlDataReader(DbQueries.QUERY_GET_CAMPAIGN, id);
            // A null reader means the query failed and was already reported; the view is left
            // unchanged.
            if (dr == null) return;
            try
            {
                // With no row the finally block still closes the reader and conn, but
                // showCampaignFields is not reached.
                if (!dr.Read()) return;
                string module = "Campaign";
                // The data type names are stored in each FieldValueKey with the field's value.
                string alpha = DataTypes.Alphanumeric.ToString();
                string numeric = DataTypes.Numeric.ToString();
                string whole = DataTypes.WholeNumber.ToString();
                // label numbers the caption controls and index numbers the FieldValueKeys; both
                // run on across header, module information and description, so every caption and
                // key gets its own number.
                int label = 0;
                int index = 0;
                string fieldValue;
                List<Control> header = new List<Control>();
                List<Control> info = new List<Control>();

                // Column 2 is the campaign name, shown as the record's title.
                lblName.Text = DataReaderUtils.GetStringOrNull(dr, 2);

                // header: owner, type, status, start and end date
                for (int pass = 0; pass < 2; pass++)
                {
                    List<Control> target = pass == 0 ? header : info;

                    fieldValue = DataReaderUtils.GetStringOrNull(dr, 1);
                    FieldValueKey fvkOwner = new FieldValueKey(index++, id, module, Campaign.CampaignOwner.ToString(), fieldValue, alpha);
                    FieldValueLinkControl fvOwner = new FieldValueLinkControl(fvkOwner);
                    fvOwner.setFieldName(Campaign.CampaignOwner.ToString());
                    fvOwner.setFieldValueLink(fieldValue);
                    fvOwner.setModule(ModuleLink.UserAccount.ToString());
                    // Column 16 is the user id the owner link opens.
                    fvOwner.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 16));
                    // Every field control is registered in fieldValueControls under its key, so
                    // the edit handlers can find it again.
                    fieldValueControls[fvkOwner.getKey()] = fvOwner;
                    registerHeaderLinkEvents(fvOwner);
                    addField(target, label++, "Campaign Owner", fvOwner);

                    // The name is added only in the second pass, so it appears in module
                    // information but not in the header.
                    if (pass == 1)
                    {
                        fieldValue = DataReaderUtils.GetStringOrNull(dr, 2);
                        FieldValueKey fvkName = new FieldValueKey(index++, id, module, Campaign.CampaignName.ToString(), fieldValue, alpha);
                        FieldValueEditableControl fvName = new FieldValueEditableControl(fvkName);
                        fvName.setFieldName(Campaign.CampaignName.ToString());
                        fvName.setFieldValueLabel(fieldValue);
                        fvName.setRequired(true);
                        fieldValueControls[fvkName.getKey()] = fvName;
                        registerHeaderEditableEvents(fvName);
                        FieldNameLabelControl fnName = addField(target, label++, "*Campaign Name", fvName);
                        fnName.setRequired(true);
                    }

                    fieldValue = DataReaderUtils.GetStringOrNull(dr, 3);
                    // Type and status use the combo control filled from the campaign item lists
                    // and are keyed as whole numbers.
                    FieldValueKey fvkType = new FieldValueKey(index++, id, module, Campaign.Type.ToString(), fieldValue, whole);
                    FieldValueEditableControl2 fvType = new FieldValueEditableControl2(fvkType);
                    fvType.populateCombo(EditTableUtils.getCampaignTypeItems());
                    fvType.setFieldName(Campaign.Type.ToString());
                    fvType.setFieldValueLabel(fieldValue);
                    fieldValueControls[fvkType.getKey()] = fvType;
                    registerHeaderEditableEvents2(fvType);
                    addField(target, label++, "Type", fvType);

                    fieldValue = DataReaderUtils.GetStringOrNull(dr, 4);
                    FieldValueKey fvkStatus = new FieldValueKey(index++, id, module, Campaign.Status.ToString(), fieldValue, whole);
                    FieldValueEditableControl2 fvStatus = new FieldValueEditableControl2(fvkStatus);
                    fvStatus.populateCombo(EditTableUtils.getCampaignStatusItems());
                    fvStatus.setFieldName(Campaign.Status.ToString());
                    fvStatus.setFieldValueLabel(fieldValue);
                    fieldValueControls[fvkStatus.getKey()] = fvStatus;
                    registerHeaderEditableEvents2(fvStatus);
                    addField(target, label++, "Status", fvStatus);

                    // Dates come from columns 5 and 6 and use the date control.
                    fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 5);
                    FieldValueKey fvkStart = new FieldValueKey(index++, id, module, Campaign.StartDate.ToString(), fieldValue, alpha);
                    FieldValueEditableControl5 fvStart = new FieldValueEditableControl5(fvkStart);
                    fvStart.setFieldName(Campaign.StartDate.ToString());
                    fvStart.setFieldValueLabel(fieldValue);
                    fieldValueControls[fvkStart.getKey()] = fvStart;
                    registerHeaderEditableEvents5(fvStart);
                    addField(target, label++, "Start Date", fvStart);

                    fieldValue = DataReaderUtils.GetDateTimeOrNull(dr, 6);
                    FieldValueKey fvkEnd = new FieldValueKey(index++, id, module, Campaign.EndDate.ToString(), fieldValue, alpha);
                    FieldValueEditableControl5 fvEnd = new FieldValueEditableControl5(fvkEnd);
                    fvEnd.setFieldName(Campaign.EndDate.ToString());
                    fvEnd.setFieldValueLabel(fieldValue);
                    fieldValueControls[fvkEnd.getKey()] = fvEnd;
                    registerHeaderEditableEvents5(fvEnd);
                    addField(target, label++, "End Date", fvEnd);
                }

                // module information: the figures, then created/modified
                Campaign[] figures = { Campaign.ExpectedRevenue, Campaign.BudgetedCost, Campaign.ActualCost, Campaign.ExpectedResponse, Campaign.NumSent };
                string[] captions = { "Expected Revenue", "Budgeted Cost", "Actual Cost", "Expected Response", "Num Sent" };
                for (int i = 0; i < figures.Length; i++)
                {
                    // The first three (revenue and costs) are read as decimals and typed numeric;
                    // the last two are read raw, with DBNull turned into null, and typed whole
                    // number.
                    fieldValue = i < 3 ? DataReaderUtils.GetDecimalOrNull(dr, 7 + i) : Convert.ToString(dr.GetValue(7 + i) is DBNull ? null : dr.GetValue(7 + i));
                    FieldValueKey fvk = new FieldValueKey(index++, id, module, figures[i].ToString(), fieldValue, i < 3 ? numeric : whole);
                    FieldValueEditableControl fv = new FieldValueEditableControl(fvk);
                    fv.setFieldName(figures[i].ToString());
                    fv.setFieldValueLabel(fieldValue);
                    fieldValueControls[fvk.getKey()] = fv;
                    registerHeaderEditableEvents(fv);
                    addField(info, label++, captions[i], fv);
                }

                // Created By links to the name in column 1 and the user id in column 16 (the same
                // columns as the owner) with the creation time from column 13.
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 1);
                FieldValueKey fvkCreated = new FieldValueKey(index++, id, module, Campaign.Created.ToString(), fieldValue, alpha);
                FieldValueLinkAndLabelControl fvCreated = new FieldValueLinkAndLabelControl(fvkCreated);
                fvCreated.setFieldName(Campaign.Created.ToString());
                fvCreated.setFieldValueLink(fieldValue);
                fvCreated.setFieldValueLabel(DataReaderUtils.GetDateTimeOrNull(dr, 13));
                fvCreated.setModule(ModuleLink.UserAccount.ToString());
                fvCreated.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 16));
                fieldValueControls[fvkCreated.getKey()] = fvCreated;
                registerHeaderLinkAndLabelEvents(fvCreated);
                addField(info, label++, "Created By", fvCreated);

                // Modified By uses the name in column 15, the time in column 14 and the user id in
                // column 17.
                fieldValue = DataReaderUtils.GetStringOrNull(dr, 15);
                FieldValueKey fvkModified = new FieldValueKey(index++, id, module, Campaign.Modified.ToString(), fieldValue, alpha);
                FieldValueLinkAndLabelControl fvModified = new FieldValueLinkAndLabelControl(fvkModified);
                fvModified.setFieldName(Campaign.Modified.ToString());
                fvModified.setFieldValueLink(fieldValue);
                fvModified.setFieldValueLabel(DataReaderUtils.GetDateTimeOrNull(dr, 14));
                fvModified.setModule(ModuleLink.UserAccount.ToString());
                fvModified.setModuleId(DataReaderUtils.GetInt32OrNull(dr, 17));
                fieldValueControls[fvkModified.getKey()] = fvModified;
                registerHeaderLinkAndLabelEvents(fvModified);
                addField(info, label++, "Modified By", fvModified);

                fieldValue = DataReaderUtils.GetStringOrNull(dr, 12);
                FieldValueKey fvkDescription = new FieldValueKey(index++, id, module, Campaign.Description.ToString(), fieldValue, alpha);
                FieldValueEditableControl fvDescription = new FieldValueEditableControl(fvkDescription);
                fvDescription.setFieldName(Campaign.Description.ToString());
                fvDescription.setFieldValueLabel(fieldValue);
                fieldValueControls[fvkDescription.getKey()] = fvDescription;
                registerHeaderEditableEvents(fvDescription);
                // The description goes into its own list because it fills a separate section.
                List<Control> description = new List<Control>();
                addField(description, label++, "Description", fvDescription);

                // Each section is cleared before the new controls go in, so nothing from the
                // previously viewed record remains; the address section is cleared and left empty
                // because a campaign has none.
                tlpHeader.Controls.Clear();
                tlpHeader.Controls.AddRange(header.ToArray());
                tlpModuleInfo.Controls.Clear();
                tlpModuleInfo.Controls.AddRange(info.ToArray());
                tlpAddressInfo.Controls.Clear();
                tlpDescriptionInfo.Controls.Clear();
                tlpDescriptionInfo.Controls.AddRange(description.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after an early return too, closing the reader and the conn that
                // sqlDataReader left open.
                dr.Close();
                conn.Close();
            }
            // Runs after a caught exception as well, so the sections are shown even if only some
            // fields were built.
            showCampaignFields();
        }

        /// <summary>
        /// Adds a caption control numbered by label and then the value control, so each field fills
        /// two consecutive cells of the table it lands in; returns the caption so the caller can
        /// mark it required.
        /// </summary>
        private FieldNameLabelControl addField(List<Control> target, int label, string caption, Control value)
        {
            FieldNameLabelControl name = new FieldNameLabelControl(label);
            name.setFieldNameLabel(caption);
            target.Add(name);
            target.Add(value);
            return name;
        }
        #endregion

        #region e-mail from the record view
        private void sendEmailWorplaceItem(string email)
        {
            // Both entry points share one path, so mail from the list's record and from the view
            // behave alike.
            openEmailForRecord(email);
        }

        private void sendEmailWorplaceItem_ForView(string email)
        {
            openEmailForRecord(email);
        }

        private void openEmailForRecord(string email)
        {
            frmEmail frmEmail = new frmEmail();
            frmEmail.setUserId(userId);
            frmEmail.setFromTextbox(username);
            frmEmail.setToTextbox(email);
            // Module and module id attach the mail to the record now viewed.
            frmEmail.setModule(WORKPLACE_STATE);
            frmEmail.setModuleId(moduleId);
            frmEmail.setSentBy(userId);
            // On a successful send the handler reloads the record's e-mail section.
            frmEmail.SendClicked += HandleRecordEmailSend_Clicked;
            frmEmail.ShowDialog();
        }

        private void HandleRecordEmailSend_Clicked(bool status)
        {
            // A false status means the mail was not sent, so the e-mail list stays as it is.
            if (status)
                populateEmailsData(WORKPLACE_STATE, moduleId);
        }
        #endregion

        #region payments, refunds, receipts
        /// <summary>
        /// Issues the refund of the invoice's pending refund lines (IsRefundIssued = 0) and logs it.
        /// </summary>
        private void linkIssueRefundAmount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The invoice number is the record id in the view.
            long invoiceNumber = moduleId;
            // When a further refund is allowed and the invoice is eligible, the user first picks a
            // line to make pending; if that step fails or is cancelled nothing is issued. With no
            // refundable lines addRefundLine returns true and the pending lines are still issued.
            if (EditTableUtils.isNextRefundAllowed(invoiceNumber) && EditTableUtils.isEligibleForRefund(invoiceNumber) && !addRefundLine(invoiceNumber))
                return;
            double amount = 0;
            // Collects one LineItemId element per pending line, later wrapped in
            // RefundedLineItems.
            string xml = "";
            SqlConnection refundConn = CrmDatabase.GetConnection();
            try
            {
                refundConn.Open();
                SqlCommand cmd = new SqlCommand("select LineItemId, LineTotal from RefundLineItem where IsRefundIssued = 0 and InvoiceNumber = @InvoiceNumber", refundConn);
                cmd.Parameters.AddWithValue("@InvoiceNumber", invoiceNumber);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    xml += "<LineItemId>" + DataReaderUtils.GetInt32OrNull(dr, 0) + "</LineItemId>";
                    // The refund amount is the sum of the pending LineTotals; for example 60.00
                    // and 15.50 give 75.5.
                    amount += Convert.ToDouble(DataReaderUtils.GetDecimalOrNull(dr, 1));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                refundConn.Close();
            }

            // An empty list means no pending refund line exists, so nothing is recorded.
            if (xml.Length == 0)
            {
                MessageBox.Show("There are no refund items to issue for this invoice.");
                return;
            }
            // The user picks the payment method from the list; Cancel returns null and ends the
            // refund.
            string method = promptForValue("Issue Refund", "Refund of " + amount + " paid by:", EditTableUtils.getPaymentMethodItems());
            if (String.IsNullOrEmpty(method)) return;

            if (EditTableUtils.addRefundHistory(invoiceNumber, amount, "<RefundedLineItems>" + xml + "</RefundedLineItems>", method))
            {
                // Cash and Check each have their own activity text; any other method is logged as
                // a credit. The text is formatted with the amount and the invoice number.
                string details = method.Equals("Cash") ? DetailStrings.DETAILS_REFUNDED_AS_CASH_PAID_ISSUED
                    : method.Equals("Check") ? DetailStrings.DETAILS_REFUNDED_AS_CHECK_PAID_ISSUED
                    : DetailStrings.DETAILS_REFUNDED_AS_CREDIT_ISSUED;
                EditTableUtils.addInvoiceActivity(invoiceNumber, string.Format(details, amount, invoiceNumber), Constants.USERID);
                // The invoice view is rebuilt so its refund history and activity show the new
                // refund.
                viewWorplaceItem("Invoice", invoiceNumber, activityType);
            }
        }

        /// <summary>
        /// With no refund line pending, the user picks the paid invoice's line to refund: it becomes a pending
        /// RefundLineItem (keyed by the invoice line) for its whole refundable quantity at what was charged for it.
        /// </summary>
        private bool addRefundLine(long invoiceNumber)
        {
            List<string> lines = new List<string>();
            SqlConnection lineConn = CrmDatabase.GetConnection();
            try
            {
                lineConn.Open();
                SqlCommand cmd = new SqlCommand("select ili.LineItemId, p.ProductName, ili.QuantityAvailableForRefund from InvoiceLineItem ili " +
                    "inner join Product p on ili.ProductId = p.ProductId where ili.QuantityAvailableForRefund > 0 and ili.InvoiceNumber = @InvoiceNumber", lineConn);
                cmd.Parameters.AddWithValue("@InvoiceNumber", invoiceNumber);
                SqlDataReader dr = cmd.ExecuteReader();
                // Each choice reads "id - product x quantity"; the id comes first so it can be
                // split off after selection.
                while (dr.Read())
                    lines.Add(DataReaderUtils.GetInt64OrNull(dr, 0) + " - " + DataReaderUtils.GetStringOrNull(dr, 1) + " x " + DataReaderUtils.GetInt32OrNull(dr, 2));
                dr.Close();
                string line = lines.Count == 0 ? null : promptForValue("Issue Refund", "Line to refund:", lines);
                // With no refundable line there is no prompt and true is returned so the caller
                // carries on; a cancelled prompt returns false.
                if (String.IsNullOrEmpty(line)) return lines.Count == 0;
                // The pending line copies the invoice line for its whole refundable quantity and
                // prorates net total and tax, rounded to 2 places: net 90.00 on 3 units with 2
                // refundable gives 60.00, tax 9.00 gives 6.00. The second statement then zeroes
                // the line's refundable quantity so it is not offered again; the insert must run
                // first because it reads that quantity.
                string[] statements = {
                    "insert into RefundLineItem (LineItemId, InvoiceNumber, ProductId, ProductName, QuantityToRefund, ListPrice, LineTotal, Tax, IsRefundIssued) " +
                    "select ili.LineItemId, ili.InvoiceNumber, ili.ProductId, p.ProductName, ili.QuantityAvailableForRefund, ili.ListPrice, " +
                    "ROUND(ili.NetTotal * ili.QuantityAvailableForRefund / ili.Quantity, 2), ROUND(ili.Tax * ili.QuantityAvailableForRefund / ili.Quantity, 2), 0 " +
                    "from InvoiceLineItem ili inner join Product p on ili.ProductId = p.ProductId where ili.LineItemId = @LineItemId",
                    "update InvoiceLineItem set QuantityAvailableForRefund = 0 where LineItemId = @LineItemId" };
                foreach (string sql in statements)
                {
                    cmd = new SqlCommand(sql, lineConn);
                    // The text before the first space of the chosen entry is the line item id.
                    cmd.Parameters.AddWithValue("@LineItemId", Convert.ToInt64(line.Split(' ')[0]));
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            finally
            {
                lineConn.Close();
            }
        }

        /// <summary>
        /// Refund history grid: column 0 prints the refund receipt.
        /// </summary>
        private void dgvRefundHistory_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0) return;
            // Column 1 holds the refund number.
            long refundNumber = Convert.ToInt64(dgvRefundHistory.Rows[e.RowIndex].Cells[1].Value.ToString());
            if (MessageBox.Show(DetailStrings.ALERT_REFUND_RECEIPT, "Refund Receipt", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            IssueRefund refund = EditTableUtils.getIssuedRefundByRefundNumber(refundNumber);
            // The PDF helper is created on first use and kept for later receipts.
            if (pdf == null) pdf = new PdfUtils();
            pdf.setSpecifiedRefundDate(refund.getRefundDate());
            pdf.setSpecifiedRefundAmount(refund.getRefundAmount());
            pdf.setSpecifiedRefundIssuedBy(refund.getRefundIssuedBy());
            pdf.setSpecifiedRefundPaymentMethod(refund.getRefundPaymentMethod());
            pdf.setSpecifiedRefundLineItems(refund.getRefundLineItems());
            string fileName = "RefundReceipt_" + refundNumber;
            pdf.generateSpecifiedRefundReceipt(fileName, false);
            Process process = new Process();
            // Opens the receipt as InvoicePath plus the file name and .pdf, through the shell so
            // the system's PDF viewer shows it.
            process.StartInfo.FileName = Properties.Settings.Default.InvoicePath + fileName + ".pdf";
            process.StartInfo.UseShellExecute = true;
            ShellOpen.Start(process);
        }

        /// <summary>
        /// The expense history grid holds only text (date, description); nothing opens from it.
        /// </summary>
        private void dgvExpenseHistory_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Stores an image as the expense's receipt (an attachment of the expense) and shows it.
        /// </summary>
        private void btnAttachReceipt_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Images|*.jpg;*.jpeg;*.png;*.gif;*.bmp|All files|*.*";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // uploadExpenseFile returns the new attachment id; zero or less means the upload did
            // not happen and nothing else is changed.
            int attachmentId = uploadExpenseFile(moduleId, dialog.FileName, Constants.USERID);
            if (attachmentId <= 0)
            {
                MessageBox.Show("The receipt was not attached");
                return;
            }
            EditTableUtils.setReceiptAttachmentIdByExpenseNumber(moduleId, attachmentId);
            EditTableUtils.addExpenseHistory(moduleId, "Receipt Attached");
            // Set before loadReceiptImage, which reads this field to find the image.
            receiptAttachmentId = attachmentId;
            loadReceiptImage();
            // The attachments and history sections are reloaded so they show the new receipt and
            // the Receipt Attached entry.
            populateExpenseAttachments(moduleId);
            populateExpenseHistoryData(moduleId);
        }

        private void loadReceiptImage()
        {
            // The previous image is disposed before it is dropped, so its memory is released even
            // when no new receipt loads.
            if (picReceipt.Image != null)
            {
                picReceipt.Image.Dispose();
                picReceipt.Image = null;
            }
            // Zero means the expense has no receipt, so the box stays empty.
            if (receiptAttachmentId == 0) return;
            string fileName = EditTableUtils.downloadReceiptToDefaultFolder(receiptAttachmentId);
            // An empty name means the download gave nothing to show.
            if (String.IsNullOrEmpty(fileName)) return;
            try
            {
                // A copy in memory, so the file is not kept locked.
                using (Image image = Image.FromFile(Path.Combine(Properties.Settings.Default.ExpensePath, fileName)))
                    picReceipt.Image = new Bitmap(image);
            }
            catch (Exception ex)
            {
                // A file that cannot be read as an image only leaves the box empty; the error goes
                // to the console, not to the user.
                Console.WriteLine(ex.Message);
            }
        }

        private void expenseCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing null choices gives a free-text box of up to 150 characters; an empty or
            // cancelled entry adds nothing.
            string category = promptForValue("Expense Category", "New expense category:", null);
            if (String.IsNullOrEmpty(category)) return;
            SqlConnection categoryConn = CrmDatabase.GetConnection();
            try
            {
                categoryConn.Open();
                SqlCommand cmd = new SqlCommand("insert into ExpenseCategory (Category) values (@Category)", categoryConn);
                cmd.Parameters.AddWithValue("@Category", category);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                categoryConn.Close();
            }
            // When an expense record is open, it is re-opened so its view is rebuilt after the new
            // category is added; a list is left as it is.
            if (WORKPLACE_STATE.Equals("Expense") && !Constants.IS_GRID_VIEW)
                viewWorplaceItem(WORKPLACE_STATE, moduleId, activityType);
        }

        /// <summary>
        /// A small modal prompt: a drop-down of choices, or a text box when choices is null.
        /// Returns null on Cancel.
        /// </summary>
        private string promptForValue(string title, string caption, List<string> choices)
        {
            // Built in code each time and disposed before returning; the OK and Cancel buttons set
            // DialogResult, and Enter and Esc map to them.
            Form prompt = new Form();
            prompt.Text = title;
            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.StartPosition = FormStartPosition.CenterParent;
            prompt.MinimizeBox = false;
            prompt.MaximizeBox = false;
            prompt.ClientSize = new Size(320, 100);
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.SetBounds(10, 10, 300, 16);
            Control input;
            if (choices != null)
            {
                ComboBox cbo = new ComboBox();
                cbo.DropDownStyle = ComboBoxStyle.DropDownList;
                cbo.Items.AddRange(choices.ToArray());
                // The first choice is preselected; with an empty list nothing is selected, the
                // text is empty and callers treat that like Cancel.
                if (cbo.Items.Count > 0) cbo.SelectedIndex = 0;
                input = cbo;
            }
            else
            {
                TextBox txt = new TextBox();
                txt.MaxLength = 150;
                input = txt;
            }
            input.SetBounds(10, 32, 300, 20);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(154, 66, 75, 23);
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(235, 66, 75, 23);
            prompt.Controls.AddRange(new Control[] { lbl, input, ok, cancel });
            prompt.AcceptButton = ok;
            prompt.CancelButton = cancel;
            // The shown text is trimmed, so a value of only spaces comes back empty.
            string value = prompt.ShowDialog(this) == DialogResult.OK ? input.Text.Trim() : null;
            prompt.Dispose();
            return value;
        }
        #endregion

        #region attachments menu
        private void contextMenuAttachment_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nothing to act on until a row of the attachments grid has been clicked.
            e.Cancel = currentAttachmentId == 0;
        }

        // Download and View are carried out by contextMenuAttachment_ItemClicked, which the menu
        // raises for both items; doing it here as well would download twice.
        private void menuItemDownload_Click(object sender, EventArgs e)
        {
        }

        private void menuItemView_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region dashboards
        private void dashboardsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDashboards frmDash = new frmDashboards();
            frmDash.ShowDialog();
        }

        private void cboDashboards_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remembered for btnAddComponent_Click, which adds the component to this dashboard.
            dashboardName = cboDashboards.Text;
        }

        private void btnAddComponent_Click(object sender, EventArgs e)
        {
            frmComponent fm = new frmComponent();
            // An empty component type is passed, with the dashboard chosen in the combo.
            fm.setComponentType("");
            fm.setDashboardName(dashboardName);
            fm.ShowDialog();
        }

        private void btnSetAsDefault_Click(object sender, EventArgs e)
        {
            // Stored in the user settings and saved at once, so it stays after the application
            // restarts.
            Properties.Settings.Default.DefaultDashboard = cboDashboards.Text;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region tools menu, session, timers
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Opens the custom-field editor for a new Product field.
            frmCustomField frmCF = new frmCustomField();
            frmCF.setModule("Product");
            frmCF.setNew(true);
            frmCF.SaveClicked += new frmCustomField.SaveClickHandler(HandleCustomFieldSaveClicked);
            frmCF.ShowDialog();
        }

        private void HandleCustomFieldSaveClicked()
        {
            // The products list shows the custom fields as columns.
            if (WORKPLACE_STATE.Equals("Product") && Constants.IS_GRID_VIEW)
                showProducts();
        }

        private void logoffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The user is marked logged off and the timers stop before the login form shows, so no
            // alert, notice or ad tick runs with no user signed in.
            EditTableUtils.setLoggedOffByUserId(userId);
            timerMessage.Stop();
            timerAds.Stop();
            timerAlert.Stop();
            showGridViewPanel();
            hideCalendarPanel();
            // The grid is emptied so the previous user's list is not visible behind the login
            // form.
            dataGridMain.DataSource = null;
            frmLogin = new frmLogin();
            frmLogin.LoginClicked += new frmLogin.LoginClickHandler(HandleLogin_Clicked);
            frmLogin.CancelClicked += new frmLogin.CancelClickHandler(HandleCancel_Clicked);
            frmLogin.ShowDialog();
            // The login form is disposed once its dialog closes; the login and cancel handlers do
            // their work while it is open.
            frmLogin.Dispose();
        }

        private void frmCRM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A userId of 0 skips the log-off update.
            if (userId != 0)
                EditTableUtils.setLoggedOffByUserId(userId);
        }

        /// <summary>
        /// Shows the reminder dialog when the signed-in user has unread event alerts.
        /// </summary>
        private void timerAlert_Tick(object sender, EventArgs e)
        {
            // No reminder is shown when no user id is set or when either the all-alerts or
            // event-alerts setting is off.
            if (Constants.USERID == 0 || !Properties.Settings.Default.AllAlerts || !Properties.Settings.Default.EventAlerts)
                return;
            // Not reopened while already visible, so ticks do not stack reminders; the days-before
            // setting sets how far ahead events count.
            if (!frmAlertDialog.Visible)
                frmAlertDialog.showAlerts(Convert.ToInt32(Properties.Settings.Default.EventAlertsDaysBefore));
        }

        private void timerMessage_Tick(object sender, EventArgs e)
        {
            displayMessage();
        }

        /// <summary>
        /// Rotates the ad images one slot.
        /// </summary>
        private void timerAds_Tick(object sender, EventArgs e)
        {
            // Moves each image one slot to the left and the first to the last: A B C D becomes B C
            // D A.
            Image first = picSlot1.Image;
            picSlot1.Image = picSlot2.Image;
            picSlot2.Image = picSlot3.Image;
            picSlot3.Image = picSlot4.Image;
            picSlot4.Image = first;
        }

        private void fitAdImagesToSize()
        {
            foreach (PictureBox slot in new PictureBox[] { picSlot1, picSlot2, picSlot3, picSlot4 })
            {
                // All four slots take the fixed ad size and stretch their image to fill it.
                slot.Size = new Size(Constants.AD_IMAGE_WIDTH, Constants.AD_IMAGE_HEIGHT);
                slot.SizeMode = PictureBoxSizeMode.StretchImage;
            }
        }

        private void displayAds()
        {
            // When the profile's show-ads flag is off the whole strip hides and no images load.
            if (!EditTableUtils.getPrimaryUserShowAdsFlag_UserprofileDB())
            {
                flpAds.Visible = false;
                return;
            }
            PictureBox[] slots = { picSlot1, picSlot2, picSlot3, picSlot4 };
            for (int i = 0; i < slots.Length; i++)
            {
                // Ads are fetched by position 1 to 4; a missing image leaves its slot empty.
                byte[] blob = EditTableUtils.adImageBlob(i + 1);
                slots[i].Image = blob == null ? null : EditTableUtils.ByteToImage(blob);
            }
            flpAds.Visible = true;
        }

        /// <summary>
        /// The vendor's notice for this client, in the red line at the top; blank when none is on.
        /// </summary>
        private void displayMessage()
        {
            String message = EditTableUtils.getMessageByClient();
            // With no notice the line is blanked instead of keeping the previous text.
            lblCommonMessage.Text = message ?? "";
            // Brought to the front so the notice is not hidden under other controls.
            lblCommonMessage.BringToFront();
        }
        #endregion
    }
}
