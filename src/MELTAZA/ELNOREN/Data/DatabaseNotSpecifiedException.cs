using System;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// Exception thrown by the database adapter when the database to be opened has not been specified
    /// </summary>
    public class DatabaseNotSpecifiedException : ApplicationException
    {
        private string m_serverName;
        private string m_dbName;

        public DatabaseNotSpecifiedException(string serverName, string dbName)
            : base("Database not specified: " + serverName + ":" + dbName)
        {
            m_serverName = serverName;
            m_dbName = dbName;
        }
    }
}
