// The payment service (PayPal) is stood in for: it can't be reached from here, and the stand-in
// below (paymentService) ALWAYS DECLINES. No payment is ever treated as paid unless a test's own
// call replaces paymentService; nothing in the program does.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PayPal.Api;

namespace CrmDemo
{
    /// <summary>
    /// Card payment of the subscription after an expired trial or a suspended subscription.
    /// PayNowClicked(true) only for an approved payment, after it is recorded and the
    /// subscription updated; PayNowClicked(false) for a declined one.
    /// </summary>
    public partial class frmPaypalPayment : Form
    {
        /// <summary>
        /// The bool carries the same value that btnPayNow_Click computes as paid, and the event is
        /// raised for both outcomes; when the payment is declined, it is raised only after the
        /// modal decline message has been dismissed.
        /// </summary>
        internal delegate void PayNowClickHandler(bool paymentStatus);
        internal event PayNowClickHandler PayNowClicked;

        /// <summary>
        /// Stand-in for the payment service: takes the payment request and returns the service's
        /// answer. It always answers declined (state "failed").
        /// </summary>
        internal static Func<Payment, Payment> paymentService = declinePayment;

        /// <summary>
        /// This id is passed to both subscription writes when a payment is approved; it stays 0
        /// unless setSubscriptionId is called before Pay Now is pressed.
        /// </summary>
        private long subscriptionId;

        public frmPaypalPayment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Matches the Func&lt;Payment, Payment&gt; shape of paymentService: it marks the incoming
        /// request itself as "failed" and returns that same object, so btnPayNow_Click gets a
        /// non-null result whose state is not "approved".
        /// </summary>
        private static Payment declinePayment(Payment request)
        {
            request.state = "failed";
            return request;
        }

        public void setSubscriptionId(long subscriptionId)
        {
            this.subscriptionId = subscriptionId;
        }

        public long getSubscriptionId()
        {
            return subscriptionId;
        }

        /// <summary>
        /// Fills the pickers once when the form is shown: card types from the names of CardType,
        /// months "01" to "12", and eleven years from the current one to ten ahead. The month
        /// defaults to today's (in month 3, index 2 selects "03") and the year to the current one,
        /// so the untouched defaults never count as expired.
        /// </summary>
        private void frmPaypalPayment_Load(object sender, EventArgs e)
        {
            cboCardType.DataSource = Enum.GetNames(typeof(CardType));
            for (int m = 1; m <= 12; m++)
                cboExpireMonth.Items.Add(m.ToString("00"));
            for (int y = DateTime.Today.Year; y <= DateTime.Today.Year + 10; y++)
                cboExpireYear.Items.Add(y.ToString());
            cboExpireMonth.SelectedIndex = DateTime.Today.Month - 1;
            cboExpireYear.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets or clears the error on each checked control on every call, so an error from an
        /// earlier click disappears once it is corrected; it then fails if any of the five controls
        /// still has a non-empty error.
        /// </summary>
        private bool isValidationSuccessfull()
        {
            string number = txtCardNumber.Text.Trim();
            errorProvider1.SetError(txtFirstName, txtFirstName.Text.Trim().Equals("") ? ValidationMessages.ERROR_FIELD_REQUIRED : "");
            errorProvider1.SetError(txtLastName, txtLastName.Text.Trim().Equals("") ? ValidationMessages.ERROR_FIELD_REQUIRED : "");
            // A numeric value shorter than 13 characters gets the generic message before the upper
            // limit is tested; for example, 12 digits fail here, and 20 digits pass only if
            // CC_NUMBER_MAX_CHARS is at least 20.
            if (!StringUtils.IsNumber(number, false) || number.Length < 13)
                errorProvider1.SetError(txtCardNumber, "Not a valid card number");
            else if (number.Length > Constants.CC_NUMBER_MAX_CHARS)
                errorProvider1.SetError(txtCardNumber, ValidationMessages.ERROR_MAX_CHAR_LIMIT + Constants.CC_NUMBER_MAX_CHARS);
            else
                errorProvider1.SetError(txtCardNumber, "");
            string cvv = txtCvv.Text.Trim();
            errorProvider1.SetError(txtCvv, StringUtils.IsNumber(cvv, false) && cvv.Length >= 3 && cvv.Length <= 4 ? "" : "Not a valid CVV");
            // Only the current year can hold an expired month, because the year list starts at the
            // current year; in month 6, choosing "05" gives index 4, and 4 + 1 = 5 < 6, so it is
            // expired, while "06" is not.
            bool expired = Convert.ToInt32(cboExpireYear.Text) == DateTime.Today.Year && cboExpireMonth.SelectedIndex + 1 < DateTime.Today.Month;
            errorProvider1.SetError(cboExpireMonth, expired ? "The card has expired" : "");
            foreach (Control c in new Control[] { txtFirstName, txtLastName, txtCardNumber, txtCvv, cboExpireMonth })
            {
                if (!errorProvider1.GetError(c).Equals(""))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a credit-card sale request from the trimmed card number and the payer's names; no
        /// other field of the form goes into the request.
        /// </summary>
        private Payment buildPayment()
        {
            CreditCard card = new CreditCard();
            card.number = txtCardNumber.Text.Trim();
            FundingInstrument instrument = new FundingInstrument();
            instrument.credit_card = card;
            PayerInfo info = new PayerInfo();
            info.first_name = txtFirstName.Text.Trim();
            info.last_name = txtLastName.Text.Trim();
            Payer payer = new Payer();
            payer.payment_method = "credit_card";
            payer.payer_info = info;
            payer.funding_instruments = new List<FundingInstrument> { instrument };
            Payment payment = new Payment();
            payment.intent = "sale";
            payment.payer = payer;
            return payment;
        }

        private void btnPayNow_Click(object sender, EventArgs e)
        {
            if (!isValidationSuccessfull())
            {
                MessageBox.Show(ValidationMessages.ERROR_GENERAL_VALIDATION_MSG);
                return;
            }
            // Validation runs first, so the service only receives a request built from fields that
            // passed; a null result or any state other than "approved" counts as not paid.
            Payment result = paymentService(buildPayment());
            bool paid = result != null && "approved".Equals(result.state);
            if (paid)
            {
                // The transaction is recorded before the subscription is updated, and both writes
                // finish before PayNowClicked is raised, so subscribers run after them.
                EditTableUtils.saveSubscriptionTransaction(getSubscriptionId(), result);
                EditTableUtils.updateSubscription(getSubscriptionId(), "N", true);
            }
            else
            {
                MessageBox.Show("The payment was declined.", "Payment Declined");
            }
            if (PayNowClicked != null)
            {
                PayNowClicked(paid);
            }
            // A PayNowClicked subscriber may already have disposed the form, so Close is only
            // called while the form still exists.
            if (!IsDisposed)
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
