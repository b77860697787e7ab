/*
 * Applies an account's available credits to one of its open invoices. setAccountId must be called
 * before the form loads. Load fills the invoice list through loadAccountInvoices, shows the
 * credits and selects the first invoice, and that selection fires SelectedIndexChanged, which
 * shows the balance and suggests an amount. Apply re-reads the balance and the credits, validates
 * the amount against both in cents, then writes a negative credit-history entry, updates the
 * invoice's BalanceDue and status and logs an activity. Finally it raises ApplyCreditsClicked and
 * closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Applies the account's available credits to one of its invoices with a balance due: the
    /// credits and the balance drop by the amount, which shows in the invoice's credit history as
    /// a negative credit.
    /// </summary>
    public partial class frmCredits : Form
    {
        internal delegate void ApplyCreditsClickHandler();
        internal event ApplyCreditsClickHandler ApplyCreditsClicked;

        /// <summary>
        /// Stays 0 unless setAccountId is called before Load.
        /// </summary>
        private long accountId = 0;

        public frmCredits()
        {
            InitializeComponent();
        }

        public void setAccountId(long id)
        {
            this.accountId = id;
        }

        private void frmCredits_Load(object sender, EventArgs e)
        {
            lblAccountName.Text = loadAccountInvoices(accountId, cboInvoice, true);
            lblCreditsAvailableValue.Text = EditTableUtils.getCreditsAvailableByAccountNumber(accountId).ToString("0.00");
            // Setting SelectedIndex fires cboInvoice_SelectedIndexChanged; with no invoices, the
            // balance and amount keep their designer defaults.
            if (cboInvoice.Items.Count > 0)
                cboInvoice.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills cbo with the account's invoices that are not cancelled (dueOnly: only those with a
        /// balance due) and returns the account's name.
        /// </summary>
        internal static string loadAccountInvoices(long accountId, ComboBox cbo, bool dueOnly)
        {
            // Returned unchanged when the query fails; Convert.ToString maps a null or DBNull
            // result to an empty string.
            string accountName = "";
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("select AccountName from Account where AccountId = @AccountId", conn);
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                accountName = Convert.ToString(cmd.ExecuteScalar());
                // Invoices with a NULL StatusId are kept. With dueOnly, COALESCE uses GrandTotal
                // when BalanceDue is NULL: NULL and 150 gives 150, so the invoice is listed, but
                // when both are NULL the comparison is unknown and the invoice is dropped.
                cmd = new SqlCommand("select InvoiceNumber, Subject from Invoice where AccountId = @AccountId " +
                    "and (StatusId is null or StatusId not in (select Id from InvoiceStatus where [Status] = 'Cancelled'))" +
                    (dueOnly ? " and COALESCE(BalanceDue, GrandTotal) > 0" : "") + " order by InvoiceNumber", conn);
                // A new SqlCommand needs its own copy of the parameter.
                cmd.Parameters.Add(new SqlParameter("@AccountId", accountId));
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    long invoiceNumber = DataReaderUtils.GetInt64OrNull(reader, 0);
                    // The item carries the invoice number as Id, and its text reads, for example,
                    // "1042 - Renewal".
                    cbo.Items.Add(new RecordEditHelper.Item(invoiceNumber, invoiceNumber + " - " + DataReaderUtils.GetStringOrNull(reader, 1)));
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // After an error the combo keeps any rows already added.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return accountName;
        }

        private void cboInvoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecordEditHelper.Item invoice = cboInvoice.SelectedItem as RecordEditHelper.Item;
            if (invoice == null) return;
            double balanceDue = EditTableUtils.getBalanceDueByInvoiceNumber(invoice.Id);
            double credits = EditTableUtils.getCreditsAvailableByAccountNumber(accountId);
            lblBalanceDueValue.Text = balanceDue.ToString("0.00");
            // Suggests the smaller of balance and credits, never below zero: a balance of 250 with
            // credits of 100 gives 100.00, and credits of -5 give 0.00.
            txtAmount.Text = Math.Max(0, Math.Min(balanceDue, credits)).ToString("0.00");
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            RecordEditHelper.Item invoice = cboInvoice.SelectedItem as RecordEditHelper.Item;
            if (invoice == null)
            {
                MessageBox.Show("Please select an invoice.");
                return;
            }
            // Rounds to cents before checking, so "12.346" becomes 12.35; the IsNumber check
            // rejects text that is not a number.
            double amount = Math.Round(StringUtils.zeroIfNull_Double(txtAmount.Text), 2);
            if (!StringUtils.IsNumber(txtAmount.Text, true) || amount <= 0)
            {
                MessageBox.Show("Please enter a valid amount.");
                return;
            }
            double balanceDue = EditTableUtils.getBalanceDueByInvoiceNumber(invoice.Id);
            // Both values are read again at click time rather than taken from the labels, and
            // rounded to cents, so credits of 99.999999 still allow 100.00.
            if (amount > Math.Round(EditTableUtils.getCreditsAvailableByAccountNumber(accountId), 2))
            {
                MessageBox.Show("The amount is more than the credits available.");
                return;
            }
            if (amount > Math.Round(balanceDue, 2))
            {
                MessageBox.Show("The amount is more than the balance due.");
                return;
            }
            // The credit is stored as a negative amount, and when the call returns false the
            // invoice is left untouched.
            if (!EditTableUtils.addCreditHistory(invoice.Id, -amount, null))
                return;

            // For example, 250.00 - 100.00 leaves 150.00 and the status "Partially Paid", while
            // 100.00 - 100.00 leaves 0 and the status "Paid".
            double newBalance = Math.Round(balanceDue - amount, 2);
            SqlConnection conn = CrmDatabase.GetConnection();
            try
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("update Invoice set BalanceDue = @BalanceDue, " +
                    "StatusId = (select Id from InvoiceStatus where [Status] = @Status), Modified = GETDATE(), ModifiedBy = @ModifiedBy " +
                    "where InvoiceNumber = @InvoiceNumber", conn);
                cmd.Parameters.Add(new SqlParameter("@BalanceDue", (decimal)newBalance));
                // The subquery looks the status up by name; if no row has that name, StatusId
                // becomes NULL.
                cmd.Parameters.Add(new SqlParameter("@Status", newBalance > 0 ? "Partially Paid" : "Paid"));
                cmd.Parameters.Add(new SqlParameter("@ModifiedBy", Constants.USERID));
                cmd.Parameters.Add(new SqlParameter("@InvoiceNumber", invoice.Id));
                cmd.ExecuteNonQuery();
                EditTableUtils.addInvoiceActivity(invoice.Id, String.Format(DetailStrings.DETAILS_CREDIT_ISSUED, amount.ToString("0.00"), invoice.Id), Constants.USERID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            // Reached whenever the credit-history entry was written, including when the invoice
            // update above threw.
            if (ApplyCreditsClicked != null) ApplyCreditsClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
