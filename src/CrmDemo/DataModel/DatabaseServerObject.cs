/*
 * Stores server, database, instance and port values as plain strings behind getter and setter
 * methods, with no validation or defaults. The port is kept as text, so any conversion to a number
 * happens wherever it is read.
 */
using System;

namespace CrmDemo.DataModel
{
    class DatabaseServerObject
    {
        private String server;

        public String getServer()
        {
            return server;
        }

        public void setServer(String server)
        {
            this.server = server;
        }

        private String database;

        public String getDatabase()
        {
            return database;
        }

        public void setDatabase(String database)
        {
            this.database = database;
        }


        private String instance;
        public String getInstance()
        {
            return instance;
        }

        public void setInstance(String instance)
        {
            this.instance = instance;
        }

        private String port;

        public String getPort()
        {
            return port;
        }

        public void setPort(String port)
        {
            this.port = port;
        }




    }
}
