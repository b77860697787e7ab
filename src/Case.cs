/// <summary>
/// Names the fields of a support case record, with implicit values from CaseNumber 0 to ModifiedBy
/// 19.
/// </summary>
public enum Case
{
    CaseNumber,
    CaseOwner,
    ProductId,
    CaseType,
    CaseStatus,
    CaseOrigin,
    CasePriority,
    CaseReason,
    Subject,
    RelatedToContactId,
    AccountId,
    OpportunityId,
    ReportedBy,
    Phone,
    Email,
    Description,
    InternalComments,
    Created,
    Modified,
    ModifiedBy
}
