/*
 * Holds one imported lead row with every value kept as raw text, including ids, employee count,
 * annual revenue and the email opt-out flag, so nothing is parsed or converted here. Each private
 * field has a getter and a setter that read it or overwrite it directly, with no trimming,
 * validation or null checks. All fields start null and stay null until their setter runs, so a
 * reader must handle null for any column that was never set.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    class Lead
    {
        /// <summary>
        /// The row number is text as well, and nothing here checks that it holds digits or is
        /// unique.
        /// </summary>
        private String rowNumber;
        /// <summary>
        /// Owner, source, status, industry and rating below are kept as id strings, and this class
        /// never looks them up or converts them to numbers.
        /// </summary>
        private String leadOwnerId;
        private String company;
        private String firstName;
        private String lastName;
        private String title;
        private String email;
        private String phone;
        private String fax;
        private String cell;
        private String website;
        private String leadSourceId;
        private String leadStatusId;
        private String industryId;
        /// <summary>
        /// Employee count and annual revenue stay strings, so blank or non-numeric text such as
        /// about 50 is stored exactly as given.
        /// </summary>
        private String numOfEmployees;
        private String annualRevenue;
        private String ratingId;
        /// <summary>
        /// The opt-out flag is text, not a bool; its getter is named isEmailOptOut but returns this
        /// string.
        /// </summary>
        private String emailOptOut;
        private String skypeId;
        private String secondaryEmail;
        /// <summary>
        /// The address is split into five separate strings, street through country, with no
        /// combined form.
        /// </summary>
        private String street;
        private String city;
        private String state;
        private String zip;
        private String country;
        private String description;


        /// <summary>
        /// Returns null for a row whose number was never set.
        /// </summary>
        public String getRowNumber()
        {
            return rowNumber;
        }

        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        public String getLeadOwnerId()
        {
            return leadOwnerId;
        }

        public void setLeadOwnerId(String leadOwnerId)
        {
            this.leadOwnerId = leadOwnerId;
        }

        /// <summary>
        /// Reads the company field that setCompany writes; the getter's name is spelled getCompnay.
        /// </summary>
        public String getCompnay()
        {
            return company;
        }

        public void setCompany(String company)
        {
            this.company = company;
        }

        public String getFirstName()
        {
            return firstName;
        }

        public void setFirstName(String firstName)
        {
            this.firstName = firstName;
        }

        public String getLastName()
        {
            return lastName;
        }

        public void setLastName(String lastName)
        {
            this.lastName = lastName;
        }

        public String getTitle()
        {
            return title;
        }

        public void setTitle(String title)
        {
            this.title = title;
        }

        public String getEmail()
        {
            return email;
        }

        public void setEmail(String email)
        {
            this.email = email;
        }

        public String getPhone()
        {
            return phone;
        }

        public void setPhone(String phone)
        {
            this.phone = phone;
        }

        public String getFax()
        {
            return fax;
        }

        public void setFax(String fax)
        {
            this.fax = fax;
        }

        public String getCell()
        {
            return cell;
        }

        public void setCell(String cell)
        {
            this.cell = cell;
        }

        public String getWebsite()
        {
            return website;
        }

        public void setWebsite(String website)
        {
            this.website = website;
        }

        public String getLeadSourceId()
        {
            return leadSourceId;
        }

        public void setLeadSourceId(String leadSourceId)
        {
            this.leadSourceId = leadSourceId;
        }

        public String getLeadStatusId()
        {
            return leadStatusId;
        }

        public void setLeadStatusId(String leadStatusId)
        {
            this.leadStatusId = leadStatusId;
        }

        public String getIndustryId()
        {
            return industryId;
        }

        public void setIndustryId(String industryId)
        {
            this.industryId = industryId;
        }

        /// <summary>
        /// Returns the count exactly as text, so a caller that needs a number must parse it and
        /// handle failure.
        /// </summary>
        public String getNumOfEmployees()
        {
            return numOfEmployees;
        }

        public void setNumOfEmployees(String numOfEmployees)
        {
            this.numOfEmployees = numOfEmployees;
        }

        /// <summary>
        /// Returns the same raw text that was set, with no currency symbol or separator stripped.
        /// </summary>
        public String getAnnualRevenue()
        {
            return annualRevenue;
        }

        public void setAnnualRevenue(String annualRevenue)
        {
            this.annualRevenue = annualRevenue;
        }

        public String getRatingId()
        {
            return ratingId;
        }

        public void setRatingId(String ratingId)
        {
            this.ratingId = ratingId;
        }

        /// <summary>
        /// Returns the stored text unchanged, or null if setEmailOptOut never ran.
        /// </summary>
        public String isEmailOptOut()
        {
            return emailOptOut;
        }

        public void setEmailOptOut(String emailOptOut)
        {
            this.emailOptOut = emailOptOut;
        }

        public String getSkypeId()
        {
            return skypeId;
        }

        public void setSkypeId(String skypeId)
        {
            this.skypeId = skypeId;
        }

        /// <summary>
        /// Independent of getEmail; setting one field does not touch the other.
        /// </summary>
        public String getSecondaryEmail()
        {
            return secondaryEmail;
        }

        public void setSecondaryEmail(String secondaryEmail)
        {
            this.secondaryEmail = secondaryEmail;
        }

        public String getStreet()
        {
            return street;
        }

        public void setStreet(String street)
        {
            this.street = street;
        }

        public String getCity()
        {
            return city;
        }

        public void setCity(String city)
        {
            this.city = city;
        }

        public String getState()
        {
            return state;
        }

        public void setState(String state)
        {
            this.state = state;
        }

        public String getZip()
        {
            return zip;
        }

        /// <summary>
        /// Zip is text, so leading zeros such as 02134 are kept.
        /// </summary>
        public void setZip(String zip)
        {
            this.zip = zip;
        }

        public String getCountry()
        {
            return country;
        }

        public void setCountry(String country)
        {
            this.country = country;
        }

        public String getDescription()
        {
            return description;
        }

        /// <summary>
        /// Last setter; like the rest it overwrites, so a second call keeps only the later value.
        /// </summary>
        public void setDescription(String description)
        {
            this.description = description;
        }
    }
}
