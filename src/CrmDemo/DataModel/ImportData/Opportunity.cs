/*
 * Carries one imported opportunity row as plain text: every field, including ids, amount, closing
 * date, probability and expected revenue, is a String, and each get/set pair only reads or
 * replaces its field. No parsing, trimming or validation happens here, so null, empty or malformed
 * values come back exactly as stored and must be converted and checked by the caller. Every field
 * is null until it is set.
 */
using System;

namespace CrmDemo.DataModel.ImportData
{
    class Opportunity
    {
        /// <summary>
        /// The row number is text too, so it sorts and compares as a string: "10" orders before "9"
        /// under ordinal comparison.
        /// </summary>
        private String rowNumber;
        /// <summary>
        /// Id fields hold the id as text taken from the import, not a resolved object, and the
        /// class never checks that an id exists.
        /// </summary>
        private String opportunityOwnerId;
        private String opportunityName;
        private String accountId;
        private String defaultRoleContactId;
        private String opportunityTypeId;
        private String nextStep;
        private String leadSourceId;
        /// <summary>
        /// The amount and the closing date keep the source text unchanged, so number and date
        /// formats from the import stay as they are until something parses them.
        /// </summary>
        private String amount;
        private String closingDate;
        private String stageId;
        private String probabilityPercentage;
        /// <summary>
        /// expectedRevenue is stored on its own: setting the amount or the probability does not
        /// recompute it, so the three values can disagree.
        /// </summary>
        private String expectedRevenue;
        private String description;

        public String getRowNumber()
        {
            return rowNumber;
        }

        public void setRowNumber(String rowNumber)
        {
            this.rowNumber = rowNumber;
        }

        public String getOpportunityOwnerId()
        {
            return opportunityOwnerId;
        }

        public void setOpportunityOwnerId(String opportunityOwnerId)
        {
            this.opportunityOwnerId = opportunityOwnerId;
        }

        public String getOpportunityName()
        {
            return opportunityName;
        }

        public void setOpportunityName(String opportunityName)
        {
            this.opportunityName = opportunityName;
        }

        public String getAccountId()
        {
            return accountId;
        }

        public void setAccountId(String accountId)
        {
            this.accountId = accountId;
        }

        public String getDefaultRoleContactId()
        {
            return defaultRoleContactId;
        }

        public void setDefaultRoleContactId(String defaultRoleContactId)
        {
            this.defaultRoleContactId = defaultRoleContactId;
        }

        public String getOpportunityTypeId()
        {
            return opportunityTypeId;
        }

        public void setOpportunityTypeId(String opportunityTypeId)
        {
            this.opportunityTypeId = opportunityTypeId;
        }

        public String getNextStep()
        {
            return nextStep;
        }

        public void setNextStep(String nextStep)
        {
            this.nextStep = nextStep;
        }

        public String getLeadSourceId()
        {
            return leadSourceId;
        }

        public void setLeadSourceId(String leadSourceId)
        {
            this.leadSourceId = leadSourceId;
        }

        public String getAmount()
        {
            return amount;
        }

        public void setAmount(String amount)
        {
            this.amount = amount;
        }

        public String getClosingDate()
        {
            return closingDate;
        }

        public void setClosingDate(String closingDate)
        {
            this.closingDate = closingDate;
        }

        public String getStageId()
        {
            return stageId;
        }

        public void setStageId(String stageId)
        {
            this.stageId = stageId;
        }

        public String getProbabilityPercentage()
        {
            return probabilityPercentage;
        }


        public void setProbabilityPercentage(String probabilityPercentage)
        {
            this.probabilityPercentage = probabilityPercentage;
        }

        public String getExpectedRevenue()
        {
            return expectedRevenue;
        }

        public void setExpectedRevenue(String expectedRevenue)
        {
            this.expectedRevenue = expectedRevenue;
        }

        public String getDescription()
        {
            return description;
        }

        public void setDescription(String description)
        {
            // Setters accept any reference, null included, and keep it as given.
            this.description = description;
        }
    }
}
