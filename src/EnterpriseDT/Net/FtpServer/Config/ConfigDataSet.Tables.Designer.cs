namespace EnterpriseDT.Net.FtpServer.Config {
    using System;
    using System.Data;

    public partial class ConfigDataSet : global::System.Data.DataSet {

        public ConfigDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) { if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) { this.InitVars(); } }
        public GroupDataTable Group { get { return this.tableGroup; } }
        public MembershipDataTable Membership { get { return this.tableMembership; } }
        public LanguageDataTable Language { get { return this.tableLanguage; } }
        public LanguageMessageDataTable LanguageMessage { get { return this.tableLanguageMessage; } }
        public MessageDataTable Message { get { return this.tableMessage; } }
        public PlugInDataTable PlugIn { get { return this.tablePlugIn; } }
        public UserDataTable User { get { return this.tableUser; } }
        public PlugInTypeDataTable PlugInType { get { return this.tablePlugInType; } }
        public NodeTypeDataTable NodeType { get { return this.tableNodeType; } }
        public ServerDataTable Server { get { return this.tableServer; } }
        public ServerSiteDataTable ServerSite { get { return this.tableServerSite; } }
        public SiteUserDataTable SiteUser { get { return this.tableSiteUser; } }
        public SiteDataTable Site { get { return this.tableSite; } }
        public NodeDataTable Node { get { return this.tableNode; } }
        public VersionDataTable Version { get { return this.tableVersion; } }
        public GlobalDataTable Global { get { return this.tableGlobal; } }
        public IPFilterDataTable IPFilter { get { return this.tableIPFilter; } }
        public IPFilterRuleDataTable IPFilterRule { get { return this.tableIPFilterRule; } }
        public GroupPlugInPermissionDataTable GroupPlugInPermission { get { return this.tableGroupPlugInPermission; } }
        public UserPlugInPermissionDataTable UserPlugInPermission { get { return this.tableUserPlugInPermission; } }
        public AuthenticatorDataTable Authenticator { get { return this.tableAuthenticator; } }
        public TrashHeap1DataTable TrashHeap1 { get { return this.tableTrashHeap1; } }
        public TrashHeap2DataTable TrashHeap2 { get { return this.tableTrashHeap2; } }
        public ChangeSetDataTable ChangeSet { get { return this.tableChangeSet; } }
        public MimeTypeDataTable MimeType { get { return this.tableMimeType; } }
        public SyncInfoDataTable SyncInfo { get { return this.tableSyncInfo; } }
        public WebAppDataTable WebApp { get { return this.tableWebApp; } }
        public SiteWebAppDataTable SiteWebApp { get { return this.tableSiteWebApp; } }
        public HttpHeaderDataTable HttpHeader { get { return this.tableHttpHeader; } }
        public RuntimeVariableDataTable RuntimeVariable { get { return this.tableRuntimeVariable; } }

        public partial class GroupDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnGroupID;
            private DataColumn columnName;
            private DataColumn columnSystem;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnChangeSetID;
            public GroupDataTable() { this.TableName = "Group"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal GroupDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn GroupIDColumn { get { return this.columnGroupID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn SystemColumn { get { return this.columnSystem; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public GroupRow this[int index] { get { return ((GroupRow)(this.Rows[index])); } }

            public GroupRow NewGroupRow() { return ((GroupRow)(this.NewRow())); }
            public GroupRow FindByGroupID(Guid GroupID) { return ((GroupRow)(this.Rows.Find(new object[] { GroupID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { GroupDataTable cln = ((GroupDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new GroupDataTable(); }

            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnName = base.Columns["Name"];
                this.columnSystem = base.Columns["System"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnGroupID = new DataColumn("GroupID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Group", new DataColumn[] { this.columnGroupID}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GroupRow(builder); }

            protected override Type GetRowType() { return typeof(GroupRow); }
        }

        public partial class GroupRow : DataRow {

            private GroupDataTable groupTable;

            internal GroupRow(DataRowBuilder rb) : 
                    base(rb) { this.groupTable = ((GroupDataTable)(this.Table)); }
            public Guid GroupID { get { return ((Guid)(this[this.groupTable.GroupIDColumn])); } set { this[this.groupTable.GroupIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.groupTable.NameColumn])); } set { this[this.groupTable.NameColumn] = value; } }
            public bool System { get { return ((bool)(this[this.groupTable.SystemColumn])); } set { this[this.groupTable.SystemColumn] = value; } }

            public DateTime CreatedTime { get { return ((DateTime)(this[this.groupTable.CreatedTimeColumn])); } set { this[this.groupTable.CreatedTimeColumn] = value; } }
            public DateTime ModifiedTime { get { return ((DateTime)(this[this.groupTable.ModifiedTimeColumn])); } set { this[this.groupTable.ModifiedTimeColumn] = value; } }

            public Guid ChangeSetID {
                get { try { return ((Guid)(this[this.groupTable.ChangeSetIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Group' is DBNull.", e); } }
                set { this[this.groupTable.ChangeSetIDColumn] = value; }
            }
            public bool IsGroupIDNull() { return this.IsNull(this.groupTable.GroupIDColumn); }

            public void SetGroupIDNull() { this[this.groupTable.GroupIDColumn] = Convert.DBNull; }
            public bool IsModifiedTimeNull() { return this.IsNull(this.groupTable.ModifiedTimeColumn); }

            public void SetModifiedTimeNull() { this[this.groupTable.ModifiedTimeColumn] = Convert.DBNull; }
            public bool IsChangeSetIDNull() { return this.IsNull(this.groupTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.groupTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Group"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Group"]); } }

            public MembershipRow[] GetMembershipRows() { if ((this.Table.ChildRelations["FK_Group_Membership"] == null)) { return new MembershipRow[0]; } else { return ((MembershipRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Group_Membership"]))); } }
            public NodeRow[] GetNodeRows() { if ((this.Table.ChildRelations["Node_Group"] == null)) { return new NodeRow[0]; } else { return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["Node_Group"]))); } }
        }

        public partial class MembershipDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnUserID;
            private DataColumn columnGroupID;
            private DataColumn columnChangeSetID;
            public MembershipDataTable() { this.TableName = "Membership"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal MembershipDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public DataColumn GroupIDColumn { get { return this.columnGroupID; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public MembershipRow this[int index] { get { return ((MembershipRow)(this.Rows[index])); } }

            public MembershipRow NewMembershipRow() { return ((MembershipRow)(this.NewRow())); }
            public MembershipRow FindByUserIDGroupID(Guid UserID, Guid GroupID) { return ((MembershipRow)(this.Rows.Find(new object[] { UserID, GroupID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { MembershipDataTable cln = ((MembershipDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new MembershipDataTable(); }
            internal void InitVars() { this.columnUserID = base.Columns["UserID"]; this.columnGroupID = base.Columns["GroupID"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnUserID = new DataColumn("UserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnGroupID = new DataColumn("GroupID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Membership", new DataColumn[] { this.columnUserID, this.columnGroupID}, true));
                this.columnUserID.AllowDBNull = false;
                this.columnGroupID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MembershipRow(builder); }

            protected override Type GetRowType() { return typeof(MembershipRow); }
        }

        public partial class MembershipRow : DataRow {

            private MembershipDataTable membershipTable;

            internal MembershipRow(DataRowBuilder rb) : 
                    base(rb) { this.membershipTable = ((MembershipDataTable)(this.Table)); }
            public Guid UserID { get { return ((Guid)(this[this.membershipTable.UserIDColumn])); } set { this[this.membershipTable.UserIDColumn] = value; } }

            public Guid GroupID { get { return ((Guid)(this[this.membershipTable.GroupIDColumn])); } set { this[this.membershipTable.GroupIDColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.membershipTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Membership' is DBNull.", e); }
                }
                set { this[this.membershipTable.ChangeSetIDColumn] = value; }
            }
            public bool IsUserIDNull() { return this.IsNull(this.membershipTable.UserIDColumn); }

            public bool IsGroupIDNull() { return this.IsNull(this.membershipTable.GroupIDColumn); }
            public void SetGroupIDNull() { this[this.membershipTable.GroupIDColumn] = Convert.DBNull; }

            public bool IsChangeSetIDNull() { return this.IsNull(this.membershipTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.membershipTable.ChangeSetIDColumn] = Convert.DBNull; }

            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Membership"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_User_Membership"]); } }
            public GroupRow GroupRow { get { return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_Group_Membership"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Group_Membership"]); } }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Membership"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Membership"]); } }
        }

        public partial class LanguageDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnLanguageID;
            private DataColumn columnName;
            private DataColumn columnChangeSetID;
            public LanguageDataTable() { this.TableName = "Language"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal LanguageDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn LanguageIDColumn { get { return this.columnLanguageID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public LanguageRow this[int index] { get { return ((LanguageRow)(this.Rows[index])); } }

            public LanguageRow NewLanguageRow() { return ((LanguageRow)(this.NewRow())); }
            public LanguageRow FindByLanguageID(string LanguageID) { return ((LanguageRow)(this.Rows.Find(new object[] { LanguageID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { LanguageDataTable cln = ((LanguageDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new LanguageDataTable(); }
            internal void InitVars() { this.columnLanguageID = base.Columns["LanguageID"]; this.columnName = base.Columns["Name"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnLanguageID = new DataColumn("LanguageID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Language", new DataColumn[] { this.columnLanguageID}, true));
                this.columnLanguageID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LanguageRow(builder); }

            protected override Type GetRowType() { return typeof(LanguageRow); }
        }

        public partial class LanguageRow : DataRow {

            private LanguageDataTable languageTable;

            internal LanguageRow(DataRowBuilder rb) : 
                    base(rb) { this.languageTable = ((LanguageDataTable)(this.Table)); }
            public string LanguageID { get { return ((string)(this[this.languageTable.LanguageIDColumn])); } set { this[this.languageTable.LanguageIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.languageTable.NameColumn])); } set { this[this.languageTable.NameColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.languageTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Language' is DBNull.", e); }
                }
                set { this[this.languageTable.ChangeSetIDColumn] = value; }
            }
            public bool IsChangeSetIDNull() { return this.IsNull(this.languageTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.languageTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Language"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Language"]); } }
        }

        public partial class LanguageMessageDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnMessageID;
            private DataColumn columnLanguageID;
            private DataColumn columnText;
            private DataColumn columnChangeSetID;
            public LanguageMessageDataTable() { this.TableName = "LanguageMessage"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal LanguageMessageDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MessageIDColumn { get { return this.columnMessageID; } }

            public DataColumn LanguageIDColumn { get { return this.columnLanguageID; } }
            public DataColumn TextColumn { get { return this.columnText; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public LanguageMessageRow this[int index] { get { return ((LanguageMessageRow)(this.Rows[index])); } }

            public LanguageMessageRow NewLanguageMessageRow() { return ((LanguageMessageRow)(this.NewRow())); }
            public LanguageMessageRow FindByMessageIDLanguageID(string MessageID, string LanguageID) { return ((LanguageMessageRow)(this.Rows.Find(new object[] { MessageID, LanguageID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { LanguageMessageDataTable cln = ((LanguageMessageDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new LanguageMessageDataTable(); }
            internal void InitVars() { this.columnMessageID = base.Columns["MessageID"]; this.columnLanguageID = base.Columns["LanguageID"]; this.columnText = base.Columns["Text"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnMessageID = new DataColumn("MessageID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMessageID);
                this.columnLanguageID = new DataColumn("LanguageID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnText = new DataColumn("Text", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnText);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_LanguageMessage", new DataColumn[] { this.columnMessageID, this.columnLanguageID}, true));
                this.columnMessageID.AllowDBNull = false;
                this.columnLanguageID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LanguageMessageRow(builder); }

            protected override Type GetRowType() { return typeof(LanguageMessageRow); }
        }

        public partial class LanguageMessageRow : DataRow {

            private LanguageMessageDataTable languageMessageTable;

            internal LanguageMessageRow(DataRowBuilder rb) : 
                    base(rb) { this.languageMessageTable = ((LanguageMessageDataTable)(this.Table)); }
            public string MessageID { get { return ((string)(this[this.languageMessageTable.MessageIDColumn])); } set { this[this.languageMessageTable.MessageIDColumn] = value; } }

            public string LanguageID { get { return ((string)(this[this.languageMessageTable.LanguageIDColumn])); } set { this[this.languageMessageTable.LanguageIDColumn] = value; } }

            public string Text {
                get { try { return ((string)(this[this.languageMessageTable.TextColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Text' in table 'LanguageMessage' is DBNull.", e); } }
                set { this[this.languageMessageTable.TextColumn] = value; }
            }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.languageMessageTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'LanguageMessage' is DBNull.", e); }
                }
                set { this[this.languageMessageTable.ChangeSetIDColumn] = value; }
            }
            public bool IsChangeSetIDNull() { return this.IsNull(this.languageMessageTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.languageMessageTable.ChangeSetIDColumn] = Convert.DBNull; }
            public MessageRow MessageRow { get { return ((MessageRow)(this.GetParentRow(this.Table.ParentRelations["Message_LanguageMessage"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["Message_LanguageMessage"]); } }

            public LanguageRow LanguageRow { get { return ((LanguageRow)(this.GetParentRow(this.Table.ParentRelations["Language_LanguageMessage"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["Language_LanguageMessage"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_LanguageMessage"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_LanguageMessage"]); } }
        }

        public partial class MessageDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnMessageID;
            private DataColumn columnChangeSetID;
            public MessageDataTable() { this.TableName = "Message"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal MessageDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MessageIDColumn { get { return this.columnMessageID; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public MessageRow this[int index] { get { return ((MessageRow)(this.Rows[index])); } }

            public MessageRow NewMessageRow() { return ((MessageRow)(this.NewRow())); }
            public MessageRow FindByMessageID(string MessageID) { return ((MessageRow)(this.Rows.Find(new object[] { MessageID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { MessageDataTable cln = ((MessageDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new MessageDataTable(); }
            internal void InitVars() { this.columnMessageID = base.Columns["MessageID"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnMessageID = new DataColumn("MessageID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMessageID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Message", new DataColumn[] { this.columnMessageID}, true));
                this.columnMessageID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MessageRow(builder); }

            protected override Type GetRowType() { return typeof(MessageRow); }
        }

        public partial class MessageRow : DataRow {

            private MessageDataTable messageTable;

            internal MessageRow(DataRowBuilder rb) : 
                    base(rb) { this.messageTable = ((MessageDataTable)(this.Table)); }
            public string MessageID { get { return ((string)(this[this.messageTable.MessageIDColumn])); } set { this[this.messageTable.MessageIDColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.messageTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Message' is DBNull.", e); }
                }
                set { this[this.messageTable.ChangeSetIDColumn] = value; }
            }
            public bool IsChangeSetIDNull() { return this.IsNull(this.messageTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.messageTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Message"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Message"]); } }
        }

        public partial class PlugInDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnPlugInID;
            private DataColumn columnName;
            private DataColumn columnPlugInTypeID;
            private DataColumn columnClassName;
            private DataColumn columnEditorClassName;
            private DataColumn columnAssemblyPath;
            private DataColumn columnConfiguration;
            private DataColumn columnConfigurationPath;
            private DataColumn columnMinimumEdition;
            private DataColumn columnSystem;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnChangeSetID;
            public PlugInDataTable() { this.TableName = "PlugIn"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal PlugInDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn PlugInIDColumn { get { return this.columnPlugInID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn PlugInTypeIDColumn { get { return this.columnPlugInTypeID; } }

            public DataColumn ClassNameColumn { get { return this.columnClassName; } }
            public DataColumn EditorClassNameColumn { get { return this.columnEditorClassName; } }

            public DataColumn AssemblyPathColumn { get { return this.columnAssemblyPath; } }
            public DataColumn ConfigurationColumn { get { return this.columnConfiguration; } }

            public DataColumn ConfigurationPathColumn { get { return this.columnConfigurationPath; } }
            public DataColumn MinimumEditionColumn { get { return this.columnMinimumEdition; } }

            public DataColumn SystemColumn { get { return this.columnSystem; } }
            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }

            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public PlugInRow this[int index] { get { return ((PlugInRow)(this.Rows[index])); } }

            public PlugInRow NewPlugInRow() { return ((PlugInRow)(this.NewRow())); }
            public PlugInRow FindByPlugInID(Guid PlugInID) { return ((PlugInRow)(this.Rows.Find(new object[] { PlugInID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { PlugInDataTable cln = ((PlugInDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new PlugInDataTable(); }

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
                this.columnPlugInID = new DataColumn("PlugInID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPlugInTypeID = new DataColumn("PlugInTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInTypeID);
                this.columnClassName = new DataColumn("ClassName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClassName);
                this.columnEditorClassName = new DataColumn("EditorClassName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEditorClassName);
                this.columnAssemblyPath = new DataColumn("AssemblyPath", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssemblyPath);
                this.columnConfiguration = new DataColumn("Configuration", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConfiguration);
                this.columnConfigurationPath = new DataColumn("ConfigurationPath", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConfigurationPath);
                this.columnMinimumEdition = new DataColumn("MinimumEdition", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMinimumEdition);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_PlugIn", new DataColumn[] { this.columnPlugInID}, true));
                this.columnPlugInID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlugInRow(builder); }

            protected override Type GetRowType() { return typeof(PlugInRow); }
        }

        public partial class PlugInRow : DataRow {

            private PlugInDataTable plugInTable;

            internal PlugInRow(DataRowBuilder rb) : 
                    base(rb) { this.plugInTable = ((PlugInDataTable)(this.Table)); }
            public Guid PlugInID { get { return ((Guid)(this[this.plugInTable.PlugInIDColumn])); } set { this[this.plugInTable.PlugInIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.plugInTable.NameColumn])); } set { this[this.plugInTable.NameColumn] = value; } }
            public int PlugInTypeID { get { return ((int)(this[this.plugInTable.PlugInTypeIDColumn])); } set { this[this.plugInTable.PlugInTypeIDColumn] = value; } }

            public string ClassName { get { return ((string)(this[this.plugInTable.ClassNameColumn])); } set { this[this.plugInTable.ClassNameColumn] = value; } }

            public string EditorClassName {
                get { try { return ((string)(this[this.plugInTable.EditorClassNameColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'EditorClassName' in table 'PlugIn' is DBNull.", e); } }
                set { this[this.plugInTable.EditorClassNameColumn] = value; }
            }

            public string AssemblyPath {
                get { try { return ((string)(this[this.plugInTable.AssemblyPathColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AssemblyPath' in table 'PlugIn' is DBNull.", e); } }
                set { this[this.plugInTable.AssemblyPathColumn] = value; }
            }

            public string Configuration {
                get { try { return ((string)(this[this.plugInTable.ConfigurationColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Configuration' in table 'PlugIn' is DBNull.", e); } }
                set { this[this.plugInTable.ConfigurationColumn] = value; }
            }

            public string ConfigurationPath {
                get {
                    try { return ((string)(this[this.plugInTable.ConfigurationPathColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ConfigurationPath' in table 'PlugIn' is DBNull.", e); }
                }
                set { this[this.plugInTable.ConfigurationPathColumn] = value; }
            }

            public int MinimumEdition {
                get { try { return ((int)(this[this.plugInTable.MinimumEditionColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MinimumEdition' in table 'PlugIn' is DBNull.", e); } }
                set { this[this.plugInTable.MinimumEditionColumn] = value; }
            }
            public bool System { get { return ((bool)(this[this.plugInTable.SystemColumn])); } set { this[this.plugInTable.SystemColumn] = value; } }

            public DateTime CreatedTime { get { return ((DateTime)(this[this.plugInTable.CreatedTimeColumn])); } set { this[this.plugInTable.CreatedTimeColumn] = value; } }
            public DateTime ModifiedTime { get { return ((DateTime)(this[this.plugInTable.ModifiedTimeColumn])); } set { this[this.plugInTable.ModifiedTimeColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.plugInTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'PlugIn' is DBNull.", e); }
                }
                set { this[this.plugInTable.ChangeSetIDColumn] = value; }
            }
            public bool IsEditorClassNameNull() { return this.IsNull(this.plugInTable.EditorClassNameColumn); }

            public bool IsAssemblyPathNull() { return this.IsNull(this.plugInTable.AssemblyPathColumn); }
            public bool IsConfigurationNull() { return this.IsNull(this.plugInTable.ConfigurationColumn); }

            public void SetConfigurationNull() { this[this.plugInTable.ConfigurationColumn] = Convert.DBNull; }
            public bool IsConfigurationPathNull() { return this.IsNull(this.plugInTable.ConfigurationPathColumn); }

            public bool IsMinimumEditionNull() { return this.IsNull(this.plugInTable.MinimumEditionColumn); }
            public bool IsModifiedTimeNull() { return this.IsNull(this.plugInTable.ModifiedTimeColumn); }

            public void SetModifiedTimeNull() { this[this.plugInTable.ModifiedTimeColumn] = Convert.DBNull; }
            public bool IsChangeSetIDNull() { return this.IsNull(this.plugInTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.plugInTable.ChangeSetIDColumn] = Convert.DBNull; }
            public PlugInTypeRow PlugInTypeRow { get { return ((PlugInTypeRow)(this.GetParentRow(this.Table.ParentRelations["PlugInType_PlugIn"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["PlugInType_PlugIn"]); } }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_PlugIn"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_PlugIn"]); } }
        }

        public partial class UserDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnUserID;
            private DataColumn columnUserName;
            private DataColumn columnPasswordHash;
            private DataColumn columnAuthenticationTypeID;
            private DataColumn columnAuthorizationTypeID;
            private DataColumn columnFullName;
            private DataColumn columnDescription;
            private DataColumn columnEnabled;
            private DataColumn columnLanguageID;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnSystem;
            private DataColumn columnSSLCertificate;
            private DataColumn columnSSHPublicKeyRSA;
            private DataColumn columnSSHPublicKeyDSA;
            private DataColumn columnPasswordEncrypted;
            private DataColumn columnEmail;
            private DataColumn columnFTPEnabled;
            private DataColumn columnFTPSEnabled;
            private DataColumn columnSFTPEnabled;
            private DataColumn columnSCPEnabled;
            private DataColumn columnQuotaStorage;
            private DataColumn columnQuotaSpeedDownload;
            private DataColumn columnQuotaSpeedUpload;
            private DataColumn columnSSHTerminalEnabled;
            private DataColumn columnHTTPEnabled;
            private DataColumn columnHTTPSEnabled;
            private DataColumn columnPermissions;
            private DataColumn columnExpiryDate;
            private DataColumn columnChangeSetID;
            private DataColumn columnSSHForwardingEnabled;
            private DataColumn columnJSSEnabled;
            private DataColumn columnSharingEnabled;
            private DataColumn columnSSHTerminalShell;
            private DataColumn columnSSHAuthTypes;
            public UserDataTable() { this.TableName = "User"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal UserDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public DataColumn UserNameColumn { get { return this.columnUserName; } }
            public DataColumn PasswordHashColumn { get { return this.columnPasswordHash; } }

            public DataColumn AuthenticationTypeIDColumn { get { return this.columnAuthenticationTypeID; } }
            public DataColumn AuthorizationTypeIDColumn { get { return this.columnAuthorizationTypeID; } }

            public DataColumn FullNameColumn { get { return this.columnFullName; } }
            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn EnabledColumn { get { return this.columnEnabled; } }
            public DataColumn LanguageIDColumn { get { return this.columnLanguageID; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn SystemColumn { get { return this.columnSystem; } }
            public DataColumn SSLCertificateColumn { get { return this.columnSSLCertificate; } }

            public DataColumn SSHPublicKeyRSAColumn { get { return this.columnSSHPublicKeyRSA; } }
            public DataColumn SSHPublicKeyDSAColumn { get { return this.columnSSHPublicKeyDSA; } }

            public DataColumn PasswordEncryptedColumn { get { return this.columnPasswordEncrypted; } }
            public DataColumn EmailColumn { get { return this.columnEmail; } }

            public DataColumn FTPEnabledColumn { get { return this.columnFTPEnabled; } }
            public DataColumn FTPSEnabledColumn { get { return this.columnFTPSEnabled; } }

            public DataColumn SFTPEnabledColumn { get { return this.columnSFTPEnabled; } }
            public DataColumn SCPEnabledColumn { get { return this.columnSCPEnabled; } }

            public DataColumn QuotaStorageColumn { get { return this.columnQuotaStorage; } }
            public DataColumn QuotaSpeedDownloadColumn { get { return this.columnQuotaSpeedDownload; } }

            public DataColumn QuotaSpeedUploadColumn { get { return this.columnQuotaSpeedUpload; } }
            public DataColumn SSHTerminalEnabledColumn { get { return this.columnSSHTerminalEnabled; } }

            public DataColumn HTTPEnabledColumn { get { return this.columnHTTPEnabled; } }
            public DataColumn HTTPSEnabledColumn { get { return this.columnHTTPSEnabled; } }

            public DataColumn PermissionsColumn { get { return this.columnPermissions; } }
            public DataColumn ExpiryDateColumn { get { return this.columnExpiryDate; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public DataColumn SSHForwardingEnabledColumn { get { return this.columnSSHForwardingEnabled; } }

            public DataColumn JSSEnabledColumn { get { return this.columnJSSEnabled; } }
            public DataColumn SharingEnabledColumn { get { return this.columnSharingEnabled; } }

            public DataColumn SSHTerminalShellColumn { get { return this.columnSSHTerminalShell; } }
            public DataColumn SSHAuthTypesColumn { get { return this.columnSSHAuthTypes; } }
            public int Count { get { return this.Rows.Count; } }
            public UserRow this[int index] { get { return ((UserRow)(this.Rows[index])); } }

            public UserRow NewUserRow() { return ((UserRow)(this.NewRow())); }
            public UserRow FindByUserID(Guid UserID) { return ((UserRow)(this.Rows.Find(new object[] { UserID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { UserDataTable cln = ((UserDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new UserDataTable(); }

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
                this.columnUserID = new DataColumn("UserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnPasswordHash = new DataColumn("PasswordHash", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPasswordHash);
                this.columnAuthenticationTypeID = new DataColumn("AuthenticationTypeID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuthenticationTypeID);
                this.columnAuthorizationTypeID = new DataColumn("AuthorizationTypeID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuthorizationTypeID);
                this.columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnLanguageID = new DataColumn("LanguageID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLanguageID);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnSSLCertificate = new DataColumn("SSLCertificate", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnSSLCertificate);
                this.columnSSHPublicKeyRSA = new DataColumn("SSHPublicKeyRSA", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnSSHPublicKeyRSA);
                this.columnSSHPublicKeyDSA = new DataColumn("SSHPublicKeyDSA", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnSSHPublicKeyDSA);
                this.columnPasswordEncrypted = new DataColumn("PasswordEncrypted", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnPasswordEncrypted);
                this.columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnFTPEnabled = new DataColumn("FTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFTPEnabled);
                this.columnFTPSEnabled = new DataColumn("FTPSEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFTPSEnabled);
                this.columnSFTPEnabled = new DataColumn("SFTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSFTPEnabled);
                this.columnSCPEnabled = new DataColumn("SCPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSCPEnabled);
                this.columnQuotaStorage = new DataColumn("QuotaStorage", typeof(long), null, MappingType.Element);
                base.Columns.Add(this.columnQuotaStorage);
                this.columnQuotaSpeedDownload = new DataColumn("QuotaSpeedDownload", typeof(long), null, MappingType.Element);
                base.Columns.Add(this.columnQuotaSpeedDownload);
                this.columnQuotaSpeedUpload = new DataColumn("QuotaSpeedUpload", typeof(long), null, MappingType.Element);
                base.Columns.Add(this.columnQuotaSpeedUpload);
                this.columnSSHTerminalEnabled = new DataColumn("SSHTerminalEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSSHTerminalEnabled);
                this.columnHTTPEnabled = new DataColumn("HTTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHTTPEnabled);
                this.columnHTTPSEnabled = new DataColumn("HTTPSEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHTTPSEnabled);
                this.columnPermissions = new DataColumn("Permissions", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPermissions);
                this.columnExpiryDate = new DataColumn("ExpiryDate", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnExpiryDate);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnSSHForwardingEnabled = new DataColumn("SSHForwardingEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSSHForwardingEnabled);
                this.columnJSSEnabled = new DataColumn("JSSEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnJSSEnabled);
                this.columnSharingEnabled = new DataColumn("SharingEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSharingEnabled);
                this.columnSSHTerminalShell = new DataColumn("SSHTerminalShell", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSSHTerminalShell);
                this.columnSSHAuthTypes = new DataColumn("SSHAuthTypes", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHAuthTypes);
                this.Constraints.Add(new UniqueConstraint("PK_User", new DataColumn[] { this.columnUserID}, true));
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UserRow(builder); }

            protected override Type GetRowType() { return typeof(UserRow); }
        }

        public partial class UserRow : DataRow {

            private UserDataTable userTable;
            public bool SharingEnabled { get { return ((bool)(this[this.userTable.SharingEnabledColumn])); } set { this[this.userTable.SharingEnabledColumn] = value; } }

            public string SSHTerminalShell {
                get { try { return ((string)(this[this.userTable.SSHTerminalShellColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SSHTerminalShell' in table 'User' is DBNull.", e); } }
                set { this[this.userTable.SSHTerminalShellColumn] = value; }
            }

            public int SSHAuthTypes {
                get { try { return ((int)(this[this.userTable.SSHAuthTypesColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SSHAuthTypes' in table 'User' is DBNull.", e); } }
                set { this[this.userTable.SSHAuthTypesColumn] = value; }
            }
            public bool IsUserIDNull() { return this.IsNull(this.userTable.UserIDColumn); }

            public bool IsPasswordHashNull() { return this.IsNull(this.userTable.PasswordHashColumn); }
            public bool IsFullNameNull() { return this.IsNull(this.userTable.FullNameColumn); }

            public bool IsModifiedTimeNull() { return this.IsNull(this.userTable.ModifiedTimeColumn); }
            public void SetModifiedTimeNull() { this[this.userTable.ModifiedTimeColumn] = Convert.DBNull; }

            public bool IsSSLCertificateNull() { return this.IsNull(this.userTable.SSLCertificateColumn); }
            public void SetSSLCertificateNull() { this[this.userTable.SSLCertificateColumn] = Convert.DBNull; }

            public bool IsSSHPublicKeyRSANull() { return this.IsNull(this.userTable.SSHPublicKeyRSAColumn); }
            public bool IsSSHPublicKeyDSANull() { return this.IsNull(this.userTable.SSHPublicKeyDSAColumn); }

            public bool IsPasswordEncryptedNull() { return this.IsNull(this.userTable.PasswordEncryptedColumn); }
            public void SetPasswordEncryptedNull() { this[this.userTable.PasswordEncryptedColumn] = Convert.DBNull; }

            public bool IsEmailNull() { return this.IsNull(this.userTable.EmailColumn); }
            public bool IsQuotaStorageNull() { return this.IsNull(this.userTable.QuotaStorageColumn); }

            public bool IsQuotaSpeedDownloadNull() { return this.IsNull(this.userTable.QuotaSpeedDownloadColumn); }
            public bool IsQuotaSpeedUploadNull() { return this.IsNull(this.userTable.QuotaSpeedUploadColumn); }

            public bool IsPermissionsNull() { return this.IsNull(this.userTable.PermissionsColumn); }
            public void SetPermissionsNull() { this[this.userTable.PermissionsColumn] = Convert.DBNull; }

            public bool IsExpiryDateNull() { return this.IsNull(this.userTable.ExpiryDateColumn); }
            public bool IsChangeSetIDNull() { return this.IsNull(this.userTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.userTable.ChangeSetIDColumn] = Convert.DBNull; }
            public bool IsSSHTerminalShellNull() { return this.IsNull(this.userTable.SSHTerminalShellColumn); }

            public bool IsSSHAuthTypesNull() { return this.IsNull(this.userTable.SSHAuthTypesColumn); }
            public MembershipRow[] GetMembershipRows() { if ((this.Table.ChildRelations["FK_User_Membership"] == null)) { return new MembershipRow[0]; } else { return ((MembershipRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_Membership"]))); } }

            public LanguageRow LanguageRow { get { return ((LanguageRow)(this.GetParentRow(this.Table.ParentRelations["Language_User"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["Language_User"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_User"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_User"]); } }

            public SiteUserRow[] GetSiteUserRows() { if ((this.Table.ChildRelations["FK_User_SiteUser"] == null)) { return new SiteUserRow[0]; } else { return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_SiteUser"]))); } }
            public SiteRow[] GetSiteRows() { if ((this.Table.ChildRelations["FK_User_Site"] == null)) { return new SiteRow[0]; } else { return ((SiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_Site"]))); } }

            public NodeRow[] GetNodeRows() { if ((this.Table.ChildRelations["Node_User"] == null)) { return new NodeRow[0]; } else { return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["Node_User"]))); } }
            public IPFilterRuleRow[] GetIPFilterRuleRows() { if ((this.Table.ChildRelations["FK_User_IPFilterRule"] == null)) { return new IPFilterRuleRow[0]; } else { return ((IPFilterRuleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_User_IPFilterRule"]))); } }

            // Sets a new password: stores its hash, and the encrypted password when the Global row asks to store passwords.
            public string Password {
                set {
                    this.PasswordHash = global::EnterpriseDT.Net.FtpServer.Core.PasswordHasher.HashToString(null, value);
                    ConfigDataSet dataSet = (ConfigDataSet)this.Table.DataSet;
                    if (dataSet.StorePasswords) { this.PasswordEncrypted = dataSet.Encrypt(value); } else { this.SetPasswordEncryptedNull(); }
                }
            }
            private EventHandler changed;
            // Raised after this row changes.
            public event EventHandler Changed {
                add { if (this.changed == null) { this.Table.RowChanged += this.OnRowChangedForUser; } this.changed += value; }
                remove { this.changed -= value; if (this.changed == null) { this.Table.RowChanged -= this.OnRowChangedForUser; } }
            }
            private void OnRowChangedForUser(object sender, DataRowChangeEventArgs e) {
                EventHandler handler = this.changed;
                if (e.Row == this && handler != null) { handler(this, EventArgs.Empty); }
            }
        }

        public partial class PlugInTypeDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnPlugInTypeID;
            private DataColumn columnName;
            private DataColumn columnChangeSetID;
            public PlugInTypeDataTable() { this.TableName = "PlugInType"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal PlugInTypeDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn PlugInTypeIDColumn { get { return this.columnPlugInTypeID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public PlugInTypeRow this[int index] { get { return ((PlugInTypeRow)(this.Rows[index])); } }

            public PlugInTypeRow NewPlugInTypeRow() { return ((PlugInTypeRow)(this.NewRow())); }
            public PlugInTypeRow FindByPlugInTypeID(int PlugInTypeID) { return ((PlugInTypeRow)(this.Rows.Find(new object[] { PlugInTypeID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { PlugInTypeDataTable cln = ((PlugInTypeDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new PlugInTypeDataTable(); }
            internal void InitVars() { this.columnPlugInTypeID = base.Columns["PlugInTypeID"]; this.columnName = base.Columns["Name"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnPlugInTypeID = new DataColumn("PlugInTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInTypeID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_PlugInType", new DataColumn[] { this.columnPlugInTypeID}, true));
                this.columnPlugInTypeID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PlugInTypeRow(builder); }

            protected override Type GetRowType() { return typeof(PlugInTypeRow); }
        }

        public partial class PlugInTypeRow : DataRow {

            private PlugInTypeDataTable plugInTypeTable;

            internal PlugInTypeRow(DataRowBuilder rb) : 
                    base(rb) { this.plugInTypeTable = ((PlugInTypeDataTable)(this.Table)); }
            public int PlugInTypeID { get { return ((int)(this[this.plugInTypeTable.PlugInTypeIDColumn])); } set { this[this.plugInTypeTable.PlugInTypeIDColumn] = value; } }

            public string Name {
                get { try { return ((string)(this[this.plugInTypeTable.NameColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Name' in table 'PlugInType' is DBNull.", e); } }
                set { this[this.plugInTypeTable.NameColumn] = value; }
            }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.plugInTypeTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'PlugInType' is DBNull.", e); }
                }
                set { this[this.plugInTypeTable.ChangeSetIDColumn] = value; }
            }
            public bool IsChangeSetIDNull() { return this.IsNull(this.plugInTypeTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.plugInTypeTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_PlugInType"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_PlugInType"]); } }
        }

        public partial class NodeTypeDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnNodeTypeID;
            private DataColumn columnName;
            private DataColumn columnCanHaveChildren;
            private DataColumn columnSystem;
            private DataColumn columnVisible;
            private DataColumn columnPlugInID;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnChangeSetID;
            public NodeTypeDataTable() { this.TableName = "NodeType"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal NodeTypeDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NodeTypeIDColumn { get { return this.columnNodeTypeID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn CanHaveChildrenColumn { get { return this.columnCanHaveChildren; } }

            public DataColumn SystemColumn { get { return this.columnSystem; } }
            public DataColumn VisibleColumn { get { return this.columnVisible; } }

            public DataColumn PlugInIDColumn { get { return this.columnPlugInID; } }
            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }

            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public NodeTypeRow this[int index] { get { return ((NodeTypeRow)(this.Rows[index])); } }

            public NodeTypeRow NewNodeTypeRow() { return ((NodeTypeRow)(this.NewRow())); }
            public NodeTypeRow FindByNodeTypeID(Guid NodeTypeID) { return ((NodeTypeRow)(this.Rows.Find(new object[] { NodeTypeID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { NodeTypeDataTable cln = ((NodeTypeDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new NodeTypeDataTable(); }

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
                this.columnNodeTypeID = new DataColumn("NodeTypeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnNodeTypeID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCanHaveChildren = new DataColumn("CanHaveChildren", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCanHaveChildren);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnVisible = new DataColumn("Visible", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnVisible);
                this.columnPlugInID = new DataColumn("PlugInID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_NodeType", new DataColumn[] { this.columnNodeTypeID}, true));
                this.columnNodeTypeID.AllowDBNull = false;
                this.columnCanHaveChildren.DefaultValue = ((bool)(false));
                this.columnSystem.DefaultValue = ((bool)(false));
                this.columnVisible.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new NodeTypeRow(builder); }

            protected override Type GetRowType() { return typeof(NodeTypeRow); }
        }

        public partial class NodeTypeRow : DataRow {

            private NodeTypeDataTable nodeTypeTable;

            internal NodeTypeRow(DataRowBuilder rb) : 
                    base(rb) { this.nodeTypeTable = ((NodeTypeDataTable)(this.Table)); }
            public Guid NodeTypeID { get { return ((Guid)(this[this.nodeTypeTable.NodeTypeIDColumn])); } set { this[this.nodeTypeTable.NodeTypeIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.nodeTypeTable.NameColumn])); } set { this[this.nodeTypeTable.NameColumn] = value; } }
            public bool CanHaveChildren { get { return ((bool)(this[this.nodeTypeTable.CanHaveChildrenColumn])); } set { this[this.nodeTypeTable.CanHaveChildrenColumn] = value; } }

            public bool System { get { return ((bool)(this[this.nodeTypeTable.SystemColumn])); } set { this[this.nodeTypeTable.SystemColumn] = value; } }
            public bool Visible { get { return ((bool)(this[this.nodeTypeTable.VisibleColumn])); } set { this[this.nodeTypeTable.VisibleColumn] = value; } }

            public Guid PlugInID { get { return ((Guid)(this[this.nodeTypeTable.PlugInIDColumn])); } set { this[this.nodeTypeTable.PlugInIDColumn] = value; } }
            public DateTime CreatedTime { get { return ((DateTime)(this[this.nodeTypeTable.CreatedTimeColumn])); } set { this[this.nodeTypeTable.CreatedTimeColumn] = value; } }

            public DateTime ModifiedTime { get { return ((DateTime)(this[this.nodeTypeTable.ModifiedTimeColumn])); } set { this[this.nodeTypeTable.ModifiedTimeColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.nodeTypeTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'NodeType' is DBNull.", e); }
                }
                set { this[this.nodeTypeTable.ChangeSetIDColumn] = value; }
            }
            public bool IsModifiedTimeNull() { return this.IsNull(this.nodeTypeTable.ModifiedTimeColumn); }

            public void SetModifiedTimeNull() { this[this.nodeTypeTable.ModifiedTimeColumn] = Convert.DBNull; }
            public bool IsChangeSetIDNull() { return this.IsNull(this.nodeTypeTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.nodeTypeTable.ChangeSetIDColumn] = Convert.DBNull; }
            public PlugInRow PlugInRow { get { return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_NodeType"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_NodeType"]); } }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_NodeType"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_NodeType"]); } }
            public NodeRow[] GetNodeRows() { if ((this.Table.ChildRelations["NodeType_Node"] == null)) { return new NodeRow[0]; } else { return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["NodeType_Node"]))); } }
        }

        public partial class ServerDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnServerID;
            private DataColumn columnName;
            private DataColumn columnMachineName;
            private DataColumn columnLatestMachineID;
            private DataColumn columnIsPrimary;
            private DataColumn columnLogLevel;
            private DataColumn columnActivationKey;
            private DataColumn columnConnectionInfo;
            private DataColumn columnSyncEnabled;
            private DataColumn columnSyncPeriod;
            private DataColumn columnIPAddresses;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnChangeSetID;
            public ServerDataTable() { this.TableName = "Server"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal ServerDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ServerIDColumn { get { return this.columnServerID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn MachineNameColumn { get { return this.columnMachineName; } }

            public DataColumn LatestMachineIDColumn { get { return this.columnLatestMachineID; } }
            public DataColumn IsPrimaryColumn { get { return this.columnIsPrimary; } }

            public DataColumn LogLevelColumn { get { return this.columnLogLevel; } }
            public DataColumn ActivationKeyColumn { get { return this.columnActivationKey; } }

            public DataColumn ConnectionInfoColumn { get { return this.columnConnectionInfo; } }
            public DataColumn SyncEnabledColumn { get { return this.columnSyncEnabled; } }

            public DataColumn SyncPeriodColumn { get { return this.columnSyncPeriod; } }
            public DataColumn IPAddressesColumn { get { return this.columnIPAddresses; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public ServerRow this[int index] { get { return ((ServerRow)(this.Rows[index])); } }

            public ServerRow NewServerRow() { return ((ServerRow)(this.NewRow())); }
            public ServerRow FindByServerID(Guid ServerID) { return ((ServerRow)(this.Rows.Find(new object[] { ServerID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { ServerDataTable cln = ((ServerDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new ServerDataTable(); }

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
                this.columnServerID = new DataColumn("ServerID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMachineName = new DataColumn("MachineName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMachineName);
                this.columnLatestMachineID = new DataColumn("LatestMachineID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLatestMachineID);
                this.columnIsPrimary = new DataColumn("IsPrimary", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsPrimary);
                this.columnLogLevel = new DataColumn("LogLevel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLogLevel);
                this.columnActivationKey = new DataColumn("ActivationKey", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActivationKey);
                this.columnConnectionInfo = new DataColumn("ConnectionInfo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConnectionInfo);
                this.columnSyncEnabled = new DataColumn("SyncEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSyncEnabled);
                this.columnSyncPeriod = new DataColumn("SyncPeriod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSyncPeriod);
                this.columnIPAddresses = new DataColumn("IPAddresses", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIPAddresses);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Server", new DataColumn[] { this.columnServerID}, true));
                this.columnServerID.AllowDBNull = false;
                this.columnIsPrimary.DefaultValue = ((bool)(false));
                this.columnSyncEnabled.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ServerRow(builder); }

            protected override Type GetRowType() { return typeof(ServerRow); }
        }

        public partial class ServerRow : DataRow {

            private ServerDataTable serverTable;

            internal ServerRow(DataRowBuilder rb) : 
                    base(rb) { this.serverTable = ((ServerDataTable)(this.Table)); }
            public Guid ServerID { get { return ((Guid)(this[this.serverTable.ServerIDColumn])); } set { this[this.serverTable.ServerIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.serverTable.NameColumn])); } set { this[this.serverTable.NameColumn] = value; } }

            public string MachineName {
                get { try { return ((string)(this[this.serverTable.MachineNameColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MachineName' in table 'Server' is DBNull.", e); } }
                set { this[this.serverTable.MachineNameColumn] = value; }
            }

            public string LatestMachineID {
                get { try { return ((string)(this[this.serverTable.LatestMachineIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'LatestMachineID' in table 'Server' is DBNull.", e); } }
                set { this[this.serverTable.LatestMachineIDColumn] = value; }
            }
            public bool IsPrimary { get { return ((bool)(this[this.serverTable.IsPrimaryColumn])); } set { this[this.serverTable.IsPrimaryColumn] = value; } }

            public string LogLevel { get { return ((string)(this[this.serverTable.LogLevelColumn])); } set { this[this.serverTable.LogLevelColumn] = value; } }

            public string ActivationKey {
                get { try { return ((string)(this[this.serverTable.ActivationKeyColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ActivationKey' in table 'Server' is DBNull.", e); } }
                set { this[this.serverTable.ActivationKeyColumn] = value; }
            }

            public string ConnectionInfo {
                get { try { return ((string)(this[this.serverTable.ConnectionInfoColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ConnectionInfo' in table 'Server' is DBNull.", e); } }
                set { this[this.serverTable.ConnectionInfoColumn] = value; }
            }
            public bool SyncEnabled { get { return ((bool)(this[this.serverTable.SyncEnabledColumn])); } set { this[this.serverTable.SyncEnabledColumn] = value; } }

            public int SyncPeriod { get { return ((int)(this[this.serverTable.SyncPeriodColumn])); } set { this[this.serverTable.SyncPeriodColumn] = value; } }

            public string IPAddresses {
                get { try { return ((string)(this[this.serverTable.IPAddressesColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IPAddresses' in table 'Server' is DBNull.", e); } }
                set { this[this.serverTable.IPAddressesColumn] = value; }
            }
            public DateTime CreatedTime { get { return ((DateTime)(this[this.serverTable.CreatedTimeColumn])); } set { this[this.serverTable.CreatedTimeColumn] = value; } }

            public DateTime ModifiedTime { get { return ((DateTime)(this[this.serverTable.ModifiedTimeColumn])); } set { this[this.serverTable.ModifiedTimeColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.serverTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Server' is DBNull.", e); }
                }
                set { this[this.serverTable.ChangeSetIDColumn] = value; }
            }
            public bool IsMachineNameNull() { return this.IsNull(this.serverTable.MachineNameColumn); }

            public bool IsLatestMachineIDNull() { return this.IsNull(this.serverTable.LatestMachineIDColumn); }
            public bool IsActivationKeyNull() { return this.IsNull(this.serverTable.ActivationKeyColumn); }

            public bool IsIPAddressesNull() { return this.IsNull(this.serverTable.IPAddressesColumn); }
            public bool IsModifiedTimeNull() { return this.IsNull(this.serverTable.ModifiedTimeColumn); }

            public void SetModifiedTimeNull() { this[this.serverTable.ModifiedTimeColumn] = Convert.DBNull; }
            public bool IsChangeSetIDNull() { return this.IsNull(this.serverTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.serverTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Server"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Server"]); } }

            public ServerSiteRow[] GetServerSiteRows() { if ((this.Table.ChildRelations["FK_Server_ServerSite"] == null)) { return new ServerSiteRow[0]; } else { return ((ServerSiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Server_ServerSite"]))); } }
        }

        public partial class ServerSiteDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnServerID;
            private DataColumn columnSiteID;
            private DataColumn columnEnabled;
            private DataColumn columnFTPInterfaces;
            private DataColumn columnSFTPInterfaces;
            private DataColumn columnHTTPInterfaces;
            private DataColumn columnChangeSetID;
            public ServerSiteDataTable() { this.TableName = "ServerSite"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal ServerSiteDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ServerIDColumn { get { return this.columnServerID; } }

            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }
            public DataColumn EnabledColumn { get { return this.columnEnabled; } }

            public DataColumn FTPInterfacesColumn { get { return this.columnFTPInterfaces; } }
            public DataColumn SFTPInterfacesColumn { get { return this.columnSFTPInterfaces; } }

            public DataColumn HTTPInterfacesColumn { get { return this.columnHTTPInterfaces; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public ServerSiteRow this[int index] { get { return ((ServerSiteRow)(this.Rows[index])); } }

            public ServerSiteRow NewServerSiteRow() { return ((ServerSiteRow)(this.NewRow())); }
            public ServerSiteRow FindByServerIDSiteID(Guid ServerID, Guid SiteID) { return ((ServerSiteRow)(this.Rows.Find(new object[] { ServerID, SiteID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { ServerSiteDataTable cln = ((ServerSiteDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new ServerSiteDataTable(); }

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
                this.columnServerID = new DataColumn("ServerID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnFTPInterfaces = new DataColumn("FTPInterfaces", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFTPInterfaces);
                this.columnSFTPInterfaces = new DataColumn("SFTPInterfaces", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSFTPInterfaces);
                this.columnHTTPInterfaces = new DataColumn("HTTPInterfaces", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHTTPInterfaces);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_ServerSite", new DataColumn[] { this.columnServerID, this.columnSiteID}, true));
                this.columnServerID.AllowDBNull = false;
                this.columnSiteID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ServerSiteRow(builder); }

            protected override Type GetRowType() { return typeof(ServerSiteRow); }
        }

        public partial class ServerSiteRow : DataRow {

            private ServerSiteDataTable serverSiteTable;

            internal ServerSiteRow(DataRowBuilder rb) : 
                    base(rb) { this.serverSiteTable = ((ServerSiteDataTable)(this.Table)); }
            public Guid ServerID { get { return ((Guid)(this[this.serverSiteTable.ServerIDColumn])); } set { this[this.serverSiteTable.ServerIDColumn] = value; } }

            public Guid SiteID { get { return ((Guid)(this[this.serverSiteTable.SiteIDColumn])); } set { this[this.serverSiteTable.SiteIDColumn] = value; } }
            public bool Enabled { get { return ((bool)(this[this.serverSiteTable.EnabledColumn])); } set { this[this.serverSiteTable.EnabledColumn] = value; } }

            public string FTPInterfaces {
                get {
                    try { return ((string)(this[this.serverSiteTable.FTPInterfacesColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FTPInterfaces' in table 'ServerSite' is DBNull.", e); }
                }
                set { this[this.serverSiteTable.FTPInterfacesColumn] = value; }
            }

            public string SFTPInterfaces {
                get {
                    try { return ((string)(this[this.serverSiteTable.SFTPInterfacesColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SFTPInterfaces' in table 'ServerSite' is DBNull.", e); }
                }
                set { this[this.serverSiteTable.SFTPInterfacesColumn] = value; }
            }

            public string HTTPInterfaces {
                get {
                    try { return ((string)(this[this.serverSiteTable.HTTPInterfacesColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'HTTPInterfaces' in table 'ServerSite' is DBNull.", e); }
                }
                set { this[this.serverSiteTable.HTTPInterfacesColumn] = value; }
            }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.serverSiteTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'ServerSite' is DBNull.", e); }
                }
                set { this[this.serverSiteTable.ChangeSetIDColumn] = value; }
            }
            public bool IsChangeSetIDNull() { return this.IsNull(this.serverSiteTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.serverSiteTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ServerRow ServerRow { get { return ((ServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_Server_ServerSite"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Server_ServerSite"]); } }

            public SiteRow SiteRow { get { return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_ServerSite"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Site_ServerSite"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_ServerSite"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_ServerSite"]); } }
        }

        public partial class SiteUserDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnSiteID;
            private DataColumn columnUserID;
            private DataColumn columnNodeID;
            private DataColumn columnEnabled;
            private DataColumn columnChangeSetID;
            public SiteUserDataTable() { this.TableName = "SiteUser"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal SiteUserDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }
            public DataColumn NodeIDColumn { get { return this.columnNodeID; } }

            public DataColumn EnabledColumn { get { return this.columnEnabled; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public SiteUserRow this[int index] { get { return ((SiteUserRow)(this.Rows[index])); } }

            public SiteUserRow NewSiteUserRow() { return ((SiteUserRow)(this.NewRow())); }
            public SiteUserRow FindBySiteIDUserID(Guid SiteID, Guid UserID) { return ((SiteUserRow)(this.Rows.Find(new object[] { SiteID, UserID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { SiteUserDataTable cln = ((SiteUserDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new SiteUserDataTable(); }
            internal void InitVars() { this.columnSiteID = base.Columns["SiteID"]; this.columnUserID = base.Columns["UserID"]; this.columnNodeID = base.Columns["NodeID"]; this.columnEnabled = base.Columns["Enabled"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnUserID = new DataColumn("UserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnNodeID = new DataColumn("NodeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnNodeID);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_SiteUser", new DataColumn[] { this.columnSiteID, this.columnUserID}, true));
                this.columnSiteID.AllowDBNull = false;
                this.columnUserID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SiteUserRow(builder); }

            protected override Type GetRowType() { return typeof(SiteUserRow); }
        }

        public partial class SiteUserRow : DataRow {

            private SiteUserDataTable siteUserTable;

            internal SiteUserRow(DataRowBuilder rb) : 
                    base(rb) { this.siteUserTable = ((SiteUserDataTable)(this.Table)); }
            public Guid SiteID { get { return ((Guid)(this[this.siteUserTable.SiteIDColumn])); } set { this[this.siteUserTable.SiteIDColumn] = value; } }

            public Guid UserID { get { return ((Guid)(this[this.siteUserTable.UserIDColumn])); } set { this[this.siteUserTable.UserIDColumn] = value; } }

            public Guid NodeID {
                get { try { return ((Guid)(this[this.siteUserTable.NodeIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NodeID' in table 'SiteUser' is DBNull.", e); } }
                set { this[this.siteUserTable.NodeIDColumn] = value; }
            }
            public bool Enabled { get { return ((bool)(this[this.siteUserTable.EnabledColumn])); } set { this[this.siteUserTable.EnabledColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.siteUserTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'SiteUser' is DBNull.", e); }
                }
                set { this[this.siteUserTable.ChangeSetIDColumn] = value; }
            }
            public bool IsUserIDNull() { return this.IsNull(this.siteUserTable.UserIDColumn); }

            public bool IsChangeSetIDNull() { return this.IsNull(this.siteUserTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.siteUserTable.ChangeSetIDColumn] = Convert.DBNull; }

            public NodeRow NodeRow { get { return ((NodeRow)(this.GetParentRow(this.Table.ParentRelations["SiteUser_Node"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["SiteUser_Node"]); } }
            public SiteRow SiteRow { get { return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_SiteUser"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Site_SiteUser"]); } }

            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_SiteUser"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_User_SiteUser"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_SiteUser"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_SiteUser"]); } }
        }

        public partial class SiteDataTable : DataTable, global::System.Collections.IEnumerable {
            public SiteDataTable() { this.TableName = "Site"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal SiteDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn EnabledColumn { get { return this.columnEnabled; } }

            public DataColumn PortFTPColumn { get { return this.columnPortFTP; } }
            public DataColumn PortFTPSImplicitColumn { get { return this.columnPortFTPSImplicit; } }

            public DataColumn WelcomeMessageColumn { get { return this.columnWelcomeMessage; } }
            public DataColumn MaxConnectionsColumn { get { return this.columnMaxConnections; } }

            public DataColumn MaxLoginAttemptsColumn { get { return this.columnMaxLoginAttempts; } }
            public DataColumn TimeoutStalledColumn { get { return this.columnTimeoutStalled; } }

            public DataColumn TimeoutIdleColumn { get { return this.columnTimeoutIdle; } }
            public DataColumn TimeoutLoginColumn { get { return this.columnTimeoutLogin; } }

            public DataColumn TimeoutPassiveWaitColumn { get { return this.columnTimeoutPassiveWait; } }
            public DataColumn FTPSVerifyClientColumn { get { return this.columnFTPSVerifyClient; } }

            public DataColumn AnonymousMaxConnectionsColumn { get { return this.columnAnonymousMaxConnections; } }
            public DataColumn DefaultCultureColumn { get { return this.columnDefaultCulture; } }

            public DataColumn FTPEnabledColumn { get { return this.columnFTPEnabled; } }
            public DataColumn FTPSEnabledColumn { get { return this.columnFTPSEnabled; } }

            public DataColumn SFTPEnabledColumn { get { return this.columnSFTPEnabled; } }
            public DataColumn PortSFTPColumn { get { return this.columnPortSFTP; } }

            public DataColumn SSLCertificateColumn { get { return this.columnSSLCertificate; } }
            public DataColumn SSLCertificatePasswordColumn { get { return this.columnSSLCertificatePassword; } }

            public DataColumn AnonymousUserIDColumn { get { return this.columnAnonymousUserID; } }
            public DataColumn FTPSImplicitEnabledColumn { get { return this.columnFTPSImplicitEnabled; } }

            public DataColumn AnonymousEnabledColumn { get { return this.columnAnonymousEnabled; } }
            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }

            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }
            public DataColumn DefaultHomeDirIDColumn { get { return this.columnDefaultHomeDirID; } }

            public DataColumn PASVPortMinColumn { get { return this.columnPASVPortMin; } }
            public DataColumn PASVPortMaxColumn { get { return this.columnPASVPortMax; } }

            public DataColumn PASVIPColumn { get { return this.columnPASVIP; } }
            public DataColumn SystemColumn { get { return this.columnSystem; } }

            public DataColumn ListingFormatIDColumn { get { return this.columnListingFormatID; } }
            public DataColumn EncodingColumn { get { return this.columnEncoding; } }

            public DataColumn SSHKeyPairRSAColumn { get { return this.columnSSHKeyPairRSA; } }
            public DataColumn SSHKeyPairDSAColumn { get { return this.columnSSHKeyPairDSA; } }

            public DataColumn SSHCipherColumn { get { return this.columnSSHCipher; } }
            public DataColumn SSHCompressionColumn { get { return this.columnSSHCompression; } }

            public DataColumn SSHMACColumn { get { return this.columnSSHMAC; } }
            public DataColumn SSHKeyAlgorithmColumn { get { return this.columnSSHKeyAlgorithm; } }

            public DataColumn SSLCipherSuitesColumn { get { return this.columnSSLCipherSuites; } }
            public DataColumn SSHAuthTypesColumn { get { return this.columnSSHAuthTypes; } }

            public DataColumn SSHKeyExchangeColumn { get { return this.columnSSHKeyExchange; } }
            public DataColumn IPFilterIDColumn { get { return this.columnIPFilterID; } }

            public DataColumn SCPEnabledColumn { get { return this.columnSCPEnabled; } }
            public DataColumn HomeDirIsRootColumn { get { return this.columnHomeDirIsRoot; } }

            public DataColumn AutoBanTriggerCountColumn { get { return this.columnAutoBanTriggerCount; } }
            public DataColumn AutoBanTriggerPeriodColumn { get { return this.columnAutoBanTriggerPeriod; } }

            public DataColumn AutoBanDurationColumn { get { return this.columnAutoBanDuration; } }
            public DataColumn SSHTerminalEnabledColumn { get { return this.columnSSHTerminalEnabled; } }

            public DataColumn HTTPEnabledColumn { get { return this.columnHTTPEnabled; } }
            public DataColumn PortHTTPColumn { get { return this.columnPortHTTP; } }

            public DataColumn HTTPSEnabledColumn { get { return this.columnHTTPSEnabled; } }
            public DataColumn PortHTTPSColumn { get { return this.columnPortHTTPS; } }

            public DataColumn TimeoutHTTPColumn { get { return this.columnTimeoutHTTP; } }
            public DataColumn MaxConnectionsHTTPColumn { get { return this.columnMaxConnectionsHTTP; } }

            public DataColumn HideProductVersionColumn { get { return this.columnHideProductVersion; } }
            public DataColumn AnonymousHTTPEnabledColumn { get { return this.columnAnonymousHTTPEnabled; } }

            public DataColumn EnableAllMimeTypesColumn { get { return this.columnEnableAllMimeTypes; } }
            public DataColumn DefaultDomainColumn { get { return this.columnDefaultDomain; } }

            public DataColumn BackslashPathSepColumn { get { return this.columnBackslashPathSep; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }

            public DataColumn HTMLListingTemplateColumn { get { return this.columnHTMLListingTemplate; } }
            public DataColumn ArchiveNavEnabledColumn { get { return this.columnArchiveNavEnabled; } }

            public DataColumn ArchiveNavSuffixColumn { get { return this.columnArchiveNavSuffix; } }
            public DataColumn HTMLErrorTemplateColumn { get { return this.columnHTMLErrorTemplate; } }

            public DataColumn JSSEnabledColumn { get { return this.columnJSSEnabled; } }
            public DataColumn SharingEnabledColumn { get { return this.columnSharingEnabled; } }

            public DataColumn SSHForwardingEnabledColumn { get { return this.columnSSHForwardingEnabled; } }
            public DataColumn RedirectPassiveIPSecureOnlyColumn { get { return this.columnRedirectPassiveIPSecureOnly; } }

            public DataColumn ExternalHostnameColumn { get { return this.columnExternalHostname; } }
            public DataColumn HTTPBasicAuthColumn { get { return this.columnHTTPBasicAuth; } }

            public DataColumn FilenameFilterColumn { get { return this.columnFilenameFilter; } }
            public DataColumn MinimumSSLVersionColumn { get { return this.columnMinimumSSLVersion; } }

            public DataColumn MaxConnectionsPerUserColumn { get { return this.columnMaxConnectionsPerUser; } }
            public DataColumn PermissionsColumn { get { return this.columnPermissions; } }

            public DataColumn ShowHiddenFilesColumn { get { return this.columnShowHiddenFiles; } }
            public int Count { get { return this.Rows.Count; } }
            public SiteRow this[int index] { get { return ((SiteRow)(this.Rows[index])); } }

            public SiteRow NewSiteRow() { return ((SiteRow)(this.NewRow())); }

            private void InitClass() {
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnPortFTP = new DataColumn("PortFTP", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPortFTP);
                this.columnPortFTPSImplicit = new DataColumn("PortFTPSImplicit", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPortFTPSImplicit);
                this.columnWelcomeMessage = new DataColumn("WelcomeMessage", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWelcomeMessage);
                this.columnMaxConnections = new DataColumn("MaxConnections", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMaxConnections);
                this.columnMaxLoginAttempts = new DataColumn("MaxLoginAttempts", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMaxLoginAttempts);
                this.columnTimeoutStalled = new DataColumn("TimeoutStalled", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTimeoutStalled);
                this.columnTimeoutIdle = new DataColumn("TimeoutIdle", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTimeoutIdle);
                this.columnTimeoutLogin = new DataColumn("TimeoutLogin", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTimeoutLogin);
                this.columnTimeoutPassiveWait = new DataColumn("TimeoutPassiveWait", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTimeoutPassiveWait);
                this.columnFTPSVerifyClient = new DataColumn("FTPSVerifyClient", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFTPSVerifyClient);
                this.columnAnonymousMaxConnections = new DataColumn("AnonymousMaxConnections", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAnonymousMaxConnections);
                this.columnDefaultCulture = new DataColumn("DefaultCulture", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefaultCulture);
                this.columnFTPEnabled = new DataColumn("FTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFTPEnabled);
                this.columnFTPSEnabled = new DataColumn("FTPSEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFTPSEnabled);
                this.columnSFTPEnabled = new DataColumn("SFTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSFTPEnabled);
                this.columnPortSFTP = new DataColumn("PortSFTP", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPortSFTP);
                this.columnSSLCertificate = new DataColumn("SSLCertificate", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnSSLCertificate);
                this.columnSSLCertificatePassword = new DataColumn("SSLCertificatePassword", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSSLCertificatePassword);
                this.columnAnonymousUserID = new DataColumn("AnonymousUserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnAnonymousUserID);
                this.columnFTPSImplicitEnabled = new DataColumn("FTPSImplicitEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFTPSImplicitEnabled);
                this.columnAnonymousEnabled = new DataColumn("AnonymousEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAnonymousEnabled);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnDefaultHomeDirID = new DataColumn("DefaultHomeDirID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnDefaultHomeDirID);
                this.columnPASVPortMin = new DataColumn("PASVPortMin", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPASVPortMin);
                this.columnPASVPortMax = new DataColumn("PASVPortMax", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPASVPortMax);
                this.columnPASVIP = new DataColumn("PASVIP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPASVIP);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnListingFormatID = new DataColumn("ListingFormatID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnListingFormatID);
                this.columnEncoding = new DataColumn("Encoding", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEncoding);
                this.columnSSHKeyPairRSA = new DataColumn("SSHKeyPairRSA", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnSSHKeyPairRSA);
                this.columnSSHKeyPairDSA = new DataColumn("SSHKeyPairDSA", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnSSHKeyPairDSA);
                this.columnSSHCipher = new DataColumn("SSHCipher", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHCipher);
                this.columnSSHCompression = new DataColumn("SSHCompression", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHCompression);
                this.columnSSHMAC = new DataColumn("SSHMAC", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHMAC);
                this.columnSSHKeyAlgorithm = new DataColumn("SSHKeyAlgorithm", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHKeyAlgorithm);
                this.columnSSLCipherSuites = new DataColumn("SSLCipherSuites", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSLCipherSuites);
                this.columnSSHAuthTypes = new DataColumn("SSHAuthTypes", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHAuthTypes);
                this.columnSSHKeyExchange = new DataColumn("SSHKeyExchange", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSSHKeyExchange);
                this.columnIPFilterID = new DataColumn("IPFilterID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnIPFilterID);
                this.columnSCPEnabled = new DataColumn("SCPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSCPEnabled);
                this.columnHomeDirIsRoot = new DataColumn("HomeDirIsRoot", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHomeDirIsRoot);
                this.columnAutoBanTriggerCount = new DataColumn("AutoBanTriggerCount", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAutoBanTriggerCount);
                this.columnAutoBanTriggerPeriod = new DataColumn("AutoBanTriggerPeriod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAutoBanTriggerPeriod);
                this.columnAutoBanDuration = new DataColumn("AutoBanDuration", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAutoBanDuration);
                this.columnSSHTerminalEnabled = new DataColumn("SSHTerminalEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSSHTerminalEnabled);
                this.columnHTTPEnabled = new DataColumn("HTTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHTTPEnabled);
                this.columnPortHTTP = new DataColumn("PortHTTP", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPortHTTP);
                this.columnHTTPSEnabled = new DataColumn("HTTPSEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHTTPSEnabled);
                this.columnPortHTTPS = new DataColumn("PortHTTPS", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPortHTTPS);
                this.columnTimeoutHTTP = new DataColumn("TimeoutHTTP", typeof(long), null, MappingType.Element);
                base.Columns.Add(this.columnTimeoutHTTP);
                this.columnMaxConnectionsHTTP = new DataColumn("MaxConnectionsHTTP", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMaxConnectionsHTTP);
                this.columnHideProductVersion = new DataColumn("HideProductVersion", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHideProductVersion);
                this.columnAnonymousHTTPEnabled = new DataColumn("AnonymousHTTPEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAnonymousHTTPEnabled);
                this.columnEnableAllMimeTypes = new DataColumn("EnableAllMimeTypes", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnableAllMimeTypes);
                this.columnDefaultDomain = new DataColumn("DefaultDomain", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefaultDomain);
                this.columnBackslashPathSep = new DataColumn("BackslashPathSep", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnBackslashPathSep);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnHTMLListingTemplate = new DataColumn("HTMLListingTemplate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHTMLListingTemplate);
                this.columnArchiveNavEnabled = new DataColumn("ArchiveNavEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnArchiveNavEnabled);
                this.columnArchiveNavSuffix = new DataColumn("ArchiveNavSuffix", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnArchiveNavSuffix);
                this.columnHTMLErrorTemplate = new DataColumn("HTMLErrorTemplate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHTMLErrorTemplate);
                this.columnJSSEnabled = new DataColumn("JSSEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnJSSEnabled);
                this.columnSharingEnabled = new DataColumn("SharingEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSharingEnabled);
                this.columnSSHForwardingEnabled = new DataColumn("SSHForwardingEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSSHForwardingEnabled);
                this.columnRedirectPassiveIPSecureOnly = new DataColumn("RedirectPassiveIPSecureOnly", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRedirectPassiveIPSecureOnly);
                this.columnExternalHostname = new DataColumn("ExternalHostname", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExternalHostname);
                this.columnHTTPBasicAuth = new DataColumn("HTTPBasicAuth", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHTTPBasicAuth);
                this.columnFilenameFilter = new DataColumn("FilenameFilter", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFilenameFilter);
                this.columnMinimumSSLVersion = new DataColumn("MinimumSSLVersion", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMinimumSSLVersion);
                this.columnMaxConnectionsPerUser = new DataColumn("MaxConnectionsPerUser", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMaxConnectionsPerUser);
                this.columnPermissions = new DataColumn("Permissions", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPermissions);
                this.columnShowHiddenFiles = new DataColumn("ShowHiddenFiles", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnShowHiddenFiles);
                this.Constraints.Add(new UniqueConstraint("PK_Site", new DataColumn[] { this.columnSiteID}, true));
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
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SiteRow(builder); }

            protected override Type GetRowType() { return typeof(SiteRow); }
        }

        public partial class SiteRow : DataRow {

            private SiteDataTable siteTable;

            internal SiteRow(DataRowBuilder rb) : 
                    base(rb) { this.siteTable = ((SiteDataTable)(this.Table)); }
            public Guid SiteID { get { return ((Guid)(this[this.siteTable.SiteIDColumn])); } set { this[this.siteTable.SiteIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.siteTable.NameColumn])); } set { this[this.siteTable.NameColumn] = value; } }
            public bool Enabled { get { return ((bool)(this[this.siteTable.EnabledColumn])); } set { this[this.siteTable.EnabledColumn] = value; } }

            public int PortFTP { get { return ((int)(this[this.siteTable.PortFTPColumn])); } set { this[this.siteTable.PortFTPColumn] = value; } }
            public int PortFTPSImplicit { get { return ((int)(this[this.siteTable.PortFTPSImplicitColumn])); } set { this[this.siteTable.PortFTPSImplicitColumn] = value; } }

            public string WelcomeMessage {
                get { try { return ((string)(this[this.siteTable.WelcomeMessageColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'WelcomeMessage' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.WelcomeMessageColumn] = value; }
            }

            public int MaxConnections {
                get { try { return ((int)(this[this.siteTable.MaxConnectionsColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MaxConnections' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.MaxConnectionsColumn] = value; }
            }

            public int MaxLoginAttempts {
                get { try { return ((int)(this[this.siteTable.MaxLoginAttemptsColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MaxLoginAttempts' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.MaxLoginAttemptsColumn] = value; }
            }

            public int TimeoutStalled {
                get { try { return ((int)(this[this.siteTable.TimeoutStalledColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeoutStalled' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.TimeoutStalledColumn] = value; }
            }

            public int TimeoutIdle {
                get { try { return ((int)(this[this.siteTable.TimeoutIdleColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeoutIdle' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.TimeoutIdleColumn] = value; }
            }

            public int TimeoutLogin {
                get { try { return ((int)(this[this.siteTable.TimeoutLoginColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'TimeoutLogin' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.TimeoutLoginColumn] = value; }
            }
            public int TimeoutPassiveWait { get { return ((int)(this[this.siteTable.TimeoutPassiveWaitColumn])); } set { this[this.siteTable.TimeoutPassiveWaitColumn] = value; } }

            public bool FTPSVerifyClient { get { return ((bool)(this[this.siteTable.FTPSVerifyClientColumn])); } set { this[this.siteTable.FTPSVerifyClientColumn] = value; } }
            public int AnonymousMaxConnections { get { return ((int)(this[this.siteTable.AnonymousMaxConnectionsColumn])); } set { this[this.siteTable.AnonymousMaxConnectionsColumn] = value; } }

            public string DefaultCulture {
                get { try { return ((string)(this[this.siteTable.DefaultCultureColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'DefaultCulture' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.DefaultCultureColumn] = value; }
            }
            public bool FTPEnabled { get { return ((bool)(this[this.siteTable.FTPEnabledColumn])); } set { this[this.siteTable.FTPEnabledColumn] = value; } }

            public bool FTPSEnabled { get { return ((bool)(this[this.siteTable.FTPSEnabledColumn])); } set { this[this.siteTable.FTPSEnabledColumn] = value; } }
            public bool SFTPEnabled { get { return ((bool)(this[this.siteTable.SFTPEnabledColumn])); } set { this[this.siteTable.SFTPEnabledColumn] = value; } }

            public int PortSFTP { get { return ((int)(this[this.siteTable.PortSFTPColumn])); } set { this[this.siteTable.PortSFTPColumn] = value; } }

            public byte[] SSLCertificate {
                get { try { return ((byte[])(this[this.siteTable.SSLCertificateColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SSLCertificate' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.SSLCertificateColumn] = value; }
            }

            public string SSLCertificatePassword {
                get {
                    try { return ((string)(this[this.siteTable.SSLCertificatePasswordColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SSLCertificatePassword' in table 'Site' is DBNull.", e); }
                }
                set { this[this.siteTable.SSLCertificatePasswordColumn] = value; }
            }

            public Guid AnonymousUserID {
                get {
                    try { return ((Guid)(this[this.siteTable.AnonymousUserIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AnonymousUserID' in table 'Site' is DBNull.", e); }
                }
                set { this[this.siteTable.AnonymousUserIDColumn] = value; }
            }
            public bool FTPSImplicitEnabled { get { return ((bool)(this[this.siteTable.FTPSImplicitEnabledColumn])); } set { this[this.siteTable.FTPSImplicitEnabledColumn] = value; } }

            public bool AnonymousEnabled { get { return ((bool)(this[this.siteTable.AnonymousEnabledColumn])); } set { this[this.siteTable.AnonymousEnabledColumn] = value; } }
            public DateTime CreatedTime { get { return ((DateTime)(this[this.siteTable.CreatedTimeColumn])); } set { this[this.siteTable.CreatedTimeColumn] = value; } }

            public DateTime ModifiedTime { get { return ((DateTime)(this[this.siteTable.ModifiedTimeColumn])); } set { this[this.siteTable.ModifiedTimeColumn] = value; } }
            public Guid DefaultHomeDirID { get { return ((Guid)(this[this.siteTable.DefaultHomeDirIDColumn])); } set { this[this.siteTable.DefaultHomeDirIDColumn] = value; } }

            public int PASVPortMin { get { return ((int)(this[this.siteTable.PASVPortMinColumn])); } set { this[this.siteTable.PASVPortMinColumn] = value; } }
            public int PASVPortMax { get { return ((int)(this[this.siteTable.PASVPortMaxColumn])); } set { this[this.siteTable.PASVPortMaxColumn] = value; } }

            public string PASVIP {
                get { try { return ((string)(this[this.siteTable.PASVIPColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PASVIP' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.PASVIPColumn] = value; }
            }
            public bool System { get { return ((bool)(this[this.siteTable.SystemColumn])); } set { this[this.siteTable.SystemColumn] = value; } }

            public string ListingFormatID { get { return ((string)(this[this.siteTable.ListingFormatIDColumn])); } set { this[this.siteTable.ListingFormatIDColumn] = value; } }
            public string Encoding { get { return ((string)(this[this.siteTable.EncodingColumn])); } set { this[this.siteTable.EncodingColumn] = value; } }

            public byte[] SSHKeyPairRSA {
                get { try { return ((byte[])(this[this.siteTable.SSHKeyPairRSAColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SSHKeyPairRSA' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.SSHKeyPairRSAColumn] = value; }
            }

            public byte[] SSHKeyPairDSA {
                get { try { return ((byte[])(this[this.siteTable.SSHKeyPairDSAColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SSHKeyPairDSA' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.SSHKeyPairDSAColumn] = value; }
            }
            public int SSHCipher { get { return ((int)(this[this.siteTable.SSHCipherColumn])); } set { this[this.siteTable.SSHCipherColumn] = value; } }

            public int SSHCompression { get { return ((int)(this[this.siteTable.SSHCompressionColumn])); } set { this[this.siteTable.SSHCompressionColumn] = value; } }
            public int SSHMAC { get { return ((int)(this[this.siteTable.SSHMACColumn])); } set { this[this.siteTable.SSHMACColumn] = value; } }

            public int SSHKeyAlgorithm { get { return ((int)(this[this.siteTable.SSHKeyAlgorithmColumn])); } set { this[this.siteTable.SSHKeyAlgorithmColumn] = value; } }
            public int SSLCipherSuites { get { return ((int)(this[this.siteTable.SSLCipherSuitesColumn])); } set { this[this.siteTable.SSLCipherSuitesColumn] = value; } }

            public int SSHAuthTypes { get { return ((int)(this[this.siteTable.SSHAuthTypesColumn])); } set { this[this.siteTable.SSHAuthTypesColumn] = value; } }
            public int SSHKeyExchange { get { return ((int)(this[this.siteTable.SSHKeyExchangeColumn])); } set { this[this.siteTable.SSHKeyExchangeColumn] = value; } }

            public Guid IPFilterID {
                get { try { return ((Guid)(this[this.siteTable.IPFilterIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IPFilterID' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.IPFilterIDColumn] = value; }
            }
            public bool SCPEnabled { get { return ((bool)(this[this.siteTable.SCPEnabledColumn])); } set { this[this.siteTable.SCPEnabledColumn] = value; } }

            public bool HomeDirIsRoot { get { return ((bool)(this[this.siteTable.HomeDirIsRootColumn])); } set { this[this.siteTable.HomeDirIsRootColumn] = value; } }
            public int AutoBanTriggerCount { get { return ((int)(this[this.siteTable.AutoBanTriggerCountColumn])); } set { this[this.siteTable.AutoBanTriggerCountColumn] = value; } }

            public int AutoBanTriggerPeriod { get { return ((int)(this[this.siteTable.AutoBanTriggerPeriodColumn])); } set { this[this.siteTable.AutoBanTriggerPeriodColumn] = value; } }
            public int AutoBanDuration { get { return ((int)(this[this.siteTable.AutoBanDurationColumn])); } set { this[this.siteTable.AutoBanDurationColumn] = value; } }

            public bool SSHTerminalEnabled { get { return ((bool)(this[this.siteTable.SSHTerminalEnabledColumn])); } set { this[this.siteTable.SSHTerminalEnabledColumn] = value; } }
            public bool HTTPEnabled { get { return ((bool)(this[this.siteTable.HTTPEnabledColumn])); } set { this[this.siteTable.HTTPEnabledColumn] = value; } }

            public int PortHTTP { get { return ((int)(this[this.siteTable.PortHTTPColumn])); } set { this[this.siteTable.PortHTTPColumn] = value; } }
            public bool HTTPSEnabled { get { return ((bool)(this[this.siteTable.HTTPSEnabledColumn])); } set { this[this.siteTable.HTTPSEnabledColumn] = value; } }

            public int PortHTTPS { get { return ((int)(this[this.siteTable.PortHTTPSColumn])); } set { this[this.siteTable.PortHTTPSColumn] = value; } }
            public long TimeoutHTTP { get { return ((long)(this[this.siteTable.TimeoutHTTPColumn])); } set { this[this.siteTable.TimeoutHTTPColumn] = value; } }

            public int MaxConnectionsHTTP { get { return ((int)(this[this.siteTable.MaxConnectionsHTTPColumn])); } set { this[this.siteTable.MaxConnectionsHTTPColumn] = value; } }
            public bool HideProductVersion { get { return ((bool)(this[this.siteTable.HideProductVersionColumn])); } set { this[this.siteTable.HideProductVersionColumn] = value; } }

            public bool AnonymousHTTPEnabled { get { return ((bool)(this[this.siteTable.AnonymousHTTPEnabledColumn])); } set { this[this.siteTable.AnonymousHTTPEnabledColumn] = value; } }
            public bool EnableAllMimeTypes { get { return ((bool)(this[this.siteTable.EnableAllMimeTypesColumn])); } set { this[this.siteTable.EnableAllMimeTypesColumn] = value; } }

            public string DefaultDomain {
                get { try { return ((string)(this[this.siteTable.DefaultDomainColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'DefaultDomain' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.DefaultDomainColumn] = value; }
            }
            public bool BackslashPathSep { get { return ((bool)(this[this.siteTable.BackslashPathSepColumn])); } set { this[this.siteTable.BackslashPathSepColumn] = value; } }

            public Guid ChangeSetID { get { return ((Guid)(this[this.siteTable.ChangeSetIDColumn])); } set { this[this.siteTable.ChangeSetIDColumn] = value; } }
            public string HTMLListingTemplate { get { return ((string)(this[this.siteTable.HTMLListingTemplateColumn])); } set { this[this.siteTable.HTMLListingTemplateColumn] = value; } }

            public bool ArchiveNavEnabled { get { return ((bool)(this[this.siteTable.ArchiveNavEnabledColumn])); } set { this[this.siteTable.ArchiveNavEnabledColumn] = value; } }
            public string ArchiveNavSuffix { get { return ((string)(this[this.siteTable.ArchiveNavSuffixColumn])); } set { this[this.siteTable.ArchiveNavSuffixColumn] = value; } }

            public string HTMLErrorTemplate { get { return ((string)(this[this.siteTable.HTMLErrorTemplateColumn])); } set { this[this.siteTable.HTMLErrorTemplateColumn] = value; } }
            public bool JSSEnabled { get { return ((bool)(this[this.siteTable.JSSEnabledColumn])); } set { this[this.siteTable.JSSEnabledColumn] = value; } }

            public bool SharingEnabled { get { return ((bool)(this[this.siteTable.SharingEnabledColumn])); } set { this[this.siteTable.SharingEnabledColumn] = value; } }
            public bool SSHForwardingEnabled { get { return ((bool)(this[this.siteTable.SSHForwardingEnabledColumn])); } set { this[this.siteTable.SSHForwardingEnabledColumn] = value; } }

            public bool RedirectPassiveIPSecureOnly { get { return ((bool)(this[this.siteTable.RedirectPassiveIPSecureOnlyColumn])); } set { this[this.siteTable.RedirectPassiveIPSecureOnlyColumn] = value; } }

            public string ExternalHostname {
                get { try { return ((string)(this[this.siteTable.ExternalHostnameColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ExternalHostname' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.ExternalHostnameColumn] = value; }
            }
            public bool HTTPBasicAuth { get { return ((bool)(this[this.siteTable.HTTPBasicAuthColumn])); } set { this[this.siteTable.HTTPBasicAuthColumn] = value; } }

            public string FilenameFilter {
                get { try { return ((string)(this[this.siteTable.FilenameFilterColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'FilenameFilter' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.FilenameFilterColumn] = value; }
            }
            public int MinimumSSLVersion { get { return ((int)(this[this.siteTable.MinimumSSLVersionColumn])); } set { this[this.siteTable.MinimumSSLVersionColumn] = value; } }

            public int MaxConnectionsPerUser {
                get {
                    try { return ((int)(this[this.siteTable.MaxConnectionsPerUserColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'MaxConnectionsPerUser' in table 'Site' is DBNull.", e); }
                }
                set { this[this.siteTable.MaxConnectionsPerUserColumn] = value; }
            }

            public string Permissions {
                get { try { return ((string)(this[this.siteTable.PermissionsColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Permissions' in table 'Site' is DBNull.", e); } }
                set { this[this.siteTable.PermissionsColumn] = value; }
            }
            public bool ShowHiddenFiles { get { return ((bool)(this[this.siteTable.ShowHiddenFilesColumn])); } set { this[this.siteTable.ShowHiddenFilesColumn] = value; } }

            public bool IsWelcomeMessageNull() { return this.IsNull(this.siteTable.WelcomeMessageColumn); }
            public void SetWelcomeMessageNull() { this[this.siteTable.WelcomeMessageColumn] = Convert.DBNull; }

            public bool IsMaxConnectionsNull() { return this.IsNull(this.siteTable.MaxConnectionsColumn); }
            public bool IsMaxLoginAttemptsNull() { return this.IsNull(this.siteTable.MaxLoginAttemptsColumn); }

            public bool IsTimeoutStalledNull() { return this.IsNull(this.siteTable.TimeoutStalledColumn); }
            public bool IsTimeoutIdleNull() { return this.IsNull(this.siteTable.TimeoutIdleColumn); }

            public bool IsTimeoutLoginNull() { return this.IsNull(this.siteTable.TimeoutLoginColumn); }
            public bool IsDefaultCultureNull() { return this.IsNull(this.siteTable.DefaultCultureColumn); }

            public bool IsSSLCertificateNull() { return this.IsNull(this.siteTable.SSLCertificateColumn); }
            public void SetSSLCertificateNull() { this[this.siteTable.SSLCertificateColumn] = Convert.DBNull; }

            public bool IsSSLCertificatePasswordNull() { return this.IsNull(this.siteTable.SSLCertificatePasswordColumn); }
            public bool IsAnonymousUserIDNull() { return this.IsNull(this.siteTable.AnonymousUserIDColumn); }

            public bool IsModifiedTimeNull() { return this.IsNull(this.siteTable.ModifiedTimeColumn); }
            public void SetModifiedTimeNull() { this[this.siteTable.ModifiedTimeColumn] = Convert.DBNull; }

            public void SetSSHKeyPairRSANull() { this[this.siteTable.SSHKeyPairRSAColumn] = Convert.DBNull; }
            public void SetSSHKeyPairDSANull() { this[this.siteTable.SSHKeyPairDSAColumn] = Convert.DBNull; }

            public bool IsSSHAuthTypesNull() { return this.IsNull(this.siteTable.SSHAuthTypesColumn); }
            public bool IsIPFilterIDNull() { return this.IsNull(this.siteTable.IPFilterIDColumn); }

            public bool IsDefaultDomainNull() { return this.IsNull(this.siteTable.DefaultDomainColumn); }
            public bool IsChangeSetIDNull() { return this.IsNull(this.siteTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.siteTable.ChangeSetIDColumn] = Convert.DBNull; }
            public bool IsFilenameFilterNull() { return this.IsNull(this.siteTable.FilenameFilterColumn); }

            public bool IsMaxConnectionsPerUserNull() { return this.IsNull(this.siteTable.MaxConnectionsPerUserColumn); }
            public bool IsPermissionsNull() { return this.IsNull(this.siteTable.PermissionsColumn); }

            public void SetPermissionsNull() { this[this.siteTable.PermissionsColumn] = Convert.DBNull; }
            public ServerSiteRow[] GetServerSiteRows() { if ((this.Table.ChildRelations["FK_Site_ServerSite"] == null)) { return new ServerSiteRow[0]; } else { return ((ServerSiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Site_ServerSite"]))); } }

            public SiteUserRow[] GetSiteUserRows() { if ((this.Table.ChildRelations["FK_Site_SiteUser"] == null)) { return new SiteUserRow[0]; } else { return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_Site_SiteUser"]))); } }
            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Site"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_User_Site"]); } }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Site"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Site"]); } }
            public IPFilterRow IPFilterRow { get { return ((IPFilterRow)(this.GetParentRow(this.Table.ParentRelations["Site_IPFilter"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["Site_IPFilter"]); } }
        }

        public partial class NodeDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnNodeID;
            private DataColumn columnParentNodeID;
            private DataColumn columnNodeTypeID;
            private DataColumn columnName;
            private DataColumn columnConfiguration;
            private DataColumn columnSystem;
            private DataColumn columnHidden;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnPermissions;
            private DataColumn columnOwnerID;
            private DataColumn columnGroupID;
            private DataColumn columnChangeSetID;
            public NodeDataTable() { this.TableName = "Node"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal NodeDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn NodeIDColumn { get { return this.columnNodeID; } }

            public DataColumn ParentNodeIDColumn { get { return this.columnParentNodeID; } }
            public DataColumn NodeTypeIDColumn { get { return this.columnNodeTypeID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn ConfigurationColumn { get { return this.columnConfiguration; } }

            public DataColumn SystemColumn { get { return this.columnSystem; } }
            public DataColumn HiddenColumn { get { return this.columnHidden; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn PermissionsColumn { get { return this.columnPermissions; } }
            public DataColumn OwnerIDColumn { get { return this.columnOwnerID; } }

            public DataColumn GroupIDColumn { get { return this.columnGroupID; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public NodeRow this[int index] { get { return ((NodeRow)(this.Rows[index])); } }

            public NodeRow NewNodeRow() { return ((NodeRow)(this.NewRow())); }
            public void AddNodeRow(NodeRow row) { this.Rows.Add(row); }

            public NodeRow FindByNodeID(Guid NodeID) { return ((NodeRow)(this.Rows.Find(new object[] { NodeID}))); }
            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }

            public override DataTable Clone() { NodeDataTable cln = ((NodeDataTable)(base.Clone())); cln.InitVars(); return cln; }
            protected override DataTable CreateInstance() { return new NodeDataTable(); }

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
                this.columnNodeID = new DataColumn("NodeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnNodeID);
                this.columnParentNodeID = new DataColumn("ParentNodeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnParentNodeID);
                this.columnNodeTypeID = new DataColumn("NodeTypeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnNodeTypeID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnConfiguration = new DataColumn("Configuration", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConfiguration);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.columnHidden = new DataColumn("Hidden", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnHidden);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnPermissions = new DataColumn("Permissions", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPermissions);
                this.columnOwnerID = new DataColumn("OwnerID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnOwnerID);
                this.columnGroupID = new DataColumn("GroupID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Node", new DataColumn[] { this.columnNodeID}, true));
                this.columnNodeID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
                this.columnHidden.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new NodeRow(builder); }

            protected override Type GetRowType() { return typeof(NodeRow); }
        }

        public partial class NodeRow : DataRow {

            private NodeDataTable nodeTable;

            internal NodeRow(DataRowBuilder rb) : 
                    base(rb) { this.nodeTable = ((NodeDataTable)(this.Table)); }
            public Guid NodeID { get { return ((Guid)(this[this.nodeTable.NodeIDColumn])); } set { this[this.nodeTable.NodeIDColumn] = value; } }

            public Guid ParentNodeID {
                get { try { return ((Guid)(this[this.nodeTable.ParentNodeIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ParentNodeID' in table 'Node' is DBNull.", e); } }
                set { this[this.nodeTable.ParentNodeIDColumn] = value; }
            }
            public Guid NodeTypeID { get { return ((Guid)(this[this.nodeTable.NodeTypeIDColumn])); } set { this[this.nodeTable.NodeTypeIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.nodeTable.NameColumn])); } set { this[this.nodeTable.NameColumn] = value; } }

            public string Configuration {
                get { try { return ((string)(this[this.nodeTable.ConfigurationColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Configuration' in table 'Node' is DBNull.", e); } }
                set { this[this.nodeTable.ConfigurationColumn] = value; }
            }
            public bool System { get { return ((bool)(this[this.nodeTable.SystemColumn])); } set { this[this.nodeTable.SystemColumn] = value; } }

            public bool Hidden { get { return ((bool)(this[this.nodeTable.HiddenColumn])); } set { this[this.nodeTable.HiddenColumn] = value; } }
            public DateTime CreatedTime { get { return ((DateTime)(this[this.nodeTable.CreatedTimeColumn])); } set { this[this.nodeTable.CreatedTimeColumn] = value; } }

            public DateTime ModifiedTime { get { return ((DateTime)(this[this.nodeTable.ModifiedTimeColumn])); } set { this[this.nodeTable.ModifiedTimeColumn] = value; } }

            public string Permissions {
                get { try { return ((string)(this[this.nodeTable.PermissionsColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Permissions' in table 'Node' is DBNull.", e); } }
                set { this[this.nodeTable.PermissionsColumn] = value; }
            }

            public Guid OwnerID {
                get { try { return ((Guid)(this[this.nodeTable.OwnerIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'OwnerID' in table 'Node' is DBNull.", e); } }
                set { this[this.nodeTable.OwnerIDColumn] = value; }
            }

            public Guid GroupID {
                get { try { return ((Guid)(this[this.nodeTable.GroupIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'GroupID' in table 'Node' is DBNull.", e); } }
                set { this[this.nodeTable.GroupIDColumn] = value; }
            }

            public Guid ChangeSetID {
                get { try { return ((Guid)(this[this.nodeTable.ChangeSetIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Node' is DBNull.", e); } }
                set { this[this.nodeTable.ChangeSetIDColumn] = value; }
            }
            public bool IsParentNodeIDNull() { return this.IsNull(this.nodeTable.ParentNodeIDColumn); }

            public bool IsConfigurationNull() { return this.IsNull(this.nodeTable.ConfigurationColumn); }
            public void SetConfigurationNull() { this[this.nodeTable.ConfigurationColumn] = Convert.DBNull; }

            public bool IsModifiedTimeNull() { return this.IsNull(this.nodeTable.ModifiedTimeColumn); }
            public void SetModifiedTimeNull() { this[this.nodeTable.ModifiedTimeColumn] = Convert.DBNull; }

            public bool IsPermissionsNull() { return this.IsNull(this.nodeTable.PermissionsColumn); }
            public void SetPermissionsNull() { this[this.nodeTable.PermissionsColumn] = Convert.DBNull; }

            public bool IsOwnerIDNull() { return this.IsNull(this.nodeTable.OwnerIDColumn); }
            public void SetOwnerIDNull() { this[this.nodeTable.OwnerIDColumn] = Convert.DBNull; }

            public bool IsGroupIDNull() { return this.IsNull(this.nodeTable.GroupIDColumn); }
            public void SetGroupIDNull() { this[this.nodeTable.GroupIDColumn] = Convert.DBNull; }

            public bool IsChangeSetIDNull() { return this.IsNull(this.nodeTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.nodeTable.ChangeSetIDColumn] = Convert.DBNull; }

            public SiteUserRow[] GetSiteUserRows() { if ((this.Table.ChildRelations["SiteUser_Node"] == null)) { return new SiteUserRow[0]; } else { return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["SiteUser_Node"]))); } }
            public GroupRow GroupRow { get { return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["Node_Group"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["Node_Group"]); } }

            public NodeTypeRow NodeTypeRow { get { return ((NodeTypeRow)(this.GetParentRow(this.Table.ParentRelations["NodeType_Node"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["NodeType_Node"]); } }
            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["Node_User"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["Node_User"]); } }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Node"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Node"]); } }

            // Descendant folders without permissions of their own: they inherit this node's owner and permissions.
            public NodeRow[] GetInheritingSubNodes() {
                global::System.Collections.Generic.List<NodeRow> result = new global::System.Collections.Generic.List<NodeRow>();
                foreach (NodeRow child in ((NodeRow[])(this.Table.Select("ParentNodeID='" + this.NodeID + "'")))) {
                    if (child.IsPermissionsNull()) {
                        result.Add(child);
                        result.AddRange(child.GetInheritingSubNodes());
                    }
                }
                return result.ToArray();
            }
        }

        public partial class VersionDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnMajor;
            private DataColumn columnMiddle;
            private DataColumn columnMinor;
            private DataColumn columnEdition;
            public VersionDataTable() { this.TableName = "Version"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal VersionDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MajorColumn { get { return this.columnMajor; } }

            public DataColumn MiddleColumn { get { return this.columnMiddle; } }
            public DataColumn MinorColumn { get { return this.columnMinor; } }

            public DataColumn EditionColumn { get { return this.columnEdition; } }
            public int Count { get { return this.Rows.Count; } }
            public VersionRow this[int index] { get { return ((VersionRow)(this.Rows[index])); } }

            public VersionRow NewVersionRow() { return ((VersionRow)(this.NewRow())); }
            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }

            public override DataTable Clone() { VersionDataTable cln = ((VersionDataTable)(base.Clone())); cln.InitVars(); return cln; }
            protected override DataTable CreateInstance() { return new VersionDataTable(); }

            internal void InitVars() { this.columnMajor = base.Columns["Major"]; this.columnMiddle = base.Columns["Middle"]; this.columnMinor = base.Columns["Minor"]; this.columnEdition = base.Columns["Edition"]; }

            private void InitClass() {
                this.columnMajor = new DataColumn("Major", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMiddle = new DataColumn("Middle", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMiddle);
                this.columnMinor = new DataColumn("Minor", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMinor);
                this.columnEdition = new DataColumn("Edition", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEdition);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new VersionRow(builder); }

            protected override Type GetRowType() { return typeof(VersionRow); }
        }

        public partial class VersionRow : DataRow {

            private VersionDataTable versionTable;

            internal VersionRow(DataRowBuilder rb) : 
                    base(rb) { this.versionTable = ((VersionDataTable)(this.Table)); }
            public int Major { get { return ((int)(this[this.versionTable.MajorColumn])); } set { this[this.versionTable.MajorColumn] = value; } }

            public int Middle { get { return ((int)(this[this.versionTable.MiddleColumn])); } set { this[this.versionTable.MiddleColumn] = value; } }
            public int Minor { get { return ((int)(this[this.versionTable.MinorColumn])); } set { this[this.versionTable.MinorColumn] = value; } }

            public int Edition { get { return ((int)(this[this.versionTable.EditionColumn])); } set { this[this.versionTable.EditionColumn] = value; } }
        }

        public partial class GlobalDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnGlobalID;
            private DataColumn columnStorePasswords;
            private DataColumn columnPasswordMinLength;
            private DataColumn columnPasswordMixedCase;
            private DataColumn columnPasswordDigit;
            private DataColumn columnPasswordSpecial;
            private DataColumn columnAllowChangePassword;
            private DataColumn columnChangeSetID;
            public GlobalDataTable() { this.TableName = "Global"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal GlobalDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn GlobalIDColumn { get { return this.columnGlobalID; } }

            public DataColumn StorePasswordsColumn { get { return this.columnStorePasswords; } }
            public DataColumn PasswordMinLengthColumn { get { return this.columnPasswordMinLength; } }

            public DataColumn PasswordMixedCaseColumn { get { return this.columnPasswordMixedCase; } }
            public DataColumn PasswordDigitColumn { get { return this.columnPasswordDigit; } }

            public DataColumn PasswordSpecialColumn { get { return this.columnPasswordSpecial; } }
            public DataColumn AllowChangePasswordColumn { get { return this.columnAllowChangePassword; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public GlobalRow this[int index] { get { return ((GlobalRow)(this.Rows[index])); } }

            public GlobalRow NewGlobalRow() { return ((GlobalRow)(this.NewRow())); }
            public GlobalRow FindByGlobalID(Guid GlobalID) { return ((GlobalRow)(this.Rows.Find(new object[] { GlobalID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { GlobalDataTable cln = ((GlobalDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new GlobalDataTable(); }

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
                this.columnGlobalID = new DataColumn("GlobalID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnGlobalID);
                this.columnStorePasswords = new DataColumn("StorePasswords", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnStorePasswords);
                this.columnPasswordMinLength = new DataColumn("PasswordMinLength", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnPasswordMinLength);
                this.columnPasswordMixedCase = new DataColumn("PasswordMixedCase", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPasswordMixedCase);
                this.columnPasswordDigit = new DataColumn("PasswordDigit", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPasswordDigit);
                this.columnPasswordSpecial = new DataColumn("PasswordSpecial", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPasswordSpecial);
                this.columnAllowChangePassword = new DataColumn("AllowChangePassword", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnAllowChangePassword);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Global", new DataColumn[] { this.columnGlobalID}, true));
                this.columnGlobalID.AllowDBNull = false;
                this.columnStorePasswords.DefaultValue = ((bool)(false));
                this.columnPasswordMixedCase.DefaultValue = ((bool)(false));
                this.columnPasswordDigit.DefaultValue = ((bool)(false));
                this.columnPasswordSpecial.DefaultValue = ((bool)(false));
                this.columnAllowChangePassword.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GlobalRow(builder); }

            protected override Type GetRowType() { return typeof(GlobalRow); }
        }

        public partial class GlobalRow : DataRow {

            private GlobalDataTable globalTable;

            internal GlobalRow(DataRowBuilder rb) : 
                    base(rb) { this.globalTable = ((GlobalDataTable)(this.Table)); }
            public Guid GlobalID { get { return ((Guid)(this[this.globalTable.GlobalIDColumn])); } set { this[this.globalTable.GlobalIDColumn] = value; } }

            public bool StorePasswords { get { return ((bool)(this[this.globalTable.StorePasswordsColumn])); } set { this[this.globalTable.StorePasswordsColumn] = value; } }
            public short PasswordMinLength { get { return ((short)(this[this.globalTable.PasswordMinLengthColumn])); } set { this[this.globalTable.PasswordMinLengthColumn] = value; } }

            public bool PasswordMixedCase { get { return ((bool)(this[this.globalTable.PasswordMixedCaseColumn])); } set { this[this.globalTable.PasswordMixedCaseColumn] = value; } }
            public bool PasswordDigit { get { return ((bool)(this[this.globalTable.PasswordDigitColumn])); } set { this[this.globalTable.PasswordDigitColumn] = value; } }

            public bool PasswordSpecial { get { return ((bool)(this[this.globalTable.PasswordSpecialColumn])); } set { this[this.globalTable.PasswordSpecialColumn] = value; } }
            public bool AllowChangePassword { get { return ((bool)(this[this.globalTable.AllowChangePasswordColumn])); } set { this[this.globalTable.AllowChangePasswordColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.globalTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Global' is DBNull.", e); }
                }
                set { this[this.globalTable.ChangeSetIDColumn] = value; }
            }
            public bool IsChangeSetIDNull() { return this.IsNull(this.globalTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.globalTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Global"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Global"]); } }
        }

        public partial class IPFilterDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnIPFilterID;
            private DataColumn columnName;
            private DataColumn columnIsDenyBeforeAllow;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnChangeSetID;
            public IPFilterDataTable() { this.TableName = "IPFilter"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal IPFilterDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn IPFilterIDColumn { get { return this.columnIPFilterID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn IsDenyBeforeAllowColumn { get { return this.columnIsDenyBeforeAllow; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public IPFilterRow this[int index] { get { return ((IPFilterRow)(this.Rows[index])); } }

            public IPFilterRow NewIPFilterRow() { return ((IPFilterRow)(this.NewRow())); }
            public void AddIPFilterRow(IPFilterRow row) { this.Rows.Add(row); }

            public IPFilterRow AddIPFilterRow(Guid IPFilterID, string Name, bool IsDenyBeforeAllow, DateTime CreatedTime, DateTime ModifiedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_IPFilter) {
                IPFilterRow rowIPFilterRow = ((IPFilterRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { IPFilterID, Name, IsDenyBeforeAllow, CreatedTime, ModifiedTime, null};
                if ((parentChangeSetByFK_ChangeSet_IPFilter != null)) { columnValuesArray[5] = parentChangeSetByFK_ChangeSet_IPFilter[0]; }
                rowIPFilterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIPFilterRow);
                return rowIPFilterRow;
            }
            public IPFilterRow FindByIPFilterID(Guid IPFilterID) { return ((IPFilterRow)(this.Rows.Find(new object[] { IPFilterID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { IPFilterDataTable cln = ((IPFilterDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new IPFilterDataTable(); }

            internal void InitVars() {
                this.columnIPFilterID = base.Columns["IPFilterID"];
                this.columnName = base.Columns["Name"];
                this.columnIsDenyBeforeAllow = base.Columns["IsDenyBeforeAllow"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnIPFilterID = new DataColumn("IPFilterID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnIPFilterID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIsDenyBeforeAllow = new DataColumn("IsDenyBeforeAllow", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsDenyBeforeAllow);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_IPFilter", new DataColumn[] { this.columnIPFilterID}, true));
                this.columnIPFilterID.AllowDBNull = false;
                this.columnIsDenyBeforeAllow.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new IPFilterRow(builder); }

            protected override Type GetRowType() { return typeof(IPFilterRow); }
        }

        public partial class IPFilterRow : DataRow {

            private IPFilterDataTable iPFilterTable;

            internal IPFilterRow(DataRowBuilder rb) : 
                    base(rb) { this.iPFilterTable = ((IPFilterDataTable)(this.Table)); }
            public Guid IPFilterID { get { return ((Guid)(this[this.iPFilterTable.IPFilterIDColumn])); } set { this[this.iPFilterTable.IPFilterIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.iPFilterTable.NameColumn])); } set { this[this.iPFilterTable.NameColumn] = value; } }
            public bool IsDenyBeforeAllow { get { return ((bool)(this[this.iPFilterTable.IsDenyBeforeAllowColumn])); } set { this[this.iPFilterTable.IsDenyBeforeAllowColumn] = value; } }

            public DateTime CreatedTime { get { return ((DateTime)(this[this.iPFilterTable.CreatedTimeColumn])); } set { this[this.iPFilterTable.CreatedTimeColumn] = value; } }
            public DateTime ModifiedTime { get { return ((DateTime)(this[this.iPFilterTable.ModifiedTimeColumn])); } set { this[this.iPFilterTable.ModifiedTimeColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.iPFilterTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'IPFilter' is DBNull.", e); }
                }
                set { this[this.iPFilterTable.ChangeSetIDColumn] = value; }
            }
            public bool IsIPFilterIDNull() { return this.IsNull(this.iPFilterTable.IPFilterIDColumn); }

            public bool IsModifiedTimeNull() { return this.IsNull(this.iPFilterTable.ModifiedTimeColumn); }
            public void SetModifiedTimeNull() { this[this.iPFilterTable.ModifiedTimeColumn] = Convert.DBNull; }

            public bool IsChangeSetIDNull() { return this.IsNull(this.iPFilterTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.iPFilterTable.ChangeSetIDColumn] = Convert.DBNull; }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_IPFilter"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_IPFilter"]); } }
            public SiteRow[] GetSiteRows() { if ((this.Table.ChildRelations["Site_IPFilter"] == null)) { return new SiteRow[0]; } else { return ((SiteRow[])(base.GetChildRows(this.Table.ChildRelations["Site_IPFilter"]))); } }

            public IPFilterRuleRow[] GetIPFilterRuleRows() {
                if ((this.Table.ChildRelations["IPFilter_IPFilterRule"] == null)) { return new IPFilterRuleRow[0]; }
                else { return ((IPFilterRuleRow[])(base.GetChildRows(this.Table.ChildRelations["IPFilter_IPFilterRule"]))); }
            }
        }

        public partial class IPFilterRuleDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnIPFilterRuleID;
            private DataColumn columnIPFilterID;
            private DataColumn columnMask;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnChangeSetID;
            private DataColumn columnAction;
            private DataColumn columnUserID;
            private DataColumn columnSystem;
            public IPFilterRuleDataTable() { this.TableName = "IPFilterRule"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal IPFilterRuleDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn IPFilterRuleIDColumn { get { return this.columnIPFilterRuleID; } }

            public DataColumn IPFilterIDColumn { get { return this.columnIPFilterID; } }
            public DataColumn MaskColumn { get { return this.columnMask; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public DataColumn ActionColumn { get { return this.columnAction; } }

            public DataColumn UserIDColumn { get { return this.columnUserID; } }
            public DataColumn SystemColumn { get { return this.columnSystem; } }
            public int Count { get { return this.Rows.Count; } }
            public IPFilterRuleRow this[int index] { get { return ((IPFilterRuleRow)(this.Rows[index])); } }

            public IPFilterRuleRow NewIPFilterRuleRow() { return ((IPFilterRuleRow)(this.NewRow())); }
            public void AddIPFilterRuleRow(IPFilterRuleRow row) { this.Rows.Add(row); }

            public IPFilterRuleRow AddIPFilterRuleRow(Guid IPFilterRuleID, IPFilterRow parentIPFilterByIPFilter_IPFilterRule, string Mask, DateTime CreatedTime, DateTime ModifiedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_IPFilterRule, int Action, UserRow parentUserByFK_User_IPFilterRule, bool System) {
                IPFilterRuleRow rowIPFilterRuleRow = ((IPFilterRuleRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { IPFilterRuleID, null, Mask, CreatedTime, ModifiedTime, null, Action, null, System};
                if ((parentIPFilterByIPFilter_IPFilterRule != null)) { columnValuesArray[1] = parentIPFilterByIPFilter_IPFilterRule[0]; }
                if ((parentChangeSetByFK_ChangeSet_IPFilterRule != null)) { columnValuesArray[5] = parentChangeSetByFK_ChangeSet_IPFilterRule[0]; }
                if ((parentUserByFK_User_IPFilterRule != null)) { columnValuesArray[7] = parentUserByFK_User_IPFilterRule[0]; }
                rowIPFilterRuleRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowIPFilterRuleRow);
                return rowIPFilterRuleRow;
            }
            public IPFilterRuleRow FindByIPFilterRuleID(Guid IPFilterRuleID) { return ((IPFilterRuleRow)(this.Rows.Find(new object[] { IPFilterRuleID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { IPFilterRuleDataTable cln = ((IPFilterRuleDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new IPFilterRuleDataTable(); }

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
                this.columnIPFilterRuleID = new DataColumn("IPFilterRuleID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnIPFilterRuleID);
                this.columnIPFilterID = new DataColumn("IPFilterID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnIPFilterID);
                this.columnMask = new DataColumn("Mask", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMask);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnAction = new DataColumn("Action", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAction);
                this.columnUserID = new DataColumn("UserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnSystem = new DataColumn("System", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSystem);
                this.Constraints.Add(new UniqueConstraint("PK_IPFilterRule", new DataColumn[] { this.columnIPFilterRuleID}, true));
                this.columnIPFilterRuleID.AllowDBNull = false;
                this.columnSystem.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new IPFilterRuleRow(builder); }

            protected override Type GetRowType() { return typeof(IPFilterRuleRow); }
        }

        public partial class IPFilterRuleRow : DataRow {

            private IPFilterRuleDataTable iPFilterRuleTable;

            internal IPFilterRuleRow(DataRowBuilder rb) : 
                    base(rb) { this.iPFilterRuleTable = ((IPFilterRuleDataTable)(this.Table)); }
            public Guid IPFilterRuleID { get { return ((Guid)(this[this.iPFilterRuleTable.IPFilterRuleIDColumn])); } set { this[this.iPFilterRuleTable.IPFilterRuleIDColumn] = value; } }

            public Guid IPFilterID { get { return ((Guid)(this[this.iPFilterRuleTable.IPFilterIDColumn])); } set { this[this.iPFilterRuleTable.IPFilterIDColumn] = value; } }
            public string Mask { get { return ((string)(this[this.iPFilterRuleTable.MaskColumn])); } set { this[this.iPFilterRuleTable.MaskColumn] = value; } }

            public DateTime CreatedTime { get { return ((DateTime)(this[this.iPFilterRuleTable.CreatedTimeColumn])); } set { this[this.iPFilterRuleTable.CreatedTimeColumn] = value; } }
            public DateTime ModifiedTime { get { return ((DateTime)(this[this.iPFilterRuleTable.ModifiedTimeColumn])); } set { this[this.iPFilterRuleTable.ModifiedTimeColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.iPFilterRuleTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'IPFilterRule' is DBNull.", e); }
                }
                set { this[this.iPFilterRuleTable.ChangeSetIDColumn] = value; }
            }
            public int Action { get { return ((int)(this[this.iPFilterRuleTable.ActionColumn])); } set { this[this.iPFilterRuleTable.ActionColumn] = value; } }

            public Guid UserID {
                get {
                    try { return ((Guid)(this[this.iPFilterRuleTable.UserIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'UserID' in table 'IPFilterRule' is DBNull.", e); }
                }
                set { this[this.iPFilterRuleTable.UserIDColumn] = value; }
            }
            public bool System { get { return ((bool)(this[this.iPFilterRuleTable.SystemColumn])); } set { this[this.iPFilterRuleTable.SystemColumn] = value; } }

            public bool IsIPFilterIDNull() { return this.IsNull(this.iPFilterRuleTable.IPFilterIDColumn); }
            public bool IsModifiedTimeNull() { return this.IsNull(this.iPFilterRuleTable.ModifiedTimeColumn); }

            public void SetModifiedTimeNull() { this[this.iPFilterRuleTable.ModifiedTimeColumn] = Convert.DBNull; }
            public bool IsChangeSetIDNull() { return this.IsNull(this.iPFilterRuleTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.iPFilterRuleTable.ChangeSetIDColumn] = Convert.DBNull; }
            public bool IsUserIDNull() { return this.IsNull(this.iPFilterRuleTable.UserIDColumn); }

            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_IPFilterRule"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_User_IPFilterRule"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_IPFilterRule"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_IPFilterRule"]); } }

            public IPFilterRow IPFilterRow { get { return ((IPFilterRow)(this.GetParentRow(this.Table.ParentRelations["IPFilter_IPFilterRule"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["IPFilter_IPFilterRule"]); } }
        }

        public partial class GroupPlugInPermissionDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnGroupID;
            private DataColumn columnPlugInID;
            private DataColumn columnChangeSetID;
            public GroupPlugInPermissionDataTable() { this.TableName = "GroupPlugInPermission"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal GroupPlugInPermissionDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn GroupIDColumn { get { return this.columnGroupID; } }

            public DataColumn PlugInIDColumn { get { return this.columnPlugInID; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public GroupPlugInPermissionRow this[int index] { get { return ((GroupPlugInPermissionRow)(this.Rows[index])); } }

            public GroupPlugInPermissionRow NewGroupPlugInPermissionRow() { return ((GroupPlugInPermissionRow)(this.NewRow())); }
            public GroupPlugInPermissionRow FindByGroupIDPlugInID(Guid GroupID, Guid PlugInID) { return ((GroupPlugInPermissionRow)(this.Rows.Find(new object[] { GroupID, PlugInID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { GroupPlugInPermissionDataTable cln = ((GroupPlugInPermissionDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new GroupPlugInPermissionDataTable(); }
            internal void InitVars() { this.columnGroupID = base.Columns["GroupID"]; this.columnPlugInID = base.Columns["PlugInID"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnGroupID = new DataColumn("GroupID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnPlugInID = new DataColumn("PlugInID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_GroupPlugInPermission", new DataColumn[] { this.columnGroupID, this.columnPlugInID}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnPlugInID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GroupPlugInPermissionRow(builder); }

            protected override Type GetRowType() { return typeof(GroupPlugInPermissionRow); }
        }

        public partial class GroupPlugInPermissionRow : DataRow {

            private GroupPlugInPermissionDataTable groupPlugInPermissionTable;

            internal GroupPlugInPermissionRow(DataRowBuilder rb) : 
                    base(rb) { this.groupPlugInPermissionTable = ((GroupPlugInPermissionDataTable)(this.Table)); }
            public Guid GroupID { get { return ((Guid)(this[this.groupPlugInPermissionTable.GroupIDColumn])); } set { this[this.groupPlugInPermissionTable.GroupIDColumn] = value; } }

            public Guid PlugInID { get { return ((Guid)(this[this.groupPlugInPermissionTable.PlugInIDColumn])); } set { this[this.groupPlugInPermissionTable.PlugInIDColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.groupPlugInPermissionTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'GroupPlugInPermission' is DBNull.", e); }
                }
                set { this[this.groupPlugInPermissionTable.ChangeSetIDColumn] = value; }
            }
            public bool IsGroupIDNull() { return this.IsNull(this.groupPlugInPermissionTable.GroupIDColumn); }

            public void SetGroupIDNull() { this[this.groupPlugInPermissionTable.GroupIDColumn] = Convert.DBNull; }
            public bool IsChangeSetIDNull() { return this.IsNull(this.groupPlugInPermissionTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.groupPlugInPermissionTable.ChangeSetIDColumn] = Convert.DBNull; }
            public PlugInRow PlugInRow { get { return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_GroupPlugInPermission"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_GroupPlugInPermission"]); } }

            public GroupRow GroupRow { get { return ((GroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_Group_GroupPlugInPermission"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Group_GroupPlugInPermission"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_GroupPlugInPermission"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_GroupPlugInPermission"]); } }
        }

        public partial class UserPlugInPermissionDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnUserID;
            private DataColumn columnPlugInID;
            private DataColumn columnChangeSetID;
            public UserPlugInPermissionDataTable() { this.TableName = "UserPlugInPermission"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal UserPlugInPermissionDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public DataColumn PlugInIDColumn { get { return this.columnPlugInID; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public UserPlugInPermissionRow this[int index] { get { return ((UserPlugInPermissionRow)(this.Rows[index])); } }

            public UserPlugInPermissionRow NewUserPlugInPermissionRow() { return ((UserPlugInPermissionRow)(this.NewRow())); }
            public UserPlugInPermissionRow FindByUserIDPlugInID(Guid UserID, Guid PlugInID) { return ((UserPlugInPermissionRow)(this.Rows.Find(new object[] { UserID, PlugInID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { UserPlugInPermissionDataTable cln = ((UserPlugInPermissionDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new UserPlugInPermissionDataTable(); }
            internal void InitVars() { this.columnUserID = base.Columns["UserID"]; this.columnPlugInID = base.Columns["PlugInID"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnUserID = new DataColumn("UserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnPlugInID = new DataColumn("PlugInID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_UserPlugInPermission", new DataColumn[] { this.columnUserID, this.columnPlugInID}, true));
                this.columnUserID.AllowDBNull = false;
                this.columnPlugInID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UserPlugInPermissionRow(builder); }

            protected override Type GetRowType() { return typeof(UserPlugInPermissionRow); }
        }

        public partial class UserPlugInPermissionRow : DataRow {

            private UserPlugInPermissionDataTable userPlugInPermissionTable;

            internal UserPlugInPermissionRow(DataRowBuilder rb) : 
                    base(rb) { this.userPlugInPermissionTable = ((UserPlugInPermissionDataTable)(this.Table)); }
            public Guid UserID { get { return ((Guid)(this[this.userPlugInPermissionTable.UserIDColumn])); } set { this[this.userPlugInPermissionTable.UserIDColumn] = value; } }

            public Guid PlugInID { get { return ((Guid)(this[this.userPlugInPermissionTable.PlugInIDColumn])); } set { this[this.userPlugInPermissionTable.PlugInIDColumn] = value; } }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.userPlugInPermissionTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'UserPlugInPermission' is DBNull.", e); }
                }
                set { this[this.userPlugInPermissionTable.ChangeSetIDColumn] = value; }
            }
            public bool IsUserIDNull() { return this.IsNull(this.userPlugInPermissionTable.UserIDColumn); }

            public bool IsChangeSetIDNull() { return this.IsNull(this.userPlugInPermissionTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.userPlugInPermissionTable.ChangeSetIDColumn] = Convert.DBNull; }

            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_UserPlugInPermission"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_User_UserPlugInPermission"]); } }
            public PlugInRow PlugInRow { get { return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_UserPlugInPermission"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_UserPlugInPermission"]); } }

            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_UserPlugInPermission"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_UserPlugInPermission"]); } }
        }

        public partial class AuthenticatorDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnPlugInID;
            private DataColumn columnSiteID;
            private DataColumn columnUserID;
            private DataColumn columnEnabled;
            private DataColumn columnConfiguration;
            private DataColumn columnChangeSetID;
            public AuthenticatorDataTable() { this.TableName = "Authenticator"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal AuthenticatorDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn PlugInIDColumn { get { return this.columnPlugInID; } }

            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }
            public DataColumn UserIDColumn { get { return this.columnUserID; } }

            public DataColumn EnabledColumn { get { return this.columnEnabled; } }
            public DataColumn ConfigurationColumn { get { return this.columnConfiguration; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public AuthenticatorRow this[int index] { get { return ((AuthenticatorRow)(this.Rows[index])); } }

            public AuthenticatorRow NewAuthenticatorRow() { return ((AuthenticatorRow)(this.NewRow())); }
            public AuthenticatorRow FindByPlugInIDSiteID(Guid PlugInID, Guid SiteID) { return ((AuthenticatorRow)(this.Rows.Find(new object[] { PlugInID, SiteID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { AuthenticatorDataTable cln = ((AuthenticatorDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new AuthenticatorDataTable(); }

            internal void InitVars() {
                this.columnPlugInID = base.Columns["PlugInID"];
                this.columnSiteID = base.Columns["SiteID"];
                this.columnUserID = base.Columns["UserID"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnConfiguration = base.Columns["Configuration"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnPlugInID = new DataColumn("PlugInID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnUserID = new DataColumn("UserID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnConfiguration = new DataColumn("Configuration", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnConfiguration);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_Authenticator", new DataColumn[] { this.columnPlugInID, this.columnSiteID}, true));
                this.columnPlugInID.AllowDBNull = false;
                this.columnSiteID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AuthenticatorRow(builder); }

            protected override Type GetRowType() { return typeof(AuthenticatorRow); }
        }

        public partial class AuthenticatorRow : DataRow {

            private AuthenticatorDataTable authenticatorTable;

            internal AuthenticatorRow(DataRowBuilder rb) : 
                    base(rb) { this.authenticatorTable = ((AuthenticatorDataTable)(this.Table)); }
            public Guid PlugInID { get { return ((Guid)(this[this.authenticatorTable.PlugInIDColumn])); } set { this[this.authenticatorTable.PlugInIDColumn] = value; } }

            public Guid SiteID { get { return ((Guid)(this[this.authenticatorTable.SiteIDColumn])); } set { this[this.authenticatorTable.SiteIDColumn] = value; } }

            public Guid UserID {
                get {
                    try { return ((Guid)(this[this.authenticatorTable.UserIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'UserID' in table 'Authenticator' is DBNull.", e); }
                }
                set { this[this.authenticatorTable.UserIDColumn] = value; }
            }
            public bool Enabled { get { return ((bool)(this[this.authenticatorTable.EnabledColumn])); } set { this[this.authenticatorTable.EnabledColumn] = value; } }

            public string Configuration {
                get {
                    try { return ((string)(this[this.authenticatorTable.ConfigurationColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Configuration' in table 'Authenticator' is DBNull.", e); }
                }
                set { this[this.authenticatorTable.ConfigurationColumn] = value; }
            }

            public Guid ChangeSetID {
                get {
                    try { return ((Guid)(this[this.authenticatorTable.ChangeSetIDColumn])); }
                    catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ChangeSetID' in table 'Authenticator' is DBNull.", e); }
                }
                set { this[this.authenticatorTable.ChangeSetIDColumn] = value; }
            }
            public bool IsUserIDNull() { return this.IsNull(this.authenticatorTable.UserIDColumn); }

            public bool IsConfigurationNull() { return this.IsNull(this.authenticatorTable.ConfigurationColumn); }
            public void SetConfigurationNull() { this[this.authenticatorTable.ConfigurationColumn] = Convert.DBNull; }

            public bool IsChangeSetIDNull() { return this.IsNull(this.authenticatorTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.authenticatorTable.ChangeSetIDColumn] = Convert.DBNull; }

            public SiteRow SiteRow { get { return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_Authenticator"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Site_Authenticator"]); } }
            public UserRow UserRow { get { return ((UserRow)(this.GetParentRow(this.Table.ParentRelations["FK_User_Authenticator"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_User_Authenticator"]); } }

            public PlugInRow PlugInRow { get { return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_Authenticator"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_Authenticator"]); } }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_Authenticator"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_Authenticator"]); } }
        }

        public partial class TrashHeap1DataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnTableID;
            private DataColumn columnRowID;
            private DataColumn columnDeletedTime;
            private DataColumn columnChangeSetID;
            public TrashHeap1DataTable() { this.TableName = "TrashHeap1"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal TrashHeap1DataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TableIDColumn { get { return this.columnTableID; } }

            public DataColumn RowIDColumn { get { return this.columnRowID; } }
            public DataColumn DeletedTimeColumn { get { return this.columnDeletedTime; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public TrashHeap1Row this[int index] { get { return ((TrashHeap1Row)(this.Rows[index])); } }

            public TrashHeap1Row NewTrashHeap1Row() { return ((TrashHeap1Row)(this.NewRow())); }
            public void AddTrashHeap1Row(TrashHeap1Row row) { this.Rows.Add(row); }

            public TrashHeap1Row AddTrashHeap1Row(byte TableID, Guid RowID, DateTime DeletedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_TrashHeap1) {
                TrashHeap1Row rowTrashHeap1Row = ((TrashHeap1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] { TableID, RowID, DeletedTime, null};
                if ((parentChangeSetByFK_ChangeSet_TrashHeap1 != null)) { columnValuesArray[3] = parentChangeSetByFK_ChangeSet_TrashHeap1[0]; }
                rowTrashHeap1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTrashHeap1Row);
                return rowTrashHeap1Row;
            }
            public TrashHeap1Row FindByTableIDRowID(byte TableID, Guid RowID) { return ((TrashHeap1Row)(this.Rows.Find(new object[] { TableID, RowID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { TrashHeap1DataTable cln = ((TrashHeap1DataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new TrashHeap1DataTable(); }
            internal void InitVars() { this.columnTableID = base.Columns["TableID"]; this.columnRowID = base.Columns["RowID"]; this.columnDeletedTime = base.Columns["DeletedTime"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnTableID = new DataColumn("TableID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnTableID);
                this.columnRowID = new DataColumn("RowID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnRowID);
                this.columnDeletedTime = new DataColumn("DeletedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDeletedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_TrashHeap1", new DataColumn[] { this.columnTableID, this.columnRowID}, true));
                this.columnTableID.AllowDBNull = false;
                this.columnRowID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TrashHeap1Row(builder); }

            protected override Type GetRowType() { return typeof(TrashHeap1Row); }
        }

        public partial class TrashHeap1Row : DataRow {

            private TrashHeap1DataTable trashHeap1Table;
        }

        public partial class TrashHeap2DataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnTableID;
            private DataColumn columnRowID1;
            private DataColumn columnRowID2;
            private DataColumn columnDeletedTime;
            private DataColumn columnChangeSetID;
            public TrashHeap2DataTable() { this.TableName = "TrashHeap2"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal TrashHeap2DataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn TableIDColumn { get { return this.columnTableID; } }

            public DataColumn RowID1Column { get { return this.columnRowID1; } }
            public DataColumn RowID2Column { get { return this.columnRowID2; } }

            public DataColumn DeletedTimeColumn { get { return this.columnDeletedTime; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public TrashHeap2Row this[int index] { get { return ((TrashHeap2Row)(this.Rows[index])); } }

            public TrashHeap2Row NewTrashHeap2Row() { return ((TrashHeap2Row)(this.NewRow())); }
            public void AddTrashHeap2Row(TrashHeap2Row row) { this.Rows.Add(row); }

            public TrashHeap2Row AddTrashHeap2Row(byte TableID, Guid RowID1, Guid RowID2, DateTime DeletedTime, ChangeSetRow parentChangeSetByFK_ChangeSet_TrashHeap2) {
                TrashHeap2Row rowTrashHeap2Row = ((TrashHeap2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] { TableID, RowID1, RowID2, DeletedTime, null};
                if ((parentChangeSetByFK_ChangeSet_TrashHeap2 != null)) { columnValuesArray[4] = parentChangeSetByFK_ChangeSet_TrashHeap2[0]; }
                rowTrashHeap2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowTrashHeap2Row);
                return rowTrashHeap2Row;
            }
            public TrashHeap2Row FindByTableIDRowID1RowID2(byte TableID, Guid RowID1, Guid RowID2) { return ((TrashHeap2Row)(this.Rows.Find(new object[] { TableID, RowID1, RowID2}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { TrashHeap2DataTable cln = ((TrashHeap2DataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new TrashHeap2DataTable(); }

            internal void InitVars() {
                this.columnTableID = base.Columns["TableID"];
                this.columnRowID1 = base.Columns["RowID1"];
                this.columnRowID2 = base.Columns["RowID2"];
                this.columnDeletedTime = base.Columns["DeletedTime"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
            }

            private void InitClass() {
                this.columnTableID = new DataColumn("TableID", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnTableID);
                this.columnRowID1 = new DataColumn("RowID1", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnRowID1);
                this.columnRowID2 = new DataColumn("RowID2", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnRowID2);
                this.columnDeletedTime = new DataColumn("DeletedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDeletedTime);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_TrashHeap2", new DataColumn[] { this.columnTableID, this.columnRowID1, this.columnRowID2}, true));
                this.columnTableID.AllowDBNull = false;
                this.columnRowID1.AllowDBNull = false;
                this.columnRowID2.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TrashHeap2Row(builder); }

            protected override Type GetRowType() { return typeof(TrashHeap2Row); }
        }

        public partial class TrashHeap2Row : DataRow {
        }

        public partial class ChangeSetDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnChangeSetID;
            private DataColumn columnSequence;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnIsPrimary;
            public ChangeSetDataTable() { this.TableName = "ChangeSet"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal ChangeSetDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }

            public DataColumn SequenceColumn { get { return this.columnSequence; } }
            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }

            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }
            public DataColumn IsPrimaryColumn { get { return this.columnIsPrimary; } }
            public int Count { get { return this.Rows.Count; } }
            public ChangeSetRow this[int index] { get { return ((ChangeSetRow)(this.Rows[index])); } }

            public ChangeSetRow NewChangeSetRow() { return ((ChangeSetRow)(this.NewRow())); }
            public void AddChangeSetRow(ChangeSetRow row) { this.Rows.Add(row); }

            public ChangeSetRow AddChangeSetRow(Guid ChangeSetID, int Sequence, DateTime CreatedTime, DateTime ModifiedTime, bool IsPrimary) {
                ChangeSetRow rowChangeSetRow = ((ChangeSetRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { ChangeSetID, Sequence, CreatedTime, ModifiedTime, IsPrimary};
                rowChangeSetRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowChangeSetRow);
                return rowChangeSetRow;
            }
            public ChangeSetRow FindByChangeSetID(Guid ChangeSetID) { return ((ChangeSetRow)(this.Rows.Find(new object[] { ChangeSetID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { ChangeSetDataTable cln = ((ChangeSetDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new ChangeSetDataTable(); }

            internal void InitVars() {
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
                this.columnModifiedTime = base.Columns["ModifiedTime"];
                this.columnIsPrimary = base.Columns["IsPrimary"];
            }

            private void InitClass() {
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnSequence = new DataColumn("Sequence", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnIsPrimary = new DataColumn("IsPrimary", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsPrimary);
                this.Constraints.Add(new UniqueConstraint("PK_ChangeSet", new DataColumn[] { this.columnChangeSetID}, true));
                this.columnChangeSetID.AllowDBNull = false;
                this.columnIsPrimary.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ChangeSetRow(builder); }

            protected override Type GetRowType() { return typeof(ChangeSetRow); }
        }

        public partial class ChangeSetRow : DataRow {

            private ChangeSetDataTable changeSetTable;

            internal ChangeSetRow(DataRowBuilder rb) : 
                    base(rb) { this.changeSetTable = ((ChangeSetDataTable)(this.Table)); }
            public Guid ChangeSetID { get { return ((Guid)(this[this.changeSetTable.ChangeSetIDColumn])); } set { this[this.changeSetTable.ChangeSetIDColumn] = value; } }

            public int Sequence { get { return ((int)(this[this.changeSetTable.SequenceColumn])); } set { this[this.changeSetTable.SequenceColumn] = value; } }
            public DateTime CreatedTime { get { return ((DateTime)(this[this.changeSetTable.CreatedTimeColumn])); } set { this[this.changeSetTable.CreatedTimeColumn] = value; } }

            public DateTime ModifiedTime { get { return ((DateTime)(this[this.changeSetTable.ModifiedTimeColumn])); } set { this[this.changeSetTable.ModifiedTimeColumn] = value; } }
            public bool IsPrimary { get { return ((bool)(this[this.changeSetTable.IsPrimaryColumn])); } set { this[this.changeSetTable.IsPrimaryColumn] = value; } }

            public bool IsChangeSetIDNull() { return this.IsNull(this.changeSetTable.ChangeSetIDColumn); }
            public void SetChangeSetIDNull() { this[this.changeSetTable.ChangeSetIDColumn] = Convert.DBNull; }

            public bool IsModifiedTimeNull() { return this.IsNull(this.changeSetTable.ModifiedTimeColumn); }
            public void SetModifiedTimeNull() { this[this.changeSetTable.ModifiedTimeColumn] = Convert.DBNull; }

            public MembershipRow[] GetMembershipRows() { if ((this.Table.ChildRelations["FK_ChangeSet_Membership"] == null)) { return new MembershipRow[0]; } else { return ((MembershipRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_Membership"]))); } }
            public ServerSiteRow[] GetServerSiteRows() { if ((this.Table.ChildRelations["FK_ChangeSet_ServerSite"] == null)) { return new ServerSiteRow[0]; } else { return ((ServerSiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_ServerSite"]))); } }

            public SiteUserRow[] GetSiteUserRows() { if ((this.Table.ChildRelations["FK_ChangeSet_SiteUser"] == null)) { return new SiteUserRow[0]; } else { return ((SiteUserRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_SiteUser"]))); } }
            public SiteRow[] GetSiteRows() { if ((this.Table.ChildRelations["FK_ChangeSet_Site"] == null)) { return new SiteRow[0]; } else { return ((SiteRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_Site"]))); } }

            public NodeRow[] GetNodeRows() { if ((this.Table.ChildRelations["FK_ChangeSet_Node"] == null)) { return new NodeRow[0]; } else { return ((NodeRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_Node"]))); } }

            public IPFilterRuleRow[] GetIPFilterRuleRows() {
                if ((this.Table.ChildRelations["FK_ChangeSet_IPFilterRule"] == null)) { return new IPFilterRuleRow[0]; }
                else { return ((IPFilterRuleRow[])(base.GetChildRows(this.Table.ChildRelations["FK_ChangeSet_IPFilterRule"]))); }
            }
        }

        public partial class MimeTypeDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnSiteID;
            private DataColumn columnExtension;
            private DataColumn columnMimeType;
            private DataColumn columnCreatedTime;
            private DataColumn columnModifiedTime;
            private DataColumn columnMimeTypeID;
            private DataColumn columnChangeSetID;
            public MimeTypeDataTable() { this.TableName = "MimeType"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal MimeTypeDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }

            public DataColumn ExtensionColumn { get { return this.columnExtension; } }
            public DataColumn MimeTypeColumn { get { return this.columnMimeType; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public DataColumn ModifiedTimeColumn { get { return this.columnModifiedTime; } }

            public DataColumn MimeTypeIDColumn { get { return this.columnMimeTypeID; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public MimeTypeRow this[int index] { get { return ((MimeTypeRow)(this.Rows[index])); } }

            public MimeTypeRow NewMimeTypeRow() { return ((MimeTypeRow)(this.NewRow())); }
            public MimeTypeRow FindByMimeTypeID(Guid MimeTypeID) { return ((MimeTypeRow)(this.Rows.Find(new object[] { MimeTypeID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { MimeTypeDataTable cln = ((MimeTypeDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new MimeTypeDataTable(); }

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
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnExtension = new DataColumn("Extension", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtension);
                this.columnMimeType = new DataColumn("MimeType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMimeType);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.columnModifiedTime = new DataColumn("ModifiedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedTime);
                this.columnMimeTypeID = new DataColumn("MimeTypeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnMimeTypeID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_MimeType", new DataColumn[] { this.columnMimeTypeID}, true));
                this.columnMimeTypeID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MimeTypeRow(builder); }

            protected override Type GetRowType() { return typeof(MimeTypeRow); }
        }

        public partial class MimeTypeRow : DataRow {
        }

        public partial class SyncInfoDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnServerID;
            private DataColumn columnChangeSetID;
            public SyncInfoDataTable() { this.TableName = "SyncInfo"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal SyncInfoDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn ServerIDColumn { get { return this.columnServerID; } }

            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }
            public int Count { get { return this.Rows.Count; } }
            public SyncInfoRow this[int index] { get { return ((SyncInfoRow)(this.Rows[index])); } }

            public SyncInfoRow NewSyncInfoRow() { return ((SyncInfoRow)(this.NewRow())); }
            public void AddSyncInfoRow(SyncInfoRow row) { this.Rows.Add(row); }

            public SyncInfoRow AddSyncInfoRow(ServerRow parentServerByFK_Server_SyncInfo, Guid ChangeSetID) {
                SyncInfoRow rowSyncInfoRow = ((SyncInfoRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { null, ChangeSetID};
                if ((parentServerByFK_Server_SyncInfo != null)) { columnValuesArray[0] = parentServerByFK_Server_SyncInfo[0]; }
                rowSyncInfoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSyncInfoRow);
                return rowSyncInfoRow;
            }
            public SyncInfoRow FindByServerID(Guid ServerID) { return ((SyncInfoRow)(this.Rows.Find(new object[] { ServerID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { SyncInfoDataTable cln = ((SyncInfoDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new SyncInfoDataTable(); }
            internal void InitVars() { this.columnServerID = base.Columns["ServerID"]; this.columnChangeSetID = base.Columns["ChangeSetID"]; }

            private void InitClass() {
                this.columnServerID = new DataColumn("ServerID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.Constraints.Add(new UniqueConstraint("PK_SyncInfo", new DataColumn[] { this.columnServerID}, true));
                this.columnServerID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SyncInfoRow(builder); }

            protected override Type GetRowType() { return typeof(SyncInfoRow); }
        }

        public partial class SyncInfoRow : DataRow {

            private SyncInfoDataTable syncInfoTable;

            internal SyncInfoRow(DataRowBuilder rb) : 
                    base(rb) { this.syncInfoTable = ((SyncInfoDataTable)(this.Table)); }
            public Guid ServerID { get { return ((Guid)(this[this.syncInfoTable.ServerIDColumn])); } set { this[this.syncInfoTable.ServerIDColumn] = value; } }

            public Guid ChangeSetID { get { return ((Guid)(this[this.syncInfoTable.ChangeSetIDColumn])); } set { this[this.syncInfoTable.ChangeSetIDColumn] = value; } }
            public bool IsChangeSetIDNull() { return this.IsNull(this.syncInfoTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.syncInfoTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ServerRow ServerRow { get { return ((ServerRow)(this.GetParentRow(this.Table.ParentRelations["FK_Server_SyncInfo"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Server_SyncInfo"]); } }
        }

        public partial class WebAppDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnWebAppID;
            private DataColumn columnName;
            private DataColumn columnNodeID;
            private DataColumn columnPlugInID;
            public WebAppDataTable() { this.TableName = "WebApp"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal WebAppDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn WebAppIDColumn { get { return this.columnWebAppID; } }

            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn NodeIDColumn { get { return this.columnNodeID; } }

            public DataColumn PlugInIDColumn { get { return this.columnPlugInID; } }
            public int Count { get { return this.Rows.Count; } }
            public WebAppRow this[int index] { get { return ((WebAppRow)(this.Rows[index])); } }

            public WebAppRow NewWebAppRow() { return ((WebAppRow)(this.NewRow())); }
            public WebAppRow FindByWebAppID(Guid WebAppID) { return ((WebAppRow)(this.Rows.Find(new object[] { WebAppID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { WebAppDataTable cln = ((WebAppDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new WebAppDataTable(); }
            internal void InitVars() { this.columnWebAppID = base.Columns["WebAppID"]; this.columnName = base.Columns["Name"]; this.columnNodeID = base.Columns["NodeID"]; this.columnPlugInID = base.Columns["PlugInID"]; }

            private void InitClass() {
                this.columnWebAppID = new DataColumn("WebAppID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnWebAppID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnNodeID = new DataColumn("NodeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnNodeID);
                this.columnPlugInID = new DataColumn("PlugInID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPlugInID);
                this.Constraints.Add(new UniqueConstraint("PK_WebApp", new DataColumn[] { this.columnWebAppID}, true));
                this.columnWebAppID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new WebAppRow(builder); }

            protected override Type GetRowType() { return typeof(WebAppRow); }
        }

        public partial class WebAppRow : DataRow {

            private WebAppDataTable webAppTable;

            internal WebAppRow(DataRowBuilder rb) : 
                    base(rb) { this.webAppTable = ((WebAppDataTable)(this.Table)); }
            public Guid WebAppID { get { return ((Guid)(this[this.webAppTable.WebAppIDColumn])); } set { this[this.webAppTable.WebAppIDColumn] = value; } }

            public string Name { get { return ((string)(this[this.webAppTable.NameColumn])); } set { this[this.webAppTable.NameColumn] = value; } }

            public Guid NodeID {
                get { try { return ((Guid)(this[this.webAppTable.NodeIDColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NodeID' in table 'WebApp' is DBNull.", e); } }
                set { this[this.webAppTable.NodeIDColumn] = value; }
            }
            public Guid PlugInID { get { return ((Guid)(this[this.webAppTable.PlugInIDColumn])); } set { this[this.webAppTable.PlugInIDColumn] = value; } }

            public NodeRow NodeRow { get { return ((NodeRow)(this.GetParentRow(this.Table.ParentRelations["FK_Node_WebApp"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Node_WebApp"]); } }
            public PlugInRow PlugInRow { get { return ((PlugInRow)(this.GetParentRow(this.Table.ParentRelations["FK_PlugIn_WebApp"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_PlugIn_WebApp"]); } }
        }

        public partial class SiteWebAppDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnSiteID;
            private DataColumn columnWebAppID;
            private DataColumn columnPath;
            private DataColumn columnEnabled;
            private DataColumn columnPrecedence;
            public SiteWebAppDataTable() { this.TableName = "SiteWebApp"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal SiteWebAppDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }

            public DataColumn WebAppIDColumn { get { return this.columnWebAppID; } }
            public DataColumn PathColumn { get { return this.columnPath; } }

            public DataColumn EnabledColumn { get { return this.columnEnabled; } }
            public DataColumn PrecedenceColumn { get { return this.columnPrecedence; } }
            public int Count { get { return this.Rows.Count; } }
            public SiteWebAppRow this[int index] { get { return ((SiteWebAppRow)(this.Rows[index])); } }

            public SiteWebAppRow NewSiteWebAppRow() { return ((SiteWebAppRow)(this.NewRow())); }
            public SiteWebAppRow FindBySiteIDWebAppID(Guid SiteID, Guid WebAppID) { return ((SiteWebAppRow)(this.Rows.Find(new object[] { SiteID, WebAppID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { SiteWebAppDataTable cln = ((SiteWebAppDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new SiteWebAppDataTable(); }
            internal void InitVars() { this.columnSiteID = base.Columns["SiteID"]; this.columnWebAppID = base.Columns["WebAppID"]; this.columnPath = base.Columns["Path"]; this.columnEnabled = base.Columns["Enabled"]; this.columnPrecedence = base.Columns["Precedence"]; }

            private void InitClass() {
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnWebAppID = new DataColumn("WebAppID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnWebAppID);
                this.columnPath = new DataColumn("Path", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPath);
                this.columnEnabled = new DataColumn("Enabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnPrecedence = new DataColumn("Precedence", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPrecedence);
                this.Constraints.Add(new UniqueConstraint("PK_SiteWebApp", new DataColumn[] { this.columnSiteID, this.columnWebAppID}, true));
                this.columnSiteID.AllowDBNull = false;
                this.columnWebAppID.AllowDBNull = false;
                this.columnEnabled.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SiteWebAppRow(builder); }

            protected override Type GetRowType() { return typeof(SiteWebAppRow); }
        }

        public partial class SiteWebAppRow : DataRow {
        }

        public partial class HttpHeaderDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnHttpHeaderID;
            private DataColumn columnSiteID;
            private DataColumn columnFieldName;
            private DataColumn columnFieldValue;
            private DataColumn columnChangeSetID;
            private DataColumn columnCreatedTime;
            public HttpHeaderDataTable() { this.TableName = "HttpHeader"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal HttpHeaderDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn HttpHeaderIDColumn { get { return this.columnHttpHeaderID; } }

            public DataColumn SiteIDColumn { get { return this.columnSiteID; } }
            public DataColumn FieldNameColumn { get { return this.columnFieldName; } }

            public DataColumn FieldValueColumn { get { return this.columnFieldValue; } }
            public DataColumn ChangeSetIDColumn { get { return this.columnChangeSetID; } }

            public DataColumn CreatedTimeColumn { get { return this.columnCreatedTime; } }
            public int Count { get { return this.Rows.Count; } }
            public HttpHeaderRow this[int index] { get { return ((HttpHeaderRow)(this.Rows[index])); } }

            public HttpHeaderRow NewHttpHeaderRow() { return ((HttpHeaderRow)(this.NewRow())); }
            public HttpHeaderRow FindByHttpHeaderID(Guid HttpHeaderID) { return ((HttpHeaderRow)(this.Rows.Find(new object[] { HttpHeaderID}))); }

            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }
            public override DataTable Clone() { HttpHeaderDataTable cln = ((HttpHeaderDataTable)(base.Clone())); cln.InitVars(); return cln; }

            protected override DataTable CreateInstance() { return new HttpHeaderDataTable(); }

            internal void InitVars() {
                this.columnHttpHeaderID = base.Columns["HttpHeaderID"];
                this.columnSiteID = base.Columns["SiteID"];
                this.columnFieldName = base.Columns["FieldName"];
                this.columnFieldValue = base.Columns["FieldValue"];
                this.columnChangeSetID = base.Columns["ChangeSetID"];
                this.columnCreatedTime = base.Columns["CreatedTime"];
            }

            private void InitClass() {
                this.columnHttpHeaderID = new DataColumn("HttpHeaderID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnHttpHeaderID);
                this.columnSiteID = new DataColumn("SiteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnFieldName = new DataColumn("FieldName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldName);
                this.columnFieldValue = new DataColumn("FieldValue", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldValue);
                this.columnChangeSetID = new DataColumn("ChangeSetID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnChangeSetID);
                this.columnCreatedTime = new DataColumn("CreatedTime", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTime);
                this.Constraints.Add(new UniqueConstraint("PK_HttpHeader", new DataColumn[] { this.columnHttpHeaderID}, true));
                this.columnHttpHeaderID.AllowDBNull = false;
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new HttpHeaderRow(builder); }

            protected override Type GetRowType() { return typeof(HttpHeaderRow); }
        }

        public partial class HttpHeaderRow : DataRow {
            public bool IsChangeSetIDNull() { return this.IsNull(this.httpHeaderTable.ChangeSetIDColumn); }

            public void SetChangeSetIDNull() { this[this.httpHeaderTable.ChangeSetIDColumn] = Convert.DBNull; }
            public ChangeSetRow ChangeSetRow { get { return ((ChangeSetRow)(this.GetParentRow(this.Table.ParentRelations["FK_ChangeSet_HttpHeader"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_ChangeSet_HttpHeader"]); } }

            public SiteRow SiteRow { get { return ((SiteRow)(this.GetParentRow(this.Table.ParentRelations["FK_Site_HttpHeader"]))); } set { this.SetParentRow(value, this.Table.ParentRelations["FK_Site_HttpHeader"]); } }
        }

        public partial class RuntimeVariableDataTable : DataTable, global::System.Collections.IEnumerable {
            private DataColumn columnMessage;
            private DataColumn columnServerID;
            private DataColumn columnDeactivated;
            public RuntimeVariableDataTable() { this.TableName = "RuntimeVariable"; this.BeginInit(); this.InitClass(); this.EndInit(); }

            internal RuntimeVariableDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) { this.CaseSensitive = table.CaseSensitive; }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) { this.Locale = table.Locale; }
                if ((table.Namespace != table.DataSet.Namespace)) { this.Namespace = table.Namespace; }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            public DataColumn MessageColumn { get { return this.columnMessage; } }

            public DataColumn ServerIDColumn { get { return this.columnServerID; } }
            public DataColumn DeactivatedColumn { get { return this.columnDeactivated; } }
            public int Count { get { return this.Rows.Count; } }
            public RuntimeVariableRow this[int index] { get { return ((RuntimeVariableRow)(this.Rows[index])); } }

            public RuntimeVariableRow NewRuntimeVariableRow() { return ((RuntimeVariableRow)(this.NewRow())); }
            public void AddRuntimeVariableRow(RuntimeVariableRow row) { this.Rows.Add(row); }

            public RuntimeVariableRow AddRuntimeVariableRow(string Message, Guid ServerID, bool Deactivated) {
                RuntimeVariableRow rowRuntimeVariableRow = ((RuntimeVariableRow)(this.NewRow()));
                object[] columnValuesArray = new object[] { Message, ServerID, Deactivated};
                rowRuntimeVariableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRuntimeVariableRow);
                return rowRuntimeVariableRow;
            }
            public virtual global::System.Collections.IEnumerator GetEnumerator() { return this.Rows.GetEnumerator(); }

            public override DataTable Clone() { RuntimeVariableDataTable cln = ((RuntimeVariableDataTable)(base.Clone())); cln.InitVars(); return cln; }
            protected override DataTable CreateInstance() { return new RuntimeVariableDataTable(); }

            internal void InitVars() { this.columnMessage = base.Columns["Message"]; this.columnServerID = base.Columns["ServerID"]; this.columnDeactivated = base.Columns["Deactivated"]; }

            private void InitClass() {
                this.columnMessage = new DataColumn("Message", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMessage);
                this.columnServerID = new DataColumn("ServerID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnServerID);
                this.columnDeactivated = new DataColumn("Deactivated", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnDeactivated);
                this.columnDeactivated.DefaultValue = ((bool)(false));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RuntimeVariableRow(builder); }

            protected override Type GetRowType() { return typeof(RuntimeVariableRow); }
        }

        public partial class RuntimeVariableRow : DataRow {

            private RuntimeVariableDataTable runtimeVariableTable;

            internal RuntimeVariableRow(DataRowBuilder rb) : 
                    base(rb) { this.runtimeVariableTable = ((RuntimeVariableDataTable)(this.Table)); }

            public string Message {
                get { try { return ((string)(this[this.runtimeVariableTable.MessageColumn])); } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Message' in table 'RuntimeVariable' is DBNull.", e); } }
                set { this[this.runtimeVariableTable.MessageColumn] = value; }
            }
            public Guid ServerID { get { return ((Guid)(this[this.runtimeVariableTable.ServerIDColumn])); } set { this[this.runtimeVariableTable.ServerIDColumn] = value; } }

            public bool Deactivated { get { return ((bool)(this[this.runtimeVariableTable.DeactivatedColumn])); } set { this[this.runtimeVariableTable.DeactivatedColumn] = value; } }
            public bool IsMessageNull() { return this.IsNull(this.runtimeVariableTable.MessageColumn); }
        }
    }
}
