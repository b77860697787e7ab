/*
 * Edits one purchase order and its product lines in a dialog whose controls are built by
 * RecordEditHelper. Before the form is shown, the caller picks the mode with setEditMode (or
 * setIsNew with setPurchaseOrderId) and may fix the vendor or contact through the lookup setters.
 * On load, every list is filled first, then the stored record is read into the controls, then the
 * lookups are passed to RecordEditHelper.Lock. Saving validates all fields and gathers them into a
 * Fields set. It writes the header and then the lines on one connection, raises SaveClicked and
 * closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits a purchase order with its product lines; a lookup setter links it to a contact or vendor.</summary>
    public partial class frmPurchaseOrder : Form
    {
        /// <summary>
        /// Listeners run only after the header and the lines have both been written without an
        /// exception, just before the form closes.
        /// </summary>
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;
        /// <summary>
        /// Load reads this flag to decide whether to load a record, and Save reads it to decide
        /// whether to pass 0 or the id to f.Save.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// The lookups stay 0 unless a setter is called, and 0 is still passed to
        /// RecordEditHelper.Lock after loading.
        /// </summary>
        private long purchaseOrderId, contactLookup, vendorLookup;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmPurchaseOrder()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setPurchaseOrderId(long id) { purchaseOrderId = id; }
        public void setContactLookup(long id) { contactLookup = id; }
        public void setVendorLookup(long id) { vendorLookup = id; }

        /// <summary>
        /// This must be called before the form is shown, because the Load handler reads isNew to
        /// decide whether to read the record.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setPurchaseOrderId(id);
            this.Text = "Edit Purchase Order";
        }

        /// <summary>
        /// Every list is filled before loadPurchaseOrder, because the record's vendor, contact,
        /// carrier and status are selected from entries in those lists.
        /// </summary>
        private void frmPurchaseOrder_Load(object sender, EventArgs e)
        {
            RecordEditHelper.FillItems(cboStatus, EditTableUtils.getPurchaseOrderStatusItems());
            RecordEditHelper.FillItems(cboCarrier, EditTableUtils.getCarrierItems());
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                RecordEditHelper.FillLookup(conn, cboVendor, RecordEditHelper.ModuleSql("Vendor"));
                RecordEditHelper.FillLookup(conn, cboContact, RecordEditHelper.ModuleSql("Contact"));
                lineItems.loadProducts(conn);
                if (!isNew)
                {
                    this.Text = "Edit Purchase Order";
                    loadPurchaseOrder(conn);
                }
                // The locks run last, after any stored vendor or contact has already been selected
                // from the record.
                RecordEditHelper.Lock(cboContact, contactLookup);
                RecordEditHelper.Lock(cboVendor, vendorLookup);
            }
            catch (Exception ex)
            {
                // Any failure while filling or loading is only reported, and the form stays open
                // with whatever was filled before it.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>Columns of QUERY_GET_PURCHASE_ORDER: 2 PONumber, 3 Subject, 4 VendorId, 6 RequisitionNum, 7 TrackingNumber,
        /// 8 ContactId, 10 PODate, 11 DueDate, 12 Carrier, 13 ExciseDuty, 14 SalesCommission, 15 Status, 16-25 addresses,
        /// 27 Discount, 29 +/-, 30 Adjustment, 32 Terms, 33 Description.</summary>
        private void loadPurchaseOrder(SqlConnection conn)
        {
            // The reader runs on the connection that Load opened and leaves open for the line
            // items.
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_PURCHASE_ORDER + purchaseOrderId, conn).ExecuteReader();
            try
            {
                // If no row comes back, the header controls keep their blank defaults, but the
                // line items are still queried below.
                if (r.Read())
                {
                    txtPONumber.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 3);
                    RecordEditHelper.SelectId(cboVendor, DataReaderUtils.GetInt64OrNull(r, 4));
                    txtRequisitionNum.Text = DataReaderUtils.GetStringOrNull(r, 6);
                    txtTrackingNumber.Text = DataReaderUtils.GetStringOrNull(r, 7);
                    RecordEditHelper.SelectId(cboContact, DataReaderUtils.GetInt64OrNull(r, 8));
                    RecordEditHelper.SetDate(dtpPODate, r, 10);
                    RecordEditHelper.SetDate(dtpDueDate, r, 11);
                    RecordEditHelper.SelectText(cboCarrier, DataReaderUtils.GetStringOrNull(r, 12));
                    txtExciseDuty.Text = RecordEditHelper.NumText(r, 13);
                    txtSalesCommission.Text = RecordEditHelper.NumText(r, 14);
                    RecordEditHelper.SelectText(cboStatus, DataReaderUtils.GetStringOrNull(r, 15));
                    RecordEditHelper.ReadTexts(r, 16, address);
                    // The discount, the sign text and the adjustment are handed to the line-item
                    // block, which owns those controls.
                    lineItems.setTotals(RecordEditHelper.Num(r, 27), DataReaderUtils.GetStringOrNull(r, 29), RecordEditHelper.Num(r, 30));
                    txtTerms.Text = DataReaderUtils.GetStringOrNull(r, 32);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 33);
                }
            }
            finally
            {
                // The reader must be closed before lineItems.load issues a second command, because
                // a SqlConnection allows only one open reader by default.
                r.Close();
            }
            lineItems.load(conn, DbQueries.QUERY_GET_PURCHASE_ORDER_LINE_ITEM + purchaseOrderId, false);
        }

        /// <summary>
        /// Validation runs first, and if v.Done() fails, the method returns before any database
        /// work, leaving errorProvider1 marking the fields.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Text(txtPONumber, Constants.PO_NUMBER_MAX_CHARS, false);
            // Subject and vendor are the only required text fields; contact, carrier and status
            // are not checked.
            v.Text(cboVendor, Constants.VENDOR_NAME_MAX_CHARS, true);
            v.Text(txtRequisitionNum, Constants.REQUISITION_NUM_MAX_CHARS, false);
            v.Text(txtTrackingNumber, Constants.TRACKING_NUM_MAX_CHARS, false);
            v.Number(txtExciseDuty, true, false);
            v.Number(txtSalesCommission, true, false);
            v.Address(address);
            // The adjustment box belongs to the line-item block but is validated here with the
            // header fields.
            v.Number(lineItems.getAdjustmentBox(), true, false);
            v.Text(txtTerms, Constants.TERMS_AND_CONDITIONS_MAX_CHARS, false);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            if (!v.Done()) return;

            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("Subject", txtSubject.Text).Add("PONumber", txtPONumber.Text)
             .Add("VendorId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboVendor)))
             .Add("ContactId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboContact)))
             .Add("RequisitionNum", txtRequisitionNum.Text).Add("TrackingNumber", txtTrackingNumber.Text)
             .Add("PODate", RecordEditHelper.DateValue(dtpPODate)).Add("DueDate", RecordEditHelper.DateValue(dtpDueDate))
             .Lookup("CarrierId", "Carrier", "Carrier", cboCarrier)
             .Lookup("StatusId", "PurchaseOrderStatus", "Status", cboStatus)
             .Add("ExciseDuty", RecordEditHelper.NumValue(txtExciseDuty))
             .Add("SalesCommission", RecordEditHelper.NumValue(txtSalesCommission))
             .Address(address);
            // The totals are added between the address and the terms, in the same order in which
            // the header columns are gathered.
            lineItems.addTotals(f);
            f.Add("TermsAndConditions", txtTerms.Text).Add("Description", txtDescription.Text);

            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Passing 0 writes a new record; the id that comes back is kept, so the lines and
                // any later save use it.
                purchaseOrderId = f.Save(conn, "PurchaseOrder", "PurchaseOrderId", "PurchaseOrderOwnerId", isNew ? 0 : purchaseOrderId);
                // This is cleared before the lines are saved, so if saving the lines throws and
                // the user saves again, the header is written under the returned id instead of as
                // a new record.
                isNew = false;
                lineItems.save(conn, purchaseOrderId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Returning skips SaveClicked and Close, so the dialog stays open with the user's
                // input.
                return;
            }
            finally
            {
                conn.Close();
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
