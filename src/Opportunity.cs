/// <summary>
/// Names the fields of an opportunity record, valued 0 for OpportunityId to 16 for ModifiedBy.
/// </summary>
public enum Opportunity
{
    OpportunityId,
    OpportunityOwner,
    OpportunityName,
    AccountId,
    DefaultRoleContactId,
    OpportunityType,
    NextStep,
    LeadSource,
    Amount,
    ClosingDate,
    Stage,
    ProbabilityPercentage,
    ExpectedRevenue,
    Description,
    Created,
    Modified,
    ModifiedBy
}
