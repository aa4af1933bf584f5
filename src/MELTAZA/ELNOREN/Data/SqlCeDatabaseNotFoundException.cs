/*
 * Thrown by DatabaseAdapterSQLCE when the database file is missing, either on the File.Exists
 * check or on the file-not-found native error when opening.
 */
using System;

namespace MELTAZA.ELNOREN.Data
{
    public class SqlCeDatabaseNotFoundException : ApplicationException
    {
        private string dbName;

        public SqlCeDatabaseNotFoundException(string dbFileName) : base("Database not found: " + dbFileName)
        {
            dbName = dbFileName;
        }

        public SqlCeDatabaseNotFoundException(string dbFileName, System.Exception innerException)
            : base("Database not found: " + dbFileName, innerException)
        {
            dbName = dbFileName;
        }

        public string DbName
        {
            get { return dbName; }
        }
    }
}
