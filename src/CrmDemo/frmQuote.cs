/*
 * Edits one quote and its product lines in a dialog whose controls are built by RecordEditHelper.
 * The caller chooses create or edit mode and may fix an account, contact or opportunity through
 * the lookup setters before showing the form. On load, the stage and carrier lists, the three
 * lookup combos and the product list are filled, the stored quote is read when editing, and the
 * lookups are passed to RecordEditHelper.Lock. The quote is keyed by QuoteNumber, both when its
 * contact is read and when it is saved. Saving validates, gathers the fields, writes the quote and
 * then its lines, raises SaveClicked and closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>Creates or edits a quote with its product lines; a lookup setter links it to an account, contact or opportunity.</summary>
    public partial class frmQuote : Form
    {
        internal delegate void SaveClickHandler();
        /// <summary>
        /// This event is raised only after the quote and its lines are saved without an exception.
        /// </summary>
        internal event SaveClickHandler SaveClicked;
        /// <summary>
        /// Load reads this flag to decide whether to load a record, and Save reads it to decide
        /// whether to pass 0 as the id.
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// The three lookups default to 0 and are passed to RecordEditHelper.Lock after loading in
        /// every case.
        /// </summary>
        private long quoteId, accountLookup, contactLookup, opportunityLookup;
        private ErrorProvider errorProvider1 = new ErrorProvider();

        public frmQuote()
        {
            InitializeComponent();
        }

        public void setIsNew(bool value) { isNew = value; }
        public void setQuoteId(long id) { quoteId = id; }
        public void setAccountLookup(long id) { accountLookup = id; }
        public void setContactLookup(long id) { contactLookup = id; }
        public void setOpportunityLookup(long id) { opportunityLookup = id; }

        /// <summary>
        /// Call this before the form is shown, because the Load handler reads isNew.
        /// </summary>
        public void setEditMode(long id)
        {
            setIsNew(false);
            setQuoteId(id);
            this.Text = "Edit Quote";
        }

        /// <summary>
        /// The lists are filled before loadQuote, so the stored stage, carrier, opportunity,
        /// contact and account can be selected in them.
        /// </summary>
        private void frmQuote_Load(object sender, EventArgs e)
        {
            RecordEditHelper.FillItems(cboStage, EditTableUtils.getQuoteStageItems());
            RecordEditHelper.FillItems(cboCarrier, EditTableUtils.getCarrierItems());
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                RecordEditHelper.FillLookup(conn, cboOpportunity, RecordEditHelper.ModuleSql("Opportunity"));
                RecordEditHelper.FillLookup(conn, cboContact, RecordEditHelper.ModuleSql("Contact"));
                RecordEditHelper.FillLookup(conn, cboAccount, RecordEditHelper.ModuleSql("Account"));
                lineItems.loadProducts(conn);
                if (!isNew)
                {
                    this.Text = "Edit Quote";
                    loadQuote(conn);
                }
                // The locks come after the stored values have been selected, so a given lookup
                // acts on the combo as the record left it.
                RecordEditHelper.Lock(cboAccount, accountLookup);
                RecordEditHelper.Lock(cboContact, contactLookup);
                RecordEditHelper.Lock(cboOpportunity, opportunityLookup);
            }
            catch (Exception ex)
            {
                // A failure is reported, and the form stays open with what was filled so far.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>Columns of QUERY_GET_QUOTE: 2 Subject, 3 Stage, 4 Team, 5 Carrier, 6 OpportunityId, 8 ValidTill,
        /// 11 AccountId, 13-22 addresses, 24 Discount, 26 +/-, 27 Adjustment, 29 Terms, 30 Description.</summary>
        private void loadQuote(SqlConnection conn)
        {
            // The reader shares the connection that stays open for the contact and line-item
            // queries below.
            SqlDataReader r = new SqlCommand(DbQueries.QUERY_GET_QUOTE + quoteId, conn).ExecuteReader();
            try
            {
                // With no row, the controls stay blank, but the contact and lines are still
                // queried.
                if (r.Read())
                {
                    txtSubject.Text = DataReaderUtils.GetStringOrNull(r, 2);
                    RecordEditHelper.SelectText(cboStage, DataReaderUtils.GetStringOrNull(r, 3));
                    txtTeam.Text = DataReaderUtils.GetStringOrNull(r, 4);
                    RecordEditHelper.SelectText(cboCarrier, DataReaderUtils.GetStringOrNull(r, 5));
                    RecordEditHelper.SelectId(cboOpportunity, DataReaderUtils.GetInt64OrNull(r, 6));
                    RecordEditHelper.SetDate(dtpValidTill, r, 8);
                    RecordEditHelper.SelectId(cboAccount, DataReaderUtils.GetInt64OrNull(r, 11));
                    RecordEditHelper.ReadTexts(r, 13, address);
                    // The discount, sign and adjustment are stored in the line-item block's own
                    // controls.
                    lineItems.setTotals(RecordEditHelper.Num(r, 24), DataReaderUtils.GetStringOrNull(r, 26), RecordEditHelper.Num(r, 27));
                    txtTerms.Text = DataReaderUtils.GetStringOrNull(r, 29);
                    txtDescription.Text = DataReaderUtils.GetStringOrNull(r, 30);
                }
            }
            finally
            {
                // This reader must be closed before the next commands run on the same connection,
                // since a SqlConnection allows one open reader by default.
                r.Close();
            }
            // The load query joins the contact through the account, so the quote's own contact is read here.
            RecordEditHelper.SelectId(cboContact, RecordEditHelper.ScalarId(conn, "select ContactId from Quote where QuoteNumber = @Id", quoteId));
            // The lines are loaded last, on the still-open connection.
            lineItems.load(conn, DbQueries.QUERY_GET_QUOTE_LINE_ITEM + quoteId, false);
        }

        /// <summary>
        /// Only subject, team, address, adjustment, terms and description are validated; the combos
        /// and the date are saved as selected.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            RecordEditHelper.Check v = new RecordEditHelper.Check(errorProvider1);
            v.Text(txtSubject, Constants.SUBJECT_MAX_CHARS, true);
            v.Text(txtTeam, Constants.TEAM_MAX_CHARS, false);
            v.Address(address);
            v.Number(lineItems.getAdjustmentBox(), true, false);
            v.Text(txtTerms, Constants.TERMS_AND_CONDITIONS_MAX_CHARS, false);
            v.Text(txtDescription, Constants.DESCRIPTION_MAX_CHARS, false);
            // If any check fails, the method returns with errorProvider1 marking the fields and
            // nothing written.
            if (!v.Done()) return;

            RecordEditHelper.Fields f = new RecordEditHelper.Fields();
            f.Add("Subject", txtSubject.Text).Lookup("QuoteStageId", "QuoteStage", "Stage", cboStage).Add("Team", txtTeam.Text)
             .Lookup("CarrierId", "Carrier", "Carrier", cboCarrier)
             .Add("OpportunityId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboOpportunity)))
             .Add("ValidTill", RecordEditHelper.DateValue(dtpValidTill))
             .Add("ContactId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboContact)))
             .Add("AccountId", RecordEditHelper.Id(RecordEditHelper.SelectedId(cboAccount)))
             .Address(address);
            lineItems.addTotals(f);
            f.Add("TermsAndConditions", txtTerms.Text).Add("Description", txtDescription.Text);

            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                // The returned QuoteNumber replaces quoteId, so the lines and any later save use
                // the stored key.
                quoteId = f.Save(conn, "Quote", "QuoteNumber", "QuoteOwnerId", isNew ? 0 : quoteId);
                // This is cleared before the lines are saved, so a retry after a failed line save
                // writes under the returned key instead of creating another quote.
                isNew = false;
                lineItems.save(conn, quoteId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // The return keeps the dialog open and skips SaveClicked.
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
