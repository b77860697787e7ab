/*
 * The caller sets the mode and lookup ids through the setters before showing the form. Load fills
 * the choice lists, lookups and products on one connection. It then loads the saved invoice,
 * copies a sales order, or leaves the form blank. Finally it locks the account, contact and sales
 * order combos with the ids the caller passed. btnSave validates and collects the field values.
 * For an edit it first moves BalanceDue. It then saves the invoice and its lines, logs the
 * activity outside the database connection, raises SaveClicked and closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits an invoice with its product lines and logs the change as an invoice activity.
    /// setSalesOrderLookup on a new invoice converts the sales order: it is read into a SalesOrderLookup
    /// and copied into the form together with its lines.
    /// </summary>
    public partial class frmInvoice : Form
    {
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;
        private bool isNew = true;
        /// <summary>
        /// opportunityId is filled only when a sales order is copied, and is written only when a
        /// new invoice is created.
        /// </summary>
        private long invoiceId, accountLookup, contactLookup, salesOrderLookup, opportunityId;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmInvoice()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setInvoiceId(long id) { invoiceId = id; }
        public void setAccountLookup(long id) { accountLookup = id; }
        public void setContactLookup(long id) { contactLookup = id; }
        public void setSalesOrderLookup(long id) { salesOrderLookup = id; }

        /// <summary>
        /// Must run before the form loads, because Load chooses between loading and converting by
        /// isNew.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setInvoiceId(id);
            this.Text = "Edit Invoice";
        }

        private void frmInvoice_Load(object sender, EventArgs e)
        {
            RecordEditHelper.FillItems(cboStatus, EditTableUtils.getInvoiceStatusItems());
            RecordEditHelper.FillItems(cboPaymentTerm, EditTableUtils.getPaymentTermItems());
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Lookups and products are filled before loading or copying, so SelectId can find
                // the saved ids among the combo items.
                RecordEditHelper.FillLookup(conn, cboSalesOrder, RecordEditHelper.ModuleSql("SalesOrder"));
                RecordEditHelper.FillLookup(conn, cboContact, RecordEditHelper.ModuleSql("Contact"));
                RecordEditHelper.FillLookup(conn, cboAccount, RecordEditHelper.ModuleSql("Account"));
                lineItems.loadProducts(conn);
                // Edit mode takes precedence: a sales order id is copied only into a new invoice.
                if (!isNew)
                {
                    this.Text = "Edit Invoice";
                    loadInvoice(conn);
                }
                else if (salesOrderLookup > 0)
                {
                    this.Text = "Convert Sales Order to Invoice";
                    copySalesOrder(conn);
                }
                // Runs after any loaded or copied values are selected, for all three lookups. Each
                // uses the id its setter received, or 0 if the setter was not called.
                RecordEditHelper.Lock(cboAccount, accountLookup);
                RecordEditHelper.Lock(cboContact, contactLookup);
                RecordEditHelper.Lock(cboSalesOrder, salesOrderLookup);
            }
            catch (Exception ex)
            {
                // Any failure, including one while loading or copying, shows the message and
                // leaves the form open, possibly half filled.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>Columns of QUERY_GET_INVOICE: 2 Subject, 3 SONumber, 4 PurchaseOrder, 5 InvoiceDate, 6 DueDate,
        /// 7 ExciseDuty, 8 Status, 9 SalesCommission, 12 AccountId, 14-23 addresses, 25 Discount, 27 +/-,
        /// 28 Adjustment, 30 Terms, 31 Description, 38 PaymentTerm.</summary>
        private void loadInvoice(SqlConnection conn)
        {
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_INVOICE + invoiceId, conn).ExecuteReader();
            try
            {
                // If no row is found the fields keep their defaults, but the contact and lines are
                // still read below.
                if (r.Read())
                {
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    RecordEditHelper.SelectId(cboSalesOrder, DataReaderUtils.GetInt64OrNull(r, 3));
                    txtPurchaseOrder.Text = DataReaderUtils.GetStringOrNull(r, 4);
                    RecordEditHelper.SetDate(dtpInvoiceDate, r, 5);
                    RecordEditHelper.SetDate(dtpDueDate, r, 6);
                    txtExciseDuty.Text = RecordEditHelper.NumText(r, 7);
                    RecordEditHelper.SelectText(cboStatus, DataReaderUtils.GetStringOrNull(r, 8));
                    txtSalesCommission.Text = RecordEditHelper.NumText(r, 9);
                    RecordEditHelper.SelectId(cboAccount, DataReaderUtils.GetInt64OrNull(r, 12));
                    RecordEditHelper.ReadTexts(r, 14, address);
                    // Discount, the sign text from column 27 and the adjustment go together into
                    // the line-item totals.
                    lineItems.setTotals(RecordEditHelper.Num(r, 25), DataReaderUtils.GetStringOrNull(r, 27), RecordEditHelper.Num(r, 28));
                    txtTerms.Text = DataReaderUtils.GetStringOrNull(r, 30);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 31);
                    RecordEditHelper.SelectText(cboPaymentTerm, DataReaderUtils.GetStringOrNull(r, 38));
                }
            }
            finally
            {
                r.Close();
            }
            // The load query joins the contact through the account, so the invoice's own contact is read here.
            RecordEditHelper.SelectId(cboContact, RecordEditHelper.ScalarId(conn, "select ContactId from Invoice where InvoiceNumber = @Id", invoiceId));
            lineItems.load(conn, DbQueries.QUERY_GET_INVOICE_LINE_ITEM + invoiceId, false);
        }

        /// <summary>Convert to invoice: reads the sales order (QUERY_GET_SALES_ORDER columns) into a SalesOrderLookup,
        /// copies it into the fields and copies the order's lines.</summary>
        private void copySalesOrder(SqlConnection conn)
        {
            SalesOrderLookup so = new SalesOrderLookup();
            string adjustmentSign = null;
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_SALES_ORDER + salesOrderLookup, conn).ExecuteReader();
            try
            {
                // If the sales order is missing, nothing is copied, lines included; the finally
                // block still closes the reader.
                if (!r.Read()) return;
                // Kept in a field so the save can write it as OpportunityId on a new invoice.
                opportunityId = DataReaderUtils.GetInt64OrNull(r, 2);
                so.setSalesOrderId(salesOrderLookup);
                // Column 4 serves as both the order's name and the subject.
                so.setSalesOrderName(DataReaderUtils.GetStringOrNull(r, 4));
                so.setSubject(DataReaderUtils.GetStringOrNull(r, 4));
                so.setPurchaseOrder(DataReaderUtils.GetStringOrNull(r, 5));
                // The due date travels as text in the current culture and is parsed back below
                // with TryParse. A null date leaves the due picker as it was.
                so.setDueDate(r.IsDBNull(7) ? null : Convert.ToDateTime(r.GetValue(7)).ToString());
                so.setAccountId(DataReaderUtils.GetInt64OrNull(r, 11));
                so.setAccountName(DataReaderUtils.GetStringOrNull(r, 12));
                so.setExciseDuty(RecordEditHelper.Num(r, 14));
                so.setStatus(DataReaderUtils.GetStringOrNull(r, 16));
                so.setSalesCommission(RecordEditHelper.Num(r, 17));
                so.setBillingStreet(DataReaderUtils.GetStringOrNull(r, 18));
                so.setBillingCity(DataReaderUtils.GetStringOrNull(r, 19));
                so.setBillingState(DataReaderUtils.GetStringOrNull(r, 20));
                so.setBillingZip(DataReaderUtils.GetStringOrNull(r, 21));
                so.setBillingCountry(DataReaderUtils.GetStringOrNull(r, 22));
                so.setShippingStreet(DataReaderUtils.GetStringOrNull(r, 23));
                so.setShippingCity(DataReaderUtils.GetStringOrNull(r, 24));
                so.setShippingState(DataReaderUtils.GetStringOrNull(r, 25));
                so.setShippingZip(DataReaderUtils.GetStringOrNull(r, 26));
                so.setShippingCountry(DataReaderUtils.GetStringOrNull(r, 27));
                so.setDiscount(RecordEditHelper.Num(r, 29));
                so.setTax(RecordEditHelper.Num(r, 30));
                // The sign has no slot in SalesOrderLookup, so it is held locally until setTotals.
                adjustmentSign = DataReaderUtils.GetStringOrNull(r, 31);
                so.setAdjustment(RecordEditHelper.Num(r, 32));
                so.setTermsAndConditions(DataReaderUtils.GetStringOrNull(r, 34));
                so.setDescription(DataReaderUtils.GetStringOrNull(r, 35));
            }
            finally
            {
                r.Close();
            }
            // The contact is read from the SalesOrder table itself, in the same way loadInvoice
            // reads the invoice's contact.
            so.setContactId(RecordEditHelper.ScalarId(conn, "select ContactId from SalesOrder where SONumber = @Id", salesOrderLookup));

            txtSubject.Text = so.getSubject();
            RecordEditHelper.SelectId(cboSalesOrder, so.getSalesOrderId());
            txtPurchaseOrder.Text = so.getPurchaseOrder();
            DateTime due;
            if (DateTime.TryParse(so.getDueDate(), out due)) { dtpDueDate.Value = due; dtpDueDate.Checked = true; }
            txtExciseDuty.Text = RecordEditHelper.Money(so.getExciseDuty());
            txtSalesCommission.Text = RecordEditHelper.Money(so.getSalesCommission());
            RecordEditHelper.SelectId(cboContact, so.getContactId());
            RecordEditHelper.SelectId(cboAccount, so.getAccountId());
            // Order must match the address boxes: five billing fields, then five shipping fields,
            // the same order ReadTexts fills from the invoice's columns.
            string[] a = { so.getBillingStreet(), so.getBillingCity(), so.getBillingState(), so.getBillingZip(), so.getBillingCountry(),
                           so.getShippingStreet(), so.getShippingCity(), so.getShippingState(), so.getShippingZip(), so.getShippingCountry() };
            for (int i = 0; i < a.Length; i++) address[i].Text = a[i];
            lineItems.setTotals(so.getDiscount(), adjustmentSign, so.getAdjustment());
            txtTerms.Text = so.getTermsAndConditions();
            txtDescription.Text = so.getDescription();
            lineItems.load(conn, DbQueries.QUERY_GET_SALES_ORDER_LINE_ITEM + salesOrderLookup, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every check below runs and marks its errors on errorProvider1. If Done returns
            // false, nothing is saved and the form stays open.
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Text(txtPurchaseOrder, Constants.PURCHASE_ORDER_MAX_CHARS, false);
            v.Number(txtExciseDuty, true, false);
            v.Number(txtSalesCommission, true, false);
            v.Address(address);
            v.Number(lineItems.getAdjustmentBox(), true, false);
            v.Text(txtTerms, Constants.TERMS_AND_CONDITIONS_MAX_CHARS, false);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            if (!v.Done()) return;

            // Captures the mode before saving sets isNew to false. The balance update, the
            // new-only fields and the activity text all depend on it.
            bool created = isNew;
            // Read once and used for the initial BalanceDue, for the balance update on an edit,
            // and in the activity text.
            double grandTotal = lineItems.getGrandTotal();
            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("Subject", txtSubject.Text)
             .Add("SONumber", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboSalesOrder)))
             .Add("PurchaseOrder", txtPurchaseOrder.Text)
             .Add("InvoiceDate", RecordEditHelper.DateValue(dtpInvoiceDate))
             .Add("DueDate", dtpDueDate.Checked ? (object)dtpDueDate.Value.Date : DBNull.Value)
             .Add("ExciseDuty", RecordEditHelper.NumValue(txtExciseDuty))
             .Lookup("StatusId", "InvoiceStatus", "Status", cboStatus)
             .Add("SalesCommission", RecordEditHelper.NumValue(txtSalesCommission))
             .Add("ContactId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboContact)))
             .Add("AccountId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboAccount)))
             .Lookup("PaymentTermId", "PaymentTerm", "Term", cboPaymentTerm)
             .Address(address);
            lineItems.addTotals(f);
            f.Add("TermsAndConditions", txtTerms.Text).Add("Description", txtDescription.Text);
            // A new invoice starts with BalanceDue equal to the grand total, for example 500. An
            // edit leaves BalanceDue out of the fields and moves it with the UPDATE below instead.
            if (created) f.Add("BalanceDue", grandTotal).Add("OpportunityId", RecordEditHelper.Id(opportunityId));

            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Must run before f.Save while the old GrandTotal is still stored. Example: old
                // total 500, balance 200, new total 650 gives 200 + 650 - 500 = 350. Run after the
                // save, it would add nothing.
                if (!created)
                {
                    // The balance due moves by the change of the grand total; payments already made stay deducted.
                    SqlCommand cmd = new SqlCommand("UPDATE Invoice SET BalanceDue = COALESCE(BalanceDue, 0) + @GrandTotal - COALESCE(GrandTotal, 0) WHERE InvoiceNumber = @Id", conn);
                    cmd.Parameters.AddWithValue("@GrandTotal", grandTotal);
                    cmd.Parameters.AddWithValue("@Id", invoiceId);
                    cmd.ExecuteNonQuery();
                }
                // Passing 0 creates a row, and the returned id is kept for the lines and the
                // activity. Clearing isNew turns a later save into an edit.
                invoiceId = f.Save(conn, "Invoice", "InvoiceNumber", "InvoiceOwnerId", created ? 0 : invoiceId);
                isNew = false;
                // Lines are saved only once the invoice number is known.
                lineItems.save(conn, invoiceId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After a database failure no activity is logged, SaveClicked is not raised and
                // the form stays open.
                return;
            }
            finally
            {
                conn.Close();
            }
            // Logged in its own try block: if logging fails, the invoice stays saved, SaveClicked
            // still fires and the form closes.
            try
            {
                EditTableUtils.addInvoiceActivity(invoiceId, created
                    ? string.Format(DetailStrings.DETAILS_INVOICE_CREATED, invoiceId, RecordEditHelper.Money(grandTotal))
                    : string.Format(DetailStrings.DETAILS_INVOICE_UPDATED, invoiceId), Constants.USERID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (SaveClicked != null) SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
