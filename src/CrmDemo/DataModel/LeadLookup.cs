/*
 * Holds a lead's id and name, plus an optional list of lead ids and a member status. Values are
 * set through the two-argument constructor or individual setters, without checks.
 */
using System;
using System.Collections.Generic;

namespace CrmDemo.DataModel
{
    class LeadLookup
    {
        private long leadId;
        private String leadName;
        private List<long> leadIds;
        private String memberStatus;

        /// <summary>
        /// Leaves leadId at 0 and the other fields null.
        /// </summary>
        public LeadLookup()
        {

        }

        public LeadLookup(long leadId, String leadName)
        {
            this.leadId = leadId;
            this.leadName = leadName;
        }

        public long getLeadId()
        {
            return leadId;
        }

        public void setLeadId(long id)
        {
            this.leadId = id;
        }

        public String getLeadName()
        {
            return leadName;
        }

        public void setLeadName(String leadName)
        {
            this.leadName = leadName;
        }

        public List<long> getLeadIds()
        {
            // Returns the stored list itself, and returns null until setLeadIds has run.
            return leadIds;
        }

        public void setLeadIds(List<long> ids)
        {
            // Stores the caller's list by reference.
            this.leadIds = ids;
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
