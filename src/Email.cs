/// <summary>
/// Names the three fields of an email record: EmailId 0, Created 1, Modified 2.
/// </summary>
public enum Email
{
    EmailId,Created,Modified
}
