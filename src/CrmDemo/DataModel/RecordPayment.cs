/*
 * Carries one payment's receipt values through get/set pairs. Apart from the numeric paymentId,
 * every value is preformatted text, stored and returned unchanged.
 */
using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// One recorded payment as shown on the payment receipt; amounts and dates are display text.
    /// </summary>
    class RecordPayment
    {
        /// <summary>
        /// Zero until setPaymentId is called.
        /// </summary>
        private long paymentId;
        /// <summary>
        /// The invoice number is text, unlike paymentId, so prefixes and leading zeros are kept.
        /// </summary>
        private String invoiceNumber;
        /// <summary>
        /// Amount received and invoice amount are both text. Working out a balance, such as an
        /// invoice of 500.00 with 200.00 received leaving 300.00, needs both parsed before
        /// subtracting, and nothing here does that.
        /// </summary>
        private String amountReceived;
        private String paymentMode;
        /// <summary>
        /// The reference number is null if it was never set, and the receipt gets whatever was
        /// stored.
        /// </summary>
        private String referenceNumber;
        /// <summary>
        /// Payment and invoice dates are text, so their format is whatever the caller set.
        /// </summary>
        private String paymentDate;
        private String receivedFrom;
        private String invoiceDate;
        private String invoiceAmount;

        public long getPaymentId()
        {
            return paymentId;
        }

        public void setPaymentId(long paymentId)
        {
            this.paymentId = paymentId;
        }

        public String getInvoiceNumber()
        {
            return invoiceNumber;
        }

        public void setInvoiceNumber(String invoiceNumber)
        {
            this.invoiceNumber = invoiceNumber;
        }

        public String getAmountReceived()
        {
            return amountReceived;
        }

        public void setAmountReceived(String amountReceived)
        {
            this.amountReceived = amountReceived;
        }

        public String getPaymentMode()
        {
            return paymentMode;
        }

        public void setPaymentMode(String paymentMode)
        {
            this.paymentMode = paymentMode;
        }

        public String getReferenceNumber()
        {
            return referenceNumber;
        }

        public void setReferenceNumber(String referenceNumber)
        {
            this.referenceNumber = referenceNumber;
        }

        public String getPaymentDate()
        {
            return paymentDate;
        }

        public void setPaymentDate(String paymentDate)
        {
            this.paymentDate = paymentDate;
        }

        public String getReceivedFrom()
        {
            return receivedFrom;
        }

        public void setReceivedFrom(String receivedFrom)
        {
            this.receivedFrom = receivedFrom;
        }

        public String getInvoiceDate()
        {
            return invoiceDate;
        }

        public void setInvoiceDate(String invoiceDate)
        {
            this.invoiceDate = invoiceDate;
        }

        public String getInvoiceAmount()
        {
            return invoiceAmount;
        }

        public void setInvoiceAmount(String invoiceAmount)
        {
            this.invoiceAmount = invoiceAmount;
        }
    }
}
