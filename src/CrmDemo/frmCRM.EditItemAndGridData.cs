/*
 * Switches the main CRM form between business modules and fills the shared grid from paged search
 * stored procedures. A toolbar or button handler calls a module's show method. That method sets
 * WORKPLACE_STATE to the module name, rebuilds that module's DataTable columns, runs the module's
 * search procedure with the trimmed search text, binds the table to dataGridMain and shows the
 * grid panel. Edit requests read WORKPLACE_STATE to choose an edit dialog, pass it the record id,
 * and wire its SaveClicked to the same show method so a save reloads the grid. The data methods
 * share the form fields conn, keyword, offset, pageSize and totalSearchCount, and each fills the
 * table its header method has just created, so headers must be built first.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;

using CrmDemo.DataModel;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        #region " Submethods for Toolstrip menu "
        ///////////////////////////////////////////////////////////
        // Activities
        /////////////////////////////////////////////////////////
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Opens the Activities grid. Unlike the other module handlers here it shows the
            // activity controls and hides the New button instead of showing it; the dashboard is
            // hidden and the grid-view button shown as elsewhere.
            showActivities();
            showActivityControls();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
            hideNewButton();
        }

        private void showGridViewPanel()
        {            
            // panelMain and flpViewMain are always set opposite to each other, here and in
            // showViewPanel, so only one of grid view or view panel is visible at a time. Export
            // is enabled only on this grid path. The view goes back to its top before it is
            // hidden: Mono keeps a hidden panel's sections at their scrolled offset.
            panelMain.Visible = true;
            flpViewMain.AutoScrollPosition = System.Drawing.Point.Empty;
            flpViewMain.Visible = false;
            // Each module's show method sets Constants.IS_GRID_VIEW again right after calling this
            // method, so the flag ends up true on every path shown here.
            btnExport.Enabled = true;
            Constants.IS_GRID_VIEW = true;
            
            // show/hide and or enable/disable controls
            showGridViewPanel_DelAndEdit();
        }

        /// <summary>
        /// Handles clicks inside grid cells. Column 0 is the edit link and column 1 the
        /// multi-delete checkbox. editWorplaceItem reads the record id from cell 2, which is each
        /// module DataTable's first (id) column only if exactly these two columns come before the
        /// bound ones.
        /// </summary>
        private void dataGridMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignore header row
            if (e.RowIndex == -1) return;

            // RowIndex is -1 for the header row, which is why that case returns before this
            // indexer is used.
            DataGridViewRow row = dataGridMain.Rows[e.RowIndex];

            //Edit Activity link clicked
            if (e.ColumnIndex == 0)
            {
                // The cast requires column 0 to be a link column; any other cell type raises
                // InvalidCastException here, before the edit dialog opens.
                DataGridViewLinkCell editLnkCell = (DataGridViewLinkCell)row.Cells[e.ColumnIndex];

                // editWorplaceItem works on the first selected row, not on e.RowIndex, so the
                // clicked row is edited only when it is also the selected one.
                editWorplaceItem();
                
            }

            //Multiple Delete column clicked
            else if (e.ColumnIndex == 1)
            {
                // The cast requires column 1 to be a checkbox column; another cell type throws
                // InvalidCastException.
                DataGridViewCheckBoxCell deleteCheckBoxCell 
                    = (DataGridViewCheckBoxCell)row.Cells[e.ColumnIndex];

                // A cell that has never been toggled has a null Value and counts as unchecked
                // here, so its first click sets it to true.
                bool isChecked = (deleteCheckBoxCell != null && 
                    deleteCheckBoxCell.Value != null && (bool)deleteCheckBoxCell.Value);

                // The checkbox state is flipped by hand: true becomes false, and false or null
                // becomes true. Each click inverts the stored value once.
                if (isChecked == true)
                {
                    row.Cells[e.ColumnIndex].Value = false;
                    isChecked = false;
                }
                else
                {
                    row.Cells[e.ColumnIndex].Value = true;
                    isChecked = true;
                }
            }
        }

        /// <summary>
        /// Opens the Leads grid with the New button visible, the same sequence the Quotes and
        /// Accounts handlers use.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            showLeads();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        /// <summary>
        /// Does the inverse of showGridViewPanel. It leaves Constants.IS_GRID_VIEW and btnExport as
        /// they were.
        /// </summary>
        private void showViewPanel()
        {
            panelMain.Visible = false;
            flpViewMain.Visible = true;
        }

        //////////////////////////////////////////////////////
        // Methods
        /////////////////////////////////////////////////////
        private void editWorplaceItem()
        {
            // Opens the edit dialog for the record in the first selected grid row, chosen by the
            // module in WORKPLACE_STATE.
            long editId = 0;
            string module = WORKPLACE_STATE;
            // The id comes from cell 2 of the first selected row and is parsed from its text. With
            // no selected row, SelectedRows[0] throws ArgumentOutOfRangeException. A null cell
            // value throws NullReferenceException, and non-numeric text makes Convert.ToInt64
            // throw FormatException.
            editId = Convert.ToInt64(dataGridMain.SelectedRows[0].Cells[2].Value.ToString());

            // The id goes to setModuleId before any dialog opens. editWorplaceItemFromView later
            // takes its id from the moduleId field instead of the grid.
            setModuleId(editId);

            // The case labels are compared by exact, case-sensitive string match with
            // WORKPLACE_STATE. The show methods set that value from WorkplaceItems enum names, for
            // example "Quote" by showQuotes. A value with no matching label opens nothing.
            switch (module)
            {
                case "Activity":
                    // For activities, cell 4 of the selected row holds the activity type. It is
                    // stored through setActivityType and picks one of three dialogs.
                    string editActivityType = dataGridMain.SelectedRows[0].Cells[4].Value.ToString();
                    setActivityType(editActivityType);

                    // Only "Task", "Event" and "Call" open a dialog. Any other type text,
                    // including different letter case, falls through and nothing is shown.
                    if (editActivityType.Equals("Task"))
                    {
                        frmTask frm = new frmTask();

                        frm.setEditMode(editId);
                        // SaveClicked is wired to showActivities so a save inside the dialog
                        // rebuilds the Activities grid. ShowDialog then blocks this method until
                        // the dialog closes.
                        frm.SaveClicked += new frmTask.SaveClickHandler(showActivities);
                        frm.ShowDialog();
                    }
                    else if (editActivityType.Equals("Event"))
                    {
                        frmEvent frm = new frmEvent();

                        frm.setEditMode(editId);
                        frm.SaveClicked += new frmEvent.SaveClickHandler(showActivities);
                        frm.ShowDialog();
                    }
                    else if (editActivityType.Equals("Call"))
                    {
                        frmCall frm = new frmCall();

                        frm.setEditMode(editId);
                        frm.SaveClicked += new frmCall.SaveClickHandler(showActivities);
                        frm.ShowDialog();
                    }
                    break;

                // The remaining cases follow one pattern. Create a new dialog, put it in edit mode
                // for editId, subscribe the module's show method to SaveClicked so the grid
                // reloads after a save, and show it modally. A new dialog instance is created on
                // every edit.
                case "Lead":
                    frmLead frmL = new frmLead();
                    frmL.setEditMode(editId);
                    frmL.SaveClicked += new frmLead.SaveClickHandler(showLeads);
                    frmL.ShowDialog();

                    break;

                case "Account":
                    frmAccount frmA = new frmAccount();
                    frmA.setEditMode(editId);
                    frmA.SaveClicked += new frmAccount.SaveClickHandler(showAccounts);
                    frmA.ShowDialog();

                    break;

                case "Contact":
                    frmContact frmC = new frmContact();
                    frmC.setEditMode(editId);
                    frmC.SaveClicked += new frmContact.SaveClickHandler(showContacts);
                    frmC.ShowDialog();

                    break;

                case "Campaign":
                    frmCampaign frmCa = new frmCampaign();
                    frmCa.setEditMode(editId);
                    frmCa.SaveClicked += new frmCampaign.SaveClickHandler(showCampaigns);
                    frmCa.ShowDialog();

                    break;

                case "Opportunity":
                    frmOpportunity frmO = new frmOpportunity();
                    frmO.setEditMode(editId);
                    frmO.SaveClicked += new frmOpportunity.SaveClickHandler(showOpportunities);
                    frmO.ShowDialog();

                    break;

                case "Quote":
                    frmQuote frmQ = new frmQuote();
                    frmQ.setEditMode(editId);
                    frmQ.SaveClicked += new frmQuote.SaveClickHandler(showQuotes);
                    frmQ.ShowDialog();

                    break;

                case "SalesOrder":
                    frmSalesOrder frmS = new frmSalesOrder();
                    frmS.setEditMode(editId);
                    frmS.SaveClicked += new frmSalesOrder.SaveClickHandler(showSalesOrders);
                    frmS.ShowDialog();

                    break;

                case "Invoice":
                    frmInvoice frmI = new frmInvoice();
                    frmI.setEditMode(editId);
                    frmI.SaveClicked += new frmInvoice.SaveClickHandler(showInvoices);
                    frmI.ShowDialog();
                    break;

                case "PurchaseOrder":
                    frmPurchaseOrder frmPO = new frmPurchaseOrder();
                    frmPO.setEditMode(editId);
                    frmPO.SaveClicked += new frmPurchaseOrder.SaveClickHandler(showPurchaseOrders);
                    frmPO.ShowDialog();
                    break;

                case "Vendor":
                    frmVendor frmV = new frmVendor();
                    frmV.setEditMode(editId);
                    frmV.SaveClicked += new frmVendor.SaveClickHandler(showVendors);
                    frmV.ShowDialog();
                    break;

                case "Product":
                    frmProduct frmP = new frmProduct();
                    frmP.setEditMode(editId);
                    frmP.SaveClicked += new frmProduct.SaveClickHandler(showProducts);
                    frmP.ShowDialog();
                    break;

                case "PriceBook":
                    frmPriceBook frmPB = new frmPriceBook();
                    frmPB.setEditMode(editId);
                    frmPB.SaveClicked += new frmPriceBook.SaveClickHandler(showPriceBooks);
                    frmPB.ShowDialog();
                    break;

                case "Case":
                    frmCase frmCase = new frmCase();
                    frmCase.setEditMode(editId);
                    frmCase.SaveClicked += new frmCase.SaveClickHandler(showCases);
                    frmCase.ShowDialog();
                    break;

                case "Solution":
                    frmSolution frmSolution = new frmSolution();
                    frmSolution.setEditMode(editId);
                    frmSolution.SaveClicked += new frmSolution.SaveClickHandler(showSolutions);
                    frmSolution.ShowDialog();
                    break;
                case "Expense":
                    frmExpense frme = new frmExpense();
                    frme.setEditMode(editId);
                    frme.SaveClicked += new frmExpense.SaveClickHandler(showExpenses);
                    frme.ShowDialog();
                    break;

            }
        }

        /// <summary>
        /// Opens the edit dialog from the detail view, taking the record id from the moduleId field
        /// instead of from a grid cell. Apart from that, the dispatch on WORKPLACE_STATE matches
        /// editWorplaceItem.
        /// </summary>
        private void editWorplaceItemFromView()
        {

            long editId = moduleId;
            string module = WORKPLACE_STATE;
            // In the Activity case, the activityType value read here is replaced by cell 4 of the
            // first selected grid row, so that path still needs a selected row. Other cases do not
            // use the type.
            string editActivityType = activityType;

            switch (module)
            {
                case "Activity":
                    // The type is read from the grid again and stored through setActivityType.
                    // Only "Task", "Event" or "Call" below opens a dialog.
                    editActivityType = dataGridMain.SelectedRows[0].Cells[4].Value.ToString();
                    setActivityType(editActivityType);

                    if (editActivityType.Equals("Task"))
                    {
                        frmTask frm = new frmTask();

                        frm.setEditMode(editId);
                        // As in editWorplaceItem, a save reloads the Activities grid through
                        // showActivities, and the call blocks until the modal dialog closes.
                        frm.SaveClicked += new frmTask.SaveClickHandler(showActivities);
                        frm.ShowDialog();
                    }
                    else if (editActivityType.Equals("Event"))
                    {
                        frmEvent frm = new frmEvent();
                        frm.setEditMode(editId);
                        frm.SaveClicked += new frmEvent.SaveClickHandler(showActivities);
                        frm.ShowDialog();
                    }
                    else if (editActivityType.Equals("Call"))
                    {
                        frmCall frm = new frmCall();
                        frm.setEditMode(editId);
                        frm.SaveClicked += new frmCall.SaveClickHandler(showActivities);
                        frm.ShowDialog();
                    }
                    break;

                // Each non-activity case opens the module's dialog in edit mode for moduleId and
                // reloads that module's grid when SaveClicked fires.
                case "Lead":
                    frmLead frmL = new frmLead();
                    frmL.setEditMode(editId);
                    frmL.SaveClicked += new frmLead.SaveClickHandler(showLeads);
                    frmL.ShowDialog();

                    break;

                case "Account":
                    frmAccount frmA = new frmAccount();
                    frmA.setEditMode(editId);
                    frmA.SaveClicked += new frmAccount.SaveClickHandler(showAccounts);
                    frmA.ShowDialog();

                    break;

                case "Contact":
                    frmContact frmC = new frmContact();
                    frmC.setEditMode(editId);
                    frmC.SaveClicked += new frmContact.SaveClickHandler(showContacts);
                    frmC.ShowDialog();

                    break;

                case "Campaign":
                    frmCampaign frmCa = new frmCampaign();
                    frmCa.setEditMode(editId);
                    frmCa.SaveClicked += new frmCampaign.SaveClickHandler(showCampaigns);
                    frmCa.ShowDialog();

                    break;

                case "Opportunity":
                    frmOpportunity frmO = new frmOpportunity();
                    frmO.setEditMode(editId);
                    frmO.SaveClicked += new frmOpportunity.SaveClickHandler(showOpportunities);
                    frmO.ShowDialog();

                    break;

                case "Quote":
                    frmQuote frmQ = new frmQuote();
                    frmQ.setEditMode(editId);
                    frmQ.SaveClicked += new frmQuote.SaveClickHandler(showQuotes);
                    frmQ.ShowDialog();

                    break;

                case "SalesOrder":
                    frmSalesOrder frmS = new frmSalesOrder();
                    frmS.setEditMode(editId);
                    frmS.SaveClicked += new frmSalesOrder.SaveClickHandler(showSalesOrders);
                    frmS.ShowDialog();

                    break;
                case "Invoice":
                    frmInvoice frmIn = new frmInvoice();
                    frmIn.setEditMode(editId);
                    frmIn.SaveClicked += new frmInvoice.SaveClickHandler(showInvoices);
                    frmIn.ShowDialog();

                    break;

                case "PurchaseOrder":
                    frmPurchaseOrder frmPO = new frmPurchaseOrder();
                    frmPO.setEditMode(editId);
                    frmPO.SaveClicked += new frmPurchaseOrder.SaveClickHandler(showPurchaseOrders);
                    frmPO.ShowDialog();

                    break;

                case "Vendor":
                    frmVendor frmV = new frmVendor();
                    frmV.setEditMode(editId);
                    frmV.SaveClicked += new frmVendor.SaveClickHandler(showVendors);
                    frmV.ShowDialog();

                    break;

                case "Product":
                    frmProduct frmP = new frmProduct();
                    frmP.setEditMode(editId);
                    frmP.SaveClicked += new frmProduct.SaveClickHandler(showProducts);
                    frmP.ShowDialog();

                    break;

                case "PriceBook":
                    frmPriceBook frmPB = new frmPriceBook();
                    frmPB.setEditMode(editId);
                    frmPB.SaveClicked += new frmPriceBook.SaveClickHandler(showPriceBooks);
                    frmPB.ShowDialog();

                    break;

                case "Case":
                    frmCase frmCase = new frmCase();
                    frmCase.setEditMode(editId);
                    frmCase.SaveClicked += new frmCase.SaveClickHandler(showCases);
                    frmCase.ShowDialog();

                    break;

                case "Solution":
                    frmSolution frmSolution = new frmSolution();
                    frmSolution.setEditMode(editId);
                    frmSolution.SaveClicked += new frmSolution.SaveClickHandler(showSolutions);
                    frmSolution.ShowDialog();

                    break;

                case "Expense":
                    frmExpense frme = new frmExpense();
                    frme.setEditMode(editId);
                    frme.SaveClicked += new frmExpense.SaveClickHandler(showExpenses);
                    frme.ShowDialog();

                    break;
            }
        }

        #endregion

        /// <summary>
        /// Shows the Quotes grid. WORKPLACE_STATE is set first because the edit dispatch and later
        /// handlers read it to know which module the grid holds.
        /// </summary>
        private void showQuotes()
        {
            // show modules
            WORKPLACE_STATE = WorkplaceItems.Quote.ToString();
            // Paging is reset before the query so the data load uses the offset that resetPaging
            // leaves, not one left over from another module.
            resetPaging();
            label2.Text = "Quotes";

            // populate headers and data
            populateQuoteHeaders();
            // Runs after populateQuoteHeaders, following the same header-then-data order as the
            // other modules.
            populateQuoteData();

            // Quotes hides the activity controls, the send-email control and both send-email
            // submenu items.
            hideActivityControls();
            hideSendEmail();
            hideSendEmailSubMenus();

            // show module grid view panel - "+"
            showGridViewPanel();
            // Repeats the flag that showGridViewPanel has just set.
            Constants.IS_GRID_VIEW = true;
            adminControls();

            // hide calendar 
            hideCalendarPanel();
            // Cleared after the calendar panel is hidden, so later code sees this grid as opened
            // from the toolbar and not from the calendar.
            Constants.IS_VIEWED_FROM_CALENDAR = false;
        }

        /// <summary>
        /// This button and toolStripButton2 run the same sequence, so both open the Quotes grid the
        /// same way.
        /// </summary>
        private void btnQuotes_Click(object sender, EventArgs e)
        {
            showQuotes();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        /// <summary>
        /// Hides both send-email submenu items together. showSendEmailSubMenus is the matching call
        /// that shows them again.
        /// </summary>
        private void hideSendEmailSubMenus()
        {
            this.submenuToContact.Visible = false;
            this.submenuToVendor.Visible = false;
        }

        private void showSendEmailSubMenus()
        {
            this.submenuToContact.Visible = true;
            this.submenuToVendor.Visible = true;
        }

        /// <summary>
        /// Toolbar entry for Quotes, identical to btnQuotes_Click.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            showQuotes();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        /// <summary>
        /// Shows the Accounts grid in the same order as showQuotes. Unlike Quotes and Invoices, it
        /// does not call hideSendEmailSubMenus, so those submenu items keep whatever visibility
        /// they had.
        /// </summary>
        private void showAccounts()
        {
            // show modules
            WORKPLACE_STATE = WorkplaceItems.Account.ToString();
            resetPaging();

            label2.Text = "Accounts";

            // populate headers and data
            populateAccountHeaders();
            populateAccountData();

            hideActivityControls();
            hideSendEmail();

            // show module grid view panel - "+"
            showGridViewPanel();
            Constants.IS_GRID_VIEW = true;
            adminControls();

            // hide calendar 
            hideCalendarPanel();
            Constants.IS_VIEWED_FROM_CALENDAR = false;
        }

        private void btnAccounts_Click(object sender, EventArgs e)
        {
            showAccounts();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        /// <summary>
        /// Replaces dtAccount with a new empty table on every call, which drops the previous load's
        /// rows. The id column comes first and is typed long.
        /// </summary>
        private void populateAccountHeaders()
        {
            // create column headers
            dtAccount = new DataTable("AccountId");
            dtAccount.Columns.Add(new DataColumn("AccountId", typeof(long)));
            dtAccount.Columns.Add(new DataColumn("AccountName", typeof(System.String)));
            dtAccount.Columns.Add(new DataColumn("Phone", typeof(System.String)));
            dtAccount.Columns.Add(new DataColumn("Website", typeof(System.String)));
            dtAccount.Columns.Add(new DataColumn("Receivables", typeof(System.String)));
            dtAccount.Columns.Add(new DataColumn("Unused Credits", typeof(System.String)));            
        }

        /// <summary>
        /// Builds an empty Opportunity table with six columns. Rows.Add in populateOpportunityData
        /// fills them by position, so the order here must match its argument order.
        /// </summary>
        private void populateOpportunityHeaders()
        {
            // create column headers
            dtOpportunity = new DataTable("OpportunityId");
            dtOpportunity.Columns.Add(new DataColumn("OpportunityId", typeof(long)));
            dtOpportunity.Columns.Add(new DataColumn("Opportunity Name", typeof(System.String)));
            // Amount is typed Double, while populateOpportunityData passes a string from
            // GetDecimalOrNull. The DataTable converts that string when the row is added.
            dtOpportunity.Columns.Add(new DataColumn("Amount", typeof(System.Double)));
            dtOpportunity.Columns.Add(new DataColumn("Stage", typeof(System.String)));
            dtOpportunity.Columns.Add(new DataColumn("Closing Date", typeof(System.String)));
            dtOpportunity.Columns.Add(new DataColumn("Account Name", typeof(System.String)));
        }

        /// <summary>
        /// Loads one page of opportunities into dtOpportunity and binds it to the grid.
        /// dtOpportunity must already hold the columns from populateOpportunityHeaders. The trimmed
        /// search text is stored in the shared keyword field and passed with the offset and
        /// pageSize fields to the stored procedure.
        /// </summary>
        private void populateOpportunityData()
        {
            string procName = "dbo.P_OpportunitySearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                // get connection
                conn = CrmDatabase.GetConnection();

                // create command
                SqlCommand sqlCmd = new SqlCommand(procName, conn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // create command parameters
                sqlCmd.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                sqlCmd.Parameters.Add(new SqlParameter("@offset", offset));
                sqlCmd.Parameters.Add(new SqlParameter("@page_size", pageSize));
                
                // open connection
                conn.Open();

                // call stored procedure
                SqlDataReader dataReader = sqlCmd.ExecuteReader();

                // clear datagridview rows
                int count = dataGridMain.Rows.Count;
                // Removes existing grid rows one by one from the front. count is captured first,
                // so the loop runs once per row present before the load, for example three times
                // for three rows.
                if (count > 0)
                {
                    for (int i=0; i<count; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                // create data table rows
                if (dataReader.HasRows)
                {
                    // Rows are read by column ordinal: id at 0, name 1, amount 2, stage 3, closing
                    // date 4 and account name 5. A change in the procedure's column order shifts
                    // these fields.
                    while (dataReader.Read())
                    {
                        long id_ = DataReaderUtils.GetInt64OrNull(dataReader, 0);
                        string opportunityName = DataReaderUtils.GetStringOrNull(dataReader, 1);
                        string amount = DataReaderUtils.GetDecimalOrNull(dataReader, 2);
                        string stage = DataReaderUtils.GetStringOrNull(dataReader, 3);
                        string closingDate = DataReaderUtils.GetDateTimeOrNull(dataReader, 4);
                        string accountName = DataReaderUtils.GetStringOrNull(dataReader, 5);

                        dtOpportunity.Rows.Add(id_, opportunityName, amount, stage, closingDate, accountName);
                        // Overwritten on every row, so the total read from the last row of the
                        // page is the one kept. With 10 rows it is assigned 10 times.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(dataReader, 6);
                    }
                }
                else
                {
                    // With no rows the total becomes 0, and the empty table is still bound below
                    // so the grid shows only headers.
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Opportunity");
                }
            }
            catch (Exception e)
            {
                // Any failure while connecting, running the procedure or converting a row is shown
                // in a message box. Execution then continues, and whatever rows were added before
                // the failure are bound.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    // Runs on success and on failure.
                    conn.Close();
                }
            }

            //Assign DataTable as DataSource.
            dataGridMain.DataSource = dtOpportunity;
            // Tag records which module the grid currently shows. setNavigationButtons then runs
            // after totalSearchCount has been updated.
            dataGridMain.Tag = WorkplaceItems.Opportunity;
            setNavigationButtons();
        }

        /// <summary>
        /// Builds the Contact table with five columns: id (long) followed by four strings, filled
        /// by position in populateContactData.
        /// </summary>
        private void populateContactHeaders()
        {
            // create column headers
            dtContact = new DataTable("ContactId");
            dtContact.Columns.Add(new DataColumn("ContactId", typeof(long)));
            dtContact.Columns.Add(new DataColumn("First Name", typeof(System.String)));
            dtContact.Columns.Add(new DataColumn("Last Name", typeof(System.String)));
            dtContact.Columns.Add(new DataColumn("Email", typeof(System.String)));
            dtContact.Columns.Add(new DataColumn("Phone", typeof(System.String)));
        }

        /// <summary>
        /// Loads one page of contacts with the same connect, query, clear, fill and bind sequence
        /// as populateOpportunityData, using dbo.P_ContactSearchV2.
        /// </summary>
        private void populateContactData()
        {
            string procName = "dbo.P_ContactSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                // get connection
                conn = CrmDatabase.GetConnection();

                // create command
                SqlCommand sqlCmd = new SqlCommand(procName, conn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // create command parameters
                sqlCmd.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                sqlCmd.Parameters.Add(new SqlParameter("@offset", offset));
                sqlCmd.Parameters.Add(new SqlParameter("@page_size", pageSize));
                
                // open connection
                conn.Open();

                // call stored procedure
                SqlDataReader dataReader = sqlCmd.ExecuteReader();

                // clear datagridview rows
                int count = dataGridMain.Rows.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                // create data table rows
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // The contact procedure returns more columns than the grid shows. Only
                        // ordinals 0, 6, 7, 9 and 11 are used, for id, first name, last name,
                        // email and phone.
                        long id_ = DataReaderUtils.GetInt64OrNull(dataReader, 0);
                        string firstName = DataReaderUtils.GetStringOrNull(dataReader, 6);
                        string lastName = DataReaderUtils.GetStringOrNull(dataReader, 7);
                        string email = DataReaderUtils.GetStringOrNull(dataReader, 9);
                        string phone = DataReaderUtils.GetStringOrNull(dataReader, 11);

                        dtContact.Rows.Add(id_, firstName, lastName, email, phone);
                        // The total for contacts is read from ordinal 40 and, as elsewhere, keeps
                        // the last row's value.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(dataReader, 40);
                    }

                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Contact");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Assign DataTable as DataSource.
            dataGridMain.DataSource = dtContact;
            dataGridMain.Tag = WorkplaceItems.Contact;
            setNavigationButtons();
        }

        /// <summary>
        /// Builds the Campaign table with six columns. The two date columns are strings because the
        /// data method stores formatted text from GetDateTimeOrNull.
        /// </summary>
        private void populateCampaignHeaders()
        {
            // create column headers
            dtCampaign = new DataTable("CampaignId");
            dtCampaign.Columns.Add(new DataColumn("CampaignId", typeof(long)));
            dtCampaign.Columns.Add(new DataColumn("Campaign Name", typeof(System.String)));
            dtCampaign.Columns.Add(new DataColumn("Type", typeof(System.String)));
            dtCampaign.Columns.Add(new DataColumn("Status", typeof(System.String)));
            dtCampaign.Columns.Add(new DataColumn("Start Date", typeof(System.String)));
            dtCampaign.Columns.Add(new DataColumn("End Date", typeof(System.String)));
        }

        /// <summary>
        /// Loads one page of campaigns through dbo.P_CampaignSearchV2, following the same sequence
        /// and error handling as the other data methods.
        /// </summary>
        private void populateCampaignData()
        {
            string procName = "dbo.P_CampaignSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                // get connection
                conn = CrmDatabase.GetConnection();

                // create command
                SqlCommand sqlCmd = new SqlCommand(procName, conn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // create command parameters
                sqlCmd.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                sqlCmd.Parameters.Add(new SqlParameter("@offset", offset));
                sqlCmd.Parameters.Add(new SqlParameter("@page_size", pageSize));
                
                // open connection
                conn.Open();

                // call stored procedure
                SqlDataReader dataReader = sqlCmd.ExecuteReader();

                // clear datagridview rows
                int count = dataGridMain.Rows.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                // create data table rows
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Ordinals 0 to 5 map straight onto the six table columns. The total comes
                        // from ordinal 6.
                        long id_ = DataReaderUtils.GetInt64OrNull(dataReader, 0);
                        string campaignName = DataReaderUtils.GetStringOrNull(dataReader, 1);
                        string type = DataReaderUtils.GetStringOrNull(dataReader, 2);
                        string status = DataReaderUtils.GetStringOrNull(dataReader, 3);
                        string startDate = DataReaderUtils.GetDateTimeOrNull(dataReader, 4);
                        string endDate = DataReaderUtils.GetDateTimeOrNull(dataReader, 5);

                        dtCampaign.Rows.Add(id_, campaignName, type, status, startDate, endDate);
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(dataReader, 6);
                    }

                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Campaign");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Assign DataTable as DataSource.
            dataGridMain.DataSource = dtCampaign;
            dataGridMain.Tag = WorkplaceItems.Campaign;
            setNavigationButtons();
        }

        /// <summary>
        /// Builds the seven fixed Product columns. populateProductData may append extra string
        /// columns after them for searchable custom fields.
        /// </summary>
        private void populateProductHeaders()
        {
            // create column headers
            dtProduct = new DataTable("ProductId");
            dtProduct.Columns.Add(new DataColumn("ProductId", typeof(long)));
            dtProduct.Columns.Add(new DataColumn("Product Name", typeof(System.String)));
            dtProduct.Columns.Add(new DataColumn("BarCode", typeof(System.String)));
            dtProduct.Columns.Add(new DataColumn("Product Code", typeof(System.String)));
            dtProduct.Columns.Add(new DataColumn("Product Active", typeof(System.String)));
            dtProduct.Columns.Add(new DataColumn("Unit Price", typeof(System.String)));
            dtProduct.Columns.Add(new DataColumn("Quantity In Stock", typeof(System.Int32)));

        }

        /// <summary>
        /// Loads one page of products. Besides the seven fixed values, each row gets the values of
        /// that product's searchable custom fields, and a table column is added the first time a
        /// field name appears.
        /// </summary>
        private void populateProductData()
        {
            string procName = "dbo.P_ProductSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                // get connection
                conn = CrmDatabase.GetConnection();

                // create command
                SqlCommand sqlCmd = new SqlCommand(procName, conn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // create command parameters
                sqlCmd.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                sqlCmd.Parameters.Add(new SqlParameter("@offset", offset));
                sqlCmd.Parameters.Add(new SqlParameter("@page_size", pageSize));
                
                // open connection
                conn.Open();

                // call stored procedure
                SqlDataReader dataReader = sqlCmd.ExecuteReader();

                // clear datagridview rows
                int count = dataGridMain.Rows.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                // create data table rows
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // The row is filled by position with the idx counter instead of Rows.Add,
                        // because the number of values depends on how many searchable custom
                        // fields the product has. After the seven fixed values, idx is 7.
                        DataRow row = dtProduct.NewRow();
                        int idx = 0;
                        long id_ = DataReaderUtils.GetInt64OrNull(dataReader, 0);
                        string productName = DataReaderUtils.GetStringOrNull(dataReader, 2);
                        string barcode = DataReaderUtils.GetStringOrNull(dataReader, 26);
                        string productCode = DataReaderUtils.GetStringOrNull(dataReader, 3);
                        // GetBoolean is called directly, not through a null-tolerant helper, so a
                        // database NULL at ordinal 4 throws and ends the load in the catch block.
                        // toYesNo turns the boolean into display text.
                        string productActive = StringUtils.toYesNo(dataReader.GetBoolean(4));
                        string unitPrice = DataReaderUtils.GetDecimalOrNull(dataReader, 12);
                        int qis = DataReaderUtils.GetInt32OrNull(dataReader, 18);

                        row[idx++] = id_;
                        row[idx++] = productName;
                        row[idx++] = barcode;
                        row[idx++] = productCode;
                        row[idx++] = productActive;
                        row[idx++] = unitPrice;
                        row[idx++] = qis;

                        // Fetches custom fields for each product separately, so each row read
                        // starts another lookup. The shared customFieldsForGridView field is
                        // overwritten for every product.
                        customFieldsForGridView = EditTableUtils.getCustomFieldsVByProductId(id_);
                        string fieldName = "";
                        string fieldValue = "";
                        foreach (ProductV p in customFieldsForGridView)
                        {
                            if (p.isSearchable())
                            {
                                fieldValue = p.getFieldValue();
                                fieldName = p.getFieldName();

                                // A column is added only for a field name not yet present. Values
                                // are written by position: with two searchable fields, the first
                                // goes to position 7 and the second to position 8. Each product's
                                // searchable fields therefore need to come in the same order to
                                // line up with the column names.
                                if (!dtProduct.Columns.Contains(fieldName))
                                {
                                    dtProduct.Columns.Add(new DataColumn(fieldName, typeof(System.String)));
                                }

                                row[idx++] = fieldValue;
                            }
                        }
                        // The row is added only after all its values are set, including the custom
                        // field values.
                        dtProduct.Rows.Add(row);

                        // The product total is read from ordinal 28, and the last row's value
                        // remains.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(dataReader, 28);
                    }

                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Product");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Assign DataTable as DataSource.
            dataGridMain.DataSource = dtProduct;
            dataGridMain.Tag = WorkplaceItems.Product;
            setNavigationButtons();
        }

        /// <summary>
        /// Builds the Vendor table. populateVendorData fills it by position, so only the order and
        /// count of these columns matter to that method. The names become the grid's header text.
        /// </summary>
        private void populateVendorHeaders()
        {
            // create column headers
            dtVendor = new DataTable("VendorId");
            dtVendor.Columns.Add(new DataColumn("VendortId", typeof(long)));
            dtVendor.Columns.Add(new DataColumn("Vendor Name", typeof(System.String)));
            dtVendor.Columns.Add(new DataColumn("Phone", typeof(System.String)));
            dtVendor.Columns.Add(new DataColumn("Email", typeof(System.String)));
            dtVendor.Columns.Add(new DataColumn("Website", typeof(System.String)));
        }

        /// <summary>
        /// Loads one page of vendors through dbo.P_VendorSearchV2 with the shared paging fields and
        /// the trimmed search text.
        /// </summary>
        private void populateVendorData()
        {
            string procName = "dbo.P_VendorSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                // get connection
                conn = CrmDatabase.GetConnection();

                // create command
                SqlCommand sqlCmd = new SqlCommand(procName, conn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // create command parameters
                sqlCmd.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                sqlCmd.Parameters.Add(new SqlParameter("@offset", offset));
                sqlCmd.Parameters.Add(new SqlParameter("@page_size", pageSize));
                
                // open connection
                conn.Open();

                // call stored procedure
                SqlDataReader dataReader = sqlCmd.ExecuteReader();

                // clear datagridview rows
                int count = dataGridMain.Rows.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                // create data table rows
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // Ordinal 1 is skipped. The name comes from ordinal 2 and phone, email and
                        // website from 3 to 5. The total is read from ordinal 19.
                        long id_ = DataReaderUtils.GetInt64OrNull(dataReader, 0);
                        string vendorName = DataReaderUtils.GetStringOrNull(dataReader, 2);
                        string phone = DataReaderUtils.GetStringOrNull(dataReader, 3);
                        string email = DataReaderUtils.GetStringOrNull(dataReader, 4);
                        string website = DataReaderUtils.GetStringOrNull(dataReader, 5);

                        dtVendor.Rows.Add(id_, vendorName, phone, email, website);
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(dataReader, 19);
                    }

                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for Vendor");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Assign DataTable as DataSource.
            dataGridMain.DataSource = dtVendor;
            dataGridMain.Tag = WorkplaceItems.Vendor;
            setNavigationButtons();
        }

        /// <summary>
        /// Builds the three-column Price Book table: id, name and a Yes/No text for the active
        /// flag.
        /// </summary>
        private void populatePriceBookHeaders()
        {
            // create column headers
            dtPriceBook = new DataTable("PriceBookId");
            dtPriceBook.Columns.Add(new DataColumn("PriceBookId", typeof(long)));
            dtPriceBook.Columns.Add(new DataColumn("PriceBookName", typeof(System.String)));
            dtPriceBook.Columns.Add(new DataColumn("Active", typeof(System.String)));
        }

        /// <summary>
        /// Loads one page of price books through dbo.P_PriceBookSearchV2, following the same
        /// sequence as the other data methods.
        /// </summary>
        private void populatePriceBookData()
        {
            string procName = "dbo.P_PriceBookSearchV2";
            keyword = txtSearch.Text.Trim();

            try
            {
                // get connection
                conn = CrmDatabase.GetConnection();

                // create command
                SqlCommand sqlCmd = new SqlCommand(procName, conn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // create command parameters
                sqlCmd.Parameters.Add(new SqlParameter("@keyword", StringUtils.dbNullIfNull(keyword)));
                sqlCmd.Parameters.Add(new SqlParameter("@offset", offset));
                sqlCmd.Parameters.Add(new SqlParameter("@page_size", pageSize));
                
                // open connection
                conn.Open();

                // call stored procedure
                SqlDataReader dataReader = sqlCmd.ExecuteReader();

                // clear datagridview rows
                int count = dataGridMain.Rows.Count;
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        dataGridMain.Rows.RemoveAt(0);
                    }
                }

                // create data table rows
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        long id_ = DataReaderUtils.GetInt64OrNull(dataReader, 0);
                        string pbname = DataReaderUtils.GetStringOrNull(dataReader, 2);
                        // As with products, the active flag is read with GetBoolean directly, so a
                        // NULL at ordinal 3 throws and is reported by the catch block.
                        string active = StringUtils.toYesNo(dataReader.GetBoolean(3));

                        dtPriceBook.Rows.Add(id_, pbname, active);
                        // The price book total is taken from ordinal 10 of the last row read.
                        totalSearchCount = DataReaderUtils.GetInt32OrNull(dataReader, 10);
                    }

                }
                else
                {
                    totalSearchCount = 0;
                    Console.WriteLine("No rows found for PriceBook");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }

            //Assign DataTable as DataSource.
            dataGridMain.DataSource = dtPriceBook;
            dataGridMain.Tag = WorkplaceItems.PriceBook;
            setNavigationButtons();
        }

        /// <summary>
        /// Toolbar entry for Accounts, running the same sequence as btnAccounts_Click.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            showAccounts();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }

        /// <summary>
        /// Shows the Invoices grid in the same order as showQuotes, including hiding both
        /// send-email submenu items.
        /// </summary>
        private void showInvoices()
        {
            // show modules
            WORKPLACE_STATE = WorkplaceItems.Invoice.ToString();
            resetPaging();
            label2.Text = "Invoices";

            // populate headers and data
            populateInvoiceHeaders();
            // Runs after populateInvoiceHeaders, following the header-then-data order of the other
            // modules.
            populateInvoiceData();

            hideActivityControls();
            hideSendEmail();
            hideSendEmailSubMenus();

            // show module grid view panel - "+"
            showGridViewPanel();
            Constants.IS_GRID_VIEW = true;
            adminControls();

            // hide calendar 
            hideCalendarPanel();
            // Cleared after the calendar panel is hidden, matching the other show methods.
            Constants.IS_VIEWED_FROM_CALENDAR = false;
        }

        /// <summary>
        /// Opens Invoices with the New button visible, the dashboard hidden and the grid-view
        /// button shown.
        /// </summary>
        private void btnInvoices_Click(object sender, EventArgs e)
        {
            showInvoices();
            showNewButton();
            hideDashboardPanel();
            hideDashboardControls();
            showGridViewButton();
        }
    }
}
