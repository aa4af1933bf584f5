using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// The DatabaseAdapter is an abstract base class for all database adapters. To add support
    /// for a new database provider, create a new adapter class from this base class, implementing all of the 
    /// abstract methods.
    /// </summary>
    public abstract class DatabaseAdapter : IDisposable
    {
        private DbConnection connection;
        private object queryLock = new object();
        private bool isInitialised;
        private bool sqlLoggingOn;
        private int logsGenerated;
        private List<string> sqlLogInfo = new List<string>();
        private string targetDirectoryForLogfiles = "";

        protected DatabaseAdapter()
        {
        }

        public abstract DbCommand CreateCommand(string commandText);

        public abstract bool OpenConnection();
        public abstract bool CloseConnection();

        public bool TestConnection()
        {
            return TestConnection(false);
        }

        public bool TestConnection(bool throwExceptionsOnFailure)
        {
            try
            {
                bool connectionWasOpen = ConnectionIsOpen;

                TestDatabaseSettings();
                OpenConnection();
               
                if (!connectionWasOpen)
                {
                    CloseConnection();

                }
            }
            catch (Exception)
            {
                if (throwExceptionsOnFailure)
                {
                    throw;
                }
                return false;
            }
            return true;
        }

        protected virtual bool TestDatabaseSettings()
        {
            return true;
        }

        public abstract bool ConnectionIsOpen
        {
            get;
        }

        public virtual DbCommand CreateCommand()
        {
            return CreateCommand("");
        }

        protected DbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        public bool IsInitialised
        {
            get { return isInitialised; }
            protected set { isInitialised = value; }
        }

        protected object QueryLock
        {
            get { return queryLock; }
            set { queryLock = value; }
        }

        public bool SqlLoggingOn
        {
            get { return sqlLoggingOn; }
            set { sqlLoggingOn = value; }
        }

        public string TargetDirectoryForLogfiles
        {
            get { return targetDirectoryForLogfiles; }
            set { targetDirectoryForLogfiles = value; }
        }

        protected virtual void SetSQLLoggingMode() { }

        protected void WriteSQLLog(string logEntry)
        {
            if (!String.IsNullOrEmpty(TargetDirectoryForLogfiles))
            {
                if (!System.IO.Directory.Exists(TargetDirectoryForLogfiles))
                {
                    System.IO.Directory.CreateDirectory(TargetDirectoryForLogfiles);
                }
                string fullFileName = System.IO.Path.Combine(TargetDirectoryForLogfiles, "SQLLog-" + logsGenerated.ToString("0000") + ".sqlplan");
                System.IO.File.WriteAllText(fullFileName, logEntry);
                logsGenerated++;
            }
        }

        public abstract bool Fill(DataSet dataSet, DbCommand dbCommand);
        public abstract bool Fill(DataTable dataTable, DbCommand dbCommand);

        public virtual bool Fill(DataTable dataTable, string sql)
        {
            bool success;
            DbCommand dbCommand = CreateCommand(sql);
            success = Fill(dataTable, dbCommand);
            return success;
        }

        public virtual bool Fill(System.Data.DataSet dataSet, string sql)
        {
            bool success;
            DbCommand dbCommand = CreateCommand(sql);
            success = Fill(dataSet, dbCommand);
            return success;
        }


        public virtual DbParameter AddCommandParameter(DbCommand command, string parameterName, DbType dbType, object value)
        {
            DbParameter parameter;
            parameter = CreateCommandParameter(command, parameterName, dbType, value);
            command.Parameters.Add(parameter);
            return parameter;
        }

        public virtual DbParameter AddCommandParameterBoundToSourceColumn(DbCommand command, string parameterName, DbType dbType, string sourceColumn)
        {
            DbParameter parameter;
            parameter = CreateCommandParameterBoundToSourceColumn(command, parameterName, dbType, sourceColumn);
            command.Parameters.Add(parameter);
            return parameter;
        }

        public virtual DbParameter CreateCommandParameter(DbCommand command, string parameterName, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.DbType = dbType;
            parameter.Value = value;
            return parameter;
        }

        private DbParameter CreateCommandParameterBoundToSourceColumn(DbCommand command, string parameterName, DbType dbType, string sourceColumn)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = parameterName;
            parameter.DbType = dbType;
            parameter.SourceColumn = sourceColumn;
            return parameter;
        }


        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Update/Insert/Delete a data table in the database based upon the passed DbCommand objects. The identity field name
        /// specifies the field to be updated in the passed DataSet with any returned identity value for an inserted record.
        /// The optimal way to update a datatable is to use stored procedures for all 3 operations.
        /// </summary>
        /// <param name="dataSet">The dataset containing the table</param>
        /// <param name="tableName">The table name to be updated</param>
        /// <param name="insertCommand">The command to be executed to insert a new row</param>
        /// <param name="updateCommand">The command to be executed to update modified rows</param>
        /// <param name="deleteCommand">The command to be executed to delete rows</param>
        /// <param name="identityFieldName">Any identity ID field</param>
        public virtual bool UpdateDataTable(DataSet dataSet, string tableName, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, string identityFieldName)
        {
            return UpdateDataTable(dataSet.Tables[tableName], insertCommand, updateCommand, deleteCommand, identityFieldName);
        }

        public virtual bool UpdateDataTable(DataTable dataTable, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, string identityFieldName)
        {
            return true;
        }

        /// <summary>
        /// Update the associated database using the passed in Command in a synchronous manner
        /// </summary>
        /// <param name="dbCommand">Command to be executed</param>
        /// <param name="initiateTransaction">If yes, then this command is initiated with a new transaction. If no, then
        /// transactions should be initiated elsewhere and this command should simply be executed within that transction scope</param>
        public virtual int UpdateUsingCommandDirectly(DbCommand dbCommand, bool initiateTransaction)
        {
            int results = 0;

            lock (this.QueryLock)
            {
                if (dbCommand != null)
                {
                    bool connectionWasOpen = ConnectionIsOpen;
                    OpenConnection();
                    if (initiateTransaction)
                    {
                        dbCommand.Transaction = Connection.BeginTransaction();
                    }
                    results = dbCommand.ExecuteNonQuery();
                    if (!connectionWasOpen && !initiateTransaction)
                    {
                        CloseConnection();
                    }
                }
            }
            return (results);
        }

        /// <summary>
        /// Update the associated database using the passed in Command in a synchronous manner. Any required transaction
        /// must be executed elsewhere
        /// </summary>
        /// <param name="dbCommand">Command to be executed</param>
        public int UpdateUsingCommandDirectly(DbCommand dbCommand)
        {
            return UpdateUsingCommandDirectly(dbCommand, false);
        }
    }
}
