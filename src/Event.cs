/// <summary>
/// Names the fields of an event record, with two Module and ModuleId slots; values run from 0 to
/// 19.
/// </summary>
public enum Event
{
    EventId,
    ParentEventId,
    EventOwner,
    Subject,
    StartDateTime,
    EndDateTime,
    Venue,
    Module1,
    ModuleId1,
    Module2,
    ModuleId2,
    SendNotificationEmail,
    RecurringActivity,
    RepeatType,
    StartDate,
    EndDate,
    Description,
    Created,
    Modified,
    ModifiedBy
}
