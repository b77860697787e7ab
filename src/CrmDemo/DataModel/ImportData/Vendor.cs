/*
 * Carries one vendor row from an import source through get/set pairs. Each setter keeps its string
 * as given and each getter returns it, so a field that was never set reads as null, and no field
 * is trimmed, parsed or validated.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    /// <summary>
    /// Holds one imported vendor row; every field is kept as text, the GL account id included, and
    /// converting it is left to the caller.
    /// </summary>
    class Vendor
    {
        private String rowNumber;

        public String getRowNumber()
        {
            return rowNumber;
        }

        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        private String vendorName;

        public String getVendorName()
        {
            return vendorName;
        }

        public void setVendorName(String vendorName)
        {
            this.vendorName = vendorName;
        }

        private String phone;

        public String getPhone()
        {
            return phone;
        }

        public void setPhone(String phone)
        {
            this.phone = phone;
        }

        /// <summary>
        /// The email is stored as given; nothing here checks its form.
        /// </summary>
        private String email;

        public String getEmail()
        {
            return email;
        }

        public void setEmail(String email)
        {
            this.email = email;
        }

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
        /// Category is free text, not an id, unlike glAccountId.
        /// </summary>
        private String category;

        public String getCategory()
        {
            return category;
        }

        public void setCategory(String category)
        {
            this.category = category;
        }

        /// <summary>
        /// A text id whose accessors are getGLAccountId and setGLAccountId; nothing here checks
        /// that it names an existing GL account.
        /// </summary>
        private String glAccountId;

        public String getGLAccountId()
        {
            return glAccountId;
        }

        public void setGLAccountId(String glAccountId)
        {
            this.glAccountId = glAccountId;
        }

        /// <summary>
        /// Unlike the imported Account, a vendor has a single address group of street, city, state,
        /// zip and country.
        /// </summary>
        private String street;

        public String getStreet()
        {
            return street;
        }

        public void setStreet(String street)
        {
            this.street = street;
        }

        private String city;

        public String getCity()
        {
            return city;
        }

        public void setCity(String city)
        {
            this.city = city;
        }

        private String state;

        public String getState()
        {
            return state;
        }

        public void setState(String state)
        {
            this.state = state;
        }

        /// <summary>
        /// The zip is text, so leading zeros are kept.
        /// </summary>
        private String zip;

        public String getZip()
        {
            return zip;
        }

        public void setZip(String zip)
        {
            this.zip = zip;
        }

        private String country;

        public String getCountry()
        {
            return country;
        }

        public void setCountry(String country)
        {
            this.country = country;
        }

        private String description;

        public String getDescription()
        {
            return description;
        }

        public void setDescription(String description)
        {
            this.description = description;
        }

        /// <summary>
        /// Fax is declared after description but does not depend on it; every field here is set and
        /// read on its own.
        /// </summary>
        private String fax;

        public String getFax()
        {
            return fax;
        }

        public void setFax(String fax)
        {
            this.fax = fax;
        }
    }
}
