/*
 * Names the fields of a campaign record, valued 0 for CampaignId through 15 for ModifiedBy.
 */
using System;

public enum Campaign
{
    CampaignId,
    CampaignOwner,
    CampaignName,
    Type,
    Status,
    StartDate,
    EndDate,
    ExpectedRevenue,
    BudgetedCost,
    ActualCost,
    ExpectedResponse,
    NumSent,
    Description,
    Created,
    Modified,
    ModifiedBy
}
