namespace CrmDemo
{
    /// <summary>
    /// CRM table names, spelled as in the database (ToString gives the name).
    /// </summary>
    public enum TableNames
    {
        Account
    }
}
