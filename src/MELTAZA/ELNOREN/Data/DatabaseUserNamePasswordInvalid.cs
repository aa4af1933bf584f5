/*
 * Reports a rejected login for a server database or for a SQL CE file, and stores the server,
 * database and user names it was given. The four-argument form appends " - User: " and the user
 * name to the message, but the three-argument form leaves the user out of the message.
 */
using System;

namespace MELTAZA.ELNOREN.Data
{
    public class DatabaseUserNamePasswordInvalid : ApplicationException
    {
        private string m_serverName;
        private string m_dbName;
        private string m_userName;

        public DatabaseUserNamePasswordInvalid(string serverName, string dbName, string userName, System.Exception innerException)
            : base("Invalid user name or password specified for database: " + serverName + ":" + dbName + " - User: " + userName, innerException)
        {
            m_serverName = serverName;
            m_dbName = dbName;
            m_userName = userName;
        }

        public DatabaseUserNamePasswordInvalid(string serverName, string dbName, string userName)
            : base("Invalid user name or password specified for database: " + serverName + ":" + dbName)
        {
            m_serverName = serverName;
            m_dbName = dbName;
            m_userName = userName;
        }

        /// <summary>
        /// Used by DatabaseAdapterSQLCE, which has no server or user, so both stay null.
        /// </summary>
        public DatabaseUserNamePasswordInvalid(string dbName)
            : base("Invalid user name or password specified for database: " + dbName)
        {
            m_dbName = dbName;
        }
    }
}
