/*
 * Fills the related-record grids on the main CRM form and handles clicks in the product, activity
 * and attachment grids. Each populate method follows one pattern: it takes a connection from
 * CrmDatabase into the shared conn field and runs one query. It then empties its grid and adds one
 * row per record, with the texts "Edit" and "Del" in the first two cells. Errors are shown in a
 * message box, and the finally block closes the connection. The activity handlers open Task, Event
 * and Call forms and delete or close activities, and each path that can change activities reloads
 * both activity grids through populateOpenActivitiesData and populateClosedActivitiesData, using
 * WORKPLACE_STATE and moduleId for the record being shown. Non-admin deletions are routed through
 * a modal frmPIN dialog, and attachment actions work on currentAttachmentId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Action = CrmDemo.ConstantUtil.Action;

using System.Data.SqlClient;
using System.Security.Principal;
using System.Drawing.Drawing2D;
using System.Diagnostics;

using System.ComponentModel.Design;
using System.Resources;
using System.Data.Sql;


using System.Linq;






namespace CrmDemo
{
    public partial class frmCRM : Form
    {

        #region Tables' helper methods

        #region Purchase Orders
        /// <summary>
        /// Loads every purchase order whose VendorId equals vendorId into dgvPurchaseOrders,
        /// replacing the rows already there. Unlike the contact variant below, it never changes
        /// lblNoRecordPurchaseOrders, so that label keeps whatever visibility an earlier load gave
        /// it.
        /// </summary>
        private void populateVendorPurchaseOrders_Data(long vendorId)
        {
            // The select list has 34 columns, and the loop reads them by position rather than by
            // name, so the ordinals below depend on this exact order; for example ordinal 0 is
            // po.PurchaseOrderId and ordinal 3 is po.Subject. The inner join on UserAccount drops
            // any order whose owner id has no matching user. The left outer joins keep orders that
            // have no vendor, contact, carrier or status, and return NULL in those columns.
            String selectStatement = "select po.PurchaseOrderId, ua.FirstName + ' ' + ua.LastName As FullName, po.PONumber, " +
"po.Subject, v.VendorId, v.VendorName, po.RequisitionNum, po.TrackingNumber," +
"c.ContactId, c.LastName, po.PODate, po.DueDate, cr.Carrier, po.ExciseDuty, " +
"po.SalesCommission, pos.Status,  po.BillingStreet, po.BillingCity, po.BillingState," +
"po.BillingZip, po.BillingCountry, po.ShippingStreet, po.ShippingCity, po.ShippingState," +
" po.ShippingZip,  po.ShippingCountry, po.SubTotal, po.Discount," +
"po.Tax,po.AdjustmentPlusorMinus, po.Adjustment,po.GrandTotal,  po.TermsAndConditions, " +
"po.Description  From PurchaseOrder po " +
"inner join UserAccount ua on po.PurchaseOrderOwnerId = ua.UserId " +
"left outer join Vendor v on po.VendorId = v.VendorId " +
"left outer join Contact c on po.ContactId = c.ContactId " +
"left outer join Carrier cr on po.CarrierId = cr.Id " +
"left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id " +
"where po.VendorId = @vendorId";
            try
            {
                // conn is a form-level field shared by every populate method in this file. Each
                // call replaces it with a new connection, and the finally block closes it again,
                // so two of these methods must not run at the same time.
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(selectStatement, conn);
                // The vendor id is sent as a SQL parameter named to match @vendorId in the where
                // clause, not pasted into the query text.
                cmd.Parameters.AddWithValue("@vendorId", vendorId);

                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                // The count is read once, before any removal. Each RemoveAt(0) shifts the
                // remaining rows up by one, so removing index 0 rc times empties the grid; with 3
                // rows, row 0 is removed three times.
                int rc = dgvPurchaseOrders.Rows.Count;
                if (rc > 0)
                {
                    for (int i = 0; i < rc; i++)
                    {
                        dgvPurchaseOrders.Rows.RemoveAt(0);
                    }
                }
                // When the query returns nothing, the grid simply stays empty after the clearing
                // above.
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // The id comes back from GetInt64OrNull and is turned into text here,
                        // while the other helpers already return strings, so every data cell of
                        // the grid receives a string.
                        string PurchaseOrderIdValue = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
                        string SubjectValue = DataReaderUtils.GetStringOrNull(reader, 3);
                        string CarrierValue = DataReaderUtils.GetStringOrNull(reader, 15);
                        string TrackingNumberValue = DataReaderUtils.GetStringOrNull(reader, 7);
                        string DueDateValue = DataReaderUtils.GetDateTimeOrNull(reader, 11);
                        string GrandTotalValue = DataReaderUtils.GetDecimalOrNull(reader, 13);
                        string BalanceDueValue = DataReaderUtils.GetDecimalOrNull(reader, 14);

                        // These literal texts fill the two action columns that the grid shows
                        // before the data columns.
                        string editImageValue = "Edit";
                        string deleteImageValue = "Del";
                        // The array order must match the grid's column order: two action cells,
                        // then id, subject, carrier, tracking number, due date, grand total and
                        // balance due.
                        dgvPurchaseOrders.Rows.Add(new object[] { editImageValue, deleteImageValue, PurchaseOrderIdValue, SubjectValue, CarrierValue, TrackingNumberValue, DueDateValue, GrandTotalValue, BalanceDueValue });
                    }
                }


            }
            catch (System.Exception ex)
            {
                // A failure while opening, querying or reading is reported only through this
                // message box. Rows added before the failure stay in the grid.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This runs after both success and failure, so the shared connection is closed
                // even after the catch has shown an error.
                if (conn != null)
                    conn.Close();
            }

        }

        /// <summary>
        /// Runs the same purchase-order query and grid fill as the vendor variant, but filters on
        /// po.ContactId. It also hides lblNoRecordPurchaseOrders when rows are found and shows it
        /// when none are.
        /// </summary>
        private void populateContactPurchaseOrders_Data(long contactId)
        {
            String selectStatement = "select po.PurchaseOrderId, ua.FirstName + ' ' + ua.LastName As FullName, po.PONumber, " +
"po.Subject, v.VendorId, v.VendorName, po.RequisitionNum, po.TrackingNumber," +
"c.ContactId, c.LastName, po.PODate, po.DueDate, cr.Carrier, po.ExciseDuty, " +
"po.SalesCommission, pos.Status,  po.BillingStreet, po.BillingCity, po.BillingState," +
"po.BillingZip, po.BillingCountry, po.ShippingStreet, po.ShippingCity, po.ShippingState," +
" po.ShippingZip,  po.ShippingCountry, po.SubTotal, po.Discount," +
"po.Tax,po.AdjustmentPlusorMinus, po.Adjustment,po.GrandTotal,  po.TermsAndConditions, " +
"po.Description  From PurchaseOrder po " +
"inner join UserAccount ua on po.PurchaseOrderOwnerId = ua.UserId " +
"left outer join Vendor v on po.VendorId = v.VendorId " +
"left outer join Contact c on po.ContactId = c.ContactId " +
"left outer join Carrier cr on po.CarrierId = cr.Id " +
"left outer join PurchaseOrderStatus pos on po.StatusId = pos.Id " +
"where po.ContactId = @contactId";
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(selectStatement, conn);
                cmd.Parameters.AddWithValue("@contactId", contactId);

                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                int rc = dgvPurchaseOrders.Rows.Count;
                if (rc > 0)
                {
                    for (int i = 0; i < rc; i++)
                    {
                        dgvPurchaseOrders.Rows.RemoveAt(0);
                    }
                }
                if (reader.HasRows)
                {
                    // The label is hidden before reading begins, so its state always reflects this
                    // load rather than an earlier one.
                    lblNoRecordPurchaseOrders.Visible = false;
                    while (reader.Read())
                    {
                        string PurchaseOrderIdValue = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
                        string SubjectValue = DataReaderUtils.GetStringOrNull(reader, 3);
                        string CarrierValue = DataReaderUtils.GetStringOrNull(reader, 15);
                        string TrackingNumberValue = DataReaderUtils.GetStringOrNull(reader, 7);
                        string DueDateValue = DataReaderUtils.GetDateTimeOrNull(reader, 11);
                        string GrandTotalValue = DataReaderUtils.GetDecimalOrNull(reader, 13);
                        string BalanceDueValue = DataReaderUtils.GetDecimalOrNull(reader, 14);

                        string editImageValue = "Edit";
                        string deleteImageValue = "Del";
                        dgvPurchaseOrders.Rows.Add(new object[] { editImageValue, deleteImageValue, PurchaseOrderIdValue, SubjectValue, CarrierValue, TrackingNumberValue, DueDateValue, GrandTotalValue, BalanceDueValue });
                    }
                }
                else
                {
                    // Reached only when the query returned no rows; the grid has already been
                    // emptied above, so the label is shown over an empty grid.
                    lblNoRecordPurchaseOrders.Visible = true;
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

        }
        #endregion

        #region Invoices

        /// <summary>
        /// Fills dgvInvoices for the record given by module and id, using query text built by
        /// EditTableUtils.getInvoiceQuery. For each invoice it also makes two further
        /// EditTableUtils calls to fill the last-payment and total-payments cells.
        /// </summary>
        private void populateInvoices_Data(string module, long id)
        {
            // No parameters are added to the command, so any filtering on module and id must
            // already be part of the text this helper returns.
            string selectStatement = EditTableUtils.getInvoiceQuery(module, id);
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(selectStatement, conn);

                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                int rc = dgvInvoices.Rows.Count;
                if (rc > 0)
                {
                    for (int i = 0; i < rc; i++)
                    {
                        dgvInvoices.Rows.RemoveAt(0);
                    }
                }
                if (reader.HasRows)
                {
                    lblNoRecordInvoices.Visible = false;
                    while (reader.Read())
                    {
                        // The ordinals read here (0, 2, 8, 5, 6, 32) follow the column layout of
                        // the text getInvoiceQuery returns. A change to that query has to be
                        // matched by changes here.
                        String invoiceIdValue = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
                        String subjectValue = DataReaderUtils.GetStringOrNull(reader, 2);
                        String statusValue = DataReaderUtils.GetStringOrNull(reader, 8);
                        String invoiceDateValue = DataReaderUtils.GetDateTimeOrNull(reader, 5);
                        String dueDateValue = DataReaderUtils.GetDateTimeOrNull(reader, 6);
                        String balanceDueValue = DataReaderUtils.GetDecimalOrNull(reader, 32);
                        // Both payment lookups are keyed by the invoice id at ordinal 0 and run
                        // once per invoice row, so the work done while loading grows with the
                        // number of invoices.
                        String paymentValue = EditTableUtils.getLastPaymentByInvoiceNumber(DataReaderUtils.GetInt64OrNull(reader, 0));
                        String totalPaymentsValue = EditTableUtils.getTotalPaymentsByInvoiceNumber(DataReaderUtils.GetInt64OrNull(reader, 0));

                        string editImageValue = "Edit";
                        string deleteImageValue = "Del";
                        // Ten cells in grid column order: two action cells, then id, subject,
                        // status, invoice date, due date, balance due, last payment and payments
                        // total.
                        dgvInvoices.Rows.Add(new object[] { editImageValue, deleteImageValue, invoiceIdValue, subjectValue, statusValue, invoiceDateValue, dueDateValue, balanceDueValue, paymentValue, totalPaymentsValue });
                    }
                }
                else
                {
                    // Shown only when the invoice query matched nothing; the grid has already been
                    // cleared.
                    lblNoRecordInvoices.Visible = true;
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

        }

        #endregion

        #region Member Accounts

        /// <summary>
        /// Lists the child accounts of account id: every Account row whose ParentAccountId equals
        /// id. Type and industry names are looked up through left outer joins, so accounts without
        /// a type or an industry still appear, with those cells empty or null.
        /// </summary>
        private void populateMemberAccountsData(long id)
        {
            // Seven columns, read below by ordinals 0 to 6 in exactly this order; inserting a
            // column shifts every ordinal after it.
            string selectStatement = "select a.AccountId, a.AccountName, a.Phone, a.Website, at.Type, ind.Industry, a.AnnualRevenue from Account a " +
"left outer join AccountType at on a.AccountTypeId = at.Id " +
"left outer join Industry ind on a.IndustryId = ind.Id where a.ParentAccountId = @parentAccountId";

            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(selectStatement, conn);
                // The parameter name must match @parentAccountId in the where clause. A mismatch
                // makes ExecuteReader fail, and the catch reports the error.
                cmd.Parameters.AddWithValue("@parentAccountId", id);

                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                int rc = dgvMemberAccounts.Rows.Count;
                if (rc > 0)
                {
                    for (int i = 0; i < rc; i++)
                    {
                        dgvMemberAccounts.Rows.RemoveAt(0);
                    }
                }
                if (reader.HasRows)
                {
                    // Hidden before the rows are read, so a successful load clears a label left
                    // showing by an earlier empty result.
                    lblNoRecordMemberAccounts.Visible = false;
                    while (reader.Read())
                    {
                        String accountIdValue = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
                        String accountNameValue = DataReaderUtils.GetStringOrNull(reader, 1);
                        String phoneValue = DataReaderUtils.GetStringOrNull(reader, 2);
                        String websiteValue = DataReaderUtils.GetStringOrNull(reader, 3);
                        String typeValue = DataReaderUtils.GetStringOrNull(reader, 4);
                        String industryValue = DataReaderUtils.GetStringOrNull(reader, 5);
                        // Annual revenue goes through the decimal helper, which returns display
                        // text, so the grid receives a string rather than a number.
                        String annualRevenueValue = DataReaderUtils.GetDecimalOrNull(reader, 6);

                        string editImageValue = "Edit";
                        string deleteImageValue = "Del";
                        dgvMemberAccounts.Rows.Add(new object[] { editImageValue, deleteImageValue, accountIdValue, accountNameValue, phoneValue, websiteValue, typeValue, industryValue, annualRevenueValue });
                    }
                }
                else
                {
                    // Shown when the account has no children; the grid stays empty.
                    lblNoRecordMemberAccounts.Visible = true;
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

        }

        #endregion

        #region Cases

        /// <summary>
        /// Fills dgvCases for the record given by module and id, using the text from
        /// EditTableUtils.getCasesQuery. Like the invoice load, it adds no command parameters.
        /// </summary>
        private void populateCases_Data(string module, long id)
        {
            string selectStatement = EditTableUtils.getCasesQuery(module, id);
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(selectStatement, conn);

                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                int rc = dgvCases.Rows.Count;
                if (rc > 0)
                {
                    for (int i = 0; i < rc; i++)
                    {
                        dgvCases.Rows.RemoveAt(0);
                    }
                }
                if (reader.HasRows)
                {
                    lblNoRecordCases.Visible = false;
                    while (reader.Read())
                    {
                        // The ordinals are not in sequence: subject is at 15, status at 8,
                        // priority at 18, type at 5, origin at 7 and reason at 4. They follow the
                        // column layout of getCasesQuery's text, so the query and these reads must
                        // change together.
                        String caseIdValue = DataReaderUtils.GetInt64OrNull(reader, 0).ToString();
                        String subjectValue = DataReaderUtils.GetStringOrNull(reader, 15);
                        String statusValue = DataReaderUtils.GetStringOrNull(reader, 8);
                        String priorityValue = DataReaderUtils.GetStringOrNull(reader, 18);
                        String typeValue = DataReaderUtils.GetStringOrNull(reader, 5);
                        String originValue = DataReaderUtils.GetStringOrNull(reader, 7);
                        String reasonValue = DataReaderUtils.GetStringOrNull(reader, 4);


                        string editImageValue = "Edit";
                        string deleteImageValue = "Del";
                        // The cells are added in the grid's column order, which differs from the
                        // reader order above.
                        dgvCases.Rows.Add(new object[] { editImageValue, deleteImageValue, caseIdValue, subjectValue, statusValue, priorityValue, typeValue, originValue, reasonValue });
                    }
                }
                else
                {
                    // Shown only when no case matched; the grid has already been emptied.
                    lblNoRecordCases.Visible = true;
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

        }

        #endregion

        #region Solutions

        /// <summary>
        /// Fills dgvSolutions for the record given by module and id, using the text from
        /// EditTableUtils.getSolutionsQuery. It shows the published flag as text and leaves the
        /// last cell empty.
        /// </summary>
        private void populateSolutions_Data(string module, long id)
        {
            string selectStatement = EditTableUtils.getSolutionsQuery(module, id);
            try
            {
                conn = CrmDatabase.GetConnection();
                SqlCommand cmd = new SqlCommand(selectStatement, conn);

                conn.Open();
                cmd.CommandType = CommandType.Text;
                SqlDataReader reader = cmd.ExecuteReader();
                int rc = dgvSolutions.Rows.Count;
                if (rc > 0)
                {
                    for (int i = 0; i < rc; i++)
                    {
                        dgvSolutions.Rows.RemoveAt(0);
                    }
                }

                if (reader.HasRows)
                {
                    lblNoRecordSolutions.Visible = false;
                    while (reader.Read())
                    {
                        // Ordinal 0 is read as a string and goes into the third cell. Ordinal 1 is
                        // read as a 64-bit integer, turned into text, and goes into the fourth
                        // cell.
                        String solutionNumber = DataReaderUtils.GetStringOrNull(reader, 0);
                        String subjectValue = DataReaderUtils.GetInt64OrNull(reader, 1).ToString();
                        // GetBoolean is called without a null check, so a NULL at ordinal 2
                        // throws. The catch then shows the message and stops the loop, and rows
                        // already added stay in the grid.
                        bool isPublishedValue = reader.GetBoolean(2);
                        String createTimeValue = DataReaderUtils.GetStringOrNull(reader, 3);


                        string editImageValue = "Edit";
                        string deleteImageValue = "Del";
                        // StringUtils.toYesNo turns the flag into display text, and the trailing
                        // empty string fills the seventh grid column.
                        dgvSolutions.Rows.Add(new object[] { editImageValue, deleteImageValue, solutionNumber, subjectValue, StringUtils.toYesNo(isPublishedValue), createTimeValue, "" });
                    }
                }
                else
                {
                    // Shown only when the solutions query matched nothing.
                    lblNoRecordSolutions.Visible = true;
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (conn != null)
                    conn.Close();
            }

        }
        #endregion

        #region Products

        /// <summary>
        /// Handles content clicks in the product grid. The product id is always read from cell 1
        /// first, then the clicked column decides the action. Remove asks for confirmation and
        /// unlinks the product from the record being shown, Model opens the product in the
        /// workplace view, and clicks in any other column do nothing.
        /// </summary>
        private void dgvProducts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvProducts.Rows[e.RowIndex];
            // Cell 1 must hold a numeric product id. Convert.ToInt64 throws on text that does not
            // parse, and nothing in this handler catches that.
            long productId = Convert.ToInt64(row.Cells[1].Value.ToString());
            if (e.ColumnIndex == (int)(ConstantUtil.ProductTab.Remove))
            {
                DialogResult dialogresult = MessageBox.Show("Are you sure you want to remove?", "Remove", MessageBoxButtons.YesNo);
                if (dialogresult == DialogResult.Yes)
                {
                    // WORKPLACE_STATE names the module of the record being shown and moduleId is
                    // its id. Only Account, Lead, Contact and Opportunity have a removal here, so
                    // in any other state a Yes answer changes nothing.
                    switch (WORKPLACE_STATE)
                    {
                        case "Account":
                            EditTableUtils.removeAccountProductRole(moduleId, productId);
                            // The product grid is reloaded for the same record so the removed row
                            // disappears. Each of the four cases below does the same for its own
                            // module.
                            populateProducts_Data("Account", moduleId);
                            break;
                        case "Lead":
                            EditTableUtils.removeLeadProductRole(moduleId, productId);
                            populateProducts_Data("Lead", moduleId);
                            break;
                        case "Contact":
                            EditTableUtils.removeContactProductRole(moduleId, productId);
                            populateProducts_Data("Contact", moduleId);
                            break;
                        case "Opportunity":
                            EditTableUtils.removeOpportunityProductRole(moduleId, productId);
                            populateProducts_Data("Opportunity", moduleId);
                            break;
                    }


                }
            }
            else if (e.ColumnIndex == (int)(ConstantUtil.ProductTab.Model))
            {
                // The third argument is null because a product needs no activity table name,
                // unlike the activity calls below, which pass the table.
                viewWorplaceItem("Product", productId, null);
            }
        }



        #endregion

        #endregion


        #region Activities

        /// <summary>
        /// Handles content clicks in the open-activities grid. Cell 2 holds the activity id and
        /// cell 6 holds the table name ("Task", "Event" or "Call"), which decides which form or
        /// routine applies. The Open column edits, the Close column closes or deletes, and the
        /// Subject column shows the item.
        /// </summary>
        private void dgvOpenActivities_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvOpenActivities.Rows[e.RowIndex];
            long activityId = Convert.ToInt64(row.Cells[2].Value.ToString());
            // The single id is wrapped in a list because the delete helpers and
            // frmPIN.setModuleIds take a list of ids.
            List<long> activityIds = new List<long>();
            activityIds.Add(activityId);
            object activityNameValue = row.Cells[3].Value;
            long ownerId = Convert.ToInt64(row.Cells[4].Value.ToString());
            // Cell 6 must hold a value. ToString on a null cell value throws before any column
            // check is made.
            String table = row.Cells[6].Value.ToString();
            

            // The Open column opens the matching edit form modelessly, loaded with this activity's
            // id.
            if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.Open))
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)row.Cells[e.ColumnIndex];
                if (table.Equals("Task"))
                {
                    frmTask frmTask = new frmTask();
                    frmTask.setIsNew(false);
                    frmTask.setTaskId(activityId);
                    // Show returns at once. Because both run on the UI thread, the SaveClicked
                    // subscription below is attached before the user can press Save, and each save
                    // then reloads both activity grids.
                    frmTask.Show();
                    frmTask.Text = "Edit Task";
                    frmTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                }
                else if (table.Equals("Event"))
                {
                    frmEvent frmEvent = new frmEvent();
                    frmEvent.setIsNew(false);
                    frmEvent.setEventId(activityId);
                    frmEvent.Show();
                    frmEvent.Text = "Edit Event";
                    frmEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                }
                else if (table.Equals("Call"))
                {
                    frmCall frmCall = new frmCall();
                    frmCall.setIsNew(false);
                    frmCall.setCallId(activityId);
                    frmCall.Show();
                    frmCall.Text = "Edit Call";
                    frmCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                }
            }
            else if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.Close))
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)row.Cells[e.ColumnIndex];
                // The cell's text selects the action: "Close" on a task row marks the task closed,
                // and "Del" on an event row deletes the event. Any other combination of text and
                // table does nothing.
                if (cell.Value.Equals("Close") && table.Equals("Task"))
                {
                    DialogResult dialogresult = MessageBox.Show("Are you sure you want to Close?", "Close", MessageBoxButtons.YesNo);
                    if (dialogresult == DialogResult.Yes)
                    {
                        // Closing a task moves it from the open list to the closed list, so both
                        // grids are reloaded.
                        EditTableUtils.closeTask(activityId);
                        populateOpenActivitiesData(WORKPLACE_STATE, moduleId);
                        populateClosedActivitiesData(WORKPLACE_STATE, moduleId);
                    }
                }
                else if (cell.Value.Equals("Del") && table.Equals("Event"))
                {
                    DialogResult dialogresult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                    if (dialogresult == DialogResult.Yes)
                    {
                        // Admins delete directly. Other users get a frmPIN dialog that receives
                        // the table name and ids and calls HandlePINOkClicked when OK is pressed.
                        if (isAdmin)
                        {
                            EditTableUtils.deleteEvent(activityIds);
                            populateOpenActivitiesData(WORKPLACE_STATE, moduleId);
                            populateClosedActivitiesData(WORKPLACE_STATE, moduleId);
                        }
                        else
                        {

                            frmPIN = new frmPIN();
                            frmPIN.setModuleIds("Event", activityIds);
                            frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                            // ShowDialog blocks until the PIN dialog closes, so the reloads below
                            // see the result whether or not the deletion went ahead.
                            frmPIN.ShowDialog();
                            populateOpenActivitiesData(WORKPLACE_STATE, moduleId);
                            populateClosedActivitiesData(WORKPLACE_STATE, moduleId);
                        }
                    }
                }

            }
            else if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.Subject))
            {
                // The Subject column opens the activity in the workplace view, passing the table
                // name so the right kind of activity is shown.
                viewWorplaceItem("Activity", activityId, table);
            }
        }

        /// <summary>
        /// The shared save callback for every Task, Event and Call form opened from this file. It
        /// reloads both activity lists using WORKPLACE_STATE and moduleId as they are when the save
        /// happens, so a form opened modelessly and saved after the user has moved to another
        /// record refreshes the grids for that other record.
        /// </summary>
        private void HandleActivitySave2_Clicked()
        {
            populateOpenActivitiesData(WORKPLACE_STATE, moduleId);
            populateClosedActivitiesData(WORKPLACE_STATE, moduleId);
        }

        /// <summary>
        /// Opens a new-task form with its lookup preset to the record being shown. The form is
        /// created first. For each of the twelve states listed it gets that module's lookup setter,
        /// the refresh callback and a modal ShowDialog. In a state not listed, the form is created
        /// but never shown.
        /// </summary>
        private void linkNewTask_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmTask frmNewTask = new frmTask();
            switch (WORKPLACE_STATE)
            {

                case "Lead":
                    frmNewTask.setLeadLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    // Modal: the link handler waits here until the task form closes. The refresh
                    // itself comes from the SaveClicked callback, not from this return.
                    frmNewTask.ShowDialog();
                    break;
                case "Contact":
                    frmNewTask.setContactLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Account":
                    frmNewTask.setAccountLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Opportunity":
                    frmNewTask.setOpportunityLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Campaign":
                    frmNewTask.setCampaignLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Case":
                    frmNewTask.setCaseLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Product":
                    frmNewTask.setProductLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Vendor":
                    frmNewTask.setVendorLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Quote":
                    frmNewTask.setQuoteLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "SalesOrder":
                    frmNewTask.setSalesOrderLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "PurchaseOrder":
                    frmNewTask.setPurchaseOrderLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
                case "Invoice":
                    frmNewTask.setInvoiceLookup(moduleId);
                    frmNewTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewTask.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Does for events what linkNewTask_LinkClicked does for tasks, with the same twelve
        /// states. An event form created in any other state is never shown.
        /// </summary>
        private void linkNewEvent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmEvent frmNewEvent = new frmEvent();
            switch (WORKPLACE_STATE)
            {

                case "Lead":
                    frmNewEvent.setLeadLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    // Shown modally after the lookup and the save callback are set, so a save made
                    // in the form refreshes both activity grids.
                    frmNewEvent.ShowDialog();
                    break;
                case "Contact":
                    frmNewEvent.setContactLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Account":
                    frmNewEvent.setAccountLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Opportunity":
                    frmNewEvent.setOpportunityLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Campaign":
                    frmNewEvent.setCampaignLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Case":
                    frmNewEvent.setCaseLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Product":
                    frmNewEvent.setProductLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Vendor":
                    frmNewEvent.setVendorLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Quote":
                    frmNewEvent.setQuoteLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "SalesOrder":
                    frmNewEvent.setSalesOrderLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "PurchaseOrder":
                    frmNewEvent.setPurchaseOrderLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
                case "Invoice":
                    frmNewEvent.setInvoiceLookup(moduleId);
                    frmNewEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewEvent.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Does for calls what linkNewTask_LinkClicked does for tasks, with the same twelve states
        /// and the same unshown-form behaviour for any other state.
        /// </summary>
        private void linkCall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmCall frmNewCall = new frmCall();
            switch (WORKPLACE_STATE)
            {

                case "Lead":
                    frmNewCall.setLeadLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    // Modal, like the task and event variants; the grids refresh through
                    // HandleActivitySave2_Clicked when the call form saves.
                    frmNewCall.ShowDialog();
                    break;
                case "Contact":
                    frmNewCall.setContactLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Account":
                    frmNewCall.setAccountLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Opportunity":
                    frmNewCall.setOpportunityLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Campaign":
                    frmNewCall.setCampaignLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Case":
                    frmNewCall.setCaseLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Product":
                    frmNewCall.setProductLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Vendor":
                    frmNewCall.setVendorLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Quote":
                    frmNewCall.setQuoteLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "SalesOrder":
                    frmNewCall.setSalesOrderLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "PurchaseOrder":
                    frmNewCall.setPurchaseOrderLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
                case "Invoice":
                    frmNewCall.setInvoiceLookup(moduleId);
                    frmNewCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                    frmNewCall.ShowDialog();
                    break;
            }
        }

        /// <summary>
        /// Handles content clicks in the closed-activities grid. It reads the same cells as the
        /// open grid: id in cell 2, owner in cell 4, table name in cell 6. Open and Subject behave
        /// as in the open grid, but the Close column here always means delete, after one
        /// confirmation.
        /// </summary>
        private void dgvClosedActivities_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvClosedActivities.Rows[e.RowIndex];
            long activityId = Convert.ToInt64(row.Cells[2].Value.ToString());
            List<long> activityIds = new List<long>();
            activityIds.Add(activityId);
            // Cell 4 must parse as a number. Convert.ToInt64 throws otherwise, even though the
            // value is not used afterwards.
            long ownerId = Convert.ToInt64(row.Cells[4].Value.ToString());
            String table = row.Cells[6].Value.ToString();

            if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.Open))
            {
                DataGridViewLinkCell cell = (DataGridViewLinkCell)row.Cells[e.ColumnIndex];
                if (table.Equals("Task"))
                {
                    frmTask frmTask = new frmTask();
                    frmTask.setIsNew(false);
                    frmTask.setTaskId(activityId);
                    frmTask.Show();
                    frmTask.Text = "Edit Task";
                    // Subscribing after the non-blocking Show still happens before any save, so
                    // each save reloads both activity grids.
                    frmTask.SaveClicked += new frmTask.SaveClickHandler(HandleActivitySave2_Clicked);
                }
                else if (table.Equals("Event"))
                {
                    frmEvent frmEvent = new frmEvent();
                    frmEvent.setIsNew(false);
                    frmEvent.setEventId(activityId);
                    frmEvent.Show();
                    frmEvent.Text = "Edit Event";
                    frmEvent.SaveClicked += new frmEvent.SaveClickHandler(HandleActivitySave2_Clicked);
                }
                else if (table.Equals("Call"))
                {
                    frmCall frmCall = new frmCall();
                    frmCall.setIsNew(false);
                    frmCall.setCallId(activityId);
                    frmCall.Show();
                    frmCall.Text = "Edit Call";
                    frmCall.SaveClicked += new frmCall.SaveClickHandler(HandleActivitySave2_Clicked);
                }
            }
            else if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.Close))
            {//delete
                DataGridViewLinkCell cell = (DataGridViewLinkCell)row.Cells[e.ColumnIndex];
                // One confirmation covers every table type. What happens after a Yes depends on
                // the table name checked below.
                DialogResult dialogresult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                if (dialogresult == DialogResult.Yes)
                {
                    // Only Task and Call rows are deleted here. For an Event row a Yes deletes
                    // nothing, and the reload below still runs.
                    if (table.Equals("Task"))
                    {
                        if (isAdmin)
                        {
                            EditTableUtils.deleteTask(activityIds);
                        }
                        else
                        {
                            // Non-admins must pass the PIN dialog, which is given the table name
                            // "Task" and the id list for HandlePINOkClicked to act on.
                            frmPIN = new frmPIN();
                            frmPIN.setModuleIds("Task", activityIds);
                            frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                            // Modal, so the reload after this if-chain waits until the PIN dialog
                            // has closed.
                            frmPIN.ShowDialog();

                        }
                    }
                    else if (table.Equals("Call"))
                    {
                        if (isAdmin)
                        {
                            EditTableUtils.deleteCall(activityIds);
                        }
                        else
                        {

                            // The same PIN route as for tasks, but it passes "Call" so the call
                            // table is the one affected.
                            frmPIN = new frmPIN();
                            frmPIN.setModuleIds("Call", activityIds);
                            frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                            frmPIN.ShowDialog();

                        }
                    }
                    // Reloads both grids after any Yes, whichever branch ran, so the lists reflect
                    // a direct delete, a PIN-approved delete or no change at all.
                    populateOpenActivitiesData(WORKPLACE_STATE, moduleId);
                    populateClosedActivitiesData(WORKPLACE_STATE, moduleId);
                }

            }
            else if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.Subject))
            {
                // As in the open grid, the table name tells the workplace view which kind of
                // activity to show.
                viewWorplaceItem("Activity", activityId, table);
            }
            else if (e.ColumnIndex == (int)(ConstantUtil.ActivityTable.OwnerName))
            {
            }
        }

        #endregion


        #region Attachments

        /// <summary>
        /// Only left-button presses update X and Y. Presses with any other button keep the last
        /// stored values.
        /// </summary>
        private void dgvAttachments_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                X = e.X;
                Y = e.Y;
            }
        }

        /// <summary>
        /// Acts on the attachment in currentAttachmentId and picks the action by comparing the
        /// clicked item's text. A menu item whose text is neither "Download" nor "View" does
        /// nothing.
        /// </summary>
        private void contextMenuAttachment_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            String item = e.ClickedItem.Text;
            String filepath = "";
            if (item.Equals("Download"))
            {
                // The attachment is saved to the default folder, and the returned path is shown in
                // the prompt and used to open the file.
                filepath = downloadFileToDefaultFolder(currentAttachmentId);
                DialogResult dialogresult = MessageBox.Show("File downloaded to  " + filepath + ". Do you want to open?", "Open", MessageBoxButtons.YesNo);
                if (dialogresult == DialogResult.Yes)
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = filepath;
                    // With UseShellExecute set, the path is handed to the shell, which opens the
                    // file with the program registered for its file type rather than starting it
                    // as a program.
                    proc.StartInfo.UseShellExecute = true;
                    ShellOpen.Start(proc);
                }
            }
            else if (item.Equals("View"))
            {
                // View saves a copy to the temporary folder instead and opens it in a modeless
                // frmDocViewer, so the user can keep working on the main form while it is open.
                filepath = downloadFileToTempFolder(currentAttachmentId);
                frmDocViewer docviewer = new frmDocViewer();
                docviewer.setFilePath(filepath);
                docviewer.Show();
            }

        }

        #endregion

    }
}
