/*
 * Carries the server and database name, or a single database file name, when a database cannot be
 * opened for lack of permission, and builds the message "Database access not allowed (check file
 * permissions): " followed by "server:db" or the file name. DatabaseAdapterSQLCE throws it with
 * the file name and the caught SqlCeException when opening is refused.
 */
using System;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// Exception thrown by the database adapter when the requested database cannot be opened due to a lack
    /// of permissions
    /// </summary>
    public class DatabaseAccessException : ApplicationException
    {
        private string m_serverName;
        private string m_dbName;

        public DatabaseAccessException(string serverName, string dbName, System.Exception innerException)
            : base("Database access not allowed (check file permissions): " + serverName + ":" + dbName, innerException)
        {
            m_serverName = serverName;
            m_dbName = dbName;
        }

        public DatabaseAccessException(string serverName, string dbName)
            : base("Database access not allowed (check file permissions): " + serverName + ":" + dbName)
        {
            m_serverName = serverName;
            m_dbName = dbName;
        }

        /// <summary>
        /// File-based form for SQL CE; m_serverName stays null because there is no server.
        /// </summary>
        public DatabaseAccessException(string dbFileName)
            : base("Database access not allowed (check file permissions): " + dbFileName)
        {
            m_dbName = dbFileName;
        }

        public DatabaseAccessException(string dbFileName, System.Exception innerException)
            : base("Database access not allowed (check file permissions): " + dbFileName, innerException)
        {
            m_dbName = dbFileName;
        }
    }
}
