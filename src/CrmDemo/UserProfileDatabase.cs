using System.Data.SqlClient;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Connections to the central UserProfile database (accounts, subscriptions, e-mail client
    /// settings), located by the UserProfileServer and UserProfileDatabase settings. Connections
    /// are returned unopened.
    /// </summary>
    internal static class UserProfileDatabase
    {
        private static DatabaseServerObject serverObject;

        /// <summary>
        /// Reads the UserProfile server and database from the settings; called at start-up.
        /// </summary>
        public static void setUserProfileDatabaseServerObject()
        {
            DatabaseServerObject dso = new DatabaseServerObject();
            dso.setServer(Properties.Settings.Default.UserProfileServer);
            dso.setDatabase(Properties.Settings.Default.UserProfileDatabase);
            serverObject = dso;
        }

        public static SqlConnection GetConnection()
        {
            if (serverObject == null)
                setUserProfileDatabaseServerObject();
            return new SqlConnection(CrmDatabase.BuildConnectionString(serverObject.getServer(), serverObject.getDatabase()));
        }
    }
}
