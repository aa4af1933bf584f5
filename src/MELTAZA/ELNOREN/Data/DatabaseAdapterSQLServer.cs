/*
 * Connects the adapter base to SQL Server through SqlConnection. Initialise only stores the names
 * and builds the connection string, and nothing reaches the server until OpenConnection, which
 * turns selected SqlException numbers into this library's exceptions. Fill and UpdateDataTable
 * lock QueryLock, so one adapter runs one query at a time. The SQL logging hooks are empty here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace MELTAZA.ELNOREN.Data
{
    /// <summary>
    /// Support for SQL Server data source using the System.Data.SqlClient.SqlConnection implementation
    /// </summary>
    public class DatabaseAdapterSQLServer : DatabaseAdapter
    {
        // Class data

        // Keep the names for troubleshooting
        private string serverName;
        /// <summary>
        /// Checked by TestDatabaseSettings and passed into the exceptions OpenConnection raises.
        /// </summary>
        private string dbName;
        private string userName;
        private string password;

        /// <summary>
        /// Binds the command to the current connection without opening it; callers that execute it
        /// themselves must open the connection first.
        /// </summary>
        public override DbCommand CreateCommand(string commandText)
        {
            SqlCommand command = new SqlCommand(commandText, Connection);
            return command;
        }

        public bool Initialise(string serverName, string dbName)
        {
            return Initialise(serverName, dbName, null, null);
        }

        protected override void SetSQLLoggingMode()
        {
        }

        private void LogSqlShowPlanInfo()
        {
        }

        /// <summary>
        /// Always returns true, because creating a SqlConnection does not contact the server; a
        /// wrong server or login shows up later in OpenConnection.
        /// </summary>
        public bool Initialise(string serverName, string dbName, string userName, string password)
        {
            this.password = password;
            this.userName = userName;
            this.dbName = dbName;
            this.serverName = serverName;
            IsInitialised = false;
            string connectionString;
            bool success;
            // If either value is empty, integrated security is used and the other value is
            // dropped; e.g. user "reader" with an empty password gives
            // "Server=srv;Database=db;Trusted_Connection=True;".
            if (String.IsNullOrEmpty(password) || String.IsNullOrEmpty(userName))
            {
                connectionString = "Server=" + serverName + ";Database=" + dbName + ";Trusted_Connection=True;";
            }
            else
            {
                connectionString = "Server=" + serverName + ";Database=" + dbName + ";User ID=" + userName + ";Password=" + password + ";Trusted_Connection=False;";
            }
            Connection = new SqlConnection(connectionString);
            IsInitialised = true;
            success = true;
            return success;
        }

        /// <summary>
        /// Opens only a closed connection, so nested callers reuse an open one; returns true or
        /// throws, never false.
        /// </summary>
        public override bool OpenConnection()
        {
            try
            {
                if (!ConnectionIsOpen)
                {
                    Connection.Open();
                    SetSQLLoggingMode();
                }
            }
            catch (SqlException exception)
            {
                // 4060 maps to DatabaseNotFoundException, and 233, 18456 and 18452 map to
                // DatabaseUserNamePasswordInvalid; any other SqlException is rethrown unchanged.
                if (exception.Number == 4060)
                {
                    throw new DatabaseNotFoundException(serverName, dbName, exception);
                }
                else if ((exception.Number == 233) || (exception.Number == 18456) || (exception.Number == 18452))
                {
                    throw new DatabaseUserNamePasswordInvalid(serverName, dbName, userName, exception);
                }
                else
                {
                    throw;
                }
            }
            return (true);
        }

        public override bool CloseConnection()
        {
            LogSqlShowPlanInfo();
            Connection.Close();
            return (true);
        }

        /// <summary>
        /// False before Initialise, while Connection is null, and for any state other than Open.
        /// </summary>
        public override bool ConnectionIsOpen
        {
            get
            {
                if ((Connection != null) && (Connection.State == System.Data.ConnectionState.Open))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The base TestConnection runs this before opening, so a missing name fails without
        /// contacting the server.
        /// </summary>
        protected override bool TestDatabaseSettings()
        {
            bool success = true;

            if (String.IsNullOrEmpty(serverName) || String.IsNullOrEmpty(dbName))
            {
                throw new DatabaseNotSpecifiedException("", "");
            }

            return success;
        }

        /// <summary>
        /// Does not call OpenConnection: SqlDataAdapter.Fill opens a closed connection and closes
        /// it afterwards. Returns false for a null DataSet or for a command that is not a
        /// SqlCommand.
        /// </summary>
        public override bool Fill(System.Data.DataSet dataSet, System.Data.Common.DbCommand dbCommand)
        {
            lock (QueryLock)
            {
                bool success;
                success = false;
                if (dataSet != null)
                {
                    SqlCommand sqlCommand = dbCommand as SqlCommand;
                    if (sqlCommand != null)
                    {
                        SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                        da.Fill(dataSet);
                        success = true;
                    }
                }
                return success;
            }
        }

        /// <summary>
        /// Populate the passed in DataTable object with data from the results of executing the passed in SqlCommand object
        /// </summary>
        /// <param name="dataTable">DataTable to be filled</param>
        /// <param name="dbCommand">The command to be executed</param>
        /// <returns>True if the datatable is populated or false otherwise</returns>
        public override bool Fill(DataTable dataTable, System.Data.Common.DbCommand dbCommand)
        {
            lock (this.QueryLock)
            {
                bool success = false;
                if (dataTable != null)
                {
                    SqlCommand sqlCommand = dbCommand as SqlCommand;
                    if (sqlCommand != null)
                    {
                        SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                        da.Fill(dataTable);
                        success = true;
                    }
                }
                return success;
            }
        }

        /// <summary>
        /// Update a table in the patient data based upon the passed DataTable object
        /// </summary>
        /// <returns>True on success or false otherwise</returns>
        public override bool UpdateDataTable(DataTable dataTable, System.Data.Common.DbCommand insertCommand, System.Data.Common.DbCommand updateCommand, System.Data.Common.DbCommand deleteCommand, string identityFieldName)
        {
            bool success = false;
            lock (this.QueryLock)
            {
                if (dataTable != null)
                {
                    // Lets a connection that the caller opened stay open after the update.
                    bool connectionWasOpenAlready = ConnectionIsOpen;
                    OpenConnection();

                    SqlDataAdapter da = new SqlDataAdapter();

                    // The Contains check keeps a reused insert command from gaining a second
                    // SELECT; e.g. "Id" turns "INSERT ..." into "INSERT ...;SELECT @@IDENTITY AS
                    // [Id]", whose result the adapter copies into the inserted row. A ] in the
                    // name is doubled, so a]b becomes [a]]b]. insertCommand must be non-null
                    // whenever a name is given.
                    if ((!String.IsNullOrEmpty(identityFieldName)) && (!insertCommand.CommandText.Contains("SELECT @@IDENTITY AS")))
                    {
                        insertCommand.CommandText += ";SELECT @@IDENTITY AS [" + identityFieldName.Replace("]", "]]") + "]";
                    }
                    // A command from another provider becomes null here, and Update then throws if
                    // a row needs that command.
                    da.InsertCommand = insertCommand as SqlCommand;
                    da.UpdateCommand = updateCommand as SqlCommand;
                    da.DeleteCommand = deleteCommand as SqlCommand;

                    da.Update(dataTable);
                    success = true;
                    if (!connectionWasOpenAlready)
                    {
                        CloseConnection();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// The setter writes to the base field, so the base Dispose still disposes this
        /// SqlConnection.
        /// </summary>
        protected new SqlConnection Connection
        {
            get { return (SqlConnection)base.Connection; }
            set { base.Connection = value; }
        }
    }
}
