/*
 * Edits one row of the Call table. A caller chooses create or edit mode, and optionally a preset
 * link, before showing the form. Load fills the pick lists, binds the two module/record combo
 * pairs, reads the stored call in edit mode, and then applies and locks the preset link. Save
 * validates the inputs, builds the column values, writes them in one Fields.Save call, raises
 * SaveClicked and closes, while any validation or database failure leaves the form open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Creates or edits a call. A lookup setter links a new call to a lead/contact (CallFromTo) or another record
    /// (RelatedTo). Can be shown modeless: SaveClicked is raised on the Save click.
    /// </summary>
    public partial class frmCall : Form
    {
        /// <summary>
        /// Listeners are called only after a successful save, just before the form closes, so an
        /// owner can refresh its lists.
        /// </summary>
        internal delegate void SaveClickHandler();
        internal event SaveClickHandler SaveClicked;
        private bool isNew = true;
        private long callId, lookupId;
        /// <summary>
        /// Null means no preset link; when set, lookupModule and lookupId preselect one combo pair
        /// in Load and lock it.
        /// </summary>
        private string lookupModule;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmCall()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setCallId(long id) { callId = id; }

        /// <summary>
        /// Switches to editing the call with this id; like the setters it calls, it must run before
        /// Load, which decides from isNew whether to read the row.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setCallId(id);
            this.Text = "Edit Call";
        }

        /// <summary>
        /// Each public setter stores one module name with the id; calling more than one keeps only
        /// the last.
        /// </summary>
        private void setLookup(string module, long id) { lookupModule = module; lookupId = id; }
        public void setLeadLookup(long id) { setLookup("Lead", id); }
        public void setContactLookup(long id) { setLookup("Contact", id); }
        public void setAccountLookup(long id) { setLookup("Account", id); }
        public void setOpportunityLookup(long id) { setLookup("Opportunity", id); }
        public void setCampaignLookup(long id) { setLookup("Campaign", id); }
        public void setCaseLookup(long id) { setLookup("Case", id); }
        public void setProductLookup(long id) { setLookup("Product", id); }
        public void setVendorLookup(long id) { setLookup("Vendor", id); }
        public void setQuoteLookup(long id) { setLookup("Quote", id); }
        public void setSalesOrderLookup(long id) { setLookup("SalesOrder", id); }
        public void setPurchaseOrderLookup(long id) { setLookup("PurchaseOrder", id); }
        public void setInvoiceLookup(long id) { setLookup("Invoice", id); }

        private void frmCall_Load(object sender, EventArgs e)
        {
            // The lists are filled before loadCall so that SelectText can find the stored call
            // type and purpose among their items.
            RecordEditHelper.FillItems(cboCallType, EditTableUtils.getCallTypeItems());
            RecordEditHelper.FillItems(cboPurpose, EditTableUtils.getCallPurposeItems());
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                RecordEditHelper.BindModule(conn, cboModule1, cboRecord1, RecordEditHelper.PERSON_MODULES);
                RecordEditHelper.BindModule(conn, cboModule2, cboRecord2, RecordEditHelper.RELATED_MODULES);
                // Modules are bound before the call is read, so SetModule in loadCall has the
                // module combos ready. A failure only shows a message box, the form still opens,
                // and the connection is always closed.
                if (!isNew) loadCall(conn);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // Runs after the try block, so a preset link is applied even when loading failed, and
            // in edit mode it overrides the link read from the row.
            if (lookupModule != null)
            {
                // A module found in PERSON_MODULES uses the first pair (cboModule1/cboRecord1);
                // any other module uses the second pair.
                bool person = Array.IndexOf(RecordEditHelper.PERSON_MODULES, lookupModule) >= 0;
                ComboBox type = person ? cboModule1 : cboModule2, rec = person ? cboRecord1 : cboRecord2;
                RecordEditHelper.SetModule(type, rec, lookupModule, lookupId);
                type.Enabled = rec.Enabled = false;
            }
        }

        /// <summary>QUERY_GET_CALL: 2 Subject, 3 CallType, 4 Purpose, 5-8 CallFromToModule/Id, RelatedToModule/Id,
        /// 9 CallStartDateTime, 10 minutes, 11 seconds, 12 Description, 13 Billable, 14 CallResult.</summary>
        private void loadCall(SqlConnection conn)
        {
            // Links are kept in locals and applied after the reader closes; with no matching row
            // the modules stay null and the ids stay 0.
            string module1 = null, module2 = null;
            long id1 = 0, id2 = 0;
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_CALL + callId, conn).ExecuteReader();
            try
            {
                if (r.Read())
                {
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    RecordEditHelper.SelectText(cboCallType, DataReaderUtils.GetStringOrNull(r, 3));
                    RecordEditHelper.SelectText(cboPurpose, DataReaderUtils.GetStringOrNull(r, 4));
                    module1 = DataReaderUtils.GetStringOrNull(r, 5); id1 = DataReaderUtils.GetInt64OrNull(r, 6);
                    module2 = DataReaderUtils.GetStringOrNull(r, 7); id2 = DataReaderUtils.GetInt64OrNull(r, 8);
                    RecordEditHelper.SetDate(dtpCallStart, r, 9);
                    // A NULL duration shows as an empty box instead of a number; a stored 5 shows
                    // as "5".
                    txtMinutes.Text = r.IsDBNull(10) ? "" : DataReaderUtils.GetInt32OrNull(r, 10).ToString();
                    txtSeconds.Text = r.IsDBNull(11) ? "" : DataReaderUtils.GetInt32OrNull(r, 11).ToString();
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 12);
                    chkBillable.Checked = !r.IsDBNull(13) && Convert.ToBoolean(r.GetValue(13));
                    txtCallResult.Text = DataReaderUtils.GetStringOrNull(r, 14);
                }
            }
            finally
            {
                r.Close();
            }
            RecordEditHelper.SetModule(cboModule1, cboRecord1, module1, id1);
            RecordEditHelper.SetModule(cboModule2, cboRecord2, module2, id2);
        }

        /// <summary>
        /// Status of a new call for the open/closed activity lists: a call that has started is 'Completed',
        /// a call still ahead gets the first other status.
        /// </summary>
        private string newCallStatus()
        {
            // Compared with the local clock: a start 10 minutes ago gives Completed, one tomorrow
            // gives the first non-Completed item, and with no such item the status is null.
            if (dtpCallStart.Value <= DateTime.Now) return "Completed";
            foreach (string s in EditTableUtils.getStatusItems()) if (!s.Equals("Completed")) return s;
            return null;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Number(txtMinutes, false, false);
            v.Number(txtSeconds, false, false);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            v.Text(txtCallResult, Constants.CALL_RESULT_MAX_CHARS, false);
            // The call view shows the lead or contact called (their phone and e-mail), so one is required.
            if (RecordEditHelper.SelectedId(cboRecord1) == 0) v.Error(cboRecord1, ValidationMessages.ERROR_FIELD_REQUIRED);
            if (!v.Done()) return;

            string m1 = RecordEditHelper.ComboText(cboModule1), m2 = RecordEditHelper.ComboText(cboModule2);
            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("Subject", txtSubject.Text).Add("CallType", RecordEditHelper.ComboText(cboCallType))
             .Lookup("CallPurposeId", "CallPurpose", "Purpose", cboPurpose)
             .Add("CallFromToModule", m1).Add("CallFromToModuleId", m1 == null ? DBNull.Value : RecordEditHelper.Id(RecordEditHelper.SelectedId(cboRecord1)))
             .Add("RelatedToModule", m2).Add("RelatedToModuleId", m2 == null ? DBNull.Value : RecordEditHelper.Id(RecordEditHelper.SelectedId(cboRecord2)))
             .Add("CallStartDateTime", dtpCallStart.Value)
             .Add("CallDurationMinutes", txtMinutes.Text.Trim().Length == 0 ? (object)DBNull.Value : Convert.ToInt32(txtMinutes.Text.Trim()))
             .Add("CallDurationSeconds", txtSeconds.Text.Trim().Length == 0 ? (object)DBNull.Value : Convert.ToInt32(txtSeconds.Text.Trim()))
             .Add("Description", txtDescription.Text).Add("Billable", chkBillable.Checked).Add("CallResult", txtCallResult.Text);
            // Only a new call gets a status; an edit sends no StatusId, even if the start time
            // changed.
            if (isNew) f.LookupText("StatusId", "Status", "Status", newCallStatus());
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // Save receives 0 for a new call and the stored id otherwise, and the id it
                // returns is kept. isNew is cleared only after Save returns, so if it throws, the
                // next click still saves as new.
                callId = f.Save(conn, "[Call]", "CallId", "CallOwnerId", isNew ? 0 : callId);
                isNew = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                conn.Close();
            }
            // Reached only after a successful save, because the catch returns first and leaves the
            // form open.
            if (SaveClicked != null) SaveClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
