using System;
using System.Data.SqlClient;
using CrmDemo.DataModel;

namespace CrmDemo
{
    /// <summary>
    /// Connections to the client's CRM database. The server and database come from the CrmServer
    /// and CrmDatabase settings; the login from the DbUserId and DbPassword settings. Connections
    /// are returned unopened.
    /// </summary>
    internal static class CrmDatabase
    {
        public static SqlConnection GetConnection()
        {
            return new SqlConnection(BuildConnectionString((string)Properties.Settings.Default["CrmServer"],
                (string)Properties.Settings.Default["CrmDatabase"]));
        }

        /// <summary>
        /// A connection to the server alone, with no database selected (for CREATE DATABASE).
        /// </summary>
        public static SqlConnection GetConnection(string server)
        {
            return new SqlConnection(BuildConnectionString(server, null));
        }

        /// <summary>
        /// Looks the group up in the ServerGroupServers setting ("name=server;name=server", a
        /// server written host,port). An unknown group gives an object without a server.
        /// </summary>
        public static DatabaseServerObject getCrmDatabaseServerObjectByServerGroup(string serverGroup)
        {
            DatabaseServerObject serverObject = new DatabaseServerObject();
            foreach (string entry in Properties.Settings.Default.ServerGroupServers.Split(';'))
            {
                int separator = entry.IndexOf('=');
                if (separator > 0 && entry.Substring(0, separator).Trim().Equals((serverGroup ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    serverObject.setServer(entry.Substring(separator + 1).Trim());
                    break;
                }
            }
            return serverObject;
        }

        internal static string BuildConnectionString(string server, string database)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            if (!string.IsNullOrEmpty(database))
                builder.InitialCatalog = database;
            builder.UserID = Properties.Settings.Default.DbUserId;
            builder.Password = Properties.Settings.Default.DbPassword;
            return builder.ConnectionString;
        }
    }
}
