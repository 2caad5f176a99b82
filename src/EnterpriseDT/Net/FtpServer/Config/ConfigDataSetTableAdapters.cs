/*
 * Loads and saves the typed config DataSet against a SQL Server Compact database, with an adapter
 * per database table. Each ConfigTableAdapter holds only its table name. It builds its SELECT on
 * first use and its INSERT, UPDATE and DELETE commands on its first write, from the columns of the
 * DataTable being written. TableAdapterManager creates all adapters and hands each the one shared
 * connection in Initialize, which must run before any Fill or UpdateAll. UpdateAll then writes
 * every changed row inside a single transaction, ordering the tables with
 * ConfigDataSet.OrderTables.
 */
namespace EnterpriseDT.Net.FtpServer.Config.ConfigDataSetTableAdapters {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlServerCe;

    /// <summary>
    /// Reads and writes one table of the config database. The commands are built from the
    /// columns of the typed table: every column is a parameter, rows are found by their primary key.
    /// </summary>
    public abstract class ConfigTableAdapter {
        /// <summary>
        /// The bare table name, wrapped in brackets in every generated statement. UpdateAll also
        /// uses it to look up the table in the DataSet, so it must match both the database table
        /// and the typed DataTable.
        /// </summary>
        private readonly string tableName;
        /// <summary>
        /// Null means the commands still have to be built. Adapter fills it lazily, and setting
        /// Connection clears it.
        /// </summary>
        private SqlCeDataAdapter adapter;
        private DbConnection connection;

        protected ConfigTableAdapter(string tableName) {
            this.tableName = tableName;
        }

        /// <summary>
        /// Replacing the connection throws away the cached adapter, so no command built for the old
        /// connection is reused. The next Adapter or Update call rebuilds the SELECT and write
        /// commands against the new one.
        /// </summary>
        internal DbConnection Connection {
            get { return this.connection; }
            set {
                this.connection = value;
                this.adapter = null;
            }
        }

        public DbDataAdapter Adapter {
            get {
                if ((this.adapter == null)) {
                    // Needs Connection to be set first, which TableAdapterManager.Initialize does;
                    // with a null connection this line throws NullReferenceException.
                    DbCommand select = this.connection.CreateCommand();
                    // For tableName "Site" this gives SELECT * FROM [Site]. Only the select
                    // command is made here; the insert, update and delete commands stay null until
                    // InitCommands runs.
                    select.CommandText = "SELECT * FROM [" + this.tableName + "]";
                    this.adapter = new SqlCeDataAdapter(select);
                }
                return this.adapter;
            }
        }

        public virtual int Fill(DataTable dataTable) {
            // DbDataAdapter.Fill opens a closed connection for the read and closes it again, and
            // returns the number of rows added or refreshed in dataTable.
            return this.Adapter.Fill(dataTable);
        }

        internal string TableName {
            get { return this.tableName; }
        }

        /// <summary>
        /// All rows are expected to belong to one table, because the commands are built from
        /// rows[0].Table alone.
        /// </summary>
        internal int Update(DataRow[] rows, IDbTransaction transaction) {
            // An empty array returns 0 before Adapter is touched, so a table with no pending
            // changes never builds commands.
            if ((rows.Length == 0)) {
                return 0;
            }
            this.InitCommands(rows[0].Table);
            // All three commands get the caller's transaction, so these writes commit or roll back
            // together with the other tables. The cast requires the IDbTransaction to be a
            // DbTransaction.
            this.Adapter.InsertCommand.Transaction = (DbTransaction)transaction;
            this.Adapter.UpdateCommand.Transaction = (DbTransaction)transaction;
            this.Adapter.DeleteCommand.Transaction = (DbTransaction)transaction;
            // The adapter runs INSERT, UPDATE or DELETE per row according to its RowState and
            // returns the count of rows written. An UPDATE or DELETE that matches no row raises
            // DBConcurrencyException, because ContinueUpdateOnError keeps its default of false.
            return this.Adapter.Update(rows);
        }

        /// <summary>
        /// The commands are built once per adapter and connection, and a non-null InsertCommand
        /// marks them as done. They reflect the columns of the first table passed in; later calls
        /// reuse them unchanged.
        /// </summary>
        private void InitCommands(DataTable table) {
            DbDataAdapter adapter = this.Adapter;
            if ((adapter.InsertCommand != null)) {
                return;
            }
            // names, values and sets hold one entry per column for the INSERT column list, the
            // VALUES list and the SET list; keys holds one WHERE condition per key column.
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            List<string> sets = new List<string>();
            List<string> keys = new List<string>();
            DbCommand insert = this.connection.CreateCommand();
            DbCommand update = this.connection.CreateCommand();
            DbCommand delete = this.connection.CreateCommand();
            foreach (DataColumn column in table.Columns) {
                names.Add("[" + column.ColumnName + "]");
                values.Add("@" + column.ColumnName);
                sets.Add("[" + column.ColumnName + "]=@" + column.ColumnName);
                // INSERT and the SET part of UPDATE read each row's Current version, which holds
                // the values being written.
                AddParameter(insert, column, "@" + column.ColumnName, DataRowVersion.Current);
                AddParameter(update, column, "@" + column.ColumnName, DataRowVersion.Current);
            }
            DataColumn[] key = table.PrimaryKey;
            if ((key.Length == 0)) {
                // no primary key (Version): a row is found by all its columns
                key = new DataColumn[table.Columns.Count];
                table.Columns.CopyTo(key, 0);
            }
            // The WHERE conditions of UPDATE and DELETE use only the key columns, or every column
            // when the table has no key.
            foreach (DataColumn column in key) {
                keys.Add("[" + column.ColumnName + "]=@Original_" + column.ColumnName);
                // Comparing against the Original values means a row whose key was changed in
                // memory is still found by the key stored in the database.
                AddParameter(update, column, "@Original_" + column.ColumnName, DataRowVersion.Original);
                // DELETE must use Original values, because a deleted row has no Current version to
                // read.
                AddParameter(delete, column, "@Original_" + column.ColumnName, DataRowVersion.Original);
            }
            // For columns Id and Name with key Id this gives INSERT INTO [T] ([Id], [Name]) VALUES
            // (@Id, @Name), UPDATE [T] SET [Id]=@Id, [Name]=@Name WHERE [Id]=@Original_Id, and
            // DELETE FROM [T] WHERE [Id]=@Original_Id.
            insert.CommandText = "INSERT INTO [" + this.tableName + "] (" + string.Join(", ", names.ToArray()) + ") VALUES (" + string.Join(", ", values.ToArray()) + ")";
            update.CommandText = "UPDATE [" + this.tableName + "] SET " + string.Join(", ", sets.ToArray()) + " WHERE " + string.Join(" AND ", keys.ToArray());
            delete.CommandText = "DELETE FROM [" + this.tableName + "] WHERE " + string.Join(" AND ", keys.ToArray());
            adapter.InsertCommand = insert;
            adapter.UpdateCommand = update;
            adapter.DeleteCommand = delete;
        }

        /// <summary>
        /// Only the name and the source mapping are set. At update time the adapter copies the
        /// chosen row version of SourceColumn into the parameter, once for each row.
        /// </summary>
        private static void AddParameter(DbCommand command, DataColumn column, string name, DataRowVersion version) {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.SourceColumn = column.ColumnName;
            parameter.SourceVersion = version;
            command.Parameters.Add(parameter);
        }
    }


    public partial class GroupTableAdapter : ConfigTableAdapter {
        /// <summary>
        /// Each subclass only passes its table name to the base class, and that name must equal the
        /// DataTable's name in ConfigDataSet.
        /// </summary>
        public GroupTableAdapter() : base("Group") {
        }
    }

    public partial class MembershipTableAdapter : ConfigTableAdapter {
        public MembershipTableAdapter() : base("Membership") {
        }
    }

    public partial class LanguageTableAdapter : ConfigTableAdapter {
        public LanguageTableAdapter() : base("Language") {
        }
    }

    public partial class LanguageMessageTableAdapter : ConfigTableAdapter {
        public LanguageMessageTableAdapter() : base("LanguageMessage") {
        }
    }

    public partial class MessageTableAdapter : ConfigTableAdapter {
        public MessageTableAdapter() : base("Message") {
        }
    }

    public partial class PlugInTableAdapter : ConfigTableAdapter {
        public PlugInTableAdapter() : base("PlugIn") {
        }
    }

    public partial class UserTableAdapter : ConfigTableAdapter {
        public UserTableAdapter() : base("User") {
        }
    }

    public partial class PlugInTypeTableAdapter : ConfigTableAdapter {
        public PlugInTypeTableAdapter() : base("PlugInType") {
        }
    }

    public partial class NodeTypeTableAdapter : ConfigTableAdapter {
        public NodeTypeTableAdapter() : base("NodeType") {
        }
    }

    public partial class ServerTableAdapter : ConfigTableAdapter {
        public ServerTableAdapter() : base("Server") {
        }
    }

    public partial class ServerSiteTableAdapter : ConfigTableAdapter {
        public ServerSiteTableAdapter() : base("ServerSite") {
        }
    }

    public partial class SiteUserTableAdapter : ConfigTableAdapter {
        public SiteUserTableAdapter() : base("SiteUser") {
        }
    }

    public partial class SiteTableAdapter : ConfigTableAdapter {
        public SiteTableAdapter() : base("Site") {
        }
    }

    public partial class NodeTableAdapter : ConfigTableAdapter {
        public NodeTableAdapter() : base("Node") {
        }
    }

    public partial class VersionTableAdapter : ConfigTableAdapter {
        public VersionTableAdapter() : base("Version") {
        }
    }

    public partial class GlobalTableAdapter : ConfigTableAdapter {
        public GlobalTableAdapter() : base("Global") {
        }
    }

    public partial class IPFilterTableAdapter : ConfigTableAdapter {
        public IPFilterTableAdapter() : base("IPFilter") {
        }
    }

    public partial class IPFilterRuleTableAdapter : ConfigTableAdapter {
        public IPFilterRuleTableAdapter() : base("IPFilterRule") {
        }
    }

    public partial class GroupPlugInPermissionTableAdapter : ConfigTableAdapter {
        public GroupPlugInPermissionTableAdapter() : base("GroupPlugInPermission") {
        }
    }

    public partial class UserPlugInPermissionTableAdapter : ConfigTableAdapter {
        public UserPlugInPermissionTableAdapter() : base("UserPlugInPermission") {
        }
    }

    public partial class AuthenticatorTableAdapter : ConfigTableAdapter {
        public AuthenticatorTableAdapter() : base("Authenticator") {
        }
    }

    public partial class TrashHeap1TableAdapter : ConfigTableAdapter {
        public TrashHeap1TableAdapter() : base("TrashHeap1") {
        }
    }

    public partial class TrashHeap2TableAdapter : ConfigTableAdapter {
        public TrashHeap2TableAdapter() : base("TrashHeap2") {
        }
    }

    public partial class ChangeSetTableAdapter : ConfigTableAdapter {
        public ChangeSetTableAdapter() : base("ChangeSet") {
        }
    }

    public partial class MimeTypeTableAdapter : ConfigTableAdapter {
        public MimeTypeTableAdapter() : base("MimeType") {
        }
    }

    public partial class SyncInfoTableAdapter : ConfigTableAdapter {
        public SyncInfoTableAdapter() : base("SyncInfo") {
        }
    }

    public partial class WebAppTableAdapter : ConfigTableAdapter {
        public WebAppTableAdapter() : base("WebApp") {
        }
    }

    public partial class SiteWebAppTableAdapter : ConfigTableAdapter {
        public SiteWebAppTableAdapter() : base("SiteWebApp") {
        }
    }

    public partial class HttpHeaderTableAdapter : ConfigTableAdapter {
        /// <summary>
        /// Adding a table means adding a subclass like these, plus a field, a property and a
        /// GetAdapters entry in TableAdapterManager.
        /// </summary>
        public HttpHeaderTableAdapter() : base("HttpHeader") {
        }
    }

    /// <summary>
    /// The adapters of all tables over one connection.
    /// </summary>
    public partial class TableAdapterManager {
        /// <summary>
        /// The one connection that every adapter shares. UpdateAll opens it if needed and begins
        /// its transaction on it.
        /// </summary>
        private IDbConnection connection;
        /// <summary>
        /// The adapters are created with the manager but have no connection until Initialize runs.
        /// </summary>
        private GroupTableAdapter groupTableAdapter = new GroupTableAdapter();
        private MembershipTableAdapter membershipTableAdapter = new MembershipTableAdapter();
        private LanguageTableAdapter languageTableAdapter = new LanguageTableAdapter();
        private LanguageMessageTableAdapter languageMessageTableAdapter = new LanguageMessageTableAdapter();
        private MessageTableAdapter messageTableAdapter = new MessageTableAdapter();
        private PlugInTableAdapter plugInTableAdapter = new PlugInTableAdapter();
        private UserTableAdapter userTableAdapter = new UserTableAdapter();
        private PlugInTypeTableAdapter plugInTypeTableAdapter = new PlugInTypeTableAdapter();
        private NodeTypeTableAdapter nodeTypeTableAdapter = new NodeTypeTableAdapter();
        private ServerTableAdapter serverTableAdapter = new ServerTableAdapter();
        private ServerSiteTableAdapter serverSiteTableAdapter = new ServerSiteTableAdapter();
        private SiteUserTableAdapter siteUserTableAdapter = new SiteUserTableAdapter();
        private SiteTableAdapter siteTableAdapter = new SiteTableAdapter();
        private NodeTableAdapter nodeTableAdapter = new NodeTableAdapter();
        private VersionTableAdapter versionTableAdapter = new VersionTableAdapter();
        private GlobalTableAdapter globalTableAdapter = new GlobalTableAdapter();
        private IPFilterTableAdapter iPFilterTableAdapter = new IPFilterTableAdapter();
        private IPFilterRuleTableAdapter iPFilterRuleTableAdapter = new IPFilterRuleTableAdapter();
        private GroupPlugInPermissionTableAdapter groupPlugInPermissionTableAdapter = new GroupPlugInPermissionTableAdapter();
        private UserPlugInPermissionTableAdapter userPlugInPermissionTableAdapter = new UserPlugInPermissionTableAdapter();
        private AuthenticatorTableAdapter authenticatorTableAdapter = new AuthenticatorTableAdapter();
        private TrashHeap1TableAdapter trashHeap1TableAdapter = new TrashHeap1TableAdapter();
        private TrashHeap2TableAdapter trashHeap2TableAdapter = new TrashHeap2TableAdapter();
        private ChangeSetTableAdapter changeSetTableAdapter = new ChangeSetTableAdapter();
        private MimeTypeTableAdapter mimeTypeTableAdapter = new MimeTypeTableAdapter();
        private SyncInfoTableAdapter syncInfoTableAdapter = new SyncInfoTableAdapter();
        private WebAppTableAdapter webAppTableAdapter = new WebAppTableAdapter();
        private SiteWebAppTableAdapter siteWebAppTableAdapter = new SiteWebAppTableAdapter();
        private HttpHeaderTableAdapter httpHeaderTableAdapter = new HttpHeaderTableAdapter();

        public IDbConnection Connection {
            get { return this.connection; }
        }

        /// <summary>
        /// Must be called before any adapter is used. The connection has to be a DbConnection,
        /// because each adapter receives it through a cast.
        /// </summary>
        public void Initialize(IDbConnection connection) {
            this.connection = connection;
            // Because the Connection setter clears each adapter's cached commands, calling
            // Initialize again with another connection rebuilds them all.
            foreach (ConfigTableAdapter adapter in this.GetAdapters()) {
                adapter.Connection = (DbConnection)connection;
            }
        }

        /// <summary>
        /// These properties return the same adapter instances that Initialize connected and that
        /// UpdateAll writes through.
        /// </summary>
        public GroupTableAdapter GroupTableAdapter {
            get { return this.groupTableAdapter; }
        }

        public MembershipTableAdapter MembershipTableAdapter {
            get { return this.membershipTableAdapter; }
        }

        public LanguageTableAdapter LanguageTableAdapter {
            get { return this.languageTableAdapter; }
        }

        public LanguageMessageTableAdapter LanguageMessageTableAdapter {
            get { return this.languageMessageTableAdapter; }
        }

        public MessageTableAdapter MessageTableAdapter {
            get { return this.messageTableAdapter; }
        }

        public PlugInTableAdapter PlugInTableAdapter {
            get { return this.plugInTableAdapter; }
        }

        public UserTableAdapter UserTableAdapter {
            get { return this.userTableAdapter; }
        }

        public PlugInTypeTableAdapter PlugInTypeTableAdapter {
            get { return this.plugInTypeTableAdapter; }
        }

        public NodeTypeTableAdapter NodeTypeTableAdapter {
            get { return this.nodeTypeTableAdapter; }
        }

        public ServerTableAdapter ServerTableAdapter {
            get { return this.serverTableAdapter; }
        }

        public ServerSiteTableAdapter ServerSiteTableAdapter {
            get { return this.serverSiteTableAdapter; }
        }

        public SiteUserTableAdapter SiteUserTableAdapter {
            get { return this.siteUserTableAdapter; }
        }

        public SiteTableAdapter SiteTableAdapter {
            get { return this.siteTableAdapter; }
        }

        public NodeTableAdapter NodeTableAdapter {
            get { return this.nodeTableAdapter; }
        }

        public VersionTableAdapter VersionTableAdapter {
            get { return this.versionTableAdapter; }
        }

        public GlobalTableAdapter GlobalTableAdapter {
            get { return this.globalTableAdapter; }
        }

        public IPFilterTableAdapter IPFilterTableAdapter {
            get { return this.iPFilterTableAdapter; }
        }

        public IPFilterRuleTableAdapter IPFilterRuleTableAdapter {
            get { return this.iPFilterRuleTableAdapter; }
        }

        public GroupPlugInPermissionTableAdapter GroupPlugInPermissionTableAdapter {
            get { return this.groupPlugInPermissionTableAdapter; }
        }

        public UserPlugInPermissionTableAdapter UserPlugInPermissionTableAdapter {
            get { return this.userPlugInPermissionTableAdapter; }
        }

        public AuthenticatorTableAdapter AuthenticatorTableAdapter {
            get { return this.authenticatorTableAdapter; }
        }

        public TrashHeap1TableAdapter TrashHeap1TableAdapter {
            get { return this.trashHeap1TableAdapter; }
        }

        public TrashHeap2TableAdapter TrashHeap2TableAdapter {
            get { return this.trashHeap2TableAdapter; }
        }

        public ChangeSetTableAdapter ChangeSetTableAdapter {
            get { return this.changeSetTableAdapter; }
        }

        public MimeTypeTableAdapter MimeTypeTableAdapter {
            get { return this.mimeTypeTableAdapter; }
        }

        public SyncInfoTableAdapter SyncInfoTableAdapter {
            get { return this.syncInfoTableAdapter; }
        }

        public WebAppTableAdapter WebAppTableAdapter {
            get { return this.webAppTableAdapter; }
        }

        public SiteWebAppTableAdapter SiteWebAppTableAdapter {
            get { return this.siteWebAppTableAdapter; }
        }

        public HttpHeaderTableAdapter HttpHeaderTableAdapter {
            get { return this.httpHeaderTableAdapter; }
        }

        /// <summary>
        /// Returns a new array on each call. Its order does not matter, because UpdateAll reorders
        /// the tables. An adapter missing from this array gets no connection from Initialize and is
        /// never written by UpdateAll.
        /// </summary>
        private ConfigTableAdapter[] GetAdapters() {
            return new ConfigTableAdapter[] {
                    this.groupTableAdapter,
                    this.membershipTableAdapter,
                    this.languageTableAdapter,
                    this.languageMessageTableAdapter,
                    this.messageTableAdapter,
                    this.plugInTableAdapter,
                    this.userTableAdapter,
                    this.plugInTypeTableAdapter,
                    this.nodeTypeTableAdapter,
                    this.serverTableAdapter,
                    this.serverSiteTableAdapter,
                    this.siteUserTableAdapter,
                    this.siteTableAdapter,
                    this.nodeTableAdapter,
                    this.versionTableAdapter,
                    this.globalTableAdapter,
                    this.iPFilterTableAdapter,
                    this.iPFilterRuleTableAdapter,
                    this.groupPlugInPermissionTableAdapter,
                    this.userPlugInPermissionTableAdapter,
                    this.authenticatorTableAdapter,
                    this.trashHeap1TableAdapter,
                    this.trashHeap2TableAdapter,
                    this.changeSetTableAdapter,
                    this.mimeTypeTableAdapter,
                    this.syncInfoTableAdapter,
                    this.webAppTableAdapter,
                    this.siteWebAppTableAdapter,
                    this.httpHeaderTableAdapter};
        }

        /// <summary>
        /// Writes the changes of all tables (the in-memory RuntimeVariable table excepted):
        /// deletes children first, then inserts and updates parents first.
        /// </summary>
        public virtual int UpdateAll(ConfigDataSet dataSet) {
            if ((dataSet == null)) {
                throw new ArgumentNullException("dataSet");
            }
            // With nothing changed it returns 0 without opening the connection or starting a
            // transaction.
            if ((dataSet.HasChanges() == false)) {
                return 0;
            }
            // Maps each DataSet table to its adapter. DataTableCollection's string indexer returns
            // null for an unknown name, and a null key makes the dictionary throw
            // ArgumentNullException, so every adapter's table name must exist in the DataSet.
            Dictionary<DataTable, ConfigTableAdapter> adapters = new Dictionary<DataTable, ConfigTableAdapter>();
            foreach (ConfigTableAdapter adapter in this.GetAdapters()) {
                adapters[dataSet.Tables[adapter.TableName]] = adapter;
            }
            // tables holds the same tables in the order given by OrderTables, children before
            // parents. The two loops below walk this order forwards and backwards.
            List<DataTable> tables = ConfigDataSet.OrderTables(new List<DataTable>(adapters.Keys));
            int result = 0;
            bool workConnOpened = false;
            // A broken connection cannot be used as it is, so it is closed here, and the next
            // check then reopens it.
            if (((this.connection.State & ConnectionState.Broken) == ConnectionState.Broken)) {
                this.connection.Close();
            }
            // workConnOpened records whether this call opened the connection. Only then does the
            // finally block close it, so a connection the caller left open stays open.
            if ((this.connection.State == ConnectionState.Closed)) {
                this.connection.Open();
                workConnOpened = true;
            }
            // One transaction covers every table, so a failure in any table undoes the writes
            // already made to the others.
            IDbTransaction transaction = this.connection.BeginTransaction();
            try {
                // OrderTables puts children before their parents
                foreach (DataTable table in tables) {
                    // Deletes run in child-first order. If parent row P and its child row C are
                    // both deleted, C's DELETE runs before P's, so no remaining row still refers
                    // to a removed parent.
                    result = (result + this.UpdateRows(adapters[table], table, DataViewRowState.Deleted, transaction));
                }
                // Inserts and updates run in reverse, parent-first order, so a new parent row
                // exists before a new child that refers to it. ModifiedCurrent selects modified
                // rows by their current values.
                for (int i = (tables.Count - 1); (i >= 0); i = (i - 1)) {
                    result = (result + this.UpdateRows(adapters[tables[i]], tables[i], DataViewRowState.Added | DataViewRowState.ModifiedCurrent, transaction));
                }
                transaction.Commit();
            }
            catch (Exception) {
                // Any failure rolls back all tables, then `throw;` rethrows the same exception
                // with its stack trace intact.
                transaction.Rollback();
                throw;
            }
            finally {
                // Runs after both commit and rollback, and closes the connection only if this call
                // opened it.
                if (workConnOpened) {
                    this.connection.Close();
                }
            }
            // The sum of rows written across all tables and both passes. For example, 2 deletes in
            // one table and 3 inserts in another give 5.
            return result;
        }

        private int UpdateRows(ConfigTableAdapter adapter, DataTable table, DataViewRowState state, IDbTransaction transaction) {
            // Select with no filter and no sort returns the table's rows in the given states. When
            // it finds none, Update returns 0 without building commands.
            return adapter.Update(table.Select(null, null, state), transaction);
        }
    }
}
