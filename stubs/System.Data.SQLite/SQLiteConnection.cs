// Stand-in for System.Data.SQLite's SQLiteConnection (the served package needs a native interop library
// it ships for Windows only): the called members over Mono.Data.Sqlite, which is part of Mono and runs
// on the system's libsqlite3. The connection string is System.Data.SQLite's ("Data Source = file").
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public class SQLiteConnection : DbConnection
    {
        private readonly SqliteConnection inner;

        public SQLiteConnection() : this(string.Empty) { }

        public SQLiteConnection(string connectionString)
        {
            inner = new SqliteConnection();
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return inner.ConnectionString; }
            // Mono reads "Data Source" only without blanks around the key and the value.
            set { inner.ConnectionString = new DbConnectionStringBuilder { ConnectionString = value ?? string.Empty }.ConnectionString; }
        }

        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Close() { inner.Close(); }
        public override void Open() { inner.Open(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return inner.CreateCommand(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
