/*
 * Holds one case record for import, with every field kept as a string exactly as supplied. These
 * include the ids for owner, product, type, status, origin, priority, reason, related contact,
 * account and opportunity. Nothing here parses, looks up or validates a value, so a blank or
 * non-numeric id passes through unchanged, and any conversion happens where the object is
 * consumed. Each field has only a getter and setter pair, so fields never set read back as null.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    class Case
    {
        /// <summary>
        /// The row number is text like every other field, not an integer, so "7" stays the string
        /// "7".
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
        /// The id fields below hold text, not numbers. A value such as "42" remains the string "42"
        /// until whatever consumes this object converts it, and an empty string is stored as is.
        /// </summary>
        private String caseOwnerId;

        public String getCaseOwnerId()
        {
            return caseOwnerId;
        }
        public void setCaseOwnerId(String caseOwnerId)
        {
            this.caseOwnerId = caseOwnerId;
        }

        private String productId;
        public String getProductId()
        {
            return productId;
        }

        public void setProductId(String productId)
        {
            this.productId = productId;
        }

        private String caseTypeId;

        public String getCaseTypeId()
        {
            return caseTypeId;
        }

        public void setCaseTypeId(String caseTypeId)
        {
            this.caseTypeId = caseTypeId;
        }


        private String caseStatusId;

        public String getCaseStatusId()
        {
            return caseStatusId;
        }

        public void setCaseStatusId(String caseStatusId)
        {
            this.caseStatusId = caseStatusId;
        }

        private String caseOriginId;

        public String getCaseOriginId()
        {
            return caseOriginId;
        }

        public void setCaseOriginId(String caseOriginId)
        {
            this.caseOriginId = caseOriginId;
        }

        private String casePriorityId;

        public String getCasePriorityId()
        {
            return casePriorityId;
        }

        public void setCasePriorityId(String casePriorityId)
        {
            this.casePriorityId = casePriorityId;
        }

        private String caseReasonId;
        public String getCaseReasonId()
        {
            return caseReasonId;
        }

        public void setCaseReasonId(String caseReasonId)
        {
            this.caseReasonId =caseReasonId;
        }

        /// <summary>
        /// Subject and description are free text with no length or content limit applied here.
        /// </summary>
        private String subject;
        public String getSubject()
        {
            return subject;
        }

        public void setSubject(String subject)
        {
            this.subject = subject;
        }


        /// <summary>
        /// The contact, account and opportunity ids are independent. Nothing here requires any of
        /// them to be set, or checks that they agree with each other.
        /// </summary>
        private String relatedToContactId;
        public String getRelatedToContactId()
        {
            return relatedToContactId;
        }

        public void setRelatedToContactId(String relatedToContactId)
        {
            this.relatedToContactId = relatedToContactId;
        }

        private String accountId;
        public String getAccountId()
        {
            return accountId;
        }

        public void setAccountId(String accountId)
        {
            this.accountId = accountId;
        }

        private String opportunityId;
        public String getOpportunityId()
        {
            return opportunityId;
        }

        public void setOpportunityId(String opportunityId)
        {
            this.opportunityId = opportunityId;
        }


        /// <summary>
        /// Reporter, phone and email are stored without format checks, so an email without "@" is
        /// accepted unchanged.
        /// </summary>
        private String reportedBy;
        public String getReportedBy()
        {
            return reportedBy;
        }

        public void setReportedBy(String reportedBy)
        {
            this.reportedBy = reportedBy;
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


        private String email;

        public String getEmail()
        {
            return email;
        }

        public void setEmail(String email)
        {
            this.email = email;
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
        /// Internal comments are a separate field from description, and the two are never combined
        /// or copied into each other.
        /// </summary>
        private String internalComments;

        public String getInternalComments()
        {
            return internalComments;
        }

        public void setInternalComments(String internalComments)
        {
            this.internalComments = internalComments;
        }

    }
}
