/*
 * Carries one account row from an import source to whatever writes it, field by field through
 * get/set pairs. Each setter stores its string as given, without trimming, parsing or null checks,
 * and each getter returns it unchanged, so a field that was never set reads back as null.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    /// <summary>
    /// Holds one imported account row; every field is kept as text, ids included, and converting it is
    /// left to the caller. The ticker symbol getter is spelled getTickersymbol, as its caller spells
    /// it.
    /// </summary>
    class Account
    {
        /// <summary>
        /// Text like the rest, so comparing two row numbers as strings orders "10" before "9".
        /// </summary>
        private String rowNumber;

        public String getRowNumber()
        {
            return rowNumber;
        }

        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        /// <summary>
        /// The id fields (rating, parent account, type, ownership, industry) hold whatever text the
        /// import supplied. An empty string and a null stay distinct here.
        /// </summary>
        private String ratingId;

        public String getRatingId()
        {
            return ratingId;
        }

        public void setRatingId(String ratingId)
        {
            this.ratingId = ratingId;
        }

        private String accountName;

        public String getAccountName()
        {
            return accountName;
        }

        public void setAccountName(String accountName)
        {
            this.accountName = accountName;
        }

        private String accountSite;

        public String getAccountSite()
        {
            return accountSite;
        }

        public void setAccountSite(String accountSite)
        {
            this.accountSite = accountSite;
        }

        /// <summary>
        /// Phone and fax are kept as typed, so spaces, dashes and other formatting are preserved.
        /// </summary>
        private String phone;

        public String getPhone()
        {
            return phone;
        }

        public void setPhone(String phone)
        {
            this.phone = phone;
        }

        private String fax;

        public String getFax()
        {
            return fax;
        }

        public void setFax(String fax)
        {
            this.fax = fax;
        }

        /// <summary>
        /// Holds the parent's id as text; nothing here checks that it refers to another imported
        /// row or to an existing account.
        /// </summary>
        private String parentAccountId;

        public String getParentAccountId()
        {
            return parentAccountId;
        }

        public void setParentAccountId(String parentAccountId)
        {
            this.parentAccountId = parentAccountId;
        }

        /// <summary>
        /// The website is not checked for a scheme or form.
        /// </summary>
        private String website;

        public String getWebsite()
        {
            return website;
        }

        public void setWebsite(String website)
        {
            this.website = website;
        }

        /// <summary>
        /// The account number is text, so leading zeros such as "007" survive where a numeric type
        /// would drop them.
        /// </summary>
        private String accountNumber;

        public String getAccountNumber()
        {
            return accountNumber;
        }

        public void setAccountNumber(String accountNumber)
        {
            this.accountNumber = accountNumber;
        }

        private String tickerSymbol;

        public String getTickersymbol()
        {
            return tickerSymbol;
        }

        public void setTickerSymbol(String tickerSymbol)
        {
            this.tickerSymbol = tickerSymbol;
        }

        private String accountTypeId;

        public String getAccountTypeId()
        {
            return accountTypeId;
        }

        public void setAccountTypeId(String accountTypeId)
        {
            this.accountTypeId = accountTypeId;
        }

        private String ownershipId;

        public String getOwnershipId()
        {
            return ownershipId;
        }

        public void setOwnershipId(String ownershipId)
        {
            this.ownershipId = ownershipId;
        }

        private String industryId;

        public String getIndustryId()
        {
            return industryId;
        }

        public void setIndustryId(String industryId)
        {
            this.industryId = industryId;
        }

        /// <summary>
        /// Employees and annual revenue stay text, so a value such as "1,200" reaches the caller
        /// with its separator and must be parsed there.
        /// </summary>
        private String employees;

        public String getEmployees()
        {
            return employees;
        }

        public void setEmployees(String employees)
        {
            this.employees = employees;
        }

        private String annualRevenue;

        public String getAnnualRevenue()
        {
            return annualRevenue;
        }

        public void setAnnualRevenue(String annualRevenue)
        {
            this.annualRevenue = annualRevenue;
        }

        /// <summary>
        /// Its accessors are named getSICCode and setSICCode, in capitals, unlike the field.
        /// </summary>
        private String sicCode;

        public String getSICCode()
        {
            return sicCode;
        }

        public void setSICCode(String sicCode)
        {
            this.sicCode = sicCode;
        }

        /// <summary>
        /// Billing and shipping are two independent five-field groups; nothing here copies one into
        /// the other when one is blank.
        /// </summary>
        private String billingStreet;

        public String getBillingStreet()
        {
            return billingStreet;
        }

        public void setBillingStreet(String billingStreet)
        {
            this.billingStreet = billingStreet;
        }

        private String billingCity;

        public String getBillingCity()
        {
            return billingCity;
        }

        public void setBillingCity(String billingCity)
        {
            this.billingCity = billingCity;
        }

        private String billingState;

        public String getBillingState()
        {
            return billingState;
        }

        public void setBillingState(String billingState)
        {
            this.billingState = billingState;
        }

        private String billingZip;

        public String getBillingZip()
        {
            return billingZip;
        }

        public void setBillingZip(String billingZip)
        {
            this.billingZip = billingZip;
        }

        private String billingCountry;

        public String getBillingCountry()
        {
            return billingCountry;
        }

        public void setBillingCountry(String billingCountry)
        {
            this.billingCountry = billingCountry;
        }

        private String shippingStreet;

        public String getShippingStreet()
        {
            return shippingStreet;
        }

        public void setShippingStreet(String shippingStreet)
        {
            this.shippingStreet = shippingStreet;
        }

        private String shippingCity;

        public String getShippingCity()
        {
            return shippingCity;
        }

        public void setShippingCity(String shippingCity)
        {
            this.shippingCity = shippingCity;
        }

        private String shippingState;

        public String getShippingState()
        {
            return shippingState;
        }

        public void setShippingState(String shippingState)
        {
            this.shippingState = shippingState;
        }

        private String shippingZip;

        public String getShippingZip()
        {
            return shippingZip;
        }

        public void setShippingZip(String shippingZip)
        {
            this.shippingZip = shippingZip;
        }

        private String shippingCountry;

        public String getShippingCountry()
        {
            return shippingCountry;
        }

        public void setShippingCountry(String shippingCountry)
        {
            this.shippingCountry = shippingCountry;
        }

        /// <summary>
        /// Free text; no length limit is applied here.
        /// </summary>
        private String description;

        public String getDescription()
        {
            return description;
        }

        public void setDescription(String description)
        {
            this.description = description;
        }
    }
}
