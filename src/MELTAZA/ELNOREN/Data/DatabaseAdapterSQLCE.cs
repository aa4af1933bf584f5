using System;
using System.Data.SqlServerCe;
using System.Data;
using System.Data.Common;
using MELTAZA.ELNOREN;

namespace MELTAZA.ELNOREN.Data
{    
    /// <summary>
    /// Support for SQL CE data source using the Microsoft SQLServerCE .NET SP2 libraries
    /// </summary>
    public class DatabaseAdapterSQLCE : DatabaseAdapter
    {
        private string currentIdentityFieldName = "";

        // Native compact error codes, used in catching excpetions
        private const int SSCE_M_INVALIDPASSWORD = 25028;
        private const int SSCE_M_FILENOTFOUND = 25046;
        private const int SSCE_M_FILEACCESSDENIED = 25039;

        // Class data

        // Keep the names for troubleshooting
        private string filename;

        // The password is stored here to prevent excessive prompting for the password during certain operations
        private string password;

        /// <summary>
        /// Create a new connection
        /// </summary>
        /// <param name="filename">The file name and path to the database</param>
        /// <param name="password">The password required to open the database. Blank or null for no password</param>
        public bool Initialise(string filename, string password)
        {
            return Initialise(filename, password, false);
        }

        public bool Initialise(string filename, string password, bool openReadOnly)
        {
            this.filename = filename;
            this.password = password;
            IsInitialised = false;
            string connectionString;
            bool success;
            if (!String.IsNullOrEmpty(password))
            {
                connectionString = "Data Source=" + filename + ";Encrypt Database=True;Password=" + password + ";Persist Security Info=False;";
            }
            else
            {
                connectionString = "Data Source=" + filename + ";Persist Security Info=False;";
            }
            if (openReadOnly)
            {
                connectionString += "File Mode=Read Only;Temp Path=\"" + System.IO.Path.GetTempPath() + "\";";
            }
            this.Connection = new SqlCeConnection(connectionString);
            IsInitialised = true;
            success = true;
            return success;
        }

        protected new SqlCeConnection Connection
        {
            get { return (SqlCeConnection)base.Connection; }
            set { base.Connection = value; }
        }

        protected override void SetSQLLoggingMode()
        {
            if (SqlLoggingOn)
            {
                SqlCeCommand cmd = Connection.CreateCommand();
                cmd.CommandText = "SET STATISTICS XML ON;";
                cmd.ExecuteNonQuery();
            }
        }

        private void LogSQLToFile()
        {
            if (SqlLoggingOn)
            {
                SqlCeCommand cmd = Connection.CreateCommand();
                cmd.CommandText = "SELECT @@SHOWPLAN";
                string sqlPlanData = cmd.ExecuteScalar() as string;
                WriteSQLLog(sqlPlanData);
            }
        }

        /// <summary>
        /// Populate the passed in DataSet object with data from the results of executing the passed in SqlCeCommand object
        /// </summary>
        /// <param name="dataSet">DataSet to be populated</param>
        /// <param name="dbCommand">The Command to be executed</param>
        /// <returns>True if the DataSet is populated or false otherwise</returns>
        public override bool Fill(DataSet dataSet, DbCommand dbCommand)
        {
            lock (QueryLock)
            {
                bool success;
                success = false;
                if (dataSet != null)
                {
                    bool connectionWasOpen = ConnectionIsOpen;
                    OpenConnection();
                    SqlCeCommand sqlCeCommand = dbCommand as SqlCeCommand;
                    if (sqlCeCommand != null)
                    {
                        SqlCeDataAdapter da = new SqlCeDataAdapter(sqlCeCommand);
                        da.Fill(dataSet);
                        success = true;
                    }
                    if (!connectionWasOpen)
                    {
                        CloseConnection();
                    }
                }
                return success;
            }
        }

        /// <summary>
        /// Populate the passed in DataTable object with data from the results of executing the passed in DbCommand object
        /// </summary>
        /// <param name="dataTable">DataTable to be filled</param>
        /// <param name="dbCommand">The command to be executed</param>
        /// <returns>True if the datatable is populated or false otherwise</returns>
        public override bool Fill(DataTable dataTable, DbCommand dbCommand)
        {
            lock (QueryLock)
            {
                bool success;
                success = false;
                if (dataTable != null)
                {
                    bool connectionWasOpenAlready = ConnectionIsOpen;
                    OpenConnection();
                    SqlCeCommand sqlCommand = dbCommand as SqlCeCommand;
                    if (sqlCommand != null)
                    {
                        SqlCeDataAdapter da = new SqlCeDataAdapter(sqlCommand);
                        da.Fill(dataTable);
                        success = true;
                    }
                    if (!connectionWasOpenAlready)
                    {
                        CloseConnection();
                    }
                }
                return success;
            }
        }

        /// <summary>
        /// Update a table in the patient data based upon the passed DataTable object
        /// </summary>
        /// <returns>True on success or false otherwise</returns>
        public override bool UpdateDataTable(DataTable dataTable, DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand, string identityFieldName)
        {
            bool success = false;
            lock (QueryLock)
            {
                if (dataTable != null)
                {
                    bool connectionWasOpenAlready = ConnectionIsOpen;
                    OpenConnection();

                    SqlCeDataAdapter da = new SqlCeDataAdapter();
                    da.InsertCommand = insertCommand as SqlCeCommand;
                    da.UpdateCommand = updateCommand as SqlCeCommand;
                    da.DeleteCommand = deleteCommand as SqlCeCommand;

                    currentIdentityFieldName = identityFieldName;
                    if (!String.IsNullOrEmpty(identityFieldName))
                    {
                        da.RowUpdated += new SqlCeRowUpdatedEventHandler(da_RowUpdated);
                    }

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


        private void da_RowUpdated(object sender, SqlCeRowUpdatedEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                SqlCeDataAdapter dataAdapter = sender as SqlCeDataAdapter;
                if (dataAdapter != null)
                {
                    if (!String.IsNullOrEmpty(currentIdentityFieldName))
                    {
                        SqlCeCommand identityCommand = new SqlCeCommand("SELECT @@IDENTITY AS [" + currentIdentityFieldName.Replace("]", "]]") + "]", dataAdapter.InsertCommand.Connection); 
                        object lastID = identityCommand.ExecuteScalar();

                        e.Row[currentIdentityFieldName] = lastID;
                        e.Row.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Open the connection if it is not already open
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
            catch (SqlCeException caught)
            {
                if (caught.NativeError == SSCE_M_INVALIDPASSWORD)
                {
                    throw new DatabaseUserNamePasswordInvalid(Filename);
                }
                else if (caught.NativeError == SSCE_M_FILENOTFOUND)
                {
                    throw new SqlCeDatabaseNotFoundException(Filename);
                }
                else if (caught.NativeError == SSCE_M_FILEACCESSDENIED)
                {
                    throw new DatabaseAccessException(filename, caught);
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
            LogSQLToFile();
            Connection.Close();
            return (true);
        }

        protected override bool TestDatabaseSettings()
        {
            bool success = true;

            if (String.IsNullOrEmpty(Filename))
            {
                throw new DatabaseNotSpecifiedException("", "");
            }

            if (!System.IO.File.Exists(Filename))
            {
                throw new SqlCeDatabaseNotFoundException(Filename);
            }
            return success;
        }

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

        public override DbCommand CreateCommand(string commandText)
        {
            SqlCeCommand command = new SqlCeCommand(commandText, Connection);
            return command;
        }

        /// <summary>
        /// The name of the File being accessed
        /// </summary>
        public string Filename
        {
            get
            {
                return (filename);
            }
        }
    }
}
