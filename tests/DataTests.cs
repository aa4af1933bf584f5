/*
 * Exercises the SQLite-backed adapter and the SQL Server adapter against throwaway databases and
 * settings. Every SQLCE test but the error-path one builds its own file through NewDatabase, so no
 * state is shared and row ids always start at 1. The tests check filling a DataTable and a
 * DataSet, updating through a DataTable with generated keys written back, running a command
 * directly, logging query plans, and which failures throw and which are only reported as false.
 */
using System.Data;
using System.IO;
using System.Linq;
using MELTAZA.ELNOREN.Data;
using Xunit;

namespace MELTAZA.ELNOREN.Tests
{
    public class DataTests
    {
        // A database file of the test's own (an empty file is an empty SQLite database) holding one item
        private static DatabaseAdapterSQLCE NewDatabase()
        {
            DatabaseAdapterSQLCE db = new DatabaseAdapterSQLCE();
            // GetTempFileName creates the file at zero bytes, so the adapter finds an existing
            // database; the error-path test passes a random name with no file behind it to get the
            // not-found case instead.
            db.Initialise(Path.GetTempFileName(), null);
            db.UpdateUsingCommandDirectly(db.CreateCommand("CREATE TABLE Items (Id INTEGER PRIMARY KEY, Name TEXT)"));
            // The INTEGER PRIMARY KEY column gives this row Id 1, which later steps rely on: the
            // update targets Id = 1 and rows added through a DataTable get 2 and 3.
            db.UpdateUsingCommandDirectly(db.CreateCommand("INSERT INTO Items (Name) VALUES ('first')"));
            return db;
        }

        [Fact]
        public void SqlCeFillsDataTableAndDataSet()
        {
            using (DatabaseAdapterSQLCE db = NewDatabase())
            {
                DataTable table = new DataTable();
                DataSet dataSet = new DataSet();
                Assert.True(db.Fill(table, "SELECT Id, Name FROM Items"));
                Assert.True(db.Fill(dataSet, "SELECT Name FROM Items"));
                Assert.Equal("first", table.Rows[0]["Name"]);
                Assert.Equal("first", dataSet.Tables[0].Rows[0]["Name"]);
                // Fill is expected to leave the connection closed once it returns.
                Assert.False(db.ConnectionIsOpen);
            }
        }

        [Fact]
        public void SqlCeUpdateDataTableWritesNewIdentitiesBack()
        {
            using (DatabaseAdapterSQLCE db = NewDatabase())
            {
                DataTable table = new DataTable();
                db.Fill(table, "SELECT Id, Name FROM Items");
                // Id is left null so the database assigns it; the columns, Id then Name, come from
                // the preceding fill.
                table.Rows.Add(null, "second");
                table.Rows.Add(null, "third");
                var insert = db.CreateCommand("INSERT INTO Items (Name) VALUES (@Name)");
                // Binding @Name to the Name source column makes each added row supply its own
                // value when the insert runs for that row.
                db.AddCommandParameterBoundToSourceColumn(insert, "@Name", DbType.String, "Name");

                // The update and delete commands are null because only added rows exist; "Id"
                // names the column that receives each generated key, after which the rows are
                // expected to be Unchanged.
                Assert.True(db.UpdateDataTable(table, insert, null, null, "Id"));
                // The keys come back as 64-bit integers, so the expected values are longs, not
                // ints.
                Assert.Equal(new object[] { 1L, 2L, 3L }, table.Rows.Cast<DataRow>().Select(row => row["Id"]));
                Assert.Equal(DataRowState.Unchanged, table.Rows[2].RowState);
                DataTable saved = new DataTable();
                db.Fill(saved, "SELECT Name FROM Items WHERE Id = 3");
                Assert.Equal("third", saved.Rows[0]["Name"]);
            }
        }

        [Fact]
        public void SqlCeUpdateUsingCommandDirectly()
        {
            using (DatabaseAdapterSQLCE db = NewDatabase())
            {
                var update = db.CreateCommand("UPDATE Items SET Name = @Name WHERE Id = 1");
                db.AddCommandParameter(update, "@Name", DbType.String, "changed");
                // The result is the count of affected rows, one for the single row with Id 1.
                Assert.Equal(1, db.UpdateUsingCommandDirectly(update));
                DataTable table = new DataTable();
                db.Fill(table, "SELECT Name FROM Items");
                Assert.Equal("changed", table.Rows[0]["Name"]);
            }
        }

        [Fact]
        public void SqlCeLogsThePlanOfEachQuery()
        {
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (DatabaseAdapterSQLCE db = NewDatabase())
            {
                db.SqlLoggingOn = true;
                // The folder does not exist yet; the plan file is read only after the using block
                // has disposed the adapter, and the first log is numbered 0000.
                db.TargetDirectoryForLogfiles = directory;
                db.Fill(new DataTable(), "SELECT Name FROM Items WHERE Id = 1");
            }
            string plan = File.ReadAllText(Path.Combine(directory, "SQLLog-0000.sqlplan"));
            Assert.Contains("SELECT Name FROM Items WHERE Id = 1", plan);
            // This is SQLite's plan wording for a primary-key lookup rather than a table scan.
            Assert.Contains("SEARCH Items USING INTEGER PRIMARY KEY", plan);
        }

        [Fact]
        public void SqlCeErrorPaths()
        {
            DatabaseAdapterSQLCE missing = new DatabaseAdapterSQLCE();
            missing.Initialise(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), null);
            // Opening a file that does not exist throws, while TestConnection with no argument
            // reports false instead.
            Assert.Throws<SqlCeDatabaseNotFoundException>(() => missing.OpenConnection());
            Assert.False(missing.TestConnection());

            DatabaseAdapterSQLCE unnamed = new DatabaseAdapterSQLCE();
            unnamed.Initialise("", null);
            // Passing true lets the exception escape, here the one for an empty database name.
            Assert.Throws<DatabaseNotSpecifiedException>(() => unnamed.TestConnection(true));
            Assert.False(unnamed.TestConnection());
        }

        [Fact]
        public void SqlServerTestConnectionFailsWithNoServerOrDatabaseNamed()
        {
            DatabaseAdapterSQLServer server = new DatabaseAdapterSQLServer();
            // Initialise can be called again on the same instance; an empty server name with a
            // database named still fails, and an empty database name throws when asked to.
            server.Initialise("", "Orders");
            Assert.False(server.TestConnection());
            server.Initialise("localhost", "");
            Assert.Throws<DatabaseNotSpecifiedException>(() => server.TestConnection(true));
        }
    }
}
