/*
 * Gathers one refund's header values and its line items so they can be passed around as one
 * object; values are set and read through get/set pairs, with no checks.
 */
using System;
using System.Collections.Generic;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// One issued refund with its refunded lines, for the refund receipt.
    /// </summary>
    class IssueRefund
    {
        /// <summary>
        /// Zero on a new instance until setRefundNumber is called.
        /// </summary>
        private long refundNumber;
        /// <summary>
        /// Amount and date are text, so they arrive already formatted and are not recomputed from
        /// the line items here.
        /// </summary>
        private String refundAmount;
        private String refundDate;
        private String refundPaymentMethod;
        private String refundIssuedBy;
        /// <summary>
        /// Holds the list reference that was passed in, not a copy, so later changes the caller
        /// makes to that list show up through getRefundLineItems; it is null until set.
        /// </summary>
        private List<RefundLineItemForPrint> refundLineItems;

        public long getRefundNumber()
        {
            return refundNumber;
        }

        public void setRefundNumber(long refundNumber)
        {
            this.refundNumber = refundNumber;
        }

        public String getRefundAmount()
        {
            return refundAmount;
        }

        public void setRefundAmount(String refundAmount)
        {
            this.refundAmount = refundAmount;
        }

        public String getRefundDate()
        {
            return refundDate;
        }

        public void setRefundDate(String refundDate)
        {
            this.refundDate = refundDate;
        }

        public String getRefundPaymentMethod()
        {
            return refundPaymentMethod;
        }

        public void setRefundPaymentMethod(String refundPaymentMethod)
        {
            this.refundPaymentMethod = refundPaymentMethod;
        }

        public String getRefundIssuedBy()
        {
            return refundIssuedBy;
        }

        public void setRefundIssuedBy(String refundIssuedBy)
        {
            this.refundIssuedBy = refundIssuedBy;
        }

        public List<RefundLineItemForPrint> getRefundLineItems()
        {
            return refundLineItems;
        }

        public void setRefundLineItems(List<RefundLineItemForPrint> refundLineItems)
        {
            this.refundLineItems = refundLineItems;
        }
    }
}
