/*
 * Handles clicks in the grids of related records on the CRM workplace form, turning a click on an
 * action cell into an edit dialog, a confirmed delete or a jump to that record. Each grid handler
 * reads the record id from cell 2 of the clicked row and wraps it in a one-item list for the
 * delete and PIN calls. It then branches on WORKPLACE_STATE, the kind of record the workplace
 * shows, with moduleId as that record's id. Column 0 edits, column 1 deletes after a Yes/No
 * prompt, column 3 calls viewWorplaceItem, and any other column does nothing. After a delete, the
 * grid is reloaded for the current record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PdfSharp.Pdf;
using MigraDoc.Rendering;

namespace CrmDemo
{
    public partial class frmCRM : Form
    {
        /// <summary>
        /// Serves the Quotes grid on Opportunity, Account and Contact workplaces. For example, in
        /// Account state, clicking column 1 on a row whose cell 2 reads "42" asks for confirmation
        /// and, for an admin, deletes quote 42 and reloads that account's quotes. Clicking column 3
        /// on the same row calls viewWorplaceItem("Quote", 42, null).
        /// </summary>
        private void dgvQuotes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex selects the clicked row. Cell 2 is read before the column is checked, so
            // the id is parsed on every click in the grid, even on columns that lead to no action.
            DataGridViewRow theRow = dgvQuotes.Rows[e.RowIndex];
            // Cell 2 must hold a value whose text parses as a 64-bit integer. Convert.ToInt64
            // throws FormatException for non-numeric text and OverflowException for numbers
            // outside the Int64 range.
            Int64 selectedQuoteId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            // The delete helpers and frmPIN.setModuleIds take a list of ids, so the single
            // selected id is wrapped in a one-element list, for example [42].
            List<long> quoteIds = new List<long>();
            quoteIds.Add(selectedQuoteId);
            // The workplace state picks the save handler and the reload call to use. A state with
            // no case here falls to default, and the click is ignored.
            switch (WORKPLACE_STATE)
            {
                case "Opportunity":
                    // Column 0 is the edit action. It opens the stored quote, not a blank one.
                    if (e.ColumnIndex == 0)
                    {
                        frmQuote theForm = new frmQuote();
                        // setIsNew(false) works together with setQuoteId, so the dialog acts on
                        // the existing quote whose id came from cell 2.
                        theForm.setIsNew(false);
                        theForm.setQuoteId(selectedQuoteId);
                        // Each click creates a new dialog instance, so the subscription is made
                        // once per dialog and does not accumulate across clicks. This branch
                        // attaches the Opportunity-specific save handler, and the other states
                        // attach their own.
                        theForm.SaveClicked += new frmQuote.SaveClickHandler(HandleOpportunityQuoteSave_Clicked);
                        // ShowDialog is modal, so this method waits here until the quote dialog is
                        // closed.
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        // Nothing is deleted unless the user answers Yes. Answering No closes the
                        // prompt and leaves the grid as it was.
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // isAdmin splits the delete into two paths: an immediate delete for
                            // admins and a PIN dialog for everyone else.
                            if (isAdmin)
                            {
                                // The admin path deletes at once and then reloads the
                                // opportunity's quotes, so the removed row leaves the grid.
                                EditTableUtils.deleteQuote(quoteIds);
                                populateQuotes_Data("Opportunity", moduleId);
                            }
                            else
                            {
                                // The PIN dialog is stored in the form's frmPIN field and replaced
                                // by a new instance for each request. The type key "Quote" and the
                                // id list tell it which record the request concerns.
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Quote", quoteIds);
                                // Whatever happens when OK is pressed is up to HandlePINOkClicked.
                                // This method only subscribes it.
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // This reload runs after the modal PIN dialog closes, whether the
                                // user confirmed or cancelled, so the grid shows the database as
                                // it stands after the attempt.
                                populateQuotes_Data("Opportunity", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Column 3 passes the type "Quote" and the parsed id to viewWorplaceItem,
                        // with null as the third argument.
                        viewWorplaceItem("Quote", selectedQuoteId, null);
                    }
                    break;
                case "Account":
                    // The Account branch follows the Opportunity branch step by step. Only the
                    // save handler and the state name passed to populateQuotes_Data differ.
                    if (e.ColumnIndex == 0)
                    {
                        frmQuote theForm = new frmQuote();
                        theForm.setIsNew(false);
                        theForm.setQuoteId(selectedQuoteId);
                        // HandleAccountQuoteSave_Clicked is subscribed here, so a save made from
                        // an Account workplace goes to the Account-specific handler.
                        theForm.SaveClicked += new frmQuote.SaveClickHandler(HandleAccountQuoteSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // For example, on Account 7 with quote 42 selected, deleteQuote
                                // receives [42], and populateQuotes_Data("Account", 7) reloads the
                                // grid.
                                EditTableUtils.deleteQuote(quoteIds);
                                populateQuotes_Data("Account", moduleId);
                            }
                            else
                            {
                                // As in the other states, a non-admin never deletes here directly.
                                // The request and its id list are handed to a new frmPIN.
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Quote", quoteIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateQuotes_Data("Account", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Quote", selectedQuoteId, null);
                    }
                    break;
                case "Contact":
                    // The Contact branch differs from the other two only in its save handler and
                    // in passing "Contact" to the reload.
                    if (e.ColumnIndex == 0)
                    {
                        frmQuote theForm = new frmQuote();
                        theForm.setIsNew(false);
                        theForm.setQuoteId(selectedQuoteId);
                        // The Contact-specific handler is attached, so a save from a Contact
                        // workplace goes to the handler for that state.
                        theForm.SaveClicked += new frmQuote.SaveClickHandler(HandleContactQuoteSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteQuote(quoteIds);
                                // After an admin delete, the contact's quotes are reloaded using
                                // the state name "Contact", which matches the case label.
                                populateQuotes_Data("Contact", moduleId); ;
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Quote", quoteIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // The Contact grid is reloaded after the PIN dialog closes,
                                // whatever the user chose in it.
                                populateQuotes_Data("Contact", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Quote", selectedQuoteId, null);
                    }
                    break;
                // Any unlisted state, including an empty string, leaves the click without effect.
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves the Sales Orders grid, using the same column layout as the quotes grid. Besides
        /// Opportunity, Account and Contact, it also handles a Quote workplace, where moduleId is
        /// the quote's id.
        /// </summary>
        private void dgvSalesOrders_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow theRow = dgvSalesOrders.Rows[e.RowIndex];
            // The sales order id is parsed from cell 2 of the clicked row and must be a valid
            // 64-bit integer.
            Int64 selectedSalesOrderId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            List<long> salesOrderIds = new List<long>();
            salesOrderIds.Add(selectedSalesOrderId);
            switch (WORKPLACE_STATE)
            {
                case "Opportunity":
                    if (e.ColumnIndex == 0)
                    {
                        frmSalesOrder theForm = new frmSalesOrder();
                        theForm.setIsNew(false);
                        theForm.setSalesOrderId(selectedSalesOrderId);
                        // Each state subscribes its own save handler. This one is for sales orders
                        // opened from an Opportunity workplace.
                        theForm.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleOpportunitySalesOrderSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // deleteSalesOrder takes the one-element list, and the
                                // Opportunity's sales orders are reloaded right after.
                                EditTableUtils.deleteSalesOrder(salesOrderIds);
                                populateSalesOrders_Data("Opportunity", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                // "SalesOrder" is the type key the PIN dialog receives for sales
                                // order deletes. It is the same string passed to viewWorplaceItem
                                // in column 3.
                                frmPIN.setModuleIds("SalesOrder", salesOrderIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateSalesOrders_Data("Opportunity", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Column 3 opens the sales order as a workplace item of type "SalesOrder".
                        viewWorplaceItem("SalesOrder", selectedSalesOrderId, null);
                    }
                    break;
                case "Account":
                    if (e.ColumnIndex == 0)
                    {
                        frmSalesOrder theForm = new frmSalesOrder();
                        theForm.setIsNew(false);
                        theForm.setSalesOrderId(selectedSalesOrderId);
                        // An Account workplace routes saves to
                        // HandleAccountSalesOrderSave_Clicked.
                        theForm.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleAccountSalesOrderSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteSalesOrder(salesOrderIds);
                                // The Account path reloads with "Account", matching the current
                                // state.
                                populateSalesOrders_Data("Account", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("SalesOrder", salesOrderIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateSalesOrders_Data("Account", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("SalesOrder", selectedSalesOrderId, null);
                    }
                    break;
                case "Contact":
                    if (e.ColumnIndex == 0)
                    {
                        frmSalesOrder theForm = new frmSalesOrder();
                        theForm.setIsNew(false);
                        theForm.setSalesOrderId(selectedSalesOrderId);
                        // The Contact workplace uses its own save handler for sales orders.
                        theForm.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleContactSalesOrderSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteSalesOrder(salesOrderIds);
                                // After the delete, the contact's sales orders are reloaded.
                                populateSalesOrders_Data("Contact", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("SalesOrder", salesOrderIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateSalesOrders_Data("Contact", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("SalesOrder", selectedSalesOrderId, null);
                    }
                    break;
                // The Quote case lets a sales order listed under a quote be edited, deleted or
                // opened. Each refresh calls populateSalesOrders_Data("Quote", moduleId).
                case "Quote":
                    if (e.ColumnIndex == 0)
                    {
                        frmSalesOrder theForm = new frmSalesOrder();
                        theForm.setIsNew(false);
                        theForm.setSalesOrderId(selectedSalesOrderId);
                        // Saves from a Quote workplace go to HandleQuoteSalesOrderSave_Clicked.
                        theForm.SaveClicked += new frmSalesOrder.SaveClickHandler(HandleQuoteSalesOrderSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // The admin delete on a Quote workplace removes the sales order
                                // and reloads the quote's sales orders.
                                EditTableUtils.deleteSalesOrder(salesOrderIds);
                                populateSalesOrders_Data("Quote", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("SalesOrder", salesOrderIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // After the PIN dialog closes, the sales orders for the quote are
                                // reloaded.
                                populateSalesOrders_Data("Quote", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("SalesOrder", selectedSalesOrderId, null);
                    }
                    break;
                // Other states, such as Product or Vendor, do nothing in this grid.
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves the Invoices grid for Account, Contact and SalesOrder workplaces. There are no
        /// Opportunity or Quote cases, so clicks in those states have no effect.
        /// </summary>
        private void dgvInvoices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow theRow = dgvInvoices.Rows[e.RowIndex];
            // The invoice id is parsed from cell 2 and is used both for the editor and for the
            // delete list.
            Int64 selectedInvoiceId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            List<long> invoiceIds = new List<long>();
            invoiceIds.Add(selectedInvoiceId);
            switch (WORKPLACE_STATE)
            {
                case "Account":
                    if (e.ColumnIndex == 0)
                    {
                        frmInvoice theForm = new frmInvoice();
                        theForm.setIsNew(false);
                        theForm.setInvoiceId(selectedInvoiceId);
                        // Saves from an Account workplace go to the Account invoice handler.
                        theForm.SaveClicked += new frmInvoice.SaveClickHandler(HandleAccountInvoiceSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // On the Account path, deleteInvoice receives the one-element list
                                // [id].
                                EditTableUtils.deleteInvoice(invoiceIds);
                                populateInvoices_Data("Account", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                // The type key "Invoice" is passed to the PIN dialog together with
                                // the list.
                                frmPIN.setModuleIds("Invoice", invoiceIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateInvoices_Data("Account", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Invoice", selectedInvoiceId, null);
                    }
                    break;
                case "Contact":
                    if (e.ColumnIndex == 0)
                    {
                        frmInvoice theForm = new frmInvoice();
                        theForm.setIsNew(false);
                        theForm.setInvoiceId(selectedInvoiceId);
                        theForm.SaveClicked += new frmInvoice.SaveClickHandler(HandleContactInvoiceSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // In the Contact and SalesOrder states, deleteInvoice receives the
                                // bare id instead of the list used in the Account state.
                                EditTableUtils.deleteInvoice(selectedInvoiceId);
                                populateInvoices_Data("Contact", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Invoice", invoiceIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateInvoices_Data("Contact", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Invoice", selectedInvoiceId, null);
                    }
                    break;
                // In the SalesOrder state, moduleId is the id of the sales order the workplace
                // shows, and the grid lists its invoices.
                case "SalesOrder":
                    if (e.ColumnIndex == 0)
                    {
                        frmInvoice theForm = new frmInvoice();
                        theForm.setIsNew(false);
                        theForm.setInvoiceId(selectedInvoiceId);
                        // HandleSalesOrderInvoiceSave_Clicked receives saves made from a
                        // SalesOrder workplace.
                        theForm.SaveClicked += new frmInvoice.SaveClickHandler(HandleSalesOrderInvoiceSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteInvoice(selectedInvoiceId);
                                // The invoices are reloaded with the state name "SalesOrder" after
                                // the delete.
                                populateInvoices_Data("SalesOrder", moduleId);
                            }
                            else 
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Invoice", invoiceIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // After the PIN dialog, the invoice list is reloaded for the same
                                // sales order.
                                populateInvoices_Data("SalesOrder", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Column 3 opens the invoice as a workplace item of type "Invoice".
                        viewWorplaceItem("Invoice", selectedInvoiceId, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves the Purchase Orders grid for Contact and Vendor workplaces. Unlike the grids
        /// above, each state reloads through its own method, which takes only moduleId.
        /// </summary>
        private void dgvPurchaseOrders_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow theRow = dgvPurchaseOrders.Rows[e.RowIndex];
            // The purchase order id comes from cell 2, like in the other grids.
            Int64 selectedPurchaseOrderId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            List<long> purchaseOrderIds = new List<long>();
            purchaseOrderIds.Add(selectedPurchaseOrderId);
            switch (WORKPLACE_STATE)
            {
                case "Contact":
                    if (e.ColumnIndex == 0)
                    {
                        frmPurchaseOrder purchaseOrderForm = new frmPurchaseOrder();
                        purchaseOrderForm.setIsNew(false);
                        purchaseOrderForm.setPurchaseOrderId(selectedPurchaseOrderId);
                        // Saves from a Contact workplace go to
                        // HandleContactPurchaseOrderSave_Clicked.
                        purchaseOrderForm.SaveClicked += new frmPurchaseOrder.SaveClickHandler(HandleContactPurchaseOrderSave_Clicked);
                        purchaseOrderForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // The admin delete removes the listed purchase order, then reloads
                                // the contact's purchase orders.
                                EditTableUtils.deletePurchaseOrder(purchaseOrderIds);
                                populateContactPurchaseOrders_Data(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                // "PurchaseOrder" is the type key for this grid's PIN requests.
                                frmPIN.setModuleIds("PurchaseOrder", purchaseOrderIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // The reload runs after the PIN dialog closes, whatever the user
                                // chose.
                                populateContactPurchaseOrders_Data(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("PurchaseOrder", selectedPurchaseOrderId, null);
                    }
                    break;
                case "Vendor":
                    if (e.ColumnIndex == 0)
                    {
                        frmPurchaseOrder purchaseOrderForm = new frmPurchaseOrder();
                        purchaseOrderForm.setIsNew(false);
                        purchaseOrderForm.setPurchaseOrderId(selectedPurchaseOrderId);
                        // A Vendor workplace attaches its own purchase order save handler.
                        purchaseOrderForm.SaveClicked += new frmPurchaseOrder.SaveClickHandler(HandleVendorPurchaseOrderSave_Clicked);
                        purchaseOrderForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deletePurchaseOrder(purchaseOrderIds);
                                // After the admin delete, the vendor's purchase orders are
                                // reloaded.
                                populateVendorPurchaseOrders_Data(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("PurchaseOrder", purchaseOrderIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // The vendor's list is reloaded after the PIN dialog closes.
                                populateVendorPurchaseOrders_Data(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Column 3 opens the purchase order as a workplace item.
                        viewWorplaceItem("PurchaseOrder", selectedPurchaseOrderId, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves the Cases grid for Opportunity, Account, Contact and Product workplaces, with the
        /// same column layout as the other grids.
        /// </summary>
        private void dgvCases_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow theRow = dgvCases.Rows[e.RowIndex];
            // The case id is parsed from cell 2 and kept for the editor, the delete list and the
            // view call.
            Int64 selectedCaseId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            List<long> caseIds = new List<long>();
            caseIds.Add(selectedCaseId);
            switch (WORKPLACE_STATE)
            {
                case "Opportunity":
                    if (e.ColumnIndex == 0)
                    {
                        frmCase caseForm = new frmCase();
                        caseForm.setIsNew(false);
                        caseForm.setCaseId(selectedCaseId);
                        // The handler names in this grid put "Case" first, for example
                        // HandleCaseOpportunitySave_Clicked for an Opportunity workplace.
                        caseForm.SaveClicked += new frmCase.SaveClickHandler(HandleCaseOpportunitySave_Clicked);
                        caseForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // deleteCase receives the one-element list, and the opportunity's
                                // cases are reloaded.
                                EditTableUtils.deleteCase(caseIds);
                                populateCases_Data("Opportunity", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                // "Case" is the type key used for PIN requests from this grid.
                                frmPIN.setModuleIds("Case", caseIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateCases_Data("Opportunity", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Case", selectedCaseId, null);
                    }
                    break;
                case "Account":
                    if (e.ColumnIndex == 0)
                    {
                        frmCase caseForm = new frmCase();
                        caseForm.setIsNew(false);
                        caseForm.setCaseId(selectedCaseId);
                        // Saves from an Account workplace go to the Account case handler.
                        caseForm.SaveClicked += new frmCase.SaveClickHandler(HandleCaseAccountSave_Clicked);
                        caseForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteCase(caseIds);
                                // After the delete, cases are reloaded with the state name
                                // "Account".
                                populateCases_Data("Account", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Case", caseIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateCases_Data("Account", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Case", selectedCaseId, null);
                    }
                    break;
                case "Contact":
                    if (e.ColumnIndex == 0)
                    {
                        frmCase caseForm = new frmCase();
                        caseForm.setIsNew(false);
                        caseForm.setCaseId(selectedCaseId);
                        // The Contact workplace subscribes its own case save handler.
                        caseForm.SaveClicked += new frmCase.SaveClickHandler(HandleCaseContactSave_Clicked);
                        caseForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteCase(caseIds);
                                // The contact's cases are reloaded after an admin delete.
                                populateCases_Data("Contact", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Case", caseIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateCases_Data("Contact", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Case", selectedCaseId, null);
                    }
                    break;
                // On a Product workplace, moduleId is the product's id, and the grid lists cases
                // linked to it.
                case "Product":
                    if (e.ColumnIndex == 0)
                    {
                        frmCase caseForm = new frmCase();
                        caseForm.setIsNew(false);
                        caseForm.setCaseId(selectedCaseId);
                        // Saves from a Product workplace go to HandleCaseProductSave_Clicked.
                        caseForm.SaveClicked += new frmCase.SaveClickHandler(HandleCaseProductSave_Clicked);
                        caseForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteCase(caseIds);
                                // The admin delete reloads cases with the state name "Product".
                                populateCases_Data("Product", moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Case", caseIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // After the PIN dialog, the product's cases are reloaded.
                                populateCases_Data("Product", moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Column 3 opens the case as a workplace item of type "Case".
                        viewWorplaceItem("Case", selectedCaseId, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves the Opportunities grid for Contact, Account and Product workplaces. The Product
        /// case also handles the link between the opportunity and the product.
        /// </summary>
        private void dgvOpportunities_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow theRow = dgvOpportunities.Rows[e.RowIndex];
            // The opportunity id comes from cell 2 of the clicked row.
            Int64 selectedOpportunityId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            List<long> opportunityIds = new List<long>();
            opportunityIds.Add(selectedOpportunityId);
            switch (WORKPLACE_STATE)
            {
                case "Contact":
                    if (e.ColumnIndex == 0)
                    {
                        frmOpportunity theForm = new frmOpportunity();
                        theForm.setIsNew(false);
                        theForm.setOpportunityId(selectedOpportunityId);
                        theForm.SaveClicked += new frmOpportunity.SaveClickHandler(HandleContactOpportunitySave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // In the Contact state, deleteOpportunity receives the single id,
                                // and populateContactOpportunitiesData reloads the contact's
                                // opportunities.
                                EditTableUtils.deleteOpportunity(selectedOpportunityId);
                                populateContactOpportunitiesData(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                // The PIN dialog still receives the list form, with the type key
                                // "Opportunity".
                                frmPIN.setModuleIds("Opportunity", opportunityIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateContactOpportunitiesData(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Opportunity", selectedOpportunityId, null);
                    }
                    break;
                case "Account":
                    if (e.ColumnIndex == 0)
                    {
                        frmOpportunity theForm = new frmOpportunity();
                        theForm.setIsNew(false);
                        theForm.setOpportunityId(selectedOpportunityId);
                        // Saves from an Account workplace go to the Account opportunity handler.
                        theForm.SaveClicked += new frmOpportunity.SaveClickHandler(HandleAccountOpportunitySave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteOpportunity(selectedOpportunityId);
                                // After the admin delete, the account's opportunities are
                                // reloaded.
                                populateAccountOpportunitiesData(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Opportunity", opportunityIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // The account's opportunities are reloaded after the PIN dialog
                                // closes.
                                populateAccountOpportunitiesData(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Opportunity", selectedOpportunityId, null);
                    }
                    break;
                // The Product case opens the existing opportunity but also passes the product
                // context to the dialog.
                case "Product":
                    if (e.ColumnIndex == 0)
                    {
                        frmOpportunity theForm = new frmOpportunity();
                        theForm.setIsNew(false);
                        theForm.setOpportunityId(selectedOpportunityId);
                        // setIsNewOpportunityRole(true) and setProductId(moduleId) give the dialog
                        // the current product's id, alongside the stored opportunity loaded by
                        // setOpportunityId.
                        theForm.setIsNewOpportunityRole(true);
                        theForm.setProductId(moduleId);
                        theForm.SaveClicked += new frmOpportunity.SaveClickHandler(HandleProductOpportunitySave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // The admin path first removes the link between this opportunity
                                // and product moduleId, and only then deletes the opportunity
                                // itself. For example, with opportunity 15 on product 3, the calls
                                // run as deleteOpportunityProductRole(15, 3) and then
                                // deleteOpportunity(15).
                                EditTableUtils.deleteOpportunityProductRole(selectedOpportunityId, moduleId);
                                EditTableUtils.deleteOpportunity(selectedOpportunityId);
                                // The grid on a Product workplace is reloaded through
                                // populateOpportunityProductRole_Data, not through the Contact or
                                // Account loaders.
                                populateOpportunityProductRole_Data(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Opportunity", opportunityIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // After the PIN dialog closes, the product's opportunity list is
                                // reloaded.
                                populateOpportunityProductRole_Data(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Opportunity", selectedOpportunityId, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves the Contacts grid for Vendor, Product and Account workplaces. The edit dialog
        /// also receives the id of the record the workplace shows.
        /// </summary>
        private void dgvContacts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow theRow = dgvContacts.Rows[e.RowIndex];
            // The contact id is parsed from cell 2 of the clicked row.
            Int64 selectedContactId = Convert.ToInt64(theRow.Cells[2].Value.ToString());
            List<long> contactIds = new List<long>();
            contactIds.Add(selectedContactId);
            switch (WORKPLACE_STATE)
            {
                case "Vendor":
                    if (e.ColumnIndex == 0)
                    {
                        frmContact theForm = new frmContact();
                        theForm.setIsNew(false);
                        theForm.setContactId(selectedContactId);
                        // On a Vendor workplace, the vendor's id goes to setVendorId alongside the
                        // contact id.
                        theForm.setVendorId(moduleId);
                        theForm.SaveClicked += new frmContact.SaveClickHandler(HandleVendorContactSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                // deleteContact receives the one-element list, and the vendor's
                                // contacts are reloaded.
                                EditTableUtils.deleteContact(contactIds);
                                populateVendorContactsData(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                // "Contact" is the type key used for PIN requests from this grid.
                                frmPIN.setModuleIds("Contact", contactIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateVendorContactsData(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Contact", selectedContactId, null);
                    }
                    break;
                case "Product":
                    if (e.ColumnIndex == 0)
                    {
                        frmContact theForm = new frmContact();
                        theForm.setIsNew(false);
                        theForm.setContactId(selectedContactId);
                        // In the Product state the same setVendorId call is used, and here
                        // moduleId is the product's id.
                        theForm.setVendorId(moduleId);
                        theForm.SaveClicked += new frmContact.SaveClickHandler(HandleContactProductSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteContact(contactIds);
                                // The Product workplace reloads through
                                // populateContactProductRole_Data after the delete.
                                populateContactProductRole_Data(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Contact", contactIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                populateContactProductRole_Data(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        viewWorplaceItem("Contact", selectedContactId, null);
                    }
                    break;
                case "Account":
                    if (e.ColumnIndex == 0)
                    {
                        frmContact theForm = new frmContact();
                        theForm.setIsNew(false);
                        theForm.setContactId(selectedContactId);
                        // On an Account workplace, the account's id is given to the dialog through
                        // setAccountId.
                        theForm.setAccountId(moduleId);
                        theForm.SaveClicked += new frmContact.SaveClickHandler(HandleContactAccountSave_Clicked);
                        theForm.ShowDialog();
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        DialogResult dialogResult = MessageBox.Show("Are you sure you want to delete?", "Delete", MessageBoxButtons.YesNo);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (isAdmin)
                            {
                                EditTableUtils.deleteContact(contactIds);
                                // After an admin delete, the account's contacts are reloaded.
                                populateAccountContactsData(moduleId);
                            }
                            else
                            {
                                frmPIN = new frmPIN();
                                frmPIN.setModuleIds("Contact", contactIds);
                                frmPIN.OKClicked += new frmPIN.OKClickHandler(HandlePINOkClicked);
                                frmPIN.ShowDialog();
                                // The account's contacts are reloaded after the PIN dialog closes.
                                populateAccountContactsData(moduleId);
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Column 3 opens the contact as a workplace item of type "Contact".
                        viewWorplaceItem("Contact", selectedContactId, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens a blank product form when the new-product link is clicked on a Vendor workplace.
        /// In every other state, the click does nothing.
        /// </summary>
        private void linkNewProduct_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmAddProducts addProductsForm = new frmAddProducts();
            switch (WORKPLACE_STATE)
            {
                case "Vendor":
                    frmProduct frmAddProduct = new frmProduct();
                    // setIsNew(true) starts a new product, and setVendorLookup(moduleId) gives it
                    // the current vendor's id.
                    frmAddProduct.setIsNew(true);
                    frmAddProduct.setVendorLookup(moduleId);
                    // HandleVendorProductSave_Clicked is subscribed, so a save from this dialog
                    // reloads the vendor's products.
                    frmAddProduct.SaveClicked += new frmProduct.SaveClickHandler(HandleVendorProductSave_Clicked);
                    // The dialog is modal, and this handler returns once it closes.
                    frmAddProduct.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads the vendor products grid using the value moduleId has when the save fires, so it
        /// refreshes whichever record the workplace shows at that moment.
        /// </summary>
        private void HandleVendorProductSave_Clicked()
        {
            populateVendorProducts_Data(moduleId);
        }
    }
}
