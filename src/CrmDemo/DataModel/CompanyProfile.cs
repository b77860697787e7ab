/*
 * Holds a company's account number, name, postal address, phone and fax in private fields behind
 * getter and setter methods. Every setter stores its argument as given, with no trimming or
 * validation, and every getter returns the stored value. Unset strings therefore read back as null
 * and an unset account number as 0.
 */
namespace CrmDemo.DataModel
{
    class CompanyProfile
    {
        /// <summary>
        /// The only numeric field here; every other value is a string.
        /// </summary>
        private long accountNumber;

        public long getAccountNumber()
        {
            return accountNumber;
        }

        public void setAccountNumber(long accountNumber)
        {
            this.accountNumber = accountNumber;
        }

        private string companyName;

        public string getCompanyName()
        {
            return companyName;
        }
        public void setCompanyName(string value)
        {
            this.companyName = value;
        }


        private string street;
        public string getStreet()
        {
            return street;
        }

        public void setStreet(string value)
        {
            this.street = value;
        }

        private string city;

        public string getCity()
        {
            return city;
        }
        public void setCity(string value)
        {
            this.city = value;
        }


        private string state;

        public string getState()
        {
            return state;
        }
        public void setState(string value)
        {
            state = value;
        }


        /// <summary>
        /// Stored as text, so leading zeros and letters in a postal code are kept as entered.
        /// </summary>
        private string zip;


        public string getZip()
        {
            return zip;
        }

        public void setZip(string value)
        {
            zip = value;
        }

        private string country;


        public string getCountry()
        {
            return country;
        }

        public void setCountry(string value)
        {
            this.country = value;
        }


        /// <summary>
        /// Phone and fax are free text, and no format is enforced on either.
        /// </summary>
        private string phone;
        public string getPhone()
        {
            return phone;
        }

        public void setPhone(string value)
        {
            this.phone = value;
        }

        private string fax;

        public string getFax()
        {
            return fax;
        }

        public void setFax(string value)
        {
            this.fax = value;
        }

    }
}
