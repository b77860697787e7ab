/*
 * Carries the subscription values through get/set pairs that store and return them unchanged.
 */
using System;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// The primary account's subscription from the UserProfile database. A new instance has
    /// SubEndDate DateTime.MinValue and FreeTrial null ("Y"/"N" once read).
    /// </summary>
    class Subscription
    {
        /// <summary>
        /// Account number and subscription id are zero on a new instance.
        /// </summary>
        private long accountNumber;
        private long subscriptionId;
        /// <summary>
        /// Also DateTime.MinValue on a new instance, since DateTime is a struct; a date that was
        /// never set cannot be told apart from one set to MinValue.
        /// </summary>
        private DateTime subStartDate;
        private DateTime subEndDate;
        /// <summary>
        /// Held as text, so a caller comparing it must match the exact case and spelling it was
        /// stored with.
        /// </summary>
        private String freeTrial;
        /// <summary>
        /// False on a new instance until setPaymentFlag is called.
        /// </summary>
        private bool paymentFlag;

        public long getAccountNumber()
        {
            return accountNumber;
        }

        public void setAccountNumber(long accountNumber)
        {
            this.accountNumber = accountNumber;
        }

        public long getSubscriptionId()
        {
            return subscriptionId;
        }

        public void setSubscriptionId(long subscriptionId)
        {
            this.subscriptionId = subscriptionId;
        }

        public DateTime getSubStartDate()
        {
            return subStartDate;
        }

        public void setSubStartDate(DateTime subStartDate)
        {
            this.subStartDate = subStartDate;
        }

        public DateTime getSubEndDate()
        {
            return subEndDate;
        }

        public void setSubEndDate(DateTime subEndDate)
        {
            this.subEndDate = subEndDate;
        }

        public String getFreeTrial()
        {
            return freeTrial;
        }

        public void setFreeTrial(String freeTrial)
        {
            this.freeTrial = freeTrial;
        }

        public bool isPaymentFlag()
        {
            return paymentFlag;
        }

        public void setPaymentFlag(bool paymentFlag)
        {
            this.paymentFlag = paymentFlag;
        }
    }
}
