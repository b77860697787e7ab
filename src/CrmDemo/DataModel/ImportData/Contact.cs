/*
 * Carries one imported contact as private string fields, each read through a get method and
 * written through a set method, with the two flag fields read through is-prefixed methods instead.
 * Nothing links the fields: each setter writes only its own field, so setters can be called in any
 * order and any subset of them can be skipped. With no constructor and no initialisers, any field
 * never set reads back as null. The class has no access modifier, so it is internal and visible
 * only inside its own assembly.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    /// <summary>
    /// Holds one imported contact row; every field is kept as text, ids and flags included, and
    /// converting it is left to the caller.
    /// </summary>
    class Contact
    {
        /// <summary>
        /// Kept as text, so a caller that sorts contacts by this value with an ordinal comparison
        /// gets "10" before "9"; numeric order needs parsing first.
        /// </summary>
        private String rowNumber;

        public String getRowNumber()
        {
            return rowNumber;
        }

        /// <summary>
        /// Stores the reference as given, with no trimming or check, so null, an empty string and "
        /// 7" are all kept unchanged; every setter below behaves the same way.
        /// </summary>
        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        /// <summary>
        /// This id and the account and vendor ids below are plain strings, and nothing here checks
        /// that they refer to existing records.
        /// </summary>
        private String leadSourceId;

        public String getLeadSourceId()
        {
            return leadSourceId;
        }

        public void setLeadSourceId(String leadSourceId)
        {
            this.leadSourceId = leadSourceId;
        }

        /// <summary>
        /// Is independent of the vendor id, so a row can carry both, either or neither.
        /// </summary>
        private String accountId;

        public String getAccountId()
        {
            return accountId;
        }

        public void setAccountId(String accountId)
        {
            this.accountId = accountId;
        }

        private String vendorId;

        public String getVendorId()
        {
            return vendorId;
        }

        public void setVendorId(String vendorId)
        {
            this.vendorId = vendorId;
        }

        private String prefix;

        public String getPrefix()
        {
            return prefix;
        }

        public void setPrefix(String prefix)
        {
            this.prefix = prefix;
        }

        /// <summary>
        /// First and last name are separate fields with no combined form here, so a caller needing
        /// a full name joins them itself and must handle either part being null.
        /// </summary>
        private String firstName;

        public String getFirstName()
        {
            return firstName;
        }

        public void setFirstName(String firstName)
        {
            this.firstName = firstName;
        }

        private String lastName;

        public String getLastName()
        {
            return lastName;
        }

        public void setLastName(String lastName)
        {
            this.lastName = lastName;
        }

        private String title;

        public String getTitle()
        {
            return title;
        }

        public void setTitle(String title)
        {
            this.title = title;
        }

        /// <summary>
        /// Is not compared with the secondary email, so both may hold the same address.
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

        private String department;

        public String getDepartment()
        {
            return department;
        }

        public void setDepartment(String department)
        {
            this.department = department;
        }

        /// <summary>
        /// The phone fields keep their text exactly as written, so "555-0100" and "5550100" are
        /// different values under string equality.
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

        private String homePhone;

        public String getHomePhone()
        {
            return homePhone;
        }

        public void setHomePhone(String homePhone)
        {
            this.homePhone = homePhone;
        }

        private String otherPhone;

        public String getOtherPhone()
        {
            return otherPhone;
        }

        public void setOtherPhone(String otherPhone)
        {
            this.otherPhone = otherPhone;
        }

        private String cell;

        public String getCell()
        {
            return cell;
        }

        public void setCell(String cell)
        {
            this.cell = cell;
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
        /// Is stored unparsed, so a value such as "31/02/2000" is kept as it is and only fails if
        /// the caller later parses it as a date.
        /// </summary>
        private String dateOfBirth;

        public String getDateOfBirth()
        {
            return dateOfBirth;
        }

        /// <summary>
        /// Accepts any text, including one in a date format the caller cannot read.
        /// </summary>
        public void setDateOfBirth(String dateOfBirth)
        {
            this.dateOfBirth = dateOfBirth;
        }

        private String assistant;

        public String getAssistant()
        {
            return assistant;
        }

        public void setAssistant(String assistant)
        {
            this.assistant = assistant;
        }

        private String asstPhone;

        public String getAsstPhone()
        {
            return asstPhone;
        }

        public void setAsstPhone(String asstPhone)
        {
            this.asstPhone = asstPhone;
        }

        private String reportsTo;

        public String getReportsTo()
        {
            return reportsTo;
        }

        public void setReportsTo(String reportsTo)
        {
            this.reportsTo = reportsTo;
        }

        /// <summary>
        /// Holds the flag as text, so "true", "Yes" and "1" are all stored as different values.
        /// </summary>
        private String emailOptOut;

        /// <summary>
        /// Returns the stored string, not a bool, so the caller decides which texts count as set;
        /// an unset field returns null.
        /// </summary>
        public String isEmailOptOut()
        {
            return emailOptOut;
        }

        public void setEmailOptOut(String emailOptOut)
        {
            this.emailOptOut = emailOptOut;
        }

        private String skypeId;

        public String getSkypeId()
        {
            return skypeId;
        }

        public void setSkypeId(String skypeId)
        {
            this.skypeId = skypeId;
        }

        /// <summary>
        /// Like the opt-out flag, this is kept as text rather than as a bool.
        /// </summary>
        private String addToQuickBooks;

        /// <summary>
        /// Returns the raw text, or null when it was never set, for the caller to interpret.
        /// </summary>
        public String isAddToQuickBooks()
        {
            return addToQuickBooks;
        }

        public void setAddToQuickBooks(String addToQuickBooks)
        {
            this.addToQuickBooks = addToQuickBooks;
        }

        private String secondaryEmail;

        public String getSecondaryEmail()
        {
            return secondaryEmail;
        }

        public void setSecondaryEmail(String secondaryEmail)
        {
            this.secondaryEmail = secondaryEmail;
        }

        /// <summary>
        /// Starts the mailing address group of street, city, state, zip and country; each part has
        /// its own setter, so a partly filled address is possible.
        /// </summary>
        private String mailingStreet;

        public String getMailingStreet()
        {
            return mailingStreet;
        }

        public void setMailingStreet(String mailingStreet)
        {
            this.mailingStreet = mailingStreet;
        }

        private String mailingCity;

        public String getMailingCity()
        {
            return mailingCity;
        }

        public void setMailingCity(String mailingCity)
        {
            this.mailingCity = mailingCity;
        }

        private String mailingState;

        public String getMailingState()
        {
            return mailingState;
        }

        public void setMailingState(String mailingState)
        {
            this.mailingState = mailingState;
        }

        private String mailingZip;

        public String getMailingZip()
        {
            return mailingZip;
        }

        public void setMailingZip(String mailingZip)
        {
            this.mailingZip = mailingZip;
        }

        private String mailingCountry;

        public String getMailingCountry()
        {
            return mailingCountry;
        }

        public void setMailingCountry(String mailingCountry)
        {
            this.mailingCountry = mailingCountry;
        }

        /// <summary>
        /// Starts a second address group with the same five parts; writing to it never changes the
        /// mailing address, or the reverse.
        /// </summary>
        private String otherStreet;

        public String getOtherStreet()
        {
            return otherStreet;
        }

        public void setOtherStreet(String otherStreet)
        {
            this.otherStreet = otherStreet;
        }

        private String otherCity;

        public String getOtherCity()
        {
            return otherCity;
        }

        public void setOtherCity(String otherCity)
        {
            this.otherCity = otherCity;
        }

        private String otherState;

        public String getOtherState()
        {
            return otherState;
        }

        public void setOtherState(String otherState)
        {
            this.otherState = otherState;
        }

        private String otherZip;

        public String getOtherZip()
        {
            return otherZip;
        }

        public void setOtherZip(String otherZip)
        {
            this.otherZip = otherZip;
        }

        private String otherCountry;

        public String getOtherCountry()
        {
            return otherCountry;
        }

        public void setOtherCountry(String otherCountry)
        {
            this.otherCountry = otherCountry;
        }

        /// <summary>
        /// Free text with no length limit here, so any size allowed by string is kept.
        /// </summary>
        private String description;

        public String getDescription()
        {
            return description;
        }

        /// <summary>
        /// Overwrites any earlier description; repeated calls keep only the last value, as with
        /// every setter in this class.
        /// </summary>
        public void setDescription(String description)
        {
            this.description = description;
        }
    }
}
