/*
 * Holds one sales order's data in memory: its id and name, subject, purchase order, due date,
 * status, billing and shipping addresses, money amounts, free text, and the linked contact and
 * account. Each field has a Java-style get/set pair that reads or overwrites it directly, with no
 * validation, conversion or computed values. A record can be built empty and filled through
 * setters, or started with only its id and name.
 */
namespace CrmDemo
{
    class SalesOrderLookup
    {
        /// <summary>
        /// Zero is both the default and a value the setter accepts, so an unset id cannot be told
        /// apart from an id of 0.
        /// </summary>
        private long salesOrderId;
        private string salesOrderName;
        private string subject;
        private string purchaseOrder;
        /// <summary>
        /// The due date is held as plain text and never parsed, so any string, empty or null, is
        /// accepted and returned unchanged.
        /// </summary>
        private string dueDate;
        /// <summary>
        /// This field backs getExciseDuty and setExciseDuty, so a change to its name must also be
        /// made in those two accessors.
        /// </summary>
        private double exciseDute;
        private double salesCommission;
        private string status;
        private string billingStreet;
        private string billingCity;
        private string billingState;
        private string billingZip;
        private string billingCountry;
        private string shippingStreet;
        private string shippingCity;
        private string shippingState;
        private string shippingZip;
        private string shippingCountry;
        /// <summary>
        /// Discount, tax and adjustment are stored as given, with no range check, so negative or
        /// NaN values pass through, and no total is derived from them in this class.
        /// </summary>
        private double discount;
        private double tax;
        private double adjustment;
        private string termsAndConditions;
        private string description;
        /// <summary>
        /// Contact and account are each held as an id plus a name set separately, and nothing keeps
        /// the two in step: changing an id leaves the old name in place.
        /// </summary>
        private long contactId;
        private string contactName;
        private long accountId;
        private string accountName;

        public string getTermsAndConditions()
        {
            return termsAndConditions;
        }

        public void setTermsAndConditions(string termsAndConditions) 
        {
            this.termsAndConditions = termsAndConditions;
        }

        public string getDescription() 
        {
            return description;
        }

        public void setDescription(string description) 
        {
            this.description = description;
        }

        /// <summary>
        /// After this constructor the long and double fields are 0 and the string fields are null,
        /// so callers that read a field before setting it get these defaults.
        /// </summary>
        public SalesOrderLookup()
        {
        }

        /// <summary>
        /// Only the id and the name are set here; every other field keeps its default until its
        /// setter is called.
        /// </summary>
        public SalesOrderLookup(long salesOrderId, string salesOrderName)
        {
            this.salesOrderId = salesOrderId;
            this.salesOrderName = salesOrderName;
        }

        public long getSalesOrderId() 
        {
            return salesOrderId;
        }

        /// <summary>
        /// The new id replaces the old one with no check for zero, negative values or duplicates.
        /// </summary>
        public void setSalesOrderId(long id) 
        {
            salesOrderId = id;
        }

        public string getSalesOrderName() 
        {
            return salesOrderName;
        }

        public void setSalesOrderName(string salesOrderName) 
        {
            this.salesOrderName = salesOrderName;
        }

        public string getSubject() 
        {
            return subject;
        }

        public void setSubject(string subject) 
        {
            this.subject = subject;
        }

        public string getPurchaseOrder() 
        {
            return purchaseOrder;
        }

        public void setPurchaseOrder(string purchaseOrder) 
        {
            this.purchaseOrder = purchaseOrder;
        }

        public string getDueDate() 
        {
            return dueDate;
        }

        /// <summary>
        /// Setting the date performs no format check, so reformatting, if any is needed, happens
        /// outside this class.
        /// </summary>
        public void setDueDate(string date) 
        {
            dueDate = date;
        }

        public double getExciseDuty() 
        {
            return exciseDute;
        }

        /// <summary>
        /// Any double is stored, including zero and negatives, and the getter returns it unchanged.
        /// </summary>
        public void setExciseDuty(double value) 
        {
            exciseDute = value;
        }

        public double getSalesCommission() 
        {
            return salesCommission;
        }

        public void setSalesCommission(double value) 
        {
            salesCommission = value;
        }

        public string getStatus() 
        {
            return status;
        }

        public void setStatus(string status) 
        {
            this.status = status;
        }

        public string getBillingStreet() 
        {
            return billingStreet;
        }

        public void setBillingStreet(string value) 
        {
            billingStreet = value;
        }

        public string getBillingCity() 
        {
            return billingCity;
        }

        public void setBillingCity(string value) 
        {
            billingCity = value;
        }

        public string getBillingState() 
        {
            return billingState;
        }

        public void setBillingState(string value) 
        {
            billingState = value;
        }

        public string getBillingZip() 
        {
            return billingZip;
        }

        public void setBillingZip(string value) 
        {
            billingZip = value;
        }

        public string getBillingCountry() 
        {
            return billingCountry;
        }

        public void setBillingCountry(string value) 
        {
            billingCountry = value;
        }

        public string getShippingStreet() 
        {
            return shippingStreet;
        }

        public void setShippingStreet(string value) 
        {
            shippingStreet = value;
        }

        public string getShippingCity() 
        {
            return shippingCity;
        }

        public void setShippingCity(string value) 
        {
            shippingCity = value;
        }

        public string getShippingState() 
        {
            return shippingState;
        }

        public void setShippingState(string value) 
        {
            shippingState = value;
        }

        public string getShippingZip() 
        {
            return shippingZip;
        }

        public void setShippingZip(string value) 
        {
            shippingZip = value;
        }

        public string getShippingCountry() 
        {
            return shippingCountry;
        }

        public void setShippingCountry(string value) 
        {
            shippingCountry = value;
        }

        public double getDiscount() 
        {
            return discount;
        }

        /// <summary>
        /// The discount is stored as given, so whether it is an amount or a rate depends on the
        /// code that sets it.
        /// </summary>
        public void setDiscount(double discount) 
        {
            this.discount = discount;
        }

        public double getTax() 
        {
            return tax;
        }

        public void setTax(double tax) 
        {
            this.tax = tax;
        }

        public double getAdjustment() 
        {
            return adjustment;
        }

        public void setAdjustment(double adjustment) 
        {
            this.adjustment = adjustment;
        }

        public long getContactId() 
        {
            return contactId;
        }

        /// <summary>
        /// The contact id is stored alone; setContactName must be called separately if the name
        /// should match the new id.
        /// </summary>
        public void setContactId(long id) 
        {
            contactId = id;
        }

        public string getContactName() 
        {
            return contactName;
        }

        public void setContactName(string contactName) 
        {
            this.contactName = contactName;
        }

        public long getAccountId() 
        {
            return accountId;
        }

        /// <summary>
        /// The account id is stored alone, in the same way as the contact id, so the account name
        /// can still refer to an earlier account.
        /// </summary>
        public void setAccountId(long id) 
        {
            accountId = id;
        }

        public string getAccountName() 
        {
            return accountName;
        }

        /// <summary>
        /// A null name is stored as null, and getAccountName then returns null.
        /// </summary>
        public void setAccountName(string accountName) 
        {
            this.accountName = accountName;
        }
    }
}
