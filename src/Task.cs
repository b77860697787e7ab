/// <summary>
/// Names the fields of a task record, valued 0 for TaskId through 19 for ModifiedBy.
/// </summary>
public enum Task
{
    TaskId,
    ParentTask,
    TaskOwner,
    Subject,
    DueDate,
    Module1,
    ModuleId1,
    Module2,
    ModuleId2,
    Status,
    Priority,
    SendNotificationEmail,
    RecurringActivity,
    StartDate,
    EndDate,
    RepeatType,
    Description,
    Created,
    Modified,
    ModifiedBy
}
