/*
 * Holds message templates for activity details and confirmation prompts in composite format, where
 * string.Format fills numbered placeholders such as {0} by position and a literal dollar sign sits
 * before each amount slot. The fields are static and writable, so assigning a new text changes it
 * for every later use.
 */
using System.Linq;

namespace CrmDemo
{
    static class DetailStrings
    {
        /// <summary>
        /// With arguments 25.00 and 1007 this gives: Payment of amount $25.00 received and applied
        /// for invoice 1007.
        /// </summary>
        public static string DETAILS_PAYMENT_RECEIVED_AND_APPLIED = "Payment of amount ${0} received and applied for invoice {1}";
        /// <summary>
        /// The invoice number comes first and the amount second, the reverse of the payment message
        /// above.
        /// </summary>
        public static string DETAILS_INVOICE_CREATED = "Invoice {0} created for ${1}";
        public static string DETAILS_INVOICE_UPDATED = "Invoice {0} updated";
        public static string DETAILS_INVOICE_MARKED_AS_SENT = "Invoice {0} marked as sent";
        public static string DETAILS_INVOICE_EMAILED = "Invoice {0} emailed to {1}";
        public static string DETAILS_TEMPLATE_UPDATED = "Template has been updated";
        public static string DETAILS_ACCOUNT_CREATED = "Account Created";
        public static string DETAILS_PAYMENT_DETAILS_MODIFIED = "Payment details for invoice {0} modified";
        /// <summary>
        /// Takes three arguments in order: the invoice, the old amount and the new amount.
        /// </summary>
        public static string DETAILS_PAYMENT_EDITED = "Payment for Invoice {0} changed from ${1} to ${2}";
        public static string DETAILS_CREDIT_ISSUED = "The credit of amount ${0} has been issued for invoice {1}";
        public static string DETAILS_REFUNDED_AS_CREDIT_ISSUED = "The refund of amount ${0} has been issued as Credit for invoice {1}";
        public static string DETAILS_REFUNDED_AS_CHECK_PAID_ISSUED = "The refund of amount ${0} has been issued as Check paid to the customer for invoice {1}";
        public static string DETAILS_REFUNDED_AS_CASH_PAID_ISSUED = "The refund of amount ${0} has been issued as Cash paid to the customer for invoice {1}";

        public static string ALERT_REMOVE_PAYMENT = "Are you sure you want to delete this payment? On deleting this payment, an amount of ${0} will be added as credits for the customer. These credits can be used for adjustments against customer's future invoices";
        /// <summary>
        /// If 120 is paid and 100 is due, the third argument is 20, the part that becomes credit.
        /// </summary>
        public static string ALERT_EDIT_PAYMENT = "The payment amount ${0} is more than the amount due ${1}. The amount ${2} will be added as Credits for the customer. Do you want to continue?";
        public static string ALERT_PAYMENT_RECEIPT = "Are you sure you want to print the payment receipt?";
        /// <summary>
        /// Same text as ALERT_PAYMENT_RECEIPT.
        /// </summary>
        public static string ALERT_REFUND_RECEIPT = "Are you sure you want to print the payment receipt?";
        public static string ALERT_PAYMENT_PAID_IN_FULL = "A payment of ${0} will be recorded for this invoice. Do you want to continue?";
        public static string INVOICE_CREDIT_AVAIABLE = "A credit of ${0} available for this.";
        /// <summary>
        /// Has no placeholders, so it can be shown without formatting.
        /// </summary>
        public static string LOOKUP_SELECTION_MSG = "No record was selected";
    }
}
