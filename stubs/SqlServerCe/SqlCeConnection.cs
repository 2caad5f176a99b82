/*
 * Stand-in for System.Data.SqlServerCe (SQL Server Compact), which is Windows-only and can't be had
 * here. SqlCeConnection keeps the config database in the same single file ("Data Source=<file>"),
 * handing the real work on to Mono.Data.Sqlite over the machine's libsqlite3.
 */
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection connection;
        private readonly string dataSource;

        // SQL Server Compact takes a quoted file name ("Data Source='file';"), which SQLite's
        // parser doesn't unquote: the builder does. GUIDs are kept as text, as create_100.sql writes them.
        public SqlCeConnection(string connectionString)
        {
            dataSource = new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"] as string;
            connection = new SqliteConnection("Data Source=" + dataSource + ";BinaryGUID=False");
        }

        internal SqliteConnection InnerConnection => connection;

        public override string ConnectionString
        {
            get { return connection.ConnectionString; }
            set { throw new NotSupportedException(); }
        }

        public override string DataSource => dataSource;

        public override string Database => connection.Database;

        public override string ServerVersion => connection.ServerVersion;

        public override ConnectionState State => connection.State;

        public override void ChangeDatabase(string databaseName)
        {
            connection.ChangeDatabase(databaseName);
        }

        public override void Open()
        {
            connection.Open();
        }

        public override void Close()
        {
            connection.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return connection.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return connection.CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                connection.Dispose();
            base.Dispose(disposing);
        }
    }
}
