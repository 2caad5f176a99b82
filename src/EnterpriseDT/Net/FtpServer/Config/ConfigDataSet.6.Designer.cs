namespace EnterpriseDT.Net.FtpServer.Config {
    public partial class ConfigDataSet : global::System.Data.DataSet {

        public ConfigDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GroupDataTable Group {
            get {
                return this.tableGroup;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MembershipDataTable Membership {
            get {
                return this.tableMembership;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LanguageDataTable Language {
            get {
                return this.tableLanguage;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LanguageMessageDataTable LanguageMessage {
            get {
                return this.tableLanguageMessage;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MessageDataTable Message {
            get {
                return this.tableMessage;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlugInDataTable PlugIn {
            get {
                return this.tablePlugIn;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserDataTable User {
            get {
                return this.tableUser;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlugInTypeDataTable PlugInType {
            get {
                return this.tablePlugInType;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NodeTypeDataTable NodeType {
            get {
                return this.tableNodeType;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerDataTable Server {
            get {
                return this.tableServer;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerSiteDataTable ServerSite {
            get {
                return this.tableServerSite;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SiteUserDataTable SiteUser {
            get {
                return this.tableSiteUser;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SiteDataTable Site {
            get {
                return this.tableSite;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NodeDataTable Node {
            get {
                return this.tableNode;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VersionDataTable Version {
            get {
                return this.tableVersion;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GlobalDataTable Global {
            get {
                return this.tableGlobal;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IPFilterDataTable IPFilter {
            get {
                return this.tableIPFilter;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public IPFilterRuleDataTable IPFilterRule {
            get {
                return this.tableIPFilterRule;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GroupPlugInPermissionDataTable GroupPlugInPermission {
            get {
                return this.tableGroupPlugInPermission;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserPlugInPermissionDataTable UserPlugInPermission {
            get {
                return this.tableUserPlugInPermission;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AuthenticatorDataTable Authenticator {
            get {
                return this.tableAuthenticator;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrashHeap1DataTable TrashHeap1 {
            get {
                return this.tableTrashHeap1;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrashHeap2DataTable TrashHeap2 {
            get {
                return this.tableTrashHeap2;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ChangeSetDataTable ChangeSet {
            get {
                return this.tableChangeSet;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MimeTypeDataTable MimeType {
            get {
                return this.tableMimeType;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SyncInfoDataTable SyncInfo {
            get {
                return this.tableSyncInfo;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public WebAppDataTable WebApp {
            get {
                return this.tableWebApp;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SiteWebAppDataTable SiteWebApp {
            get {
                return this.tableSiteWebApp;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HttpHeaderDataTable HttpHeader {
            get {
                return this.tableHttpHeader;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RuntimeVariableDataTable RuntimeVariable {
            get {
                return this.tableRuntimeVariable;
            }
        }

        public partial class GroupDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnGroupID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnSystem;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public GroupDataTable() {
                this.TableName = "Group";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal GroupDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GroupRow this[int index] {
                get {
                    return ((GroupRow)(this.Rows[index]));
                }
            }

            public GroupRow NewGroupRow() {
                return ((GroupRow)(this.NewRow()));
            }

            public GroupRow FindByGroupID(global::System.Guid GroupID) {
                return ((GroupRow)(this.Rows.Find(new object[] {
                            GroupID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                GroupDataTable cln = ((GroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new GroupDataTable();
            }

            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnName = base.Columns["Name"];
                this.columnSystem = base.Columns["System"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnGroupID}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GroupRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(GroupRow);
            }
        }

        public partial class GroupRow : global::System.Data.DataRow {

            private GroupDataTable groupTable;

            internal GroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.groupTable = ((GroupDataTable)(this.Table));
            }

            public global::System.Guid GroupID {
                get {
                    return ((global::System.Guid)(this[this.groupTable.GroupIDColumn]));
                }
                set {
                    this[this.groupTable.GroupIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.groupTable.NameColumn]));
                }
                set {
                    this[this.groupTable.NameColumn] = value;
                }
            }

            public bool System {
                get {
                    return ((bool)(this[this.groupTable.SystemColumn]));
                }
                set {
                    this[this.groupTable.SystemColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.groupTable.CreatedTimeColumn]));
                }
                set {
                    this[this.groupTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.groupTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.groupTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.groupTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Group' is DBNull.", e);
                    }
                }
                set {
                    this[this.groupTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsGroupIDNull() {
                return this.IsNull(this.groupTable.GroupIDColumn);
            }

            public void SetGroupIDNull() {
                this[this.groupTable.GroupIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.groupTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.groupTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.groupTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.groupTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Group"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Group"]);
                }
            }

            public MembershipRow[] GetMembershipRows() {
                if ((this.Table.ChildRelations["FK_Group_Membership"] == null)) {
                    return new MembershipRow[0];
                }
                else {
                    return ((MembershipRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Group_Membership"])));
                }
            }

            public NodeRow[] GetNodeRows() {
                if ((this.Table.ChildRelations["Node_Group"] == null)) {
                    return new NodeRow[0];
                }
                else {
                    return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["Node_Group"])));
                }
            }
        }

        public partial class MembershipDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnGroupID;
            private global::System.Data.DataColumn columnChangeSetID;

            public MembershipDataTable() {
                this.TableName = "Membership";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal MembershipDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MembershipRow this[int index] {
                get {
                    return ((MembershipRow)(this.Rows[index]));
                }
            }

            public MembershipRow NewMembershipRow() {
                return ((MembershipRow)(this.NewRow()));
            }

            public MembershipRow FindByUserIDGroupID(global::System.Guid UserID, global::System.Guid GroupID) {
                return ((MembershipRow)(this.Rows.Find(new object[] {
                            UserID,
                            GroupID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                MembershipDataTable cln = ((MembershipDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MembershipDataTable();
            }

            internal void InitVars() {
                this.columnUserID = base.Columns["UserID"];
                this.columnGroupID = base.Columns["GroupID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserID,
                                this.columnGroupID}, true));
                this.columnUserID.AllowDBNull = false;
                this.columnGroupID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MembershipRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MembershipRow);
            }
        }

        public partial class MembershipRow : global::System.Data.DataRow {

            private MembershipDataTable membershipTable;

            internal MembershipRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.membershipTable = ((MembershipDataTable)(this.Table));
            }

            public global::System.Guid UserID {
                get {
                    return ((global::System.Guid)(this[this.membershipTable.UserIDColumn]));
                }
                set {
                    this[this.membershipTable.UserIDColumn] = value;
                }
            }

            public global::System.Guid GroupID {
                get {
                    return ((global::System.Guid)(this[this.membershipTable.GroupIDColumn]));
                }
                set {
                    this[this.membershipTable.GroupIDColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.membershipTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Membership' is DBNull.", e);
                    }
                }
                set {
                    this[this.membershipTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsUserIDNull() {
                return this.IsNull(this.membershipTable.UserIDColumn);
            }

            public bool IsGroupIDNull() {
                return this.IsNull(this.membershipTable.GroupIDColumn);
            }

            public void SetGroupIDNull() {
                this[this.membershipTable.GroupIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.membershipTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.membershipTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Membership"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_Membership"]);
                }
            }

            public GroupRow GroupRow {
                get {
                    return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_Group_Membership"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Group_Membership"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Membership"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Membership"]);
                }
            }
        }

        public partial class LanguageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnLanguageID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnChangeSetID;

            public LanguageDataTable() {
                this.TableName = "Language";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal LanguageDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn LanguageIDColumn {
                get {
                    return this.columnLanguageID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LanguageRow this[int index] {
                get {
                    return ((LanguageRow)(this.Rows[index]));
                }
            }

            public LanguageRow NewLanguageRow() {
                return ((LanguageRow)(this.NewRow()));
            }

            public LanguageRow FindByLanguageID(string LanguageID) {
                return ((LanguageRow)(this.Rows.Find(new object[] {
                            LanguageID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                LanguageDataTable cln = ((LanguageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new LanguageDataTable();
            }

            internal void InitVars() {
                this.columnLanguageID = base.Columns["LanguageID"];
                this.columnName = base.Columns["Name"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnLanguageID = new global::System.Data.DataColumn("LanguageID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLanguageID}, true));
                this.columnLanguageID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LanguageRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(LanguageRow);
            }
        }

        public partial class LanguageRow : global::System.Data.DataRow {

            private LanguageDataTable languageTable;

            internal LanguageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.languageTable = ((LanguageDataTable)(this.Table));
            }

            public string LanguageID {
                get {
                    return ((string)(this[this.languageTable.LanguageIDColumn]));
                }
                set {
                    this[this.languageTable.LanguageIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.languageTable.NameColumn]));
                }
                set {
                    this[this.languageTable.NameColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.languageTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Language' is DBNull.", e);
                    }
                }
                set {
                    this[this.languageTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.languageTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.languageTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Language"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Language"]);
                }
            }
        }

        public partial class LanguageMessageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnMessageID;
            private global::System.Data.DataColumn columnLanguageID;
            private global::System.Data.DataColumn columnText;
            private global::System.Data.DataColumn columnChangeSetID;

            public LanguageMessageDataTable() {
                this.TableName = "LanguageMessage";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal LanguageMessageDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn MessageIDColumn {
                get {
                    return this.columnMessageID;
                }
            }

            public global::System.Data.DataColumn LanguageIDColumn {
                get {
                    return this.columnLanguageID;
                }
            }

            public global::System.Data.DataColumn TextColumn {
                get {
                    return this.columnText;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LanguageMessageRow this[int index] {
                get {
                    return ((LanguageMessageRow)(this.Rows[index]));
                }
            }

            public LanguageMessageRow NewLanguageMessageRow() {
                return ((LanguageMessageRow)(this.NewRow()));
            }

            public LanguageMessageRow FindByMessageIDLanguageID(string MessageID, string LanguageID) {
                return ((LanguageMessageRow)(this.Rows.Find(new object[] {
                            MessageID,
                            LanguageID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                LanguageMessageDataTable cln = ((LanguageMessageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new LanguageMessageDataTable();
            }

            internal void InitVars() {
                this.columnMessageID = base.Columns["MessageID"];
                this.columnLanguageID = base.Columns["LanguageID"];
                this.columnText = base.Columns["Text"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnMessageID = new global::System.Data.DataColumn("MessageID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessageID);
                this.columnLanguageID = new global::System.Data.DataColumn("LanguageID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMessageID,
                                this.columnLanguageID}, true));
                this.columnMessageID.AllowDBNull = false;
                this.columnLanguageID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LanguageMessageRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(LanguageMessageRow);
            }
        }

        public partial class LanguageMessageRow : global::System.Data.DataRow {

            private LanguageMessageDataTable languageMessageTable;

            internal LanguageMessageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.languageMessageTable = ((LanguageMessageDataTable)(this.Table));
            }

            public string MessageID {
                get {
                    return ((string)(this[this.languageMessageTable.MessageIDColumn]));
                }
                set {
                    this[this.languageMessageTable.MessageIDColumn] = value;
                }
            }

            public string LanguageID {
                get {
                    return ((string)(this[this.languageMessageTable.LanguageIDColumn]));
                }
                set {
                    this[this.languageMessageTable.LanguageIDColumn] = value;
                }
            }

            public string Text {
                get {
                    try {
                        return ((string)(this[this.languageMessageTable.TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Text' in table 'LanguageMessage' is DBNull.", e);
                    }
                }
                set {
                    this[this.languageMessageTable.TextColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.languageMessageTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'LanguageMessage' is DBNull.", e);
                    }
                }
                set {
                    this[this.languageMessageTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.languageMessageTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.languageMessageTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public MessageRow MessageRow {
                get {
                    return ((MessageRow)(this.GetParentRow(this.Table.ParentRelations["Message_LanguageMessage"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Message_LanguageMessage"]);
                }
            }

            public LanguageRow LanguageRow {
                get {
                    return ((LanguageRow)(this.GetParentRow(this.Table.ParentRelations["Language_LanguageMessage"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Language_LanguageMessage"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_LanguageMessage"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_LanguageMessage"]);
                }
            }
        }

        public partial class MessageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnMessageID;
            private global::System.Data.DataColumn columnChangeSetID;

            public MessageDataTable() {
                this.TableName = "Message";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal MessageDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn MessageIDColumn {
                get {
                    return this.columnMessageID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MessageRow this[int index] {
                get {
                    return ((MessageRow)(this.Rows[index]));
                }
            }

            public MessageRow NewMessageRow() {
                return ((MessageRow)(this.NewRow()));
            }

            public MessageRow FindByMessageID(string MessageID) {
                return ((MessageRow)(this.Rows.Find(new object[] {
                            MessageID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                MessageDataTable cln = ((MessageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MessageDataTable();
            }

            internal void InitVars() {
                this.columnMessageID = base.Columns["MessageID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnMessageID = new global::System.Data.DataColumn("MessageID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessageID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMessageID}, true));
                this.columnMessageID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MessageRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MessageRow);
            }
        }

        public partial class MessageRow : global::System.Data.DataRow {

            private MessageDataTable messageTable;

            internal MessageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.messageTable = ((MessageDataTable)(this.Table));
            }

            public string MessageID {
                get {
                    return ((string)(this[this.messageTable.MessageIDColumn]));
                }
                set {
                    this[this.messageTable.MessageIDColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.messageTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Message' is DBNull.", e);
                    }
                }
                set {
                    this[this.messageTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.messageTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.messageTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Message"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Message"]);
                }
            }
        }

        public partial class PlugInDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnPlugInID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnPlugInTypeID;
            private global::System.Data.DataColumn columnClassName;
            private global::System.Data.DataColumn columnEditorClassName;
            private global::System.Data.DataColumn columnAssemblyPath;
            private global::System.Data.DataColumn columnConfiguration;
            private global::System.Data.DataColumn columnConfigurationPath;
            private global::System.Data.DataColumn columnMinimumEdition;
            private global::System.Data.DataColumn columnSystem;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public PlugInDataTable() {
                this.TableName = "PlugIn";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PlugInDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn PlugInIDColumn {
                get {
                    return this.columnPlugInID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn PlugInTypeIDColumn {
                get {
                    return this.columnPlugInTypeID;
                }
            }

            public global::System.Data.DataColumn ClassNameColumn {
                get {
                    return this.columnClassName;
                }
            }

            public global::System.Data.DataColumn EditorClassNameColumn {
                get {
                    return this.columnEditorClassName;
                }
            }

            public global::System.Data.DataColumn AssemblyPathColumn {
                get {
                    return this.columnAssemblyPath;
                }
            }

            public global::System.Data.DataColumn ConfigurationColumn {
                get {
                    return this.columnConfiguration;
                }
            }

            public global::System.Data.DataColumn ConfigurationPathColumn {
                get {
                    return this.columnConfigurationPath;
                }
            }

            public global::System.Data.DataColumn MinimumEditionColumn {
                get {
                    return this.columnMinimumEdition;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PlugInRow this[int index] {
                get {
                    return ((PlugInRow)(this.Rows[index]));
                }
            }

            public PlugInRow NewPlugInRow() {
                return ((PlugInRow)(this.NewRow()));
            }

            public PlugInRow FindByPlugInID(global::System.Guid PlugInID) {
                return ((PlugInRow)(this.Rows.Find(new object[] {
                            PlugInID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                PlugInDataTable cln = ((PlugInDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PlugInDataTable();
            }

            internal void InitVars() {
                this.columnPlugInID = base.Columns["PlugInID"];
                this.columnName = base.Columns["Name"];
                this.columnPlugInTypeID = base.Columns["PlugInTypeID"];
                this.columnClassName = base.Columns["ClassName"];
                this.columnEditorClassName = base.Columns["EditorClassName"];
                this.columnAssemblyPath = base.Columns["AssemblyPath"];
                this.columnConfiguration = base.Columns["Configuration"];
                this.columnConfigurationPath = base.Columns["ConfigurationPath"];
                this.columnMinimumEdition = base.Columns["MinimumEdition"];
                this.columnSystem = base.Columns["System"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnPlugInID = new global::System.Data.DataColumn("PlugInID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPlugInTypeID = new global::System.Data.DataColumn("PlugInTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInTypeID);
                this.columnClassName = new global::System.Data.DataColumn("ClassName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClassName);
                this.columnEditorClassName = new global::System.Data.DataColumn("EditorClassName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEditorClassName);
                this.columnAssemblyPath = new global::System.Data.DataColumn("AssemblyPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssemblyPath);
                this.columnConfiguration = new global::System.Data.DataColumn("Configuration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfiguration);
                this.columnConfigurationPath = new global::System.Data.DataColumn("ConfigurationPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfigurationPath);
                this.columnMinimumEdition = new global::System.Data.DataColumn("MinimumEdition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumEdition);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPlugInID}, true));
                this.columnPlugInID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PlugInRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PlugInRow);
            }
        }

        public partial class PlugInRow : global::System.Data.DataRow {

            private PlugInDataTable plugInTable;

            internal PlugInRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.plugInTable = ((PlugInDataTable)(this.Table));
            }

            public global::System.Guid PlugInID {
                get {
                    return ((global::System.Guid)(this[this.plugInTable.PlugInIDColumn]));
                }
                set {
                    this[this.plugInTable.PlugInIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.plugInTable.NameColumn]));
                }
                set {
                    this[this.plugInTable.NameColumn] = value;
                }
            }

            public int PlugInTypeID {
                get {
                    return ((int)(this[this.plugInTable.PlugInTypeIDColumn]));
                }
                set {
                    this[this.plugInTable.PlugInTypeIDColumn] = value;
                }
            }

            public string ClassName {
                get {
                    return ((string)(this[this.plugInTable.ClassNameColumn]));
                }
                set {
                    this[this.plugInTable.ClassNameColumn] = value;
                }
            }

            public string EditorClassName {
                get {
                    try {
                        return ((string)(this[this.plugInTable.EditorClassNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'EditorClassName' in table 'PlugIn' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTable.EditorClassNameColumn] = value;
                }
            }

            public string AssemblyPath {
                get {
                    try {
                        return ((string)(this[this.plugInTable.AssemblyPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'AssemblyPath' in table 'PlugIn' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTable.AssemblyPathColumn] = value;
                }
            }

            public string Configuration {
                get {
                    try {
                        return ((string)(this[this.plugInTable.ConfigurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Configuration' in table 'PlugIn' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTable.ConfigurationColumn] = value;
                }
            }

            public string ConfigurationPath {
                get {
                    try {
                        return ((string)(this[this.plugInTable.ConfigurationPathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ConfigurationPath' in table 'PlugIn' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTable.ConfigurationPathColumn] = value;
                }
            }

            public int MinimumEdition {
                get {
                    try {
                        return ((int)(this[this.plugInTable.MinimumEditionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MinimumEdition' in table 'PlugIn' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTable.MinimumEditionColumn] = value;
                }
            }

            public bool System {
                get {
                    return ((bool)(this[this.plugInTable.SystemColumn]));
                }
                set {
                    this[this.plugInTable.SystemColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.plugInTable.CreatedTimeColumn]));
                }
                set {
                    this[this.plugInTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.plugInTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.plugInTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.plugInTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'PlugIn' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsEditorClassNameNull() {
                return this.IsNull(this.plugInTable.EditorClassNameColumn);
            }

            public bool IsAssemblyPathNull() {
                return this.IsNull(this.plugInTable.AssemblyPathColumn);
            }

            public bool IsConfigurationNull() {
                return this.IsNull(this.plugInTable.ConfigurationColumn);
            }

            public void SetConfigurationNull() {
                this[this.plugInTable.ConfigurationColumn] = global::System.Convert.DBNull;
            }

            public bool IsConfigurationPathNull() {
                return this.IsNull(this.plugInTable.ConfigurationPathColumn);
            }

            public bool IsMinimumEditionNull() {
                return this.IsNull(this.plugInTable.MinimumEditionColumn);
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.plugInTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.plugInTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.plugInTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.plugInTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public PlugInTypeRow PlugInTypeRow {
                get {
                    return ((PlugInTypeRow)(this.GetParentRow(this.Table.ParentRelations["PlugInType_PlugIn"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PlugInType_PlugIn"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_PlugIn"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_PlugIn"]);
                }
            }
        }

        public partial class UserDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnUserName;
            private global::System.Data.DataColumn columnPasswordHash;
            private global::System.Data.DataColumn columnAuthenticationTypeID;
            private global::System.Data.DataColumn columnAuthorizationTypeID;
            private global::System.Data.DataColumn columnFullName;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnLanguageID;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnSystem;
            private global::System.Data.DataColumn columnSSLCertificate;
            private global::System.Data.DataColumn columnSSHPublicKeyRSA;
            private global::System.Data.DataColumn columnSSHPublicKeyDSA;
            private global::System.Data.DataColumn columnPasswordEncrypted;
            private global::System.Data.DataColumn columnEmail;
            private global::System.Data.DataColumn columnFTPEnabled;
            private global::System.Data.DataColumn columnFTPSEnabled;
            private global::System.Data.DataColumn columnSFTPEnabled;
            private global::System.Data.DataColumn columnSCPEnabled;
            private global::System.Data.DataColumn columnQuotaStorage;
            private global::System.Data.DataColumn columnQuotaSpeedDownload;
            private global::System.Data.DataColumn columnQuotaSpeedUpload;
            private global::System.Data.DataColumn columnSSHTerminalEnabled;
            private global::System.Data.DataColumn columnHTTPEnabled;
            private global::System.Data.DataColumn columnHTTPSEnabled;
            private global::System.Data.DataColumn columnPermissions;
            private global::System.Data.DataColumn columnExpiryDate;
            private global::System.Data.DataColumn columnChangeSetID;
            private global::System.Data.DataColumn columnSSHForwardingEnabled;
            private global::System.Data.DataColumn columnJSSEnabled;
            private global::System.Data.DataColumn columnSharingEnabled;
            private global::System.Data.DataColumn columnSSHTerminalShell;
            private global::System.Data.DataColumn columnSSHAuthTypes;

            public UserDataTable() {
                this.TableName = "User";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal UserDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }

            public global::System.Data.DataColumn PasswordHashColumn {
                get {
                    return this.columnPasswordHash;
                }
            }

            public global::System.Data.DataColumn AuthenticationTypeIDColumn {
                get {
                    return this.columnAuthenticationTypeID;
                }
            }

            public global::System.Data.DataColumn AuthorizationTypeIDColumn {
                get {
                    return this.columnAuthorizationTypeID;
                }
            }

            public global::System.Data.DataColumn FullNameColumn {
                get {
                    return this.columnFullName;
                }
            }

            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            public global::System.Data.DataColumn LanguageIDColumn {
                get {
                    return this.columnLanguageID;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            public global::System.Data.DataColumn SSLCertificateColumn {
                get {
                    return this.columnSSLCertificate;
                }
            }

            public global::System.Data.DataColumn SSHPublicKeyRSAColumn {
                get {
                    return this.columnSSHPublicKeyRSA;
                }
            }

            public global::System.Data.DataColumn SSHPublicKeyDSAColumn {
                get {
                    return this.columnSSHPublicKeyDSA;
                }
            }

            public global::System.Data.DataColumn PasswordEncryptedColumn {
                get {
                    return this.columnPasswordEncrypted;
                }
            }

            public global::System.Data.DataColumn EmailColumn {
                get {
                    return this.columnEmail;
                }
            }

            public global::System.Data.DataColumn FTPEnabledColumn {
                get {
                    return this.columnFTPEnabled;
                }
            }

            public global::System.Data.DataColumn FTPSEnabledColumn {
                get {
                    return this.columnFTPSEnabled;
                }
            }

            public global::System.Data.DataColumn SFTPEnabledColumn {
                get {
                    return this.columnSFTPEnabled;
                }
            }

            public global::System.Data.DataColumn SCPEnabledColumn {
                get {
                    return this.columnSCPEnabled;
                }
            }

            public global::System.Data.DataColumn QuotaStorageColumn {
                get {
                    return this.columnQuotaStorage;
                }
            }

            public global::System.Data.DataColumn QuotaSpeedDownloadColumn {
                get {
                    return this.columnQuotaSpeedDownload;
                }
            }

            public global::System.Data.DataColumn QuotaSpeedUploadColumn {
                get {
                    return this.columnQuotaSpeedUpload;
                }
            }

            public global::System.Data.DataColumn SSHTerminalEnabledColumn {
                get {
                    return this.columnSSHTerminalEnabled;
                }
            }

            public global::System.Data.DataColumn HTTPEnabledColumn {
                get {
                    return this.columnHTTPEnabled;
                }
            }

            public global::System.Data.DataColumn HTTPSEnabledColumn {
                get {
                    return this.columnHTTPSEnabled;
                }
            }

            public global::System.Data.DataColumn PermissionsColumn {
                get {
                    return this.columnPermissions;
                }
            }

            public global::System.Data.DataColumn ExpiryDateColumn {
                get {
                    return this.columnExpiryDate;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            public global::System.Data.DataColumn SSHForwardingEnabledColumn {
                get {
                    return this.columnSSHForwardingEnabled;
                }
            }

            public global::System.Data.DataColumn JSSEnabledColumn {
                get {
                    return this.columnJSSEnabled;
                }
            }

            public global::System.Data.DataColumn SharingEnabledColumn {
                get {
                    return this.columnSharingEnabled;
                }
            }

            public global::System.Data.DataColumn SSHTerminalShellColumn {
                get {
                    return this.columnSSHTerminalShell;
                }
            }

            public global::System.Data.DataColumn SSHAuthTypesColumn {
                get {
                    return this.columnSSHAuthTypes;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public UserRow this[int index] {
                get {
                    return ((UserRow)(this.Rows[index]));
                }
            }

            public UserRow NewUserRow() {
                return ((UserRow)(this.NewRow()));
            }

            public UserRow FindByUserID(global::System.Guid UserID) {
                return ((UserRow)(this.Rows.Find(new object[] {
                            UserID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                UserDataTable cln = ((UserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UserDataTable();
            }

            internal void InitVars() {
                this.columnUserID = base.Columns["UserID"];
                this.columnUserName = base.Columns["UserName"];
                this.columnPasswordHash = base.Columns["PasswordHash"];
                this.columnAuthenticationTypeID = base.Columns["AuthenticationTypeID"];
                this.columnAuthorizationTypeID = base.Columns["AuthorizationTypeID"];
                this.columnFullName = base.Columns["FullName"];
                this.columnDescription = base.Columns["Description"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnLanguageID = base.Columns["LanguageID"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnSystem = base.Columns["System"];
                this.columnSSLCertificate = base.Columns["SSLCertificate"];
                this.columnSSHPublicKeyRSA = base.Columns["SSHPublicKeyRSA"];
                this.columnSSHPublicKeyDSA = base.Columns["SSHPublicKeyDSA"];
                this.columnPasswordEncrypted = base.Columns["PasswordEncrypted"];
                this.columnEmail = base.Columns["Email"];
                this.columnFTPEnabled = base.Columns["FTPEnabled"];
                this.columnFTPSEnabled = base.Columns["FTPSEnabled"];
                this.columnSFTPEnabled = base.Columns["SFTPEnabled"];
                this.columnSCPEnabled = base.Columns["SCPEnabled"];
                this.columnQuotaStorage = base.Columns["QuotaStorage"];
                this.columnQuotaSpeedDownload = base.Columns["QuotaSpeedDownload"];
                this.columnQuotaSpeedUpload = base.Columns["QuotaSpeedUpload"];
                this.columnSSHTerminalEnabled = base.Columns["SSHTerminalEnabled"];
                this.columnHTTPEnabled = base.Columns["HTTPEnabled"];
                this.columnHTTPSEnabled = base.Columns["HTTPSEnabled"];
                this.columnPermissions = base.Columns["Permissions"];
                this.columnExpiryDate = base.Columns["ExpiryDate"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnSSHForwardingEnabled = base.Columns["SSHForwardingEnabled"];
                this.columnJSSEnabled = base.Columns["JSSEnabled"];
                this.columnSharingEnabled = base.Columns["SharingEnabled"];
                this.columnSSHTerminalShell = base.Columns["SSHTerminalShell"];
                this.columnSSHAuthTypes = base.Columns["SSHAuthTypes"];
            }

            private void InitClass() {
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnPasswordHash = new global::System.Data.DataColumn("PasswordHash", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordHash);
                this.columnAuthenticationTypeID = new global::System.Data.DataColumn("AuthenticationTypeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthenticationTypeID);
                this.columnAuthorizationTypeID = new global::System.Data.DataColumn("AuthorizationTypeID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuthorizationTypeID);
                this.columnFullName = new global::System.Data.DataColumn("FullName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLanguageID = new global::System.Data.DataColumn("LanguageID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnSSLCertificate = new global::System.Data.DataColumn("SSLCertificate", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSLCertificate);
                this.columnSSHPublicKeyRSA = new global::System.Data.DataColumn("SSHPublicKeyRSA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHPublicKeyRSA);
                this.columnSSHPublicKeyDSA = new global::System.Data.DataColumn("SSHPublicKeyDSA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHPublicKeyDSA);
                this.columnPasswordEncrypted = new global::System.Data.DataColumn("PasswordEncrypted", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordEncrypted);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnFTPEnabled = new global::System.Data.DataColumn("FTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPEnabled);
                this.columnFTPSEnabled = new global::System.Data.DataColumn("FTPSEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPSEnabled);
                this.columnSFTPEnabled = new global::System.Data.DataColumn("SFTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSFTPEnabled);
                this.columnSCPEnabled = new global::System.Data.DataColumn("SCPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCPEnabled);
                this.columnQuotaStorage = new global::System.Data.DataColumn("QuotaStorage", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuotaStorage);
                this.columnQuotaSpeedDownload = new global::System.Data.DataColumn("QuotaSpeedDownload", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuotaSpeedDownload);
                this.columnQuotaSpeedUpload = new global::System.Data.DataColumn("QuotaSpeedUpload", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuotaSpeedUpload);
                this.columnSSHTerminalEnabled = new global::System.Data.DataColumn("SSHTerminalEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHTerminalEnabled);
                this.columnHTTPEnabled = new global::System.Data.DataColumn("HTTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPEnabled);
                this.columnHTTPSEnabled = new global::System.Data.DataColumn("HTTPSEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPSEnabled);
                this.columnPermissions = new global::System.Data.DataColumn("Permissions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPermissions);
                this.columnExpiryDate = new global::System.Data.DataColumn("ExpiryDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpiryDate);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnSSHForwardingEnabled = new global::System.Data.DataColumn("SSHForwardingEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHForwardingEnabled);
                this.columnJSSEnabled = new global::System.Data.DataColumn("JSSEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJSSEnabled);
                this.columnSharingEnabled = new global::System.Data.DataColumn("SharingEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSharingEnabled);
                this.columnSSHTerminalShell = new global::System.Data.DataColumn("SSHTerminalShell", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHTerminalShell);
                this.columnSSHAuthTypes = new global::System.Data.DataColumn("SSHAuthTypes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHAuthTypes);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserID}, true));
                this.columnUserID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
                this.columnSystem.DefaultValue = ((bool)(false));
                this.columnFTPEnabled.DefaultValue = ((bool)(false));
                this.columnFTPSEnabled.DefaultValue = ((bool)(false));
                this.columnSFTPEnabled.DefaultValue = ((bool)(false));
                this.columnSCPEnabled.DefaultValue = ((bool)(false));
                this.columnSSHTerminalEnabled.DefaultValue = ((bool)(false));
                this.columnHTTPEnabled.DefaultValue = ((bool)(false));
                this.columnHTTPSEnabled.DefaultValue = ((bool)(false));
                this.columnSSHForwardingEnabled.DefaultValue = ((bool)(false));
                this.columnJSSEnabled.DefaultValue = ((bool)(false));
                this.columnSharingEnabled.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UserRow);
            }
        }

        public partial class UserRow : global::System.Data.DataRow {

            private UserDataTable userTable;

            public bool SharingEnabled {
                get {
                    return ((bool)(this[this.userTable.SharingEnabledColumn]));
                }
                set {
                    this[this.userTable.SharingEnabledColumn] = value;
                }
            }

            public string SSHTerminalShell {
                get {
                    try {
                        return ((string)(this[this.userTable.SSHTerminalShellColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSHTerminalShell' in table 'User' is DBNull.", e);
                    }
                }
                set {
                    this[this.userTable.SSHTerminalShellColumn] = value;
                }
            }

            public int SSHAuthTypes {
                get {
                    try {
                        return ((int)(this[this.userTable.SSHAuthTypesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSHAuthTypes' in table 'User' is DBNull.", e);
                    }
                }
                set {
                    this[this.userTable.SSHAuthTypesColumn] = value;
                }
            }

            public bool IsUserIDNull() {
                return this.IsNull(this.userTable.UserIDColumn);
            }

            public bool IsPasswordHashNull() {
                return this.IsNull(this.userTable.PasswordHashColumn);
            }

            public bool IsFullNameNull() {
                return this.IsNull(this.userTable.FullNameColumn);
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.userTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.userTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsSSLCertificateNull() {
                return this.IsNull(this.userTable.SSLCertificateColumn);
            }

            public void SetSSLCertificateNull() {
                this[this.userTable.SSLCertificateColumn] = global::System.Convert.DBNull;
            }

            public bool IsSSHPublicKeyRSANull() {
                return this.IsNull(this.userTable.SSHPublicKeyRSAColumn);
            }

            public bool IsSSHPublicKeyDSANull() {
                return this.IsNull(this.userTable.SSHPublicKeyDSAColumn);
            }

            public bool IsPasswordEncryptedNull() {
                return this.IsNull(this.userTable.PasswordEncryptedColumn);
            }

            public void SetPasswordEncryptedNull() {
                this[this.userTable.PasswordEncryptedColumn] = global::System.Convert.DBNull;
            }

            public bool IsEmailNull() {
                return this.IsNull(this.userTable.EmailColumn);
            }

            public bool IsQuotaStorageNull() {
                return this.IsNull(this.userTable.QuotaStorageColumn);
            }

            public bool IsQuotaSpeedDownloadNull() {
                return this.IsNull(this.userTable.QuotaSpeedDownloadColumn);
            }

            public bool IsQuotaSpeedUploadNull() {
                return this.IsNull(this.userTable.QuotaSpeedUploadColumn);
            }

            public bool IsPermissionsNull() {
                return this.IsNull(this.userTable.PermissionsColumn);
            }

            public void SetPermissionsNull() {
                this[this.userTable.PermissionsColumn] = global::System.Convert.DBNull;
            }

            public bool IsExpiryDateNull() {
                return this.IsNull(this.userTable.ExpiryDateColumn);
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.userTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.userTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsSSHTerminalShellNull() {
                return this.IsNull(this.userTable.SSHTerminalShellColumn);
            }

            public bool IsSSHAuthTypesNull() {
                return this.IsNull(this.userTable.SSHAuthTypesColumn);
            }

            public MembershipRow[] GetMembershipRows() {
                if ((this.Table.ChildRelations["FK_User_Membership"] == null)) {
                    return new MembershipRow[0];
                }
                else {
                    return ((MembershipRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_Membership"])));
                }
            }

            public LanguageRow LanguageRow {
                get {
                    return ((LanguageRow)(this.GetParentRow(this.Table.ParentRelations["Language_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Language_User"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_User"]);
                }
            }

            public SiteUserRow[] GetSiteUserRows() {
                if ((this.Table.ChildRelations["FK_User_SiteUser"] == null)) {
                    return new SiteUserRow[0];
                }
                else {
                    return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_SiteUser"])));
                }
            }

            public SiteRow[] GetSiteRows() {
                if ((this.Table.ChildRelations["FK_User_Site"] == null)) {
                    return new SiteRow[0];
                }
                else {
                    return ((SiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_Site"])));
                }
            }

            public NodeRow[] GetNodeRows() {
                if ((this.Table.ChildRelations["Node_User"] == null)) {
                    return new NodeRow[0];
                }
                else {
                    return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["Node_User"])));
                }
            }

            public IPFilterRuleRow[] GetIPFilterRuleRows() {
                if ((this.Table.ChildRelations["FK_User_IPFilterRule"] == null)) {
                    return new IPFilterRuleRow[0];
                }
                else {
                    return ((IPFilterRuleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_IPFilterRule"])));
                }
            }
        }

        public partial class PlugInTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnPlugInTypeID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnChangeSetID;

            public PlugInTypeDataTable() {
                this.TableName = "PlugInType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PlugInTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn PlugInTypeIDColumn {
                get {
                    return this.columnPlugInTypeID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PlugInTypeRow this[int index] {
                get {
                    return ((PlugInTypeRow)(this.Rows[index]));
                }
            }

            public PlugInTypeRow NewPlugInTypeRow() {
                return ((PlugInTypeRow)(this.NewRow()));
            }

            public PlugInTypeRow FindByPlugInTypeID(int PlugInTypeID) {
                return ((PlugInTypeRow)(this.Rows.Find(new object[] {
                            PlugInTypeID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                PlugInTypeDataTable cln = ((PlugInTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new PlugInTypeDataTable();
            }

            internal void InitVars() {
                this.columnPlugInTypeID = base.Columns["PlugInTypeID"];
                this.columnName = base.Columns["Name"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnPlugInTypeID = new global::System.Data.DataColumn("PlugInTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInTypeID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPlugInTypeID}, true));
                this.columnPlugInTypeID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PlugInTypeRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(PlugInTypeRow);
            }
        }

        public partial class PlugInTypeRow : global::System.Data.DataRow {

            private PlugInTypeDataTable plugInTypeTable;

            internal PlugInTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.plugInTypeTable = ((PlugInTypeDataTable)(this.Table));
            }

            public int PlugInTypeID {
                get {
                    return ((int)(this[this.plugInTypeTable.PlugInTypeIDColumn]));
                }
                set {
                    this[this.plugInTypeTable.PlugInTypeIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.plugInTypeTable.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Name' in table 'PlugInType' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTypeTable.NameColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.plugInTypeTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'PlugInType' is DBNull.", e);
                    }
                }
                set {
                    this[this.plugInTypeTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.plugInTypeTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.plugInTypeTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_PlugInType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_PlugInType"]);
                }
            }
        }

        public partial class NodeTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnNodeTypeID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnCanHaveChildren;
            private global::System.Data.DataColumn columnSystem;
            private global::System.Data.DataColumn columnVisible;
            private global::System.Data.DataColumn columnPlugInID;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public NodeTypeDataTable() {
                this.TableName = "NodeType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal NodeTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn NodeTypeIDColumn {
                get {
                    return this.columnNodeTypeID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn CanHaveChildrenColumn {
                get {
                    return this.columnCanHaveChildren;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            public global::System.Data.DataColumn VisibleColumn {
                get {
                    return this.columnVisible;
                }
            }

            public global::System.Data.DataColumn PlugInIDColumn {
                get {
                    return this.columnPlugInID;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NodeTypeRow this[int index] {
                get {
                    return ((NodeTypeRow)(this.Rows[index]));
                }
            }

            public NodeTypeRow NewNodeTypeRow() {
                return ((NodeTypeRow)(this.NewRow()));
            }

            public NodeTypeRow FindByNodeTypeID(global::System.Guid NodeTypeID) {
                return ((NodeTypeRow)(this.Rows.Find(new object[] {
                            NodeTypeID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                NodeTypeDataTable cln = ((NodeTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new NodeTypeDataTable();
            }

            internal void InitVars() {
                this.columnNodeTypeID = base.Columns["NodeTypeID"];
                this.columnName = base.Columns["Name"];
                this.columnCanHaveChildren = base.Columns["CanHaveChildren"];
                this.columnSystem = base.Columns["System"];
                this.columnVisible = base.Columns["Visible"];
                this.columnPlugInID = base.Columns["PlugInID"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnNodeTypeID = new global::System.Data.DataColumn("NodeTypeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeTypeID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCanHaveChildren = new global::System.Data.DataColumn("CanHaveChildren", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCanHaveChildren);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnVisible = new global::System.Data.DataColumn("Visible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisible);
                this.columnPlugInID = new global::System.Data.DataColumn("PlugInID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnNodeTypeID}, true));
                this.columnNodeTypeID.AllowDBNull = false;
                this.columnCanHaveChildren.DefaultValue = ((bool)(false));
                this.columnSystem.DefaultValue = ((bool)(false));
                this.columnVisible.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NodeTypeRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(NodeTypeRow);
            }
        }

        public partial class NodeTypeRow : global::System.Data.DataRow {

            private NodeTypeDataTable nodeTypeTable;

            internal NodeTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.nodeTypeTable = ((NodeTypeDataTable)(this.Table));
            }

            public global::System.Guid NodeTypeID {
                get {
                    return ((global::System.Guid)(this[this.nodeTypeTable.NodeTypeIDColumn]));
                }
                set {
                    this[this.nodeTypeTable.NodeTypeIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.nodeTypeTable.NameColumn]));
                }
                set {
                    this[this.nodeTypeTable.NameColumn] = value;
                }
            }

            public bool CanHaveChildren {
                get {
                    return ((bool)(this[this.nodeTypeTable.CanHaveChildrenColumn]));
                }
                set {
                    this[this.nodeTypeTable.CanHaveChildrenColumn] = value;
                }
            }

            public bool System {
                get {
                    return ((bool)(this[this.nodeTypeTable.SystemColumn]));
                }
                set {
                    this[this.nodeTypeTable.SystemColumn] = value;
                }
            }

            public bool Visible {
                get {
                    return ((bool)(this[this.nodeTypeTable.VisibleColumn]));
                }
                set {
                    this[this.nodeTypeTable.VisibleColumn] = value;
                }
            }

            public global::System.Guid PlugInID {
                get {
                    return ((global::System.Guid)(this[this.nodeTypeTable.PlugInIDColumn]));
                }
                set {
                    this[this.nodeTypeTable.PlugInIDColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.nodeTypeTable.CreatedTimeColumn]));
                }
                set {
                    this[this.nodeTypeTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.nodeTypeTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.nodeTypeTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.nodeTypeTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'NodeType' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTypeTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.nodeTypeTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.nodeTypeTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.nodeTypeTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.nodeTypeTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public PlugInRow PlugInRow {
                get {
                    return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_NodeType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_NodeType"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_NodeType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_NodeType"]);
                }
            }

            public NodeRow[] GetNodeRows() {
                if ((this.Table.ChildRelations["NodeType_Node"] == null)) {
                    return new NodeRow[0];
                }
                else {
                    return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["NodeType_Node"])));
                }
            }
        }

        public partial class ServerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnServerID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnMachineName;
            private global::System.Data.DataColumn columnLatestMachineID;
            private global::System.Data.DataColumn columnIsPrimary;
            private global::System.Data.DataColumn columnLogLevel;
            private global::System.Data.DataColumn columnActivationKey;
            private global::System.Data.DataColumn columnConnectionInfo;
            private global::System.Data.DataColumn columnSyncEnabled;
            private global::System.Data.DataColumn columnSyncPeriod;
            private global::System.Data.DataColumn columnIPAddresses;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public ServerDataTable() {
                this.TableName = "Server";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ServerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn MachineNameColumn {
                get {
                    return this.columnMachineName;
                }
            }

            public global::System.Data.DataColumn LatestMachineIDColumn {
                get {
                    return this.columnLatestMachineID;
                }
            }

            public global::System.Data.DataColumn IsPrimaryColumn {
                get {
                    return this.columnIsPrimary;
                }
            }

            public global::System.Data.DataColumn LogLevelColumn {
                get {
                    return this.columnLogLevel;
                }
            }

            public global::System.Data.DataColumn ActivationKeyColumn {
                get {
                    return this.columnActivationKey;
                }
            }

            public global::System.Data.DataColumn ConnectionInfoColumn {
                get {
                    return this.columnConnectionInfo;
                }
            }

            public global::System.Data.DataColumn SyncEnabledColumn {
                get {
                    return this.columnSyncEnabled;
                }
            }

            public global::System.Data.DataColumn SyncPeriodColumn {
                get {
                    return this.columnSyncPeriod;
                }
            }

            public global::System.Data.DataColumn IPAddressesColumn {
                get {
                    return this.columnIPAddresses;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ServerRow this[int index] {
                get {
                    return ((ServerRow)(this.Rows[index]));
                }
            }

            public ServerRow NewServerRow() {
                return ((ServerRow)(this.NewRow()));
            }

            public ServerRow FindByServerID(global::System.Guid ServerID) {
                return ((ServerRow)(this.Rows.Find(new object[] {
                            ServerID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                ServerDataTable cln = ((ServerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerDataTable();
            }

            internal void InitVars() {
                this.columnServerID = base.Columns["ServerID"];
                this.columnName = base.Columns["Name"];
                this.columnMachineName = base.Columns["MachineName"];
                this.columnLatestMachineID = base.Columns["LatestMachineID"];
                this.columnIsPrimary = base.Columns["IsPrimary"];
                this.columnLogLevel = base.Columns["LogLevel"];
                this.columnActivationKey = base.Columns["ActivationKey"];
                this.columnConnectionInfo = base.Columns["ConnectionInfo"];
                this.columnSyncEnabled = base.Columns["SyncEnabled"];
                this.columnSyncPeriod = base.Columns["SyncPeriod"];
                this.columnIPAddresses = base.Columns["IPAddresses"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMachineName = new global::System.Data.DataColumn("MachineName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMachineName);
                this.columnLatestMachineID = new global::System.Data.DataColumn("LatestMachineID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatestMachineID);
                this.columnIsPrimary = new global::System.Data.DataColumn("IsPrimary", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPrimary);
                this.columnLogLevel = new global::System.Data.DataColumn("LogLevel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogLevel);
                this.columnActivationKey = new global::System.Data.DataColumn("ActivationKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationKey);
                this.columnConnectionInfo = new global::System.Data.DataColumn("ConnectionInfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConnectionInfo);
                this.columnSyncEnabled = new global::System.Data.DataColumn("SyncEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyncEnabled);
                this.columnSyncPeriod = new global::System.Data.DataColumn("SyncPeriod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSyncPeriod);
                this.columnIPAddresses = new global::System.Data.DataColumn("IPAddresses", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPAddresses);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnServerID}, true));
                this.columnServerID.AllowDBNull = false;
                this.columnIsPrimary.DefaultValue = ((bool)(false));
                this.columnSyncEnabled.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ServerRow);
            }
        }

        public partial class ServerRow : global::System.Data.DataRow {

            private ServerDataTable serverTable;

            internal ServerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.serverTable = ((ServerDataTable)(this.Table));
            }

            public global::System.Guid ServerID {
                get {
                    return ((global::System.Guid)(this[this.serverTable.ServerIDColumn]));
                }
                set {
                    this[this.serverTable.ServerIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.serverTable.NameColumn]));
                }
                set {
                    this[this.serverTable.NameColumn] = value;
                }
            }

            public string MachineName {
                get {
                    try {
                        return ((string)(this[this.serverTable.MachineNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MachineName' in table 'Server' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverTable.MachineNameColumn] = value;
                }
            }

            public string LatestMachineID {
                get {
                    try {
                        return ((string)(this[this.serverTable.LatestMachineIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'LatestMachineID' in table 'Server' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverTable.LatestMachineIDColumn] = value;
                }
            }

            public bool IsPrimary {
                get {
                    return ((bool)(this[this.serverTable.IsPrimaryColumn]));
                }
                set {
                    this[this.serverTable.IsPrimaryColumn] = value;
                }
            }

            public string LogLevel {
                get {
                    return ((string)(this[this.serverTable.LogLevelColumn]));
                }
                set {
                    this[this.serverTable.LogLevelColumn] = value;
                }
            }

            public string ActivationKey {
                get {
                    try {
                        return ((string)(this[this.serverTable.ActivationKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ActivationKey' in table 'Server' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverTable.ActivationKeyColumn] = value;
                }
            }

            public string ConnectionInfo {
                get {
                    try {
                        return ((string)(this[this.serverTable.ConnectionInfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ConnectionInfo' in table 'Server' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverTable.ConnectionInfoColumn] = value;
                }
            }

            public bool SyncEnabled {
                get {
                    return ((bool)(this[this.serverTable.SyncEnabledColumn]));
                }
                set {
                    this[this.serverTable.SyncEnabledColumn] = value;
                }
            }

            public int SyncPeriod {
                get {
                    return ((int)(this[this.serverTable.SyncPeriodColumn]));
                }
                set {
                    this[this.serverTable.SyncPeriodColumn] = value;
                }
            }

            public string IPAddresses {
                get {
                    try {
                        return ((string)(this[this.serverTable.IPAddressesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IPAddresses' in table 'Server' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverTable.IPAddressesColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.serverTable.CreatedTimeColumn]));
                }
                set {
                    this[this.serverTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.serverTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.serverTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.serverTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Server' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsMachineNameNull() {
                return this.IsNull(this.serverTable.MachineNameColumn);
            }

            public bool IsLatestMachineIDNull() {
                return this.IsNull(this.serverTable.LatestMachineIDColumn);
            }

            public bool IsActivationKeyNull() {
                return this.IsNull(this.serverTable.ActivationKeyColumn);
            }

            public bool IsIPAddressesNull() {
                return this.IsNull(this.serverTable.IPAddressesColumn);
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.serverTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.serverTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.serverTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.serverTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Server"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Server"]);
                }
            }

            public ServerSiteRow[] GetServerSiteRows() {
                if ((this.Table.ChildRelations["FK_Server_ServerSite"] == null)) {
                    return new ServerSiteRow[0];
                }
                else {
                    return ((ServerSiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Server_ServerSite"])));
                }
            }
        }

        public partial class ServerSiteDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnServerID;
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnFTPInterfaces;
            private global::System.Data.DataColumn columnSFTPInterfaces;
            private global::System.Data.DataColumn columnHTTPInterfaces;
            private global::System.Data.DataColumn columnChangeSetID;

            public ServerSiteDataTable() {
                this.TableName = "ServerSite";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ServerSiteDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            public global::System.Data.DataColumn FTPInterfacesColumn {
                get {
                    return this.columnFTPInterfaces;
                }
            }

            public global::System.Data.DataColumn SFTPInterfacesColumn {
                get {
                    return this.columnSFTPInterfaces;
                }
            }

            public global::System.Data.DataColumn HTTPInterfacesColumn {
                get {
                    return this.columnHTTPInterfaces;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ServerSiteRow this[int index] {
                get {
                    return ((ServerSiteRow)(this.Rows[index]));
                }
            }

            public ServerSiteRow NewServerSiteRow() {
                return ((ServerSiteRow)(this.NewRow()));
            }

            public ServerSiteRow FindByServerIDSiteID(global::System.Guid ServerID, global::System.Guid SiteID) {
                return ((ServerSiteRow)(this.Rows.Find(new object[] {
                            ServerID,
                            SiteID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                ServerSiteDataTable cln = ((ServerSiteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerSiteDataTable();
            }

            internal void InitVars() {
                this.columnServerID = base.Columns["ServerID"];
                this.columnSiteID = base.Columns["SiteID"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnFTPInterfaces = base.Columns["FTPInterfaces"];
                this.columnSFTPInterfaces = base.Columns["SFTPInterfaces"];
                this.columnHTTPInterfaces = base.Columns["HTTPInterfaces"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnFTPInterfaces = new global::System.Data.DataColumn("FTPInterfaces", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPInterfaces);
                this.columnSFTPInterfaces = new global::System.Data.DataColumn("SFTPInterfaces", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSFTPInterfaces);
                this.columnHTTPInterfaces = new global::System.Data.DataColumn("HTTPInterfaces", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPInterfaces);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnServerID,
                                this.columnSiteID}, true));
                this.columnServerID.AllowDBNull = false;
                this.columnSiteID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerSiteRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ServerSiteRow);
            }
        }

        public partial class ServerSiteRow : global::System.Data.DataRow {

            private ServerSiteDataTable serverSiteTable;

            internal ServerSiteRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.serverSiteTable = ((ServerSiteDataTable)(this.Table));
            }

            public global::System.Guid ServerID {
                get {
                    return ((global::System.Guid)(this[this.serverSiteTable.ServerIDColumn]));
                }
                set {
                    this[this.serverSiteTable.ServerIDColumn] = value;
                }
            }

            public global::System.Guid SiteID {
                get {
                    return ((global::System.Guid)(this[this.serverSiteTable.SiteIDColumn]));
                }
                set {
                    this[this.serverSiteTable.SiteIDColumn] = value;
                }
            }

            public bool Enabled {
                get {
                    return ((bool)(this[this.serverSiteTable.EnabledColumn]));
                }
                set {
                    this[this.serverSiteTable.EnabledColumn] = value;
                }
            }

            public string FTPInterfaces {
                get {
                    try {
                        return ((string)(this[this.serverSiteTable.FTPInterfacesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FTPInterfaces' in table 'ServerSite' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverSiteTable.FTPInterfacesColumn] = value;
                }
            }

            public string SFTPInterfaces {
                get {
                    try {
                        return ((string)(this[this.serverSiteTable.SFTPInterfacesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SFTPInterfaces' in table 'ServerSite' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverSiteTable.SFTPInterfacesColumn] = value;
                }
            }

            public string HTTPInterfaces {
                get {
                    try {
                        return ((string)(this[this.serverSiteTable.HTTPInterfacesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'HTTPInterfaces' in table 'ServerSite' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverSiteTable.HTTPInterfacesColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.serverSiteTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'ServerSite' is DBNull.", e);
                    }
                }
                set {
                    this[this.serverSiteTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.serverSiteTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.serverSiteTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ServerRow ServerRow {
                get {
                    return ((ServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_Server_ServerSite"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Server_ServerSite"]);
                }
            }

            public SiteRow SiteRow {
                get {
                    return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_ServerSite"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Site_ServerSite"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_ServerSite"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_ServerSite"]);
                }
            }
        }

        public partial class SiteUserDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnNodeID;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnChangeSetID;

            public SiteUserDataTable() {
                this.TableName = "SiteUser";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SiteUserDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public global::System.Data.DataColumn NodeIDColumn {
                get {
                    return this.columnNodeID;
                }
            }

            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SiteUserRow this[int index] {
                get {
                    return ((SiteUserRow)(this.Rows[index]));
                }
            }

            public SiteUserRow NewSiteUserRow() {
                return ((SiteUserRow)(this.NewRow()));
            }

            public SiteUserRow FindBySiteIDUserID(global::System.Guid SiteID, global::System.Guid UserID) {
                return ((SiteUserRow)(this.Rows.Find(new object[] {
                            SiteID,
                            UserID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                SiteUserDataTable cln = ((SiteUserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SiteUserDataTable();
            }

            internal void InitVars() {
                this.columnSiteID = base.Columns["SiteID"];
                this.columnUserID = base.Columns["UserID"];
                this.columnNodeID = base.Columns["NodeID"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnNodeID = new global::System.Data.DataColumn("NodeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeID);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSiteID,
                                this.columnUserID}, true));
                this.columnSiteID.AllowDBNull = false;
                this.columnUserID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SiteUserRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SiteUserRow);
            }
        }

        public partial class SiteUserRow : global::System.Data.DataRow {

            private SiteUserDataTable siteUserTable;

            internal SiteUserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.siteUserTable = ((SiteUserDataTable)(this.Table));
            }

            public global::System.Guid SiteID {
                get {
                    return ((global::System.Guid)(this[this.siteUserTable.SiteIDColumn]));
                }
                set {
                    this[this.siteUserTable.SiteIDColumn] = value;
                }
            }

            public global::System.Guid UserID {
                get {
                    return ((global::System.Guid)(this[this.siteUserTable.UserIDColumn]));
                }
                set {
                    this[this.siteUserTable.UserIDColumn] = value;
                }
            }

            public global::System.Guid NodeID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.siteUserTable.NodeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NodeID' in table 'SiteUser' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteUserTable.NodeIDColumn] = value;
                }
            }

            public bool Enabled {
                get {
                    return ((bool)(this[this.siteUserTable.EnabledColumn]));
                }
                set {
                    this[this.siteUserTable.EnabledColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.siteUserTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'SiteUser' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteUserTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsUserIDNull() {
                return this.IsNull(this.siteUserTable.UserIDColumn);
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.siteUserTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.siteUserTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public NodeRow NodeRow {
                get {
                    return ((NodeRow)(this.GetParentRow(this.Table.ParentRelations["SiteUser_Node"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SiteUser_Node"]);
                }
            }

            public SiteRow SiteRow {
                get {
                    return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_SiteUser"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Site_SiteUser"]);
                }
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_SiteUser"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_SiteUser"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_SiteUser"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_SiteUser"]);
                }
            }
        }

        public partial class SiteDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            public SiteDataTable() {
                this.TableName = "Site";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SiteDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            public global::System.Data.DataColumn PortFTPColumn {
                get {
                    return this.columnPortFTP;
                }
            }

            public global::System.Data.DataColumn PortFTPSImplicitColumn {
                get {
                    return this.columnPortFTPSImplicit;
                }
            }

            public global::System.Data.DataColumn WelcomeMessageColumn {
                get {
                    return this.columnWelcomeMessage;
                }
            }

            public global::System.Data.DataColumn MaxConnectionsColumn {
                get {
                    return this.columnMaxConnections;
                }
            }

            public global::System.Data.DataColumn MaxLoginAttemptsColumn {
                get {
                    return this.columnMaxLoginAttempts;
                }
            }

            public global::System.Data.DataColumn TimeoutStalledColumn {
                get {
                    return this.columnTimeoutStalled;
                }
            }

            public global::System.Data.DataColumn TimeoutIdleColumn {
                get {
                    return this.columnTimeoutIdle;
                }
            }

            public global::System.Data.DataColumn TimeoutLoginColumn {
                get {
                    return this.columnTimeoutLogin;
                }
            }

            public global::System.Data.DataColumn TimeoutPassiveWaitColumn {
                get {
                    return this.columnTimeoutPassiveWait;
                }
            }

            public global::System.Data.DataColumn FTPSVerifyClientColumn {
                get {
                    return this.columnFTPSVerifyClient;
                }
            }

            public global::System.Data.DataColumn AnonymousMaxConnectionsColumn {
                get {
                    return this.columnAnonymousMaxConnections;
                }
            }

            public global::System.Data.DataColumn DefaultCultureColumn {
                get {
                    return this.columnDefaultCulture;
                }
            }

            public global::System.Data.DataColumn FTPEnabledColumn {
                get {
                    return this.columnFTPEnabled;
                }
            }

            public global::System.Data.DataColumn FTPSEnabledColumn {
                get {
                    return this.columnFTPSEnabled;
                }
            }

            public global::System.Data.DataColumn SFTPEnabledColumn {
                get {
                    return this.columnSFTPEnabled;
                }
            }

            public global::System.Data.DataColumn PortSFTPColumn {
                get {
                    return this.columnPortSFTP;
                }
            }

            public global::System.Data.DataColumn SSLCertificateColumn {
                get {
                    return this.columnSSLCertificate;
                }
            }

            public global::System.Data.DataColumn SSLCertificatePasswordColumn {
                get {
                    return this.columnSSLCertificatePassword;
                }
            }

            public global::System.Data.DataColumn AnonymousUserIDColumn {
                get {
                    return this.columnAnonymousUserID;
                }
            }

            public global::System.Data.DataColumn FTPSImplicitEnabledColumn {
                get {
                    return this.columnFTPSImplicitEnabled;
                }
            }

            public global::System.Data.DataColumn AnonymousEnabledColumn {
                get {
                    return this.columnAnonymousEnabled;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn DefaultHomeDirIDColumn {
                get {
                    return this.columnDefaultHomeDirID;
                }
            }

            public global::System.Data.DataColumn PASVPortMinColumn {
                get {
                    return this.columnPASVPortMin;
                }
            }

            public global::System.Data.DataColumn PASVPortMaxColumn {
                get {
                    return this.columnPASVPortMax;
                }
            }

            public global::System.Data.DataColumn PASVIPColumn {
                get {
                    return this.columnPASVIP;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            public global::System.Data.DataColumn ListingFormatIDColumn {
                get {
                    return this.columnListingFormatID;
                }
            }

            public global::System.Data.DataColumn EncodingColumn {
                get {
                    return this.columnEncoding;
                }
            }

            public global::System.Data.DataColumn SSHKeyPairRSAColumn {
                get {
                    return this.columnSSHKeyPairRSA;
                }
            }

            public global::System.Data.DataColumn SSHKeyPairDSAColumn {
                get {
                    return this.columnSSHKeyPairDSA;
                }
            }

            public global::System.Data.DataColumn SSHCipherColumn {
                get {
                    return this.columnSSHCipher;
                }
            }

            public global::System.Data.DataColumn SSHCompressionColumn {
                get {
                    return this.columnSSHCompression;
                }
            }

            public global::System.Data.DataColumn SSHMACColumn {
                get {
                    return this.columnSSHMAC;
                }
            }

            public global::System.Data.DataColumn SSHKeyAlgorithmColumn {
                get {
                    return this.columnSSHKeyAlgorithm;
                }
            }

            public global::System.Data.DataColumn SSLCipherSuitesColumn {
                get {
                    return this.columnSSLCipherSuites;
                }
            }

            public global::System.Data.DataColumn SSHAuthTypesColumn {
                get {
                    return this.columnSSHAuthTypes;
                }
            }

            public global::System.Data.DataColumn SSHKeyExchangeColumn {
                get {
                    return this.columnSSHKeyExchange;
                }
            }

            public global::System.Data.DataColumn IPFilterIDColumn {
                get {
                    return this.columnIPFilterID;
                }
            }

            public global::System.Data.DataColumn SCPEnabledColumn {
                get {
                    return this.columnSCPEnabled;
                }
            }

            public global::System.Data.DataColumn HomeDirIsRootColumn {
                get {
                    return this.columnHomeDirIsRoot;
                }
            }

            public global::System.Data.DataColumn AutoBanTriggerCountColumn {
                get {
                    return this.columnAutoBanTriggerCount;
                }
            }

            public global::System.Data.DataColumn AutoBanTriggerPeriodColumn {
                get {
                    return this.columnAutoBanTriggerPeriod;
                }
            }

            public global::System.Data.DataColumn AutoBanDurationColumn {
                get {
                    return this.columnAutoBanDuration;
                }
            }

            public global::System.Data.DataColumn SSHTerminalEnabledColumn {
                get {
                    return this.columnSSHTerminalEnabled;
                }
            }

            public global::System.Data.DataColumn HTTPEnabledColumn {
                get {
                    return this.columnHTTPEnabled;
                }
            }

            public global::System.Data.DataColumn PortHTTPColumn {
                get {
                    return this.columnPortHTTP;
                }
            }

            public global::System.Data.DataColumn HTTPSEnabledColumn {
                get {
                    return this.columnHTTPSEnabled;
                }
            }

            public global::System.Data.DataColumn PortHTTPSColumn {
                get {
                    return this.columnPortHTTPS;
                }
            }

            public global::System.Data.DataColumn TimeoutHTTPColumn {
                get {
                    return this.columnTimeoutHTTP;
                }
            }

            public global::System.Data.DataColumn MaxConnectionsHTTPColumn {
                get {
                    return this.columnMaxConnectionsHTTP;
                }
            }

            public global::System.Data.DataColumn HideProductVersionColumn {
                get {
                    return this.columnHideProductVersion;
                }
            }

            public global::System.Data.DataColumn AnonymousHTTPEnabledColumn {
                get {
                    return this.columnAnonymousHTTPEnabled;
                }
            }

            public global::System.Data.DataColumn EnableAllMimeTypesColumn {
                get {
                    return this.columnEnableAllMimeTypes;
                }
            }

            public global::System.Data.DataColumn DefaultDomainColumn {
                get {
                    return this.columnDefaultDomain;
                }
            }

            public global::System.Data.DataColumn BackslashPathSepColumn {
                get {
                    return this.columnBackslashPathSep;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            public global::System.Data.DataColumn HTMLListingTemplateColumn {
                get {
                    return this.columnHTMLListingTemplate;
                }
            }

            public global::System.Data.DataColumn ArchiveNavEnabledColumn {
                get {
                    return this.columnArchiveNavEnabled;
                }
            }

            public global::System.Data.DataColumn ArchiveNavSuffixColumn {
                get {
                    return this.columnArchiveNavSuffix;
                }
            }

            public global::System.Data.DataColumn HTMLErrorTemplateColumn {
                get {
                    return this.columnHTMLErrorTemplate;
                }
            }

            public global::System.Data.DataColumn JSSEnabledColumn {
                get {
                    return this.columnJSSEnabled;
                }
            }

            public global::System.Data.DataColumn SharingEnabledColumn {
                get {
                    return this.columnSharingEnabled;
                }
            }

            public global::System.Data.DataColumn SSHForwardingEnabledColumn {
                get {
                    return this.columnSSHForwardingEnabled;
                }
            }

            public global::System.Data.DataColumn RedirectPassiveIPSecureOnlyColumn {
                get {
                    return this.columnRedirectPassiveIPSecureOnly;
                }
            }

            public global::System.Data.DataColumn ExternalHostnameColumn {
                get {
                    return this.columnExternalHostname;
                }
            }

            public global::System.Data.DataColumn HTTPBasicAuthColumn {
                get {
                    return this.columnHTTPBasicAuth;
                }
            }

            public global::System.Data.DataColumn FilenameFilterColumn {
                get {
                    return this.columnFilenameFilter;
                }
            }

            public global::System.Data.DataColumn MinimumSSLVersionColumn {
                get {
                    return this.columnMinimumSSLVersion;
                }
            }

            public global::System.Data.DataColumn MaxConnectionsPerUserColumn {
                get {
                    return this.columnMaxConnectionsPerUser;
                }
            }

            public global::System.Data.DataColumn PermissionsColumn {
                get {
                    return this.columnPermissions;
                }
            }

            public global::System.Data.DataColumn ShowHiddenFilesColumn {
                get {
                    return this.columnShowHiddenFiles;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SiteRow this[int index] {
                get {
                    return ((SiteRow)(this.Rows[index]));
                }
            }

            public SiteRow NewSiteRow() {
                return ((SiteRow)(this.NewRow()));
            }

            private void InitClass() {
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnPortFTP = new global::System.Data.DataColumn("PortFTP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortFTP);
                this.columnPortFTPSImplicit = new global::System.Data.DataColumn("PortFTPSImplicit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortFTPSImplicit);
                this.columnWelcomeMessage = new global::System.Data.DataColumn("WelcomeMessage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWelcomeMessage);
                this.columnMaxConnections = new global::System.Data.DataColumn("MaxConnections", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxConnections);
                this.columnMaxLoginAttempts = new global::System.Data.DataColumn("MaxLoginAttempts", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxLoginAttempts);
                this.columnTimeoutStalled = new global::System.Data.DataColumn("TimeoutStalled", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutStalled);
                this.columnTimeoutIdle = new global::System.Data.DataColumn("TimeoutIdle", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutIdle);
                this.columnTimeoutLogin = new global::System.Data.DataColumn("TimeoutLogin", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutLogin);
                this.columnTimeoutPassiveWait = new global::System.Data.DataColumn("TimeoutPassiveWait", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutPassiveWait);
                this.columnFTPSVerifyClient = new global::System.Data.DataColumn("FTPSVerifyClient", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPSVerifyClient);
                this.columnAnonymousMaxConnections = new global::System.Data.DataColumn("AnonymousMaxConnections", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnonymousMaxConnections);
                this.columnDefaultCulture = new global::System.Data.DataColumn("DefaultCulture", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultCulture);
                this.columnFTPEnabled = new global::System.Data.DataColumn("FTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPEnabled);
                this.columnFTPSEnabled = new global::System.Data.DataColumn("FTPSEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPSEnabled);
                this.columnSFTPEnabled = new global::System.Data.DataColumn("SFTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSFTPEnabled);
                this.columnPortSFTP = new global::System.Data.DataColumn("PortSFTP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortSFTP);
                this.columnSSLCertificate = new global::System.Data.DataColumn("SSLCertificate", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSLCertificate);
                this.columnSSLCertificatePassword = new global::System.Data.DataColumn("SSLCertificatePassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSLCertificatePassword);
                this.columnAnonymousUserID = new global::System.Data.DataColumn("AnonymousUserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnonymousUserID);
                this.columnFTPSImplicitEnabled = new global::System.Data.DataColumn("FTPSImplicitEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTPSImplicitEnabled);
                this.columnAnonymousEnabled = new global::System.Data.DataColumn("AnonymousEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnonymousEnabled);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnDefaultHomeDirID = new global::System.Data.DataColumn("DefaultHomeDirID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultHomeDirID);
                this.columnPASVPortMin = new global::System.Data.DataColumn("PASVPortMin", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPASVPortMin);
                this.columnPASVPortMax = new global::System.Data.DataColumn("PASVPortMax", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPASVPortMax);
                this.columnPASVIP = new global::System.Data.DataColumn("PASVIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPASVIP);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnListingFormatID = new global::System.Data.DataColumn("ListingFormatID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnListingFormatID);
                this.columnEncoding = new global::System.Data.DataColumn("Encoding", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEncoding);
                this.columnSSHKeyPairRSA = new global::System.Data.DataColumn("SSHKeyPairRSA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHKeyPairRSA);
                this.columnSSHKeyPairDSA = new global::System.Data.DataColumn("SSHKeyPairDSA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHKeyPairDSA);
                this.columnSSHCipher = new global::System.Data.DataColumn("SSHCipher", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHCipher);
                this.columnSSHCompression = new global::System.Data.DataColumn("SSHCompression", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHCompression);
                this.columnSSHMAC = new global::System.Data.DataColumn("SSHMAC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHMAC);
                this.columnSSHKeyAlgorithm = new global::System.Data.DataColumn("SSHKeyAlgorithm", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHKeyAlgorithm);
                this.columnSSLCipherSuites = new global::System.Data.DataColumn("SSLCipherSuites", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSLCipherSuites);
                this.columnSSHAuthTypes = new global::System.Data.DataColumn("SSHAuthTypes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHAuthTypes);
                this.columnSSHKeyExchange = new global::System.Data.DataColumn("SSHKeyExchange", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHKeyExchange);
                this.columnIPFilterID = new global::System.Data.DataColumn("IPFilterID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPFilterID);
                this.columnSCPEnabled = new global::System.Data.DataColumn("SCPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCPEnabled);
                this.columnHomeDirIsRoot = new global::System.Data.DataColumn("HomeDirIsRoot", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHomeDirIsRoot);
                this.columnAutoBanTriggerCount = new global::System.Data.DataColumn("AutoBanTriggerCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoBanTriggerCount);
                this.columnAutoBanTriggerPeriod = new global::System.Data.DataColumn("AutoBanTriggerPeriod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoBanTriggerPeriod);
                this.columnAutoBanDuration = new global::System.Data.DataColumn("AutoBanDuration", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoBanDuration);
                this.columnSSHTerminalEnabled = new global::System.Data.DataColumn("SSHTerminalEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHTerminalEnabled);
                this.columnHTTPEnabled = new global::System.Data.DataColumn("HTTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPEnabled);
                this.columnPortHTTP = new global::System.Data.DataColumn("PortHTTP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortHTTP);
                this.columnHTTPSEnabled = new global::System.Data.DataColumn("HTTPSEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPSEnabled);
                this.columnPortHTTPS = new global::System.Data.DataColumn("PortHTTPS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPortHTTPS);
                this.columnTimeoutHTTP = new global::System.Data.DataColumn("TimeoutHTTP", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeoutHTTP);
                this.columnMaxConnectionsHTTP = new global::System.Data.DataColumn("MaxConnectionsHTTP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxConnectionsHTTP);
                this.columnHideProductVersion = new global::System.Data.DataColumn("HideProductVersion", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHideProductVersion);
                this.columnAnonymousHTTPEnabled = new global::System.Data.DataColumn("AnonymousHTTPEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnonymousHTTPEnabled);
                this.columnEnableAllMimeTypes = new global::System.Data.DataColumn("EnableAllMimeTypes", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnableAllMimeTypes);
                this.columnDefaultDomain = new global::System.Data.DataColumn("DefaultDomain", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultDomain);
                this.columnBackslashPathSep = new global::System.Data.DataColumn("BackslashPathSep", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBackslashPathSep);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnHTMLListingTemplate = new global::System.Data.DataColumn("HTMLListingTemplate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTMLListingTemplate);
                this.columnArchiveNavEnabled = new global::System.Data.DataColumn("ArchiveNavEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArchiveNavEnabled);
                this.columnArchiveNavSuffix = new global::System.Data.DataColumn("ArchiveNavSuffix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArchiveNavSuffix);
                this.columnHTMLErrorTemplate = new global::System.Data.DataColumn("HTMLErrorTemplate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTMLErrorTemplate);
                this.columnJSSEnabled = new global::System.Data.DataColumn("JSSEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJSSEnabled);
                this.columnSharingEnabled = new global::System.Data.DataColumn("SharingEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSharingEnabled);
                this.columnSSHForwardingEnabled = new global::System.Data.DataColumn("SSHForwardingEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSSHForwardingEnabled);
                this.columnRedirectPassiveIPSecureOnly = new global::System.Data.DataColumn("RedirectPassiveIPSecureOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRedirectPassiveIPSecureOnly);
                this.columnExternalHostname = new global::System.Data.DataColumn("ExternalHostname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExternalHostname);
                this.columnHTTPBasicAuth = new global::System.Data.DataColumn("HTTPBasicAuth", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHTTPBasicAuth);
                this.columnFilenameFilter = new global::System.Data.DataColumn("FilenameFilter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilenameFilter);
                this.columnMinimumSSLVersion = new global::System.Data.DataColumn("MinimumSSLVersion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumSSLVersion);
                this.columnMaxConnectionsPerUser = new global::System.Data.DataColumn("MaxConnectionsPerUser", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxConnectionsPerUser);
                this.columnPermissions = new global::System.Data.DataColumn("Permissions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPermissions);
                this.columnShowHiddenFiles = new global::System.Data.DataColumn("ShowHiddenFiles", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowHiddenFiles);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSiteID}, true));
                this.columnSiteID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
                this.columnFTPSVerifyClient.DefaultValue = ((bool)(false));
                this.columnFTPEnabled.DefaultValue = ((bool)(false));
                this.columnFTPSEnabled.DefaultValue = ((bool)(false));
                this.columnSFTPEnabled.DefaultValue = ((bool)(false));
                this.columnFTPSImplicitEnabled.DefaultValue = ((bool)(false));
                this.columnAnonymousEnabled.DefaultValue = ((bool)(false));
                this.columnSystem.DefaultValue = ((bool)(false));
                this.columnSCPEnabled.DefaultValue = ((bool)(false));
                this.columnHomeDirIsRoot.DefaultValue = ((bool)(false));
                this.columnSSHTerminalEnabled.DefaultValue = ((bool)(false));
                this.columnHTTPEnabled.DefaultValue = ((bool)(false));
                this.columnHTTPSEnabled.DefaultValue = ((bool)(false));
                this.columnHideProductVersion.DefaultValue = ((bool)(false));
                this.columnAnonymousHTTPEnabled.DefaultValue = ((bool)(false));
                this.columnEnableAllMimeTypes.DefaultValue = ((bool)(false));
                this.columnBackslashPathSep.DefaultValue = ((bool)(false));
                this.columnArchiveNavEnabled.DefaultValue = ((bool)(false));
                this.columnJSSEnabled.DefaultValue = ((bool)(false));
                this.columnSharingEnabled.DefaultValue = ((bool)(false));
                this.columnSSHForwardingEnabled.DefaultValue = ((bool)(false));
                this.columnRedirectPassiveIPSecureOnly.DefaultValue = ((bool)(false));
                this.columnHTTPBasicAuth.DefaultValue = ((bool)(false));
                this.columnShowHiddenFiles.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SiteRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SiteRow);
            }
        }

        public partial class SiteRow : global::System.Data.DataRow {

            private SiteDataTable siteTable;

            internal SiteRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.siteTable = ((SiteDataTable)(this.Table));
            }

            public global::System.Guid SiteID {
                get {
                    return ((global::System.Guid)(this[this.siteTable.SiteIDColumn]));
                }
                set {
                    this[this.siteTable.SiteIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.siteTable.NameColumn]));
                }
                set {
                    this[this.siteTable.NameColumn] = value;
                }
            }

            public bool Enabled {
                get {
                    return ((bool)(this[this.siteTable.EnabledColumn]));
                }
                set {
                    this[this.siteTable.EnabledColumn] = value;
                }
            }

            public int PortFTP {
                get {
                    return ((int)(this[this.siteTable.PortFTPColumn]));
                }
                set {
                    this[this.siteTable.PortFTPColumn] = value;
                }
            }

            public int PortFTPSImplicit {
                get {
                    return ((int)(this[this.siteTable.PortFTPSImplicitColumn]));
                }
                set {
                    this[this.siteTable.PortFTPSImplicitColumn] = value;
                }
            }

            public string WelcomeMessage {
                get {
                    try {
                        return ((string)(this[this.siteTable.WelcomeMessageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'WelcomeMessage' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.WelcomeMessageColumn] = value;
                }
            }

            public int MaxConnections {
                get {
                    try {
                        return ((int)(this[this.siteTable.MaxConnectionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MaxConnections' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.MaxConnectionsColumn] = value;
                }
            }

            public int MaxLoginAttempts {
                get {
                    try {
                        return ((int)(this[this.siteTable.MaxLoginAttemptsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MaxLoginAttempts' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.MaxLoginAttemptsColumn] = value;
                }
            }

            public int TimeoutStalled {
                get {
                    try {
                        return ((int)(this[this.siteTable.TimeoutStalledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'TimeoutStalled' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.TimeoutStalledColumn] = value;
                }
            }

            public int TimeoutIdle {
                get {
                    try {
                        return ((int)(this[this.siteTable.TimeoutIdleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'TimeoutIdle' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.TimeoutIdleColumn] = value;
                }
            }

            public int TimeoutLogin {
                get {
                    try {
                        return ((int)(this[this.siteTable.TimeoutLoginColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'TimeoutLogin' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.TimeoutLoginColumn] = value;
                }
            }

            public int TimeoutPassiveWait {
                get {
                    return ((int)(this[this.siteTable.TimeoutPassiveWaitColumn]));
                }
                set {
                    this[this.siteTable.TimeoutPassiveWaitColumn] = value;
                }
            }

            public bool FTPSVerifyClient {
                get {
                    return ((bool)(this[this.siteTable.FTPSVerifyClientColumn]));
                }
                set {
                    this[this.siteTable.FTPSVerifyClientColumn] = value;
                }
            }

            public int AnonymousMaxConnections {
                get {
                    return ((int)(this[this.siteTable.AnonymousMaxConnectionsColumn]));
                }
                set {
                    this[this.siteTable.AnonymousMaxConnectionsColumn] = value;
                }
            }

            public string DefaultCulture {
                get {
                    try {
                        return ((string)(this[this.siteTable.DefaultCultureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DefaultCulture' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.DefaultCultureColumn] = value;
                }
            }

            public bool FTPEnabled {
                get {
                    return ((bool)(this[this.siteTable.FTPEnabledColumn]));
                }
                set {
                    this[this.siteTable.FTPEnabledColumn] = value;
                }
            }

            public bool FTPSEnabled {
                get {
                    return ((bool)(this[this.siteTable.FTPSEnabledColumn]));
                }
                set {
                    this[this.siteTable.FTPSEnabledColumn] = value;
                }
            }

            public bool SFTPEnabled {
                get {
                    return ((bool)(this[this.siteTable.SFTPEnabledColumn]));
                }
                set {
                    this[this.siteTable.SFTPEnabledColumn] = value;
                }
            }

            public int PortSFTP {
                get {
                    return ((int)(this[this.siteTable.PortSFTPColumn]));
                }
                set {
                    this[this.siteTable.PortSFTPColumn] = value;
                }
            }

            public byte[] SSLCertificate {
                get {
                    try {
                        return ((byte[])(this[this.siteTable.SSLCertificateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSLCertificate' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.SSLCertificateColumn] = value;
                }
            }

            public string SSLCertificatePassword {
                get {
                    try {
                        return ((string)(this[this.siteTable.SSLCertificatePasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSLCertificatePassword' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.SSLCertificatePasswordColumn] = value;
                }
            }

            public global::System.Guid AnonymousUserID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.siteTable.AnonymousUserIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'AnonymousUserID' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.AnonymousUserIDColumn] = value;
                }
            }

            public bool FTPSImplicitEnabled {
                get {
                    return ((bool)(this[this.siteTable.FTPSImplicitEnabledColumn]));
                }
                set {
                    this[this.siteTable.FTPSImplicitEnabledColumn] = value;
                }
            }

            public bool AnonymousEnabled {
                get {
                    return ((bool)(this[this.siteTable.AnonymousEnabledColumn]));
                }
                set {
                    this[this.siteTable.AnonymousEnabledColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.siteTable.CreatedTimeColumn]));
                }
                set {
                    this[this.siteTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.siteTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.siteTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid DefaultHomeDirID {
                get {
                    return ((global::System.Guid)(this[this.siteTable.DefaultHomeDirIDColumn]));
                }
                set {
                    this[this.siteTable.DefaultHomeDirIDColumn] = value;
                }
            }

            public int PASVPortMin {
                get {
                    return ((int)(this[this.siteTable.PASVPortMinColumn]));
                }
                set {
                    this[this.siteTable.PASVPortMinColumn] = value;
                }
            }

            public int PASVPortMax {
                get {
                    return ((int)(this[this.siteTable.PASVPortMaxColumn]));
                }
                set {
                    this[this.siteTable.PASVPortMaxColumn] = value;
                }
            }

            public string PASVIP {
                get {
                    try {
                        return ((string)(this[this.siteTable.PASVIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'PASVIP' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.PASVIPColumn] = value;
                }
            }

            public bool System {
                get {
                    return ((bool)(this[this.siteTable.SystemColumn]));
                }
                set {
                    this[this.siteTable.SystemColumn] = value;
                }
            }

            public string ListingFormatID {
                get {
                    return ((string)(this[this.siteTable.ListingFormatIDColumn]));
                }
                set {
                    this[this.siteTable.ListingFormatIDColumn] = value;
                }
            }

            public string Encoding {
                get {
                    return ((string)(this[this.siteTable.EncodingColumn]));
                }
                set {
                    this[this.siteTable.EncodingColumn] = value;
                }
            }

            public byte[] SSHKeyPairRSA {
                get {
                    try {
                        return ((byte[])(this[this.siteTable.SSHKeyPairRSAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSHKeyPairRSA' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.SSHKeyPairRSAColumn] = value;
                }
            }

            public byte[] SSHKeyPairDSA {
                get {
                    try {
                        return ((byte[])(this[this.siteTable.SSHKeyPairDSAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'SSHKeyPairDSA' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.SSHKeyPairDSAColumn] = value;
                }
            }

            public int SSHCipher {
                get {
                    return ((int)(this[this.siteTable.SSHCipherColumn]));
                }
                set {
                    this[this.siteTable.SSHCipherColumn] = value;
                }
            }

            public int SSHCompression {
                get {
                    return ((int)(this[this.siteTable.SSHCompressionColumn]));
                }
                set {
                    this[this.siteTable.SSHCompressionColumn] = value;
                }
            }

            public int SSHMAC {
                get {
                    return ((int)(this[this.siteTable.SSHMACColumn]));
                }
                set {
                    this[this.siteTable.SSHMACColumn] = value;
                }
            }

            public int SSHKeyAlgorithm {
                get {
                    return ((int)(this[this.siteTable.SSHKeyAlgorithmColumn]));
                }
                set {
                    this[this.siteTable.SSHKeyAlgorithmColumn] = value;
                }
            }

            public int SSLCipherSuites {
                get {
                    return ((int)(this[this.siteTable.SSLCipherSuitesColumn]));
                }
                set {
                    this[this.siteTable.SSLCipherSuitesColumn] = value;
                }
            }

            public int SSHAuthTypes {
                get {
                    return ((int)(this[this.siteTable.SSHAuthTypesColumn]));
                }
                set {
                    this[this.siteTable.SSHAuthTypesColumn] = value;
                }
            }

            public int SSHKeyExchange {
                get {
                    return ((int)(this[this.siteTable.SSHKeyExchangeColumn]));
                }
                set {
                    this[this.siteTable.SSHKeyExchangeColumn] = value;
                }
            }

            public global::System.Guid IPFilterID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.siteTable.IPFilterIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'IPFilterID' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.IPFilterIDColumn] = value;
                }
            }

            public bool SCPEnabled {
                get {
                    return ((bool)(this[this.siteTable.SCPEnabledColumn]));
                }
                set {
                    this[this.siteTable.SCPEnabledColumn] = value;
                }
            }

            public bool HomeDirIsRoot {
                get {
                    return ((bool)(this[this.siteTable.HomeDirIsRootColumn]));
                }
                set {
                    this[this.siteTable.HomeDirIsRootColumn] = value;
                }
            }

            public int AutoBanTriggerCount {
                get {
                    return ((int)(this[this.siteTable.AutoBanTriggerCountColumn]));
                }
                set {
                    this[this.siteTable.AutoBanTriggerCountColumn] = value;
                }
            }

            public int AutoBanTriggerPeriod {
                get {
                    return ((int)(this[this.siteTable.AutoBanTriggerPeriodColumn]));
                }
                set {
                    this[this.siteTable.AutoBanTriggerPeriodColumn] = value;
                }
            }

            public int AutoBanDuration {
                get {
                    return ((int)(this[this.siteTable.AutoBanDurationColumn]));
                }
                set {
                    this[this.siteTable.AutoBanDurationColumn] = value;
                }
            }

            public bool SSHTerminalEnabled {
                get {
                    return ((bool)(this[this.siteTable.SSHTerminalEnabledColumn]));
                }
                set {
                    this[this.siteTable.SSHTerminalEnabledColumn] = value;
                }
            }

            public bool HTTPEnabled {
                get {
                    return ((bool)(this[this.siteTable.HTTPEnabledColumn]));
                }
                set {
                    this[this.siteTable.HTTPEnabledColumn] = value;
                }
            }

            public int PortHTTP {
                get {
                    return ((int)(this[this.siteTable.PortHTTPColumn]));
                }
                set {
                    this[this.siteTable.PortHTTPColumn] = value;
                }
            }

            public bool HTTPSEnabled {
                get {
                    return ((bool)(this[this.siteTable.HTTPSEnabledColumn]));
                }
                set {
                    this[this.siteTable.HTTPSEnabledColumn] = value;
                }
            }

            public int PortHTTPS {
                get {
                    return ((int)(this[this.siteTable.PortHTTPSColumn]));
                }
                set {
                    this[this.siteTable.PortHTTPSColumn] = value;
                }
            }

            public long TimeoutHTTP {
                get {
                    return ((long)(this[this.siteTable.TimeoutHTTPColumn]));
                }
                set {
                    this[this.siteTable.TimeoutHTTPColumn] = value;
                }
            }

            public int MaxConnectionsHTTP {
                get {
                    return ((int)(this[this.siteTable.MaxConnectionsHTTPColumn]));
                }
                set {
                    this[this.siteTable.MaxConnectionsHTTPColumn] = value;
                }
            }

            public bool HideProductVersion {
                get {
                    return ((bool)(this[this.siteTable.HideProductVersionColumn]));
                }
                set {
                    this[this.siteTable.HideProductVersionColumn] = value;
                }
            }

            public bool AnonymousHTTPEnabled {
                get {
                    return ((bool)(this[this.siteTable.AnonymousHTTPEnabledColumn]));
                }
                set {
                    this[this.siteTable.AnonymousHTTPEnabledColumn] = value;
                }
            }

            public bool EnableAllMimeTypes {
                get {
                    return ((bool)(this[this.siteTable.EnableAllMimeTypesColumn]));
                }
                set {
                    this[this.siteTable.EnableAllMimeTypesColumn] = value;
                }
            }

            public string DefaultDomain {
                get {
                    try {
                        return ((string)(this[this.siteTable.DefaultDomainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'DefaultDomain' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.DefaultDomainColumn] = value;
                }
            }

            public bool BackslashPathSep {
                get {
                    return ((bool)(this[this.siteTable.BackslashPathSepColumn]));
                }
                set {
                    this[this.siteTable.BackslashPathSepColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    return ((global::System.Guid)(this[this.siteTable.ChangeSetIDColumn]));
                }
                set {
                    this[this.siteTable.ChangeSetIDColumn] = value;
                }
            }

            public string HTMLListingTemplate {
                get {
                    return ((string)(this[this.siteTable.HTMLListingTemplateColumn]));
                }
                set {
                    this[this.siteTable.HTMLListingTemplateColumn] = value;
                }
            }

            public bool ArchiveNavEnabled {
                get {
                    return ((bool)(this[this.siteTable.ArchiveNavEnabledColumn]));
                }
                set {
                    this[this.siteTable.ArchiveNavEnabledColumn] = value;
                }
            }

            public string ArchiveNavSuffix {
                get {
                    return ((string)(this[this.siteTable.ArchiveNavSuffixColumn]));
                }
                set {
                    this[this.siteTable.ArchiveNavSuffixColumn] = value;
                }
            }

            public string HTMLErrorTemplate {
                get {
                    return ((string)(this[this.siteTable.HTMLErrorTemplateColumn]));
                }
                set {
                    this[this.siteTable.HTMLErrorTemplateColumn] = value;
                }
            }

            public bool JSSEnabled {
                get {
                    return ((bool)(this[this.siteTable.JSSEnabledColumn]));
                }
                set {
                    this[this.siteTable.JSSEnabledColumn] = value;
                }
            }

            public bool SharingEnabled {
                get {
                    return ((bool)(this[this.siteTable.SharingEnabledColumn]));
                }
                set {
                    this[this.siteTable.SharingEnabledColumn] = value;
                }
            }

            public bool SSHForwardingEnabled {
                get {
                    return ((bool)(this[this.siteTable.SSHForwardingEnabledColumn]));
                }
                set {
                    this[this.siteTable.SSHForwardingEnabledColumn] = value;
                }
            }

            public bool RedirectPassiveIPSecureOnly {
                get {
                    return ((bool)(this[this.siteTable.RedirectPassiveIPSecureOnlyColumn]));
                }
                set {
                    this[this.siteTable.RedirectPassiveIPSecureOnlyColumn] = value;
                }
            }

            public string ExternalHostname {
                get {
                    try {
                        return ((string)(this[this.siteTable.ExternalHostnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ExternalHostname' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.ExternalHostnameColumn] = value;
                }
            }

            public bool HTTPBasicAuth {
                get {
                    return ((bool)(this[this.siteTable.HTTPBasicAuthColumn]));
                }
                set {
                    this[this.siteTable.HTTPBasicAuthColumn] = value;
                }
            }

            public string FilenameFilter {
                get {
                    try {
                        return ((string)(this[this.siteTable.FilenameFilterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'FilenameFilter' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.FilenameFilterColumn] = value;
                }
            }

            public int MinimumSSLVersion {
                get {
                    return ((int)(this[this.siteTable.MinimumSSLVersionColumn]));
                }
                set {
                    this[this.siteTable.MinimumSSLVersionColumn] = value;
                }
            }

            public int MaxConnectionsPerUser {
                get {
                    try {
                        return ((int)(this[this.siteTable.MaxConnectionsPerUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'MaxConnectionsPerUser' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.MaxConnectionsPerUserColumn] = value;
                }
            }

            public string Permissions {
                get {
                    try {
                        return ((string)(this[this.siteTable.PermissionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Permissions' in table 'Site' is DBNull.", e);
                    }
                }
                set {
                    this[this.siteTable.PermissionsColumn] = value;
                }
            }

            public bool ShowHiddenFiles {
                get {
                    return ((bool)(this[this.siteTable.ShowHiddenFilesColumn]));
                }
                set {
                    this[this.siteTable.ShowHiddenFilesColumn] = value;
                }
            }

            public bool IsWelcomeMessageNull() {
                return this.IsNull(this.siteTable.WelcomeMessageColumn);
            }

            public void SetWelcomeMessageNull() {
                this[this.siteTable.WelcomeMessageColumn] = global::System.Convert.DBNull;
            }

            public bool IsMaxConnectionsNull() {
                return this.IsNull(this.siteTable.MaxConnectionsColumn);
            }

            public bool IsMaxLoginAttemptsNull() {
                return this.IsNull(this.siteTable.MaxLoginAttemptsColumn);
            }

            public bool IsTimeoutStalledNull() {
                return this.IsNull(this.siteTable.TimeoutStalledColumn);
            }

            public bool IsTimeoutIdleNull() {
                return this.IsNull(this.siteTable.TimeoutIdleColumn);
            }

            public bool IsTimeoutLoginNull() {
                return this.IsNull(this.siteTable.TimeoutLoginColumn);
            }

            public bool IsDefaultCultureNull() {
                return this.IsNull(this.siteTable.DefaultCultureColumn);
            }

            public bool IsSSLCertificateNull() {
                return this.IsNull(this.siteTable.SSLCertificateColumn);
            }

            public void SetSSLCertificateNull() {
                this[this.siteTable.SSLCertificateColumn] = global::System.Convert.DBNull;
            }

            public bool IsSSLCertificatePasswordNull() {
                return this.IsNull(this.siteTable.SSLCertificatePasswordColumn);
            }

            public bool IsAnonymousUserIDNull() {
                return this.IsNull(this.siteTable.AnonymousUserIDColumn);
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.siteTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.siteTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public void SetSSHKeyPairRSANull() {
                this[this.siteTable.SSHKeyPairRSAColumn] = global::System.Convert.DBNull;
            }

            public void SetSSHKeyPairDSANull() {
                this[this.siteTable.SSHKeyPairDSAColumn] = global::System.Convert.DBNull;
            }

            public bool IsSSHAuthTypesNull() {
                return this.IsNull(this.siteTable.SSHAuthTypesColumn);
            }

            public bool IsIPFilterIDNull() {
                return this.IsNull(this.siteTable.IPFilterIDColumn);
            }

            public bool IsDefaultDomainNull() {
                return this.IsNull(this.siteTable.DefaultDomainColumn);
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.siteTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.siteTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsFilenameFilterNull() {
                return this.IsNull(this.siteTable.FilenameFilterColumn);
            }

            public bool IsMaxConnectionsPerUserNull() {
                return this.IsNull(this.siteTable.MaxConnectionsPerUserColumn);
            }

            public bool IsPermissionsNull() {
                return this.IsNull(this.siteTable.PermissionsColumn);
            }

            public void SetPermissionsNull() {
                this[this.siteTable.PermissionsColumn] = global::System.Convert.DBNull;
            }

            public ServerSiteRow[] GetServerSiteRows() {
                if ((this.Table.ChildRelations["FK_Site_ServerSite"] == null)) {
                    return new ServerSiteRow[0];
                }
                else {
                    return ((ServerSiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Site_ServerSite"])));
                }
            }

            public SiteUserRow[] GetSiteUserRows() {
                if ((this.Table.ChildRelations["FK_Site_SiteUser"] == null)) {
                    return new SiteUserRow[0];
                }
                else {
                    return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Site_SiteUser"])));
                }
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Site"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_Site"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Site"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Site"]);
                }
            }

            public IPFilterRow IPFilterRow {
                get {
                    return ((IPFilterRow)(this.GetParentRow(this.Table.ParentRelations["Site_IPFilter"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Site_IPFilter"]);
                }
            }
        }

        public partial class NodeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnNodeID;
            private global::System.Data.DataColumn columnParentNodeID;
            private global::System.Data.DataColumn columnNodeTypeID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnConfiguration;
            private global::System.Data.DataColumn columnSystem;
            private global::System.Data.DataColumn columnHidden;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnPermissions;
            private global::System.Data.DataColumn columnOwnerID;
            private global::System.Data.DataColumn columnGroupID;
            private global::System.Data.DataColumn columnChangeSetID;

            public NodeDataTable() {
                this.TableName = "Node";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal NodeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn NodeIDColumn {
                get {
                    return this.columnNodeID;
                }
            }

            public global::System.Data.DataColumn ParentNodeIDColumn {
                get {
                    return this.columnParentNodeID;
                }
            }

            public global::System.Data.DataColumn NodeTypeIDColumn {
                get {
                    return this.columnNodeTypeID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn ConfigurationColumn {
                get {
                    return this.columnConfiguration;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            public global::System.Data.DataColumn HiddenColumn {
                get {
                    return this.columnHidden;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn PermissionsColumn {
                get {
                    return this.columnPermissions;
                }
            }

            public global::System.Data.DataColumn OwnerIDColumn {
                get {
                    return this.columnOwnerID;
                }
            }

            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NodeRow this[int index] {
                get {
                    return ((NodeRow)(this.Rows[index]));
                }
            }

            public NodeRow NewNodeRow() {
                return ((NodeRow)(this.NewRow()));
            }

            public void AddNodeRow(NodeRow row) {
                this.Rows.Add(row);
            }

            public NodeRow FindByNodeID(global::System.Guid NodeID) {
                return ((NodeRow)(this.Rows.Find(new object[] {
                            NodeID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                NodeDataTable cln = ((NodeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new NodeDataTable();
            }

            internal void InitVars() {
                this.columnNodeID = base.Columns["NodeID"];
                this.columnParentNodeID = base.Columns["ParentNodeID"];
                this.columnNodeTypeID = base.Columns["NodeTypeID"];
                this.columnName = base.Columns["Name"];
                this.columnConfiguration = base.Columns["Configuration"];
                this.columnSystem = base.Columns["System"];
                this.columnHidden = base.Columns["Hidden"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnPermissions = base.Columns["Permissions"];
                this.columnOwnerID = base.Columns["OwnerID"];
                this.columnGroupID = base.Columns["GroupID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnNodeID = new global::System.Data.DataColumn("NodeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeID);
                this.columnParentNodeID = new global::System.Data.DataColumn("ParentNodeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentNodeID);
                this.columnNodeTypeID = new global::System.Data.DataColumn("NodeTypeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeTypeID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnConfiguration = new global::System.Data.DataColumn("Configuration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfiguration);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnHidden = new global::System.Data.DataColumn("Hidden", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHidden);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnPermissions = new global::System.Data.DataColumn("Permissions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPermissions);
                this.columnOwnerID = new global::System.Data.DataColumn("OwnerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOwnerID);
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnNodeID}, true));
                this.columnNodeID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
                this.columnHidden.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NodeRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(NodeRow);
            }
        }

        public partial class NodeRow : global::System.Data.DataRow {

            private NodeDataTable nodeTable;

            internal NodeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.nodeTable = ((NodeDataTable)(this.Table));
            }

            public global::System.Guid NodeID {
                get {
                    return ((global::System.Guid)(this[this.nodeTable.NodeIDColumn]));
                }
                set {
                    this[this.nodeTable.NodeIDColumn] = value;
                }
            }

            public global::System.Guid ParentNodeID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.nodeTable.ParentNodeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ParentNodeID' in table 'Node' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTable.ParentNodeIDColumn] = value;
                }
            }

            public global::System.Guid NodeTypeID {
                get {
                    return ((global::System.Guid)(this[this.nodeTable.NodeTypeIDColumn]));
                }
                set {
                    this[this.nodeTable.NodeTypeIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.nodeTable.NameColumn]));
                }
                set {
                    this[this.nodeTable.NameColumn] = value;
                }
            }

            public string Configuration {
                get {
                    try {
                        return ((string)(this[this.nodeTable.ConfigurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Configuration' in table 'Node' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTable.ConfigurationColumn] = value;
                }
            }

            public bool System {
                get {
                    return ((bool)(this[this.nodeTable.SystemColumn]));
                }
                set {
                    this[this.nodeTable.SystemColumn] = value;
                }
            }

            public bool Hidden {
                get {
                    return ((bool)(this[this.nodeTable.HiddenColumn]));
                }
                set {
                    this[this.nodeTable.HiddenColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.nodeTable.CreatedTimeColumn]));
                }
                set {
                    this[this.nodeTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.nodeTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.nodeTable.ModifiedTimeColumn] = value;
                }
            }

            public string Permissions {
                get {
                    try {
                        return ((string)(this[this.nodeTable.PermissionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Permissions' in table 'Node' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTable.PermissionsColumn] = value;
                }
            }

            public global::System.Guid OwnerID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.nodeTable.OwnerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'OwnerID' in table 'Node' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTable.OwnerIDColumn] = value;
                }
            }

            public global::System.Guid GroupID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.nodeTable.GroupIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'GroupID' in table 'Node' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTable.GroupIDColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.nodeTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Node' is DBNull.", e);
                    }
                }
                set {
                    this[this.nodeTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsParentNodeIDNull() {
                return this.IsNull(this.nodeTable.ParentNodeIDColumn);
            }

            public bool IsConfigurationNull() {
                return this.IsNull(this.nodeTable.ConfigurationColumn);
            }

            public void SetConfigurationNull() {
                this[this.nodeTable.ConfigurationColumn] = global::System.Convert.DBNull;
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.nodeTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.nodeTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsPermissionsNull() {
                return this.IsNull(this.nodeTable.PermissionsColumn);
            }

            public void SetPermissionsNull() {
                this[this.nodeTable.PermissionsColumn] = global::System.Convert.DBNull;
            }

            public bool IsOwnerIDNull() {
                return this.IsNull(this.nodeTable.OwnerIDColumn);
            }

            public void SetOwnerIDNull() {
                this[this.nodeTable.OwnerIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsGroupIDNull() {
                return this.IsNull(this.nodeTable.GroupIDColumn);
            }

            public void SetGroupIDNull() {
                this[this.nodeTable.GroupIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.nodeTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.nodeTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public SiteUserRow[] GetSiteUserRows() {
                if ((this.Table.ChildRelations["SiteUser_Node"] == null)) {
                    return new SiteUserRow[0];
                }
                else {
                    return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["SiteUser_Node"])));
                }
            }

            public GroupRow GroupRow {
                get {
                    return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["Node_Group"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Node_Group"]);
                }
            }

            public NodeTypeRow NodeTypeRow {
                get {
                    return ((NodeTypeRow)(this.GetParentRow(this.Table.ParentRelations["NodeType_Node"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["NodeType_Node"]);
                }
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["Node_User"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Node_User"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Node"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Node"]);
                }
            }
        }

        public partial class VersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnMajor;
            private global::System.Data.DataColumn columnMiddle;
            private global::System.Data.DataColumn columnMinor;
            private global::System.Data.DataColumn columnEdition;

            public VersionDataTable() {
                this.TableName = "Version";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal VersionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn MajorColumn {
                get {
                    return this.columnMajor;
                }
            }

            public global::System.Data.DataColumn MiddleColumn {
                get {
                    return this.columnMiddle;
                }
            }

            public global::System.Data.DataColumn MinorColumn {
                get {
                    return this.columnMinor;
                }
            }

            public global::System.Data.DataColumn EditionColumn {
                get {
                    return this.columnEdition;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public VersionRow this[int index] {
                get {
                    return ((VersionRow)(this.Rows[index]));
                }
            }

            public VersionRow NewVersionRow() {
                return ((VersionRow)(this.NewRow()));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                VersionDataTable cln = ((VersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new VersionDataTable();
            }

            internal void InitVars() {
                this.columnMajor = base.Columns["Major"];
                this.columnMiddle = base.Columns["Middle"];
                this.columnMinor = base.Columns["Minor"];
                this.columnEdition = base.Columns["Edition"];
            }

            private void InitClass() {
                this.columnMajor = new global::System.Data.DataColumn("Major", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMiddle = new global::System.Data.DataColumn("Middle", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMiddle);
                this.columnMinor = new global::System.Data.DataColumn("Minor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinor);
                this.columnEdition = new global::System.Data.DataColumn("Edition", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEdition);
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VersionRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(VersionRow);
            }
        }

        public partial class VersionRow : global::System.Data.DataRow {

            private VersionDataTable versionTable;

            internal VersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.versionTable = ((VersionDataTable)(this.Table));
            }

            public int Major {
                get {
                    return ((int)(this[this.versionTable.MajorColumn]));
                }
                set {
                    this[this.versionTable.MajorColumn] = value;
                }
            }

            public int Middle {
                get {
                    return ((int)(this[this.versionTable.MiddleColumn]));
                }
                set {
                    this[this.versionTable.MiddleColumn] = value;
                }
            }

            public int Minor {
                get {
                    return ((int)(this[this.versionTable.MinorColumn]));
                }
                set {
                    this[this.versionTable.MinorColumn] = value;
                }
            }

            public int Edition {
                get {
                    return ((int)(this[this.versionTable.EditionColumn]));
                }
                set {
                    this[this.versionTable.EditionColumn] = value;
                }
            }
        }

        public partial class GlobalDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnGlobalID;
            private global::System.Data.DataColumn columnStorePasswords;
            private global::System.Data.DataColumn columnPasswordMinLength;
            private global::System.Data.DataColumn columnPasswordMixedCase;
            private global::System.Data.DataColumn columnPasswordDigit;
            private global::System.Data.DataColumn columnPasswordSpecial;
            private global::System.Data.DataColumn columnAllowChangePassword;
            private global::System.Data.DataColumn columnChangeSetID;

            public GlobalDataTable() {
                this.TableName = "Global";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal GlobalDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn GlobalIDColumn {
                get {
                    return this.columnGlobalID;
                }
            }

            public global::System.Data.DataColumn StorePasswordsColumn {
                get {
                    return this.columnStorePasswords;
                }
            }

            public global::System.Data.DataColumn PasswordMinLengthColumn {
                get {
                    return this.columnPasswordMinLength;
                }
            }

            public global::System.Data.DataColumn PasswordMixedCaseColumn {
                get {
                    return this.columnPasswordMixedCase;
                }
            }

            public global::System.Data.DataColumn PasswordDigitColumn {
                get {
                    return this.columnPasswordDigit;
                }
            }

            public global::System.Data.DataColumn PasswordSpecialColumn {
                get {
                    return this.columnPasswordSpecial;
                }
            }

            public global::System.Data.DataColumn AllowChangePasswordColumn {
                get {
                    return this.columnAllowChangePassword;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GlobalRow this[int index] {
                get {
                    return ((GlobalRow)(this.Rows[index]));
                }
            }

            public GlobalRow NewGlobalRow() {
                return ((GlobalRow)(this.NewRow()));
            }

            public GlobalRow FindByGlobalID(global::System.Guid GlobalID) {
                return ((GlobalRow)(this.Rows.Find(new object[] {
                            GlobalID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                GlobalDataTable cln = ((GlobalDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new GlobalDataTable();
            }

            internal void InitVars() {
                this.columnGlobalID = base.Columns["GlobalID"];
                this.columnStorePasswords = base.Columns["StorePasswords"];
                this.columnPasswordMinLength = base.Columns["PasswordMinLength"];
                this.columnPasswordMixedCase = base.Columns["PasswordMixedCase"];
                this.columnPasswordDigit = base.Columns["PasswordDigit"];
                this.columnPasswordSpecial = base.Columns["PasswordSpecial"];
                this.columnAllowChangePassword = base.Columns["AllowChangePassword"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnGlobalID = new global::System.Data.DataColumn("GlobalID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGlobalID);
                this.columnStorePasswords = new global::System.Data.DataColumn("StorePasswords", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStorePasswords);
                this.columnPasswordMinLength = new global::System.Data.DataColumn("PasswordMinLength", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordMinLength);
                this.columnPasswordMixedCase = new global::System.Data.DataColumn("PasswordMixedCase", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordMixedCase);
                this.columnPasswordDigit = new global::System.Data.DataColumn("PasswordDigit", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordDigit);
                this.columnPasswordSpecial = new global::System.Data.DataColumn("PasswordSpecial", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPasswordSpecial);
                this.columnAllowChangePassword = new global::System.Data.DataColumn("AllowChangePassword", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowChangePassword);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnGlobalID}, true));
                this.columnGlobalID.AllowDBNull = false;
                this.columnStorePasswords.DefaultValue = ((bool)(false));
                this.columnPasswordMixedCase.DefaultValue = ((bool)(false));
                this.columnPasswordDigit.DefaultValue = ((bool)(false));
                this.columnPasswordSpecial.DefaultValue = ((bool)(false));
                this.columnAllowChangePassword.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GlobalRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(GlobalRow);
            }
        }

        public partial class GlobalRow : global::System.Data.DataRow {

            private GlobalDataTable globalTable;

            internal GlobalRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.globalTable = ((GlobalDataTable)(this.Table));
            }

            public global::System.Guid GlobalID {
                get {
                    return ((global::System.Guid)(this[this.globalTable.GlobalIDColumn]));
                }
                set {
                    this[this.globalTable.GlobalIDColumn] = value;
                }
            }

            public bool StorePasswords {
                get {
                    return ((bool)(this[this.globalTable.StorePasswordsColumn]));
                }
                set {
                    this[this.globalTable.StorePasswordsColumn] = value;
                }
            }

            public short PasswordMinLength {
                get {
                    return ((short)(this[this.globalTable.PasswordMinLengthColumn]));
                }
                set {
                    this[this.globalTable.PasswordMinLengthColumn] = value;
                }
            }

            public bool PasswordMixedCase {
                get {
                    return ((bool)(this[this.globalTable.PasswordMixedCaseColumn]));
                }
                set {
                    this[this.globalTable.PasswordMixedCaseColumn] = value;
                }
            }

            public bool PasswordDigit {
                get {
                    return ((bool)(this[this.globalTable.PasswordDigitColumn]));
                }
                set {
                    this[this.globalTable.PasswordDigitColumn] = value;
                }
            }

            public bool PasswordSpecial {
                get {
                    return ((bool)(this[this.globalTable.PasswordSpecialColumn]));
                }
                set {
                    this[this.globalTable.PasswordSpecialColumn] = value;
                }
            }

            public bool AllowChangePassword {
                get {
                    return ((bool)(this[this.globalTable.AllowChangePasswordColumn]));
                }
                set {
                    this[this.globalTable.AllowChangePasswordColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.globalTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Global' is DBNull.", e);
                    }
                }
                set {
                    this[this.globalTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.globalTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.globalTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Global"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Global"]);
                }
            }
        }

        public partial class IPFilterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnIPFilterID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnIsDenyBeforeAllow;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public IPFilterDataTable() {
                this.TableName = "IPFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal IPFilterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IPFilterIDColumn {
                get {
                    return this.columnIPFilterID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn IsDenyBeforeAllowColumn {
                get {
                    return this.columnIsDenyBeforeAllow;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public IPFilterRow this[int index] {
                get {
                    return ((IPFilterRow)(this.Rows[index]));
                }
            }

            public IPFilterRow NewIPFilterRow() {
                return ((IPFilterRow)(this.NewRow()));
            }

            public void AddIPFilterRow(IPFilterRow row) {
                this.Rows.Add(row);
            }

            public IPFilterRow AddIPFilterRow(global::System.Guid IPFilterID, string Name, bool IsDenyBeforeAllow, global::System.DateTime CreatedTime, global::System.DateTime ModifiedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_IPFilter) {
                IPFilterRow rowIPFilterRow = ((IPFilterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        IPFilterID,
                        Name,
                        IsDenyBeforeAllow,
                        CreatedTime,
                        ModifiedTime,
                        null};
                if ((parentChangeSetByFK_ChangeSet_IPFilter != null)) {
                    columnValuesArray[5] = parentChangeSetByFK_ChangeSet_IPFilter[0];
                }
                rowIPFilterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIPFilterRow);
                return rowIPFilterRow;
            }

            public IPFilterRow FindByIPFilterID(global::System.Guid IPFilterID) {
                return ((IPFilterRow)(this.Rows.Find(new object[] {
                            IPFilterID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                IPFilterDataTable cln = ((IPFilterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new IPFilterDataTable();
            }

            internal void InitVars() {
                this.columnIPFilterID = base.Columns["IPFilterID"];
                this.columnName = base.Columns["Name"];
                this.columnIsDenyBeforeAllow = base.Columns["IsDenyBeforeAllow"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnIPFilterID = new global::System.Data.DataColumn("IPFilterID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPFilterID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIsDenyBeforeAllow = new global::System.Data.DataColumn("IsDenyBeforeAllow", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsDenyBeforeAllow);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIPFilterID}, true));
                this.columnIPFilterID.AllowDBNull = false;
                this.columnIsDenyBeforeAllow.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IPFilterRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(IPFilterRow);
            }
        }

        public partial class IPFilterRow : global::System.Data.DataRow {

            private IPFilterDataTable iPFilterTable;

            internal IPFilterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.iPFilterTable = ((IPFilterDataTable)(this.Table));
            }

            public global::System.Guid IPFilterID {
                get {
                    return ((global::System.Guid)(this[this.iPFilterTable.IPFilterIDColumn]));
                }
                set {
                    this[this.iPFilterTable.IPFilterIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.iPFilterTable.NameColumn]));
                }
                set {
                    this[this.iPFilterTable.NameColumn] = value;
                }
            }

            public bool IsDenyBeforeAllow {
                get {
                    return ((bool)(this[this.iPFilterTable.IsDenyBeforeAllowColumn]));
                }
                set {
                    this[this.iPFilterTable.IsDenyBeforeAllowColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.iPFilterTable.CreatedTimeColumn]));
                }
                set {
                    this[this.iPFilterTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.iPFilterTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.iPFilterTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.iPFilterTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'IPFilter' is DBNull.", e);
                    }
                }
                set {
                    this[this.iPFilterTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsIPFilterIDNull() {
                return this.IsNull(this.iPFilterTable.IPFilterIDColumn);
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.iPFilterTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.iPFilterTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.iPFilterTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.iPFilterTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_IPFilter"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_IPFilter"]);
                }
            }

            public SiteRow[] GetSiteRows() {
                if ((this.Table.ChildRelations["Site_IPFilter"] == null)) {
                    return new SiteRow[0];
                }
                else {
                    return ((SiteRow[])(base.GetChildRows(this.Table.ChildRelations["Site_IPFilter"])));
                }
            }

            public IPFilterRuleRow[] GetIPFilterRuleRows() {
                if ((this.Table.ChildRelations["IPFilter_IPFilterRule"] == null)) {
                    return new IPFilterRuleRow[0];
                }
                else {
                    return ((IPFilterRuleRow[])(base.GetChildRows(this.Table.ChildRelations["IPFilter_IPFilterRule"])));
                }
            }
        }

        public partial class IPFilterRuleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnIPFilterRuleID;
            private global::System.Data.DataColumn columnIPFilterID;
            private global::System.Data.DataColumn columnMask;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnChangeSetID;
            private global::System.Data.DataColumn columnAction;
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnSystem;

            public IPFilterRuleDataTable() {
                this.TableName = "IPFilterRule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal IPFilterRuleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn IPFilterRuleIDColumn {
                get {
                    return this.columnIPFilterRuleID;
                }
            }

            public global::System.Data.DataColumn IPFilterIDColumn {
                get {
                    return this.columnIPFilterID;
                }
            }

            public global::System.Data.DataColumn MaskColumn {
                get {
                    return this.columnMask;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            public global::System.Data.DataColumn ActionColumn {
                get {
                    return this.columnAction;
                }
            }

            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public global::System.Data.DataColumn SystemColumn {
                get {
                    return this.columnSystem;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public IPFilterRuleRow this[int index] {
                get {
                    return ((IPFilterRuleRow)(this.Rows[index]));
                }
            }

            public IPFilterRuleRow NewIPFilterRuleRow() {
                return ((IPFilterRuleRow)(this.NewRow()));
            }

            public void AddIPFilterRuleRow(IPFilterRuleRow row) {
                this.Rows.Add(row);
            }

            public IPFilterRuleRow AddIPFilterRuleRow(global::System.Guid IPFilterRuleID, IPFilterRow parentIPFilterByIPFilter_IPFilterRule, string Mask, global::System.DateTime CreatedTime, global::System.DateTime ModifiedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_IPFilterRule, int Action, UserRow parentUserByFK_User_IPFilterRule, bool System) {
                IPFilterRuleRow rowIPFilterRuleRow = ((IPFilterRuleRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        IPFilterRuleID,
                        null,
                        Mask,
                        CreatedTime,
                        ModifiedTime,
                        null,
                        Action,
                        null,
                        System};
                if ((parentIPFilterByIPFilter_IPFilterRule != null)) {
                    columnValuesArray[1] = parentIPFilterByIPFilter_IPFilterRule[0];
                }
                if ((parentChangeSetByFK_ChangeSet_IPFilterRule != null)) {
                    columnValuesArray[5] = parentChangeSetByFK_ChangeSet_IPFilterRule[0];
                }
                if ((parentUserByFK_User_IPFilterRule != null)) {
                    columnValuesArray[7] = parentUserByFK_User_IPFilterRule[0];
                }
                rowIPFilterRuleRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIPFilterRuleRow);
                return rowIPFilterRuleRow;
            }

            public IPFilterRuleRow FindByIPFilterRuleID(global::System.Guid IPFilterRuleID) {
                return ((IPFilterRuleRow)(this.Rows.Find(new object[] {
                            IPFilterRuleID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                IPFilterRuleDataTable cln = ((IPFilterRuleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new IPFilterRuleDataTable();
            }

            internal void InitVars() {
                this.columnIPFilterRuleID = base.Columns["IPFilterRuleID"];
                this.columnIPFilterID = base.Columns["IPFilterID"];
                this.columnMask = base.Columns["Mask"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnAction = base.Columns["Action"];
                this.columnUserID = base.Columns["UserID"];
                this.columnSystem = base.Columns["System"];
            }

            private void InitClass() {
                this.columnIPFilterRuleID = new global::System.Data.DataColumn("IPFilterRuleID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPFilterRuleID);
                this.columnIPFilterID = new global::System.Data.DataColumn("IPFilterID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPFilterID);
                this.columnMask = new global::System.Data.DataColumn("Mask", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMask);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnAction = new global::System.Data.DataColumn("Action", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAction);
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnIPFilterRuleID}, true));
                this.columnIPFilterRuleID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IPFilterRuleRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(IPFilterRuleRow);
            }
        }

        public partial class IPFilterRuleRow : global::System.Data.DataRow {

            private IPFilterRuleDataTable iPFilterRuleTable;

            internal IPFilterRuleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.iPFilterRuleTable = ((IPFilterRuleDataTable)(this.Table));
            }

            public global::System.Guid IPFilterRuleID {
                get {
                    return ((global::System.Guid)(this[this.iPFilterRuleTable.IPFilterRuleIDColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.IPFilterRuleIDColumn] = value;
                }
            }

            public global::System.Guid IPFilterID {
                get {
                    return ((global::System.Guid)(this[this.iPFilterRuleTable.IPFilterIDColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.IPFilterIDColumn] = value;
                }
            }

            public string Mask {
                get {
                    return ((string)(this[this.iPFilterRuleTable.MaskColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.MaskColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.iPFilterRuleTable.CreatedTimeColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.iPFilterRuleTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.ModifiedTimeColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.iPFilterRuleTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'IPFilterRule' is DBNull.", e);
                    }
                }
                set {
                    this[this.iPFilterRuleTable.ChangeSetIDColumn] = value;
                }
            }

            public int Action {
                get {
                    return ((int)(this[this.iPFilterRuleTable.ActionColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.ActionColumn] = value;
                }
            }

            public global::System.Guid UserID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.iPFilterRuleTable.UserIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'UserID' in table 'IPFilterRule' is DBNull.", e);
                    }
                }
                set {
                    this[this.iPFilterRuleTable.UserIDColumn] = value;
                }
            }

            public bool System {
                get {
                    return ((bool)(this[this.iPFilterRuleTable.SystemColumn]));
                }
                set {
                    this[this.iPFilterRuleTable.SystemColumn] = value;
                }
            }

            public bool IsIPFilterIDNull() {
                return this.IsNull(this.iPFilterRuleTable.IPFilterIDColumn);
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.iPFilterRuleTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.iPFilterRuleTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.iPFilterRuleTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.iPFilterRuleTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsUserIDNull() {
                return this.IsNull(this.iPFilterRuleTable.UserIDColumn);
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_IPFilterRule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_IPFilterRule"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_IPFilterRule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_IPFilterRule"]);
                }
            }

            public IPFilterRow IPFilterRow {
                get {
                    return ((IPFilterRow)(this.GetParentRow(this.Table.ParentRelations["IPFilter_IPFilterRule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["IPFilter_IPFilterRule"]);
                }
            }
        }

        public partial class GroupPlugInPermissionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnGroupID;
            private global::System.Data.DataColumn columnPlugInID;
            private global::System.Data.DataColumn columnChangeSetID;

            public GroupPlugInPermissionDataTable() {
                this.TableName = "GroupPlugInPermission";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal GroupPlugInPermissionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public global::System.Data.DataColumn PlugInIDColumn {
                get {
                    return this.columnPlugInID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GroupPlugInPermissionRow this[int index] {
                get {
                    return ((GroupPlugInPermissionRow)(this.Rows[index]));
                }
            }

            public GroupPlugInPermissionRow NewGroupPlugInPermissionRow() {
                return ((GroupPlugInPermissionRow)(this.NewRow()));
            }

            public GroupPlugInPermissionRow FindByGroupIDPlugInID(global::System.Guid GroupID, global::System.Guid PlugInID) {
                return ((GroupPlugInPermissionRow)(this.Rows.Find(new object[] {
                            GroupID,
                            PlugInID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                GroupPlugInPermissionDataTable cln = ((GroupPlugInPermissionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new GroupPlugInPermissionDataTable();
            }

            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnPlugInID = base.Columns["PlugInID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnGroupID = new global::System.Data.DataColumn("GroupID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnPlugInID = new global::System.Data.DataColumn("PlugInID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnGroupID,
                                this.columnPlugInID}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnPlugInID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GroupPlugInPermissionRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(GroupPlugInPermissionRow);
            }
        }

        public partial class GroupPlugInPermissionRow : global::System.Data.DataRow {

            private GroupPlugInPermissionDataTable groupPlugInPermissionTable;

            internal GroupPlugInPermissionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.groupPlugInPermissionTable = ((GroupPlugInPermissionDataTable)(this.Table));
            }

            public global::System.Guid GroupID {
                get {
                    return ((global::System.Guid)(this[this.groupPlugInPermissionTable.GroupIDColumn]));
                }
                set {
                    this[this.groupPlugInPermissionTable.GroupIDColumn] = value;
                }
            }

            public global::System.Guid PlugInID {
                get {
                    return ((global::System.Guid)(this[this.groupPlugInPermissionTable.PlugInIDColumn]));
                }
                set {
                    this[this.groupPlugInPermissionTable.PlugInIDColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.groupPlugInPermissionTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'GroupPlugInPermission' is DBNull.", e);
                    }
                }
                set {
                    this[this.groupPlugInPermissionTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsGroupIDNull() {
                return this.IsNull(this.groupPlugInPermissionTable.GroupIDColumn);
            }

            public void SetGroupIDNull() {
                this[this.groupPlugInPermissionTable.GroupIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.groupPlugInPermissionTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.groupPlugInPermissionTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public PlugInRow PlugInRow {
                get {
                    return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_GroupPlugInPermission"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_GroupPlugInPermission"]);
                }
            }

            public GroupRow GroupRow {
                get {
                    return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_Group_GroupPlugInPermission"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Group_GroupPlugInPermission"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_GroupPlugInPermission"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_GroupPlugInPermission"]);
                }
            }
        }

        public partial class UserPlugInPermissionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnPlugInID;
            private global::System.Data.DataColumn columnChangeSetID;

            public UserPlugInPermissionDataTable() {
                this.TableName = "UserPlugInPermission";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal UserPlugInPermissionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public global::System.Data.DataColumn PlugInIDColumn {
                get {
                    return this.columnPlugInID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public UserPlugInPermissionRow this[int index] {
                get {
                    return ((UserPlugInPermissionRow)(this.Rows[index]));
                }
            }

            public UserPlugInPermissionRow NewUserPlugInPermissionRow() {
                return ((UserPlugInPermissionRow)(this.NewRow()));
            }

            public UserPlugInPermissionRow FindByUserIDPlugInID(global::System.Guid UserID, global::System.Guid PlugInID) {
                return ((UserPlugInPermissionRow)(this.Rows.Find(new object[] {
                            UserID,
                            PlugInID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                UserPlugInPermissionDataTable cln = ((UserPlugInPermissionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new UserPlugInPermissionDataTable();
            }

            internal void InitVars() {
                this.columnUserID = base.Columns["UserID"];
                this.columnPlugInID = base.Columns["PlugInID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnPlugInID = new global::System.Data.DataColumn("PlugInID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnUserID,
                                this.columnPlugInID}, true));
                this.columnUserID.AllowDBNull = false;
                this.columnPlugInID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new UserPlugInPermissionRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(UserPlugInPermissionRow);
            }
        }

        public partial class UserPlugInPermissionRow : global::System.Data.DataRow {

            private UserPlugInPermissionDataTable userPlugInPermissionTable;

            internal UserPlugInPermissionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.userPlugInPermissionTable = ((UserPlugInPermissionDataTable)(this.Table));
            }

            public global::System.Guid UserID {
                get {
                    return ((global::System.Guid)(this[this.userPlugInPermissionTable.UserIDColumn]));
                }
                set {
                    this[this.userPlugInPermissionTable.UserIDColumn] = value;
                }
            }

            public global::System.Guid PlugInID {
                get {
                    return ((global::System.Guid)(this[this.userPlugInPermissionTable.PlugInIDColumn]));
                }
                set {
                    this[this.userPlugInPermissionTable.PlugInIDColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.userPlugInPermissionTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'UserPlugInPermission' is DBNull.", e);
                    }
                }
                set {
                    this[this.userPlugInPermissionTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsUserIDNull() {
                return this.IsNull(this.userPlugInPermissionTable.UserIDColumn);
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.userPlugInPermissionTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.userPlugInPermissionTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_UserPlugInPermission"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_UserPlugInPermission"]);
                }
            }

            public PlugInRow PlugInRow {
                get {
                    return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_UserPlugInPermission"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_UserPlugInPermission"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_UserPlugInPermission"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_UserPlugInPermission"]);
                }
            }
        }

        public partial class AuthenticatorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnPlugInID;
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnUserID;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnConfiguration;
            private global::System.Data.DataColumn columnChangeSetID;

            public AuthenticatorDataTable() {
                this.TableName = "Authenticator";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AuthenticatorDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn PlugInIDColumn {
                get {
                    return this.columnPlugInID;
                }
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            public global::System.Data.DataColumn ConfigurationColumn {
                get {
                    return this.columnConfiguration;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public AuthenticatorRow this[int index] {
                get {
                    return ((AuthenticatorRow)(this.Rows[index]));
                }
            }

            public AuthenticatorRow NewAuthenticatorRow() {
                return ((AuthenticatorRow)(this.NewRow()));
            }

            public AuthenticatorRow FindByPlugInIDSiteID(global::System.Guid PlugInID, global::System.Guid SiteID) {
                return ((AuthenticatorRow)(this.Rows.Find(new object[] {
                            PlugInID,
                            SiteID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                AuthenticatorDataTable cln = ((AuthenticatorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new AuthenticatorDataTable();
            }

            internal void InitVars() {
                this.columnPlugInID = base.Columns["PlugInID"];
                this.columnSiteID = base.Columns["SiteID"];
                this.columnUserID = base.Columns["UserID"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnConfiguration = base.Columns["Configuration"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnPlugInID = new global::System.Data.DataColumn("PlugInID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnConfiguration = new global::System.Data.DataColumn("Configuration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConfiguration);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPlugInID,
                                this.columnSiteID}, true));
                this.columnPlugInID.AllowDBNull = false;
                this.columnSiteID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AuthenticatorRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(AuthenticatorRow);
            }
        }

        public partial class AuthenticatorRow : global::System.Data.DataRow {

            private AuthenticatorDataTable authenticatorTable;

            internal AuthenticatorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.authenticatorTable = ((AuthenticatorDataTable)(this.Table));
            }

            public global::System.Guid PlugInID {
                get {
                    return ((global::System.Guid)(this[this.authenticatorTable.PlugInIDColumn]));
                }
                set {
                    this[this.authenticatorTable.PlugInIDColumn] = value;
                }
            }

            public global::System.Guid SiteID {
                get {
                    return ((global::System.Guid)(this[this.authenticatorTable.SiteIDColumn]));
                }
                set {
                    this[this.authenticatorTable.SiteIDColumn] = value;
                }
            }

            public global::System.Guid UserID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.authenticatorTable.UserIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'UserID' in table 'Authenticator' is DBNull.", e);
                    }
                }
                set {
                    this[this.authenticatorTable.UserIDColumn] = value;
                }
            }

            public bool Enabled {
                get {
                    return ((bool)(this[this.authenticatorTable.EnabledColumn]));
                }
                set {
                    this[this.authenticatorTable.EnabledColumn] = value;
                }
            }

            public string Configuration {
                get {
                    try {
                        return ((string)(this[this.authenticatorTable.ConfigurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Configuration' in table 'Authenticator' is DBNull.", e);
                    }
                }
                set {
                    this[this.authenticatorTable.ConfigurationColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.authenticatorTable.ChangeSetIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'ChangeSetID' in table 'Authenticator' is DBNull.", e);
                    }
                }
                set {
                    this[this.authenticatorTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsUserIDNull() {
                return this.IsNull(this.authenticatorTable.UserIDColumn);
            }

            public bool IsConfigurationNull() {
                return this.IsNull(this.authenticatorTable.ConfigurationColumn);
            }

            public void SetConfigurationNull() {
                this[this.authenticatorTable.ConfigurationColumn] = global::System.Convert.DBNull;
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.authenticatorTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.authenticatorTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public SiteRow SiteRow {
                get {
                    return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_Authenticator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Site_Authenticator"]);
                }
            }

            public UserRow UserRow {
                get {
                    return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Authenticator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_User_Authenticator"]);
                }
            }

            public PlugInRow PlugInRow {
                get {
                    return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_Authenticator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_Authenticator"]);
                }
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Authenticator"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Authenticator"]);
                }
            }
        }

        public partial class TrashHeap1DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableID;
            private global::System.Data.DataColumn columnRowID;
            private global::System.Data.DataColumn columnDeletedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public TrashHeap1DataTable() {
                this.TableName = "TrashHeap1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TrashHeap1DataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn TableIDColumn {
                get {
                    return this.columnTableID;
                }
            }

            public global::System.Data.DataColumn RowIDColumn {
                get {
                    return this.columnRowID;
                }
            }

            public global::System.Data.DataColumn DeletedTimeColumn {
                get {
                    return this.columnDeletedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TrashHeap1Row this[int index] {
                get {
                    return ((TrashHeap1Row)(this.Rows[index]));
                }
            }

            public TrashHeap1Row NewTrashHeap1Row() {
                return ((TrashHeap1Row)(this.NewRow()));
            }

            public void AddTrashHeap1Row(TrashHeap1Row row) {
                this.Rows.Add(row);
            }

            public TrashHeap1Row AddTrashHeap1Row(byte TableID, global::System.Guid RowID, global::System.DateTime DeletedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_TrashHeap1) {
                TrashHeap1Row rowTrashHeap1Row = ((TrashHeap1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TableID,
                        RowID,
                        DeletedTime,
                        null};
                if ((parentChangeSetByFK_ChangeSet_TrashHeap1 != null)) {
                    columnValuesArray[3] = parentChangeSetByFK_ChangeSet_TrashHeap1[0];
                }
                rowTrashHeap1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTrashHeap1Row);
                return rowTrashHeap1Row;
            }

            public TrashHeap1Row FindByTableIDRowID(byte TableID, global::System.Guid RowID) {
                return ((TrashHeap1Row)(this.Rows.Find(new object[] {
                            TableID,
                            RowID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrashHeap1DataTable cln = ((TrashHeap1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrashHeap1DataTable();
            }

            internal void InitVars() {
                this.columnTableID = base.Columns["TableID"];
                this.columnRowID = base.Columns["RowID"];
                this.columnDeletedTime = base.Columns["DeletedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnTableID = new global::System.Data.DataColumn("TableID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableID);
                this.columnRowID = new global::System.Data.DataColumn("RowID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowID);
                this.columnDeletedTime = new global::System.Data.DataColumn("DeletedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeletedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnTableID,
                                this.columnRowID}, true));
                this.columnTableID.AllowDBNull = false;
                this.columnRowID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrashHeap1Row(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrashHeap1Row);
            }
        }

        public partial class TrashHeap1Row : global::System.Data.DataRow {

            private TrashHeap1DataTable trashHeap1Table;
        }

        public partial class TrashHeap2DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnTableID;
            private global::System.Data.DataColumn columnRowID1;
            private global::System.Data.DataColumn columnRowID2;
            private global::System.Data.DataColumn columnDeletedTime;
            private global::System.Data.DataColumn columnChangeSetID;

            public TrashHeap2DataTable() {
                this.TableName = "TrashHeap2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TrashHeap2DataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn TableIDColumn {
                get {
                    return this.columnTableID;
                }
            }

            public global::System.Data.DataColumn RowID1Column {
                get {
                    return this.columnRowID1;
                }
            }

            public global::System.Data.DataColumn RowID2Column {
                get {
                    return this.columnRowID2;
                }
            }

            public global::System.Data.DataColumn DeletedTimeColumn {
                get {
                    return this.columnDeletedTime;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public TrashHeap2Row this[int index] {
                get {
                    return ((TrashHeap2Row)(this.Rows[index]));
                }
            }

            public TrashHeap2Row NewTrashHeap2Row() {
                return ((TrashHeap2Row)(this.NewRow()));
            }

            public void AddTrashHeap2Row(TrashHeap2Row row) {
                this.Rows.Add(row);
            }

            public TrashHeap2Row AddTrashHeap2Row(byte TableID, global::System.Guid RowID1, global::System.Guid RowID2, global::System.DateTime DeletedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_TrashHeap2) {
                TrashHeap2Row rowTrashHeap2Row = ((TrashHeap2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TableID,
                        RowID1,
                        RowID2,
                        DeletedTime,
                        null};
                if ((parentChangeSetByFK_ChangeSet_TrashHeap2 != null)) {
                    columnValuesArray[4] = parentChangeSetByFK_ChangeSet_TrashHeap2[0];
                }
                rowTrashHeap2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTrashHeap2Row);
                return rowTrashHeap2Row;
            }

            public TrashHeap2Row FindByTableIDRowID1RowID2(byte TableID, global::System.Guid RowID1, global::System.Guid RowID2) {
                return ((TrashHeap2Row)(this.Rows.Find(new object[] {
                            TableID,
                            RowID1,
                            RowID2})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                TrashHeap2DataTable cln = ((TrashHeap2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new TrashHeap2DataTable();
            }

            internal void InitVars() {
                this.columnTableID = base.Columns["TableID"];
                this.columnRowID1 = base.Columns["RowID1"];
                this.columnRowID2 = base.Columns["RowID2"];
                this.columnDeletedTime = base.Columns["DeletedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnTableID = new global::System.Data.DataColumn("TableID", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTableID);
                this.columnRowID1 = new global::System.Data.DataColumn("RowID1", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowID1);
                this.columnRowID2 = new global::System.Data.DataColumn("RowID2", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRowID2);
                this.columnDeletedTime = new global::System.Data.DataColumn("DeletedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeletedTime);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnTableID,
                                this.columnRowID1,
                                this.columnRowID2}, true));
                this.columnTableID.AllowDBNull = false;
                this.columnRowID1.AllowDBNull = false;
                this.columnRowID2.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrashHeap2Row(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(TrashHeap2Row);
            }
        }

        public partial class TrashHeap2Row : global::System.Data.DataRow {
        }

        public partial class ChangeSetDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnChangeSetID;
            private global::System.Data.DataColumn columnSequence;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnIsPrimary;

            public ChangeSetDataTable() {
                this.TableName = "ChangeSet";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ChangeSetDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn IsPrimaryColumn {
                get {
                    return this.columnIsPrimary;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ChangeSetRow this[int index] {
                get {
                    return ((ChangeSetRow)(this.Rows[index]));
                }
            }

            public ChangeSetRow NewChangeSetRow() {
                return ((ChangeSetRow)(this.NewRow()));
            }

            public void AddChangeSetRow(ChangeSetRow row) {
                this.Rows.Add(row);
            }

            public ChangeSetRow AddChangeSetRow(global::System.Guid ChangeSetID, int Sequence, global::System.DateTime CreatedTime, global::System.DateTime ModifiedTime, bool IsPrimary) {
                ChangeSetRow rowChangeSetRow = ((ChangeSetRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ChangeSetID,
                        Sequence,
                        CreatedTime,
                        ModifiedTime,
                        IsPrimary};
                rowChangeSetRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowChangeSetRow);
                return rowChangeSetRow;
            }

            public ChangeSetRow FindByChangeSetID(global::System.Guid ChangeSetID) {
                return ((ChangeSetRow)(this.Rows.Find(new object[] {
                            ChangeSetID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                ChangeSetDataTable cln = ((ChangeSetDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new ChangeSetDataTable();
            }

            internal void InitVars() {
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnIsPrimary = base.Columns["IsPrimary"];
            }

            private void InitClass() {
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnIsPrimary = new global::System.Data.DataColumn("IsPrimary", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPrimary);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnChangeSetID}, true));
                this.columnChangeSetID.AllowDBNull = false;
                this.columnIsPrimary.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChangeSetRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ChangeSetRow);
            }
        }

        public partial class ChangeSetRow : global::System.Data.DataRow {

            private ChangeSetDataTable changeSetTable;

            internal ChangeSetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.changeSetTable = ((ChangeSetDataTable)(this.Table));
            }

            public global::System.Guid ChangeSetID {
                get {
                    return ((global::System.Guid)(this[this.changeSetTable.ChangeSetIDColumn]));
                }
                set {
                    this[this.changeSetTable.ChangeSetIDColumn] = value;
                }
            }

            public int Sequence {
                get {
                    return ((int)(this[this.changeSetTable.SequenceColumn]));
                }
                set {
                    this[this.changeSetTable.SequenceColumn] = value;
                }
            }

            public global::System.DateTime CreatedTime {
                get {
                    return ((global::System.DateTime)(this[this.changeSetTable.CreatedTimeColumn]));
                }
                set {
                    this[this.changeSetTable.CreatedTimeColumn] = value;
                }
            }

            public global::System.DateTime ModifiedTime {
                get {
                    return ((global::System.DateTime)(this[this.changeSetTable.ModifiedTimeColumn]));
                }
                set {
                    this[this.changeSetTable.ModifiedTimeColumn] = value;
                }
            }

            public bool IsPrimary {
                get {
                    return ((bool)(this[this.changeSetTable.IsPrimaryColumn]));
                }
                set {
                    this[this.changeSetTable.IsPrimaryColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.changeSetTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.changeSetTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public bool IsModifiedTimeNull() {
                return this.IsNull(this.changeSetTable.ModifiedTimeColumn);
            }

            public void SetModifiedTimeNull() {
                this[this.changeSetTable.ModifiedTimeColumn] = global::System.Convert.DBNull;
            }

            public MembershipRow[] GetMembershipRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_Membership"] == null)) {
                    return new MembershipRow[0];
                }
                else {
                    return ((MembershipRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_Membership"])));
                }
            }

            public ServerSiteRow[] GetServerSiteRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_ServerSite"] == null)) {
                    return new ServerSiteRow[0];
                }
                else {
                    return ((ServerSiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_ServerSite"])));
                }
            }

            public SiteUserRow[] GetSiteUserRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_SiteUser"] == null)) {
                    return new SiteUserRow[0];
                }
                else {
                    return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_SiteUser"])));
                }
            }

            public SiteRow[] GetSiteRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_Site"] == null)) {
                    return new SiteRow[0];
                }
                else {
                    return ((SiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_Site"])));
                }
            }

            public NodeRow[] GetNodeRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_Node"] == null)) {
                    return new NodeRow[0];
                }
                else {
                    return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_Node"])));
                }
            }

            public IPFilterRuleRow[] GetIPFilterRuleRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_IPFilterRule"] == null)) {
                    return new IPFilterRuleRow[0];
                }
                else {
                    return ((IPFilterRuleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_IPFilterRule"])));
                }
            }
        }

        public partial class MimeTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnExtension;
            private global::System.Data.DataColumn columnMimeType;
            private global::System.Data.DataColumn columnCreatedTime;
            private global::System.Data.DataColumn columnModifiedTime;
            private global::System.Data.DataColumn columnMimeTypeID;
            private global::System.Data.DataColumn columnChangeSetID;

            public MimeTypeDataTable() {
                this.TableName = "MimeType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal MimeTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn ExtensionColumn {
                get {
                    return this.columnExtension;
                }
            }

            public global::System.Data.DataColumn MimeTypeColumn {
                get {
                    return this.columnMimeType;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            public global::System.Data.DataColumn ModifiedTimeColumn {
                get {
                    return this.columnModifiedTime;
                }
            }

            public global::System.Data.DataColumn MimeTypeIDColumn {
                get {
                    return this.columnMimeTypeID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MimeTypeRow this[int index] {
                get {
                    return ((MimeTypeRow)(this.Rows[index]));
                }
            }

            public MimeTypeRow NewMimeTypeRow() {
                return ((MimeTypeRow)(this.NewRow()));
            }

            public MimeTypeRow FindByMimeTypeID(global::System.Guid MimeTypeID) {
                return ((MimeTypeRow)(this.Rows.Find(new object[] {
                            MimeTypeID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                MimeTypeDataTable cln = ((MimeTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new MimeTypeDataTable();
            }

            internal void InitVars() {
                this.columnSiteID = base.Columns["SiteID"];
                this.columnExtension = base.Columns["Extension"];
                this.columnMimeType = base.Columns["MimeType"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnMimeTypeID = base.Columns["MimeTypeID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnExtension = new global::System.Data.DataColumn("Extension", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExtension);
                this.columnMimeType = new global::System.Data.DataColumn("MimeType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMimeType);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new global::System.Data.DataColumn("ModifiedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnMimeTypeID = new global::System.Data.DataColumn("MimeTypeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMimeTypeID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMimeTypeID}, true));
                this.columnMimeTypeID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MimeTypeRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(MimeTypeRow);
            }
        }

        public partial class MimeTypeRow : global::System.Data.DataRow {
        }

        public partial class SyncInfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnServerID;
            private global::System.Data.DataColumn columnChangeSetID;

            public SyncInfoDataTable() {
                this.TableName = "SyncInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SyncInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SyncInfoRow this[int index] {
                get {
                    return ((SyncInfoRow)(this.Rows[index]));
                }
            }

            public SyncInfoRow NewSyncInfoRow() {
                return ((SyncInfoRow)(this.NewRow()));
            }

            public void AddSyncInfoRow(SyncInfoRow row) {
                this.Rows.Add(row);
            }

            public SyncInfoRow AddSyncInfoRow(ServerRow parentServerByFK_Server_SyncInfo, global::System.Guid ChangeSetID) {
                SyncInfoRow rowSyncInfoRow = ((SyncInfoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        ChangeSetID};
                if ((parentServerByFK_Server_SyncInfo != null)) {
                    columnValuesArray[0] = parentServerByFK_Server_SyncInfo[0];
                }
                rowSyncInfoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSyncInfoRow);
                return rowSyncInfoRow;
            }

            public SyncInfoRow FindByServerID(global::System.Guid ServerID) {
                return ((SyncInfoRow)(this.Rows.Find(new object[] {
                            ServerID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                SyncInfoDataTable cln = ((SyncInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SyncInfoDataTable();
            }

            internal void InitVars() {
                this.columnServerID = base.Columns["ServerID"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnServerID}, true));
                this.columnServerID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SyncInfoRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SyncInfoRow);
            }
        }

        public partial class SyncInfoRow : global::System.Data.DataRow {

            private SyncInfoDataTable syncInfoTable;

            internal SyncInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.syncInfoTable = ((SyncInfoDataTable)(this.Table));
            }

            public global::System.Guid ServerID {
                get {
                    return ((global::System.Guid)(this[this.syncInfoTable.ServerIDColumn]));
                }
                set {
                    this[this.syncInfoTable.ServerIDColumn] = value;
                }
            }

            public global::System.Guid ChangeSetID {
                get {
                    return ((global::System.Guid)(this[this.syncInfoTable.ChangeSetIDColumn]));
                }
                set {
                    this[this.syncInfoTable.ChangeSetIDColumn] = value;
                }
            }

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.syncInfoTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.syncInfoTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ServerRow ServerRow {
                get {
                    return ((ServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_Server_SyncInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Server_SyncInfo"]);
                }
            }
        }

        public partial class WebAppDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnWebAppID;
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnNodeID;
            private global::System.Data.DataColumn columnPlugInID;

            public WebAppDataTable() {
                this.TableName = "WebApp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal WebAppDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn WebAppIDColumn {
                get {
                    return this.columnWebAppID;
                }
            }

            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public global::System.Data.DataColumn NodeIDColumn {
                get {
                    return this.columnNodeID;
                }
            }

            public global::System.Data.DataColumn PlugInIDColumn {
                get {
                    return this.columnPlugInID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public WebAppRow this[int index] {
                get {
                    return ((WebAppRow)(this.Rows[index]));
                }
            }

            public WebAppRow NewWebAppRow() {
                return ((WebAppRow)(this.NewRow()));
            }

            public WebAppRow FindByWebAppID(global::System.Guid WebAppID) {
                return ((WebAppRow)(this.Rows.Find(new object[] {
                            WebAppID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                WebAppDataTable cln = ((WebAppDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new WebAppDataTable();
            }

            internal void InitVars() {
                this.columnWebAppID = base.Columns["WebAppID"];
                this.columnName = base.Columns["Name"];
                this.columnNodeID = base.Columns["NodeID"];
                this.columnPlugInID = base.Columns["PlugInID"];
            }

            private void InitClass() {
                this.columnWebAppID = new global::System.Data.DataColumn("WebAppID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebAppID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnNodeID = new global::System.Data.DataColumn("NodeID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNodeID);
                this.columnPlugInID = new global::System.Data.DataColumn("PlugInID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWebAppID}, true));
                this.columnWebAppID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WebAppRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(WebAppRow);
            }
        }

        public partial class WebAppRow : global::System.Data.DataRow {

            private WebAppDataTable webAppTable;

            internal WebAppRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.webAppTable = ((WebAppDataTable)(this.Table));
            }

            public global::System.Guid WebAppID {
                get {
                    return ((global::System.Guid)(this[this.webAppTable.WebAppIDColumn]));
                }
                set {
                    this[this.webAppTable.WebAppIDColumn] = value;
                }
            }

            public string Name {
                get {
                    return ((string)(this[this.webAppTable.NameColumn]));
                }
                set {
                    this[this.webAppTable.NameColumn] = value;
                }
            }

            public global::System.Guid NodeID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.webAppTable.NodeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'NodeID' in table 'WebApp' is DBNull.", e);
                    }
                }
                set {
                    this[this.webAppTable.NodeIDColumn] = value;
                }
            }

            public global::System.Guid PlugInID {
                get {
                    return ((global::System.Guid)(this[this.webAppTable.PlugInIDColumn]));
                }
                set {
                    this[this.webAppTable.PlugInIDColumn] = value;
                }
            }

            public NodeRow NodeRow {
                get {
                    return ((NodeRow)(this.GetParentRow(this.Table.ParentRelations["FK_Node_WebApp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Node_WebApp"]);
                }
            }

            public PlugInRow PlugInRow {
                get {
                    return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_WebApp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_WebApp"]);
                }
            }
        }

        public partial class SiteWebAppDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnWebAppID;
            private global::System.Data.DataColumn columnPath;
            private global::System.Data.DataColumn columnEnabled;
            private global::System.Data.DataColumn columnPrecedence;

            public SiteWebAppDataTable() {
                this.TableName = "SiteWebApp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SiteWebAppDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn WebAppIDColumn {
                get {
                    return this.columnWebAppID;
                }
            }

            public global::System.Data.DataColumn PathColumn {
                get {
                    return this.columnPath;
                }
            }

            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            public global::System.Data.DataColumn PrecedenceColumn {
                get {
                    return this.columnPrecedence;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SiteWebAppRow this[int index] {
                get {
                    return ((SiteWebAppRow)(this.Rows[index]));
                }
            }

            public SiteWebAppRow NewSiteWebAppRow() {
                return ((SiteWebAppRow)(this.NewRow()));
            }

            public SiteWebAppRow FindBySiteIDWebAppID(global::System.Guid SiteID, global::System.Guid WebAppID) {
                return ((SiteWebAppRow)(this.Rows.Find(new object[] {
                            SiteID,
                            WebAppID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                SiteWebAppDataTable cln = ((SiteWebAppDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new SiteWebAppDataTable();
            }

            internal void InitVars() {
                this.columnSiteID = base.Columns["SiteID"];
                this.columnWebAppID = base.Columns["WebAppID"];
                this.columnPath = base.Columns["Path"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnPrecedence = base.Columns["Precedence"];
            }

            private void InitClass() {
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnWebAppID = new global::System.Data.DataColumn("WebAppID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebAppID);
                this.columnPath = new global::System.Data.DataColumn("Path", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPath);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnPrecedence = new global::System.Data.DataColumn("Precedence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecedence);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSiteID,
                                this.columnWebAppID}, true));
                this.columnSiteID.AllowDBNull = false;
                this.columnWebAppID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SiteWebAppRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(SiteWebAppRow);
            }
        }

        public partial class SiteWebAppRow : global::System.Data.DataRow {
        }

        public partial class HttpHeaderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnHttpHeaderID;
            private global::System.Data.DataColumn columnSiteID;
            private global::System.Data.DataColumn columnFieldName;
            private global::System.Data.DataColumn columnFieldValue;
            private global::System.Data.DataColumn columnChangeSetID;
            private global::System.Data.DataColumn columnCreatedTime;

            public HttpHeaderDataTable() {
                this.TableName = "HttpHeader";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal HttpHeaderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn HttpHeaderIDColumn {
                get {
                    return this.columnHttpHeaderID;
                }
            }

            public global::System.Data.DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public global::System.Data.DataColumn FieldNameColumn {
                get {
                    return this.columnFieldName;
                }
            }

            public global::System.Data.DataColumn FieldValueColumn {
                get {
                    return this.columnFieldValue;
                }
            }

            public global::System.Data.DataColumn ChangeSetIDColumn {
                get {
                    return this.columnChangeSetID;
                }
            }

            public global::System.Data.DataColumn CreatedTimeColumn {
                get {
                    return this.columnCreatedTime;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HttpHeaderRow this[int index] {
                get {
                    return ((HttpHeaderRow)(this.Rows[index]));
                }
            }

            public HttpHeaderRow NewHttpHeaderRow() {
                return ((HttpHeaderRow)(this.NewRow()));
            }

            public HttpHeaderRow FindByHttpHeaderID(global::System.Guid HttpHeaderID) {
                return ((HttpHeaderRow)(this.Rows.Find(new object[] {
                            HttpHeaderID})));
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                HttpHeaderDataTable cln = ((HttpHeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new HttpHeaderDataTable();
            }

            internal void InitVars() {
                this.columnHttpHeaderID = base.Columns["HttpHeaderID"];
                this.columnSiteID = base.Columns["SiteID"];
                this.columnFieldName = base.Columns["FieldName"];
                this.columnFieldValue = base.Columns["FieldValue"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
            }

            private void InitClass() {
                this.columnHttpHeaderID = new global::System.Data.DataColumn("HttpHeaderID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHttpHeaderID);
                this.columnSiteID = new global::System.Data.DataColumn("SiteID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnFieldName = new global::System.Data.DataColumn("FieldName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFieldName);
                this.columnFieldValue = new global::System.Data.DataColumn("FieldValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFieldValue);
                this.columnChangeSetID = new global::System.Data.DataColumn("ChangeSetID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnCreatedTime = new global::System.Data.DataColumn("CreatedTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnHttpHeaderID}, true));
                this.columnHttpHeaderID.AllowDBNull = false;
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HttpHeaderRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(HttpHeaderRow);
            }
        }

        public partial class HttpHeaderRow : global::System.Data.DataRow {

            public bool IsChangeSetIDNull() {
                return this.IsNull(this.httpHeaderTable.ChangeSetIDColumn);
            }

            public void SetChangeSetIDNull() {
                this[this.httpHeaderTable.ChangeSetIDColumn] = global::System.Convert.DBNull;
            }

            public ChangeSetRow ChangeSetRow {
                get {
                    return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_HttpHeader"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_HttpHeader"]);
                }
            }

            public SiteRow SiteRow {
                get {
                    return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_HttpHeader"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_Site_HttpHeader"]);
                }
            }
        }

        public partial class RuntimeVariableDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnMessage;
            private global::System.Data.DataColumn columnServerID;
            private global::System.Data.DataColumn columnDeactivated;

            public RuntimeVariableDataTable() {
                this.TableName = "RuntimeVariable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RuntimeVariableDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            public global::System.Data.DataColumn MessageColumn {
                get {
                    return this.columnMessage;
                }
            }

            public global::System.Data.DataColumn ServerIDColumn {
                get {
                    return this.columnServerID;
                }
            }

            public global::System.Data.DataColumn DeactivatedColumn {
                get {
                    return this.columnDeactivated;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RuntimeVariableRow this[int index] {
                get {
                    return ((RuntimeVariableRow)(this.Rows[index]));
                }
            }

            public RuntimeVariableRow NewRuntimeVariableRow() {
                return ((RuntimeVariableRow)(this.NewRow()));
            }

            public void AddRuntimeVariableRow(RuntimeVariableRow row) {
                this.Rows.Add(row);
            }

            public RuntimeVariableRow AddRuntimeVariableRow(string Message, global::System.Guid ServerID, bool Deactivated) {
                RuntimeVariableRow rowRuntimeVariableRow = ((RuntimeVariableRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Message,
                        ServerID,
                        Deactivated};
                rowRuntimeVariableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRuntimeVariableRow);
                return rowRuntimeVariableRow;
            }

            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                RuntimeVariableDataTable cln = ((RuntimeVariableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new RuntimeVariableDataTable();
            }

            internal void InitVars() {
                this.columnMessage = base.Columns["Message"];
                this.columnServerID = base.Columns["ServerID"];
                this.columnDeactivated = base.Columns["Deactivated"];
            }

            private void InitClass() {
                this.columnMessage = new global::System.Data.DataColumn("Message", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessage);
                this.columnServerID = new global::System.Data.DataColumn("ServerID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnDeactivated = new global::System.Data.DataColumn("Deactivated", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeactivated);
                this.columnDeactivated.DefaultValue = ((bool)(false));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RuntimeVariableRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(RuntimeVariableRow);
            }
        }

        public partial class RuntimeVariableRow : global::System.Data.DataRow {

            private RuntimeVariableDataTable runtimeVariableTable;

            internal RuntimeVariableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.runtimeVariableTable = ((RuntimeVariableDataTable)(this.Table));
            }

            public string Message {
                get {
                    try {
                        return ((string)(this[this.runtimeVariableTable.MessageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column 'Message' in table 'RuntimeVariable' is DBNull.", e);
                    }
                }
                set {
                    this[this.runtimeVariableTable.MessageColumn] = value;
                }
            }

            public global::System.Guid ServerID {
                get {
                    return ((global::System.Guid)(this[this.runtimeVariableTable.ServerIDColumn]));
                }
                set {
                    this[this.runtimeVariableTable.ServerIDColumn] = value;
                }
            }

            public bool Deactivated {
                get {
                    return ((bool)(this[this.runtimeVariableTable.DeactivatedColumn]));
                }
                set {
                    this[this.runtimeVariableTable.DeactivatedColumn] = value;
                }
            }

            public bool IsMessageNull() {
                return this.IsNull(this.runtimeVariableTable.MessageColumn);
            }
        }
    }
}
