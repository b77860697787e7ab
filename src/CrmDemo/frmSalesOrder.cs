/*
 * Runs the create, edit and convert-from-quote window for a sales order and its product lines.
 * Callers set the mode and preset lookup ids through the setters before the form is shown. The
 * Load handler then fills the choice lists, loads the existing order or copies a quote, and locks
 * the preset lookups. Load and Save each open one connection and close it before returning, and
 * they show any exception in a message box instead of letting it escape. Saving validates every
 * input, writes the header row, writes the lines under the id that header save returned, then
 * raises SaveClicked and closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits a sales order with its product lines. setQuoteLookup on a new order converts the
    /// quote: its header and lines are copied into the form.
    /// </summary>
    public partial class frmSalesOrder : Form
    {
        internal delegate void SaveClickHandler();
        /// <summary>
        /// Raised with no arguments and only after both the header and the lines have saved, so
        /// subscribers must re-query to see the new data.
        /// </summary>
        internal event SaveClickHandler SaveClicked;
        /// <summary>
        /// Defaults to true, so a form shown with no setters creates an order; it becomes false
        /// after the header save, so any later save in this instance targets the row just created.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// Zero means no preset. For quoteLookup, only a value above zero makes Load copy a quote.
        /// </summary>
        private long salesOrderId, accountLookup, contactLookup, opportunityLookup, quoteLookup;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmSalesOrder()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setSalesOrderId(long id) { salesOrderId = id; }
        public void setAccountLookup(long id) { accountLookup = id; }
        public void setContactLookup(long id) { contactLookup = id; }
        public void setOpportunityLookup(long id) { opportunityLookup = id; }
        public void setQuoteLookup(long id) { quoteLookup = id; }

        /// <summary>
        /// Must be called before the form loads, because Load reads isNew to choose its branch;
        /// edit mode wins, so a quote lookup set alongside it is not copied.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setSalesOrderId(id);
            this.Text = "Edit Sales Order";
        }

        private void frmSalesOrder_Load(object sender, EventArgs e)
        {
            // These fixed lists need no database, so they are filled before the connection opens.
            RecordEditHelper.FillItems(cboStatus, EditTableUtils.getSalesOrderStatusItems());
            RecordEditHelper.FillItems(cboCarrier, EditTableUtils.getCarrierItems());
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // The load and copy steps below select entries in these lists, so the lists must
                // be filled first.
                RecordEditHelper.FillLookup(conn, cboOpportunity, RecordEditHelper.ModuleSql("Opportunity"));
                RecordEditHelper.FillLookup(conn, cboQuote, RecordEditHelper.ModuleSql("Quote"));
                RecordEditHelper.FillLookup(conn, cboContact, RecordEditHelper.ModuleSql("Contact"));
                RecordEditHelper.FillLookup(conn, cboAccount, RecordEditHelper.ModuleSql("Account"));
                // Products are loaded before lineItems.load runs in either branch below.
                lineItems.loadProducts(conn);
                if (!isNew)
                {
                    this.Text = "Edit Sales Order";
                    loadSalesOrder(conn);
                }
                else if (quoteLookup > 0)
                {
                    this.Text = "Convert Quote to Sales Order";
                    copyQuote(conn);
                }
                // Runs after loading or copying, so the preset ids are applied to lists already
                // positioned by the record.
                RecordEditHelper.Lock(cboAccount, accountLookup);
                RecordEditHelper.Lock(cboContact, contactLookup);
                RecordEditHelper.Lock(cboOpportunity, opportunityLookup);
                RecordEditHelper.Lock(cboQuote, quoteLookup);
            }
            catch (Exception ex)
            {
                // On failure the form stays open and may be only partly filled.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>Columns of QUERY_GET_SALES_ORDER: 2 OpportunityId, 4 Subject, 5 PurchaseOrder, 6 CustomerNum, 7 DueDate,
        /// 8 QuoteNumber, 11 AccountId, 13 Pending, 14 ExciseDuty, 15 Carrier, 16 Status, 17 SalesCommission,
        /// 18-27 addresses, 29 Discount, 31 +/-, 32 Adjustment, 34 Terms, 35 Description.</summary>
        private void loadSalesOrder(SqlConnection conn)
        {
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_SALES_ORDER + salesOrderId, conn).ExecuteReader();
            try
            {
                // With no matching row the header fields stay empty, but the contact lookup and
                // the line items below still run.
                if (r.Read())
                {
                    RecordEditHelper.SelectId(cboOpportunity, DataReaderUtils.GetInt64OrNull(r, 2));
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 4);
                    txtPurchaseOrder.Text = DataReaderUtils.GetStringOrNull(r, 5);
                    txtCustomerNum.Text = DataReaderUtils.GetStringOrNull(r, 6);
                    RecordEditHelper.SetDate(dtpDueDate, r, 7);
                    RecordEditHelper.SelectId(cboQuote, DataReaderUtils.GetInt64OrNull(r, 8));
                    RecordEditHelper.SelectId(cboAccount, DataReaderUtils.GetInt64OrNull(r, 11));
                    txtPending.Text = DataReaderUtils.GetStringOrNull(r, 13);
                    txtExciseDuty.Text = RecordEditHelper.NumText(r, 14);
                    RecordEditHelper.SelectText(cboCarrier, DataReaderUtils.GetStringOrNull(r, 15));
                    RecordEditHelper.SelectText(cboStatus, DataReaderUtils.GetStringOrNull(r, 16));
                    txtSalesCommission.Text = RecordEditHelper.NumText(r, 17);
                    RecordEditHelper.ReadTexts(r, 18, address);
                    lineItems.setTotals(RecordEditHelper.Num(r, 29), DataReaderUtils.GetStringOrNull(r, 31), RecordEditHelper.Num(r, 32));
                    txtTerms.Text = DataReaderUtils.GetStringOrNull(r, 34);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 35);
                }
            }
            finally
            {
                // Closed in finally before the scalar and line-item queries, because a connection
                // serves one open data reader at a time by default.
                r.Close();
            }
            // The load query joins the contact through the account, so the order's own contact is read here.
            RecordEditHelper.SelectId(cboContact, RecordEditHelper.ScalarId(conn, "select ContactId from SalesOrder where SONumber = @Id", salesOrderId));
            lineItems.load(conn, DbQueries.QUERY_GET_SALES_ORDER_LINE_ITEM + salesOrderId, false);
        }

        /// <summary>Convert to sales order: copies the quote (QUERY_GET_QUOTE columns) and its lines.</summary>
        private void copyQuote(SqlConnection conn)
        {
            // Quote column positions differ from the order query: subject is at 2, addresses start
            // at 13, and the discount, sign and adjustment totals sit at 24, 26 and 27.
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_QUOTE + quoteLookup, conn).ExecuteReader();
            try
            {
                if (r.Read())
                {
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    RecordEditHelper.SelectText(cboCarrier, DataReaderUtils.GetStringOrNull(r, 5));
                    RecordEditHelper.SelectId(cboOpportunity, DataReaderUtils.GetInt64OrNull(r, 6));
                    RecordEditHelper.SelectId(cboAccount, DataReaderUtils.GetInt64OrNull(r, 11));
                    RecordEditHelper.ReadTexts(r, 13, address);
                    lineItems.setTotals(RecordEditHelper.Num(r, 24), DataReaderUtils.GetStringOrNull(r, 26), RecordEditHelper.Num(r, 27));
                    txtTerms.Text = DataReaderUtils.GetStringOrNull(r, 29);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 30);
                }
            }
            finally
            {
                r.Close();
            }
            // As with an order, the contact comes from its own query on the Quote table, keyed by
            // quote number.
            RecordEditHelper.SelectId(cboContact, RecordEditHelper.ScalarId(conn, "select ContactId from Quote where QuoteNumber = @Id", quoteLookup));
            lineItems.load(conn, DbQueries.QUERY_GET_QUOTE_LINE_ITEM + quoteLookup, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every check below is called before Done is consulted; a failing result returns
            // before any database work.
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Text(txtPurchaseOrder, Constants.PURCHASE_ORDER_MAX_CHARS, false);
            v.Text(txtCustomerNum, Constants.CUSTOMER_NUM_MAX_CHARS, false);
            v.Text(txtPending, Constants.PENDING_MAX_CHARS, false);
            v.Number(txtExciseDuty, true, false);
            v.Number(txtSalesCommission, true, false);
            v.Address(address);
            // The adjustment box belongs to the line items block but is validated here alongside
            // the other number fields.
            v.Number(lineItems.getAdjustmentBox(), true, false);
            v.Text(txtTerms, Constants.TERMS_AND_CONDITIONS_MAX_CHARS, false);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            if (!v.Done()) return;

            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            // DueDate stores only the date part when the picker is checked, and DBNull when it is
            // unchecked.
            f.Add("Subject", txtSubject.Text)
             .Add("OpportunityId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboOpportunity)))
             .Add("QuoteNumber", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboQuote)))
             .Add("PurchaseOrder", txtPurchaseOrder.Text).Add("CustomerNum", txtCustomerNum.Text)
             .Add("DueDate", dtpDueDate.Checked ? (object)dtpDueDate.Value.Date : DBNull.Value).Add("Pending", txtPending.Text)
             .Add("ContactId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboContact)))
             .Add("AccountId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboAccount)))
             .Add("ExciseDuty", RecordEditHelper.NumValue(txtExciseDuty))
             .Lookup("CarrierId", "Carrier", "Carrier", cboCarrier)
             .Lookup("StatusId", "SalesOrderStatus", "Status", cboStatus)
             .Add("SalesCommission", RecordEditHelper.NumValue(txtSalesCommission))
             .Address(address);
            // Totals are added between the header fields and the memo fields, so they follow the
            // order the Fields builder receives them.
            lineItems.addTotals(f);
            f.Add("TermsAndConditions", txtTerms.Text).Add("Description", txtDescription.Text);

            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // A new order passes 0 as its id. The returned id replaces salesOrderId, so the
                // line save and any later save use it.
                salesOrderId = f.Save(conn, "SalesOrder", "SONumber", "SalesOrderOwnerId", isNew ? 0 : salesOrderId);
                isNew = false;
                // Lines are saved after the header because they need its id. If this fails, the
                // header is already saved and isNew is already false.
                lineItems.save(conn, salesOrderId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning skips SaveClicked and Close, so the user can retry; the finally block
                // still closes the connection.
                return;
            }
            finally
            {
                conn.Close();
            }
            // Reached only when both saves succeeded.
            if (SaveClicked != null) SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
