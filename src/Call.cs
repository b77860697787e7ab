/// <summary>
/// Names the fields of a call record, with implicit values from CallId as 0 through ModifiedBy as
/// 18.
/// </summary>
public enum Call
{
    CallId,
    CallOwner,
    Subject,
    CallType,
    Status,
    CallPurpose,
    CallFromToModule,
    CallFromToModuleId,
    RelatedToModule,
    RelatedToModuleId,
    CallStartDateTime,
    CallDurationMinutes,
    CallDurationSeconds,
    Description,
    Billable,
    CallResult,
    Created,
    Modified,
    ModifiedBy
}
