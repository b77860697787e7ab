/*
 * Shows the invoices of the account given by setAccountNumber and lets the user issue a credit or
 * a refund against the selected one. Load fills the invoice and credit-source lists and enables
 * the control that matches the chosen radio button. btnIssue_Click validates the input, writes the
 * credit or refund history, then logs an invoice activity. On success it raises IssueCreditClicked
 * and closes the form.
 */
using System;
using System.Windows.Forms;

namespace CrmDemo
{
    /// <summary>
    /// Issues, for one invoice of the account in view, a credit (added to the account's credits,
    /// with its source) or a refund paid by check or cash; either is logged in the invoice's
    /// activities.
    /// </summary>
    public partial class frmIssueCredit : Form
    {
        /// <summary>
        /// Raised only after a credit or refund has been recorded, so subscribers can reload their
        /// data.
        /// </summary>
        internal delegate void IssueCreditClickHandler();
        internal event IssueCreditClickHandler IssueCreditClicked;

        /// <summary>
        /// Read in Load, so setAccountNumber must be called before the form is shown.
        /// </summary>
        private long accountNumber = 0;

        public frmIssueCredit()
        {
            InitializeComponent();
        }

        public void setAccountNumber(long number)
        {
            this.accountNumber = number;
        }

        private void frmIssueCredit_Load(object sender, EventArgs e)
        {
            lblAccountName.Text = frmCredits.loadAccountInvoices(accountNumber, cboInvoice, false);
            if (cboInvoice.Items.Count > 0)
                cboInvoice.SelectedIndex = 0;
            foreach (string source in EditTableUtils.getDropdownTableItems("CreditSource"))
                cboCreditSource.Items.Add(source);
            if (cboCreditSource.Items.Count > 0)
                cboCreditSource.SelectedIndex = 0;
            cboRefundMethod.SelectedIndex = 0;
            // Called directly because rdoCredit starts checked in the designer and no change event
            // fires, so the enabled state would not match the radio buttons otherwise.
            rdoCredit_CheckedChanged(null, EventArgs.Empty);
        }

        private void rdoCredit_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons are wired to this handler, so only the combo for the checked
            // option is enabled.
            cboCreditSource.Enabled = rdoCredit.Checked;
            cboRefundMethod.Enabled = rdoRefund.Checked;
        }

        private void btnIssue_Click(object sender, EventArgs e)
        {
            RecordEditHelper.Item invoice = cboInvoice.SelectedItem as RecordEditHelper.Item;
            if (invoice == null)
            {
                MessageBox.Show("Please select an invoice.");
                return;
            }
            // The text is parsed and rounded before validation, so "0.004" rounds to 0 and is
            // rejected, while "12.347" is stored as 12.35.
            double amount = Math.Round(StringUtils.zeroIfNull_Double(txtAmount.Text), 2);
            if (!StringUtils.IsNumber(txtAmount.Text, true) || amount <= 0)
            {
                MessageBox.Show("Please enter a valid amount.");
                return;
            }
            string details;
            if (rdoCredit.Checked)
            {
                string source = (string)cboCreditSource.SelectedItem;
                // If the history write fails, the method returns and the form stays open without
                // raising the event.
                if (!EditTableUtils.addCreditHistory(invoice.Id, amount, source))
                    return;
                details = "Refund".Equals(source) ? DetailStrings.DETAILS_REFUNDED_AS_CREDIT_ISSUED : DetailStrings.DETAILS_CREDIT_ISSUED;
            }
            else
            {
                if (!EditTableUtils.isNextRefundAllowed(invoice.Id))
                {
                    MessageBox.Show("This invoice has a refund that is not issued yet; issue it first.");
                    return;
                }
                string method = (string)cboRefundMethod.SelectedItem;
                if (!EditTableUtils.addRefundHistory(invoice.Id, amount, null, method))
                    return;
                details = "Cash".Equals(method) ? DetailStrings.DETAILS_REFUNDED_AS_CASH_PAID_ISSUED : DetailStrings.DETAILS_REFUNDED_AS_CHECK_PAID_ISSUED;
            }
            // The credit or refund is already saved at this point, so a logging failure is only
            // shown to the user; the event still fires and the form closes.
            try
            {
                EditTableUtils.addInvoiceActivity(invoice.Id, String.Format(details, amount.ToString("0.00"), invoice.Id), Constants.USERID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (IssueCreditClicked != null) IssueCreditClicked();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
