// Stand-in for SQL Server Compact (System.Data.SqlServerCe.dll), a Windows-only engine: only the members
// DatabaseAdapterSQLCE calls, handing the work on to SQLite through Mono.Data.Sqlite, so the database file is a
// SQLite file. A missing file fails with NativeError 25046 as SQL CE does, @@IDENTITY answers SQLite's last
// inserted row id, and SET STATISTICS XML ON / SELECT @@SHOWPLAN give SQLite's own plan (EXPLAIN QUERY PLAN)
// of the last query. Encryption (Encrypt Database, Password) is not rebuilt: those keywords are ignored.
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        private const int SSCE_M_FILENOTFOUND = 25046;
        private const int SSCE_M_FILEACCESSDENIED = 25039;

        private readonly SqliteConnection connection = new SqliteConnection();
        private string connectionString;
        private string dataSource;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // Set by SET STATISTICS XML ON; the plan of the last query run while it is on
        internal bool StatisticsXml { get; set; }
        internal string ShowPlan { get; set; }

        internal SqliteConnection Sqlite
        {
            get { return connection; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // Only Data Source and File Mode are read; any other keyword, such as Max Database
                // Size, is dropped here, where SQL Server Compact honours it.
                DbConnectionStringBuilder keywords = new DbConnectionStringBuilder { ConnectionString = value };
                object mode;
                connectionString = value;
                dataSource = keywords.ContainsKey("Data Source") ? (string)keywords["Data Source"] : "";
                SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder { DataSource = dataSource };
                sqlite.ReadOnly = keywords.TryGetValue("File Mode", out mode) && String.Equals((string)mode, "Read Only", StringComparison.OrdinalIgnoreCase);
                connection.ConnectionString = sqlite.ConnectionString;
            }
        }

        public override string Database
        {
            get { return dataSource; }
        }

        public override string DataSource
        {
            get { return dataSource; }
        }

        /// <summary>
        /// Reports SQLite's version string, not a SQL Server Compact version as the real class
        /// does.
        /// </summary>
        public override string ServerVersion
        {
            get { return connection.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return connection.State; }
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand("", this);
        }

        public override void Open()
        {
            if (!File.Exists(dataSource))
            {
                throw new SqlCeException("The database file cannot be found. [ File name = " + dataSource + " ]", SSCE_M_FILENOTFOUND, null);
            }
            try
            {
                connection.Open();
            }
            catch (SqliteException caught) when (caught.ErrorCode == SQLiteErrorCode.CantOpen)
            {
                throw new SqlCeException("The database file cannot be opened. [ File name = " + dataSource + " ]", SSCE_M_FILEACCESSDENIED, caught);
            }
            StatisticsXml = false;
            ShowPlan = null;
        }

        public override void Close()
        {
            connection.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            connection.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return connection.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                connection.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand command = new SqliteCommand();
        private SqlCeConnection connection;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public override string CommandText { get; set; }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                command.Connection = value == null ? null : value.Sqlite;
            }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return command.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return command.Transaction; }
            set { command.Transaction = (SqliteTransaction)value; }
        }

        public override int CommandTimeout
        {
            get { return command.CommandTimeout; }
            set { command.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return command.UpdatedRowSource; }
            set { command.UpdatedRowSource = value; }
        }

        public override void Cancel()
        {
            command.Cancel();
        }

        /// <summary>
        /// Does nothing in this stub; the real SqlCeCommand.Prepare creates a compiled version of
        /// the command on the data source.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return command.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            if (IsStatement("SET STATISTICS XML ON"))
            {
                connection.StatisticsXml = true;
                return -1;
            }
            PassOn();
            return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            if (IsStatement("SELECT @@SHOWPLAN"))
            {
                return connection.ShowPlan;
            }
            PassOn();
            return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            PassOn();
            return command.ExecuteReader(behavior);
        }

        private bool IsStatement(string statement)
        {
            return String.Equals(CommandText.Trim().TrimEnd(';').TrimEnd(), statement, StringComparison.OrdinalIgnoreCase);
        }

        // Hands the text on to SQLite, first noting SQLite's plan for it while SET STATISTICS XML is on
        private void PassOn()
        {
            string text = CommandText.Replace("@@IDENTITY", "last_insert_rowid()");
            if (connection.StatisticsXml)
            {
                StringBuilder plan = new StringBuilder(text).AppendLine();
                command.CommandText = "EXPLAIN QUERY PLAN " + text;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        plan.AppendLine(reader["detail"].ToString());
                    }
                }
                connection.ShowPlan = plan.ToString();
            }
            command.CommandText = text;
        }
    }

    /// <summary>
    /// Only InsertCommand is retyped to SqlCeCommand and only RowUpdated is raised here. The real
    /// adapter also types SelectCommand, UpdateCommand and DeleteCommand and raises RowUpdating.
    /// </summary>
    public class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter()
        {
        }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public event SqlCeRowUpdatedEventHandler RowUpdated;

        public new SqlCeCommand InsertCommand
        {
            get { return (SqlCeCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new SqlCeRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            RowUpdated?.Invoke(this, (SqlCeRowUpdatedEventArgs)value);
        }
    }

    public delegate void SqlCeRowUpdatedEventHandler(object sender, SqlCeRowUpdatedEventArgs e);

    public class SqlCeRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public SqlCeRowUpdatedEventArgs(DataRow row, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(row, command, statementType, tableMapping)
        {
        }
    }

    /// <summary>
    /// Carries only a message, a native error code and an inner exception, while the real
    /// SqlCeException also exposes an Errors collection of SqlCeError items.
    /// </summary>
    public class SqlCeException : DbException
    {
        private readonly int nativeError;

        public SqlCeException(string message, int nativeError, Exception innerException)
            : base(message, innerException)
        {
            this.nativeError = nativeError;
        }

        public int NativeError
        {
            get { return nativeError; }
        }
    }
}
