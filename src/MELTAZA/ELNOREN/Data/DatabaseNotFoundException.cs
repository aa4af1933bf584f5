using System;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// Exception thrown by the database adapter when the requested database cannot be found on the server
    /// </summary>
    public class DatabaseNotFoundException : ApplicationException
    {
        private string m_serverName;
        private string m_dbName;

        public DatabaseNotFoundException(string serverName, string dbName, System.Exception innerException)
            : base("Database not found: " + serverName + ":" + dbName, innerException)
        {
            m_serverName = serverName;
            m_dbName = dbName;
        }
    }
}
