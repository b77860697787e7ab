/*
 * Holds a contact's id and name, plus an optional phone, email, member status and list of contact
 * ids. Values come in through the two-argument constructor or one setter at a time, and none of
 * them is checked.
 */
using System;
using System.Collections.Generic;

namespace CrmDemo.DataModel
{
    class ContactLookup
    {
        private long contactId;
        private String contactName;
        private String phone;
        private String email;
        private List<long> contactIds;
        private String memberStatus;

        /// <summary>
        /// Leaves contactId at 0 and every other field null.
        /// </summary>
        public ContactLookup()
        {

        }

        public ContactLookup(long contactId, String contactName)
        {
            this.contactId = contactId;
            this.contactName = contactName;
        }

        public long getContactId()
        {
            return contactId;
        }


        public void setContactId(long id)
        {
            this.contactId = id;
        }

        public String getContactName()
        {
            return contactName;
        }

        public void setContactName(String contactName)
        {
            this.contactName = contactName;
        }

        public String getPhone()
        {
            return phone;
        }

        public void setPhone(String phone)
        {
            this.phone = phone;
        }

        public String getEmail()
        {
            return email;
        }

        public void setEmail(String email)
        {
            this.email = email;
        }

        public List<long> getContactIds()
        {
            // Returns the stored list itself rather than a copy, and returns null until
            // setContactIds has run.
            return contactIds;
        }

        public void setContactIds(List<long> ids)
        {
            // Keeps the caller's list by reference, so later changes the caller makes to it show
            // up here.
            this.contactIds = ids;
        }

        public String getMemberStatus()
        {
            return memberStatus;
        }

        public void setMemberStatus(String status)
        {
            this.memberStatus = status;
        }

    }
}
