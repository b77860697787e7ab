/// <summary>
/// Names the fields of a lead record plus linked task, event, call and note ids, valued 0 for
/// LeadId to 31 for Modified.
/// </summary>
public enum Lead
{
    LeadId,
    LeadOwner,
    Company,
    FirstName,
    LastName,
    Title,
    Email,
    Phone,
    Fax,
    Cell,
    Website,
    LeadSource,
    LeadStatus,
    Industry,
    NoOfEmployees,
    AnnualRevenue,
    Rating,
    EmailOptOut,
    SkypeId,
    SecondaryEmail,
    Street,
    City,
    State,
    Zip,
    Country,
    Description,
    TaskId,
    EventId,
    CallId,
    LeadNoteId,
    Created,
    Modified
}
