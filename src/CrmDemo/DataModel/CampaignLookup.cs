using System;
using System.Collections.Generic;

namespace CrmDemo.DataModel
{
    /// <summary>
    /// The campaigns picked in the add-campaigns dialog, with the member status to give.
    /// </summary>
    class CampaignLookup
    {
        private List<long> campaignIds;
        private String memberStatus;

        public List<long> getCampaignIds()
        {
            return campaignIds;
        }

        public void setCampaignIds(List<long> campaignIds)
        {
            this.campaignIds = campaignIds;
        }

        public String getMemberStatus()
        {
            return memberStatus;
        }

        public void setMemberStatus(String memberStatus)
        {
            this.memberStatus = memberStatus;
        }
    }
}
