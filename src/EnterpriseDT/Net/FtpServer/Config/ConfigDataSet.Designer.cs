namespace EnterpriseDT.Net.FtpServer.Config {
    using System;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ConfigDataSet : System.Data.DataSet {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static global::System.Data.DataRow FindRowInTable(global::System.Data.DataTable table, global::System.Data.DataRow other, global::System.Data.DataRowVersion version) {
            foreach (global::System.Data.DataRow row in table.Rows) {
                if ((row.RowState != global::System.Data.DataRowState.Deleted) && AreRowsSame(row, global::System.Data.DataRowVersion.Default, other, version)) {
                    return row;
                }
            }
            return null;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool RowExistsInTable(global::System.Data.DataTable table, object[] primaryKey) {
            return (FindRowInTable(table, primaryKey) != null);
        }
        public System.Guid ServerID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (GetRuntimeRow()).ServerID; }
        }
        public string MachineID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.MachineServerRow.LatestMachineID; }
        }
        public string ServerMessage {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if ((GetRuntimeRow()).IsMessageNull()) {
                    return null;
                } else {
                    return (GetRuntimeRow()).Message;
                }
            }
        }
        internal bool IsDeactivated {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ((GetRuntimeRow() != null) && (GetRuntimeRow()).Deactivated); }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { GetRuntimeRow().Deactivated = value; }
        }
        public SiteRow SystemSite {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (SiteRow)(Site.Select("System")[0]); }
        }
        public SiteRow[] NonSystemSites {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (SiteRow[])Site.Select("NOT System"); }
        }
        public GroupRow[] NonSystemGroups {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (GroupRow[])Group.Select("NOT System"); }
        }
        public string[] MachineIPAddresses {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.MachineServerRow.IPAddressArray; }
        }
        public ServerRow MachineServerRow {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Server.FindByServerID(ServerID); }
        }
        public SyncInfoRow LatestSyncInfoRow {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return SyncInfo.FindByServerID(this.MachineServerRow.ServerID); }
        }
        public System.Guid LatestSyncChangeSetID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                SyncInfoRow syncRow = LatestSyncInfoRow;
                if (syncRow == null) {
                    throw new Core.ServerErrorException("No synchronization info available.");
                }
                return syncRow.ChangeSetRow.ChangeSetID;
            }
        }
        public System.Guid LatestChangeSetID {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return LatestChangeSetRow.ChangeSetID; }
        }
        public ChangeSetRow LatestChangeSetRow {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (ChangeSetRow)(ChangeSet.DefaultView[ChangeSet.DefaultView.Count - 1].Row); }
        }
        public ServerRow PrimaryServerRow {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                global::System.Data.DataRow[] foundServerRows = Server.Select("IsPrimary=True");
                if (foundServerRows.Length == 0) { return null; }
                if (foundServerRows.Length > 1) {
                    throw new ConfigException("Multiple servers claim to be master");
                }
                return (ServerRow)(foundServerRows[0]);
            }
        }
        internal string VersionString {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return string.Format("{0}.{1}.{2}", VersionMajor, VersionMiddle, VersionMinor); }
        }
        internal int VersionMajor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Version[0].Major; }
        }
        internal int VersionMiddle {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Version[0].Middle; }
        }
        internal int VersionMinor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Version[0].Minor; }
        }
        internal EnterpriseDT.Util.License.Edition ConfigEdition {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (EnterpriseDT.Util.License.Edition)Version[0].Edition; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { Version[0].Edition = (int)value; }
        }
        internal bool StorePasswords {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Global[0].StorePasswords; }
        }
        internal short PasswordMinLength {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Global[0].PasswordMinLength; }
        }
        internal bool PasswordMixedCase {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Global[0].PasswordMixedCase; }
        }
        internal bool PasswordDigit {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Global[0].PasswordDigit; }
        }
        internal bool PasswordSpecial {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Global[0].PasswordSpecial; }
        }
        internal bool AllowChangePassword {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Global[0].AllowChangePassword; }
        }
        /// <summary>The admin connection is used to determine which 
        /// user is the primary admin.
        /// </summary>
        internal EnterpriseDT.Net.Ftp.SecureFTPConnection AdminConnection {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return adminConnection; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                adminConnection = value;
                this.SetAdminPassword(adminConnection.Password);
            }
        }
        /// <summary>
        /// Returns true if the admin user who is connected and primary is the primary admin.
        /// If no admin connection has been established, this will return false.
        /// </summary>
        internal bool IsAdminUserPrimary {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (adminConnection == null) { return false; }
                return (User.FindByUserID(Core.SystemGuids.AdminUser).UserName == adminConnection.UserName);
            }
        }
        internal System.Collections.Generic.Dictionary<System.Data.DataTable, byte> TableIDs {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (tableIDs == null) {
                    tableIDs = new System.Collections.Generic.Dictionary<System.Data.DataTable, byte>();
                    tableIDs[Authenticator] = 1;
                    tableIDs[Global] = 2;
                    tableIDs[Group] = 3;
                    tableIDs[GroupPlugInPermission] = 4;
                    tableIDs[IPFilter] = 5;
                    tableIDs[IPFilterRule] = 6;
                    tableIDs[Language] = 7;
                    tableIDs[LanguageMessage] = 8;
                    tableIDs[Membership] = 9;
                    tableIDs[Message] = 10;
                    tableIDs[MimeType] = 11;
                    tableIDs[Node] = 12;
                    tableIDs[NodeType] = 13;
                    tableIDs[PlugIn] = 14;
                    tableIDs[Server] = 15;
                    tableIDs[ServerSite] = 16;
                    tableIDs[Site] = 17;
                    tableIDs[SiteUser] = 18;
                    tableIDs[User] = 19;
                    tableIDs[UserPlugInPermission] = 20;
                }
                return tableIDs;
            }
        }
        internal System.Collections.Generic.Dictionary<byte, System.Data.DataTable> TableMap {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                if (tableMap == null) {
                    tableMap = new System.Collections.Generic.Dictionary<byte, System.Data.DataTable>();
                    foreach (System.Data.DataTable tbl in TableIDs.Keys) {
                        tableMap[tableIDs[tbl]] = tbl;
                    }
                }
                return tableMap;
            }
        }
        public bool TimestampingEnabled {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return timestampingEnabled; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { timestampingEnabled = value; }
        }
        internal bool OverrideSystemProtection {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return overrideSystemProtection; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { overrideSystemProtection = value; }
        }
        /// <summary>Returns the most recently modified site, ignoring the 'System' site.  If there are
        /// no user sites, null is returned.
        /// </summary>
        public SiteRow MostRecentlyModifiedSite {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                SiteRow latestSiteRow = null;
                foreach (SiteRow siteRow in Site.Rows) {
                    if ((siteRow.RowState == System.Data.DataRowState.Deleted) || siteRow.System) { continue; }
                    if (latestSiteRow == null) {
                        latestSiteRow = siteRow;
                    } else if (latestSiteRow.ModifiedTime < siteRow.ModifiedTime) {
                        latestSiteRow = siteRow;
                    }
                }
                return latestSiteRow;
            }
        }
        #region Events
        public event System.EventHandler ChangesUndone {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.changesUndone += value; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.changesUndone -= value; }
        }

        public event System.Data.DataRowChangeEventHandler RowChanging {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.rowChanging += value; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.rowChanging -= value; }
        }

        public event System.EventHandler LogLevelChanged {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { this.logLevelChanged += value; }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { this.logLevelChanged -= value; }
        }
        #endregion
        #region Public Methods
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetErrors() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (HasErrors) {
                sb.AppendLine();
                foreach (System.Data.DataTable table in this.Tables) {
                    foreach (System.Data.DataRow row in table.GetErrors()) {
                        System.Collections.Generic.List<string> primaryKeys = new System.Collections.Generic.List<string>();
                        foreach (System.Data.DataColumn primaryKeyColumn in row.Table.PrimaryKey) {
                            object value;
                            if (row.HasVersion(System.Data.DataRowVersion.Default)) {
                                value = row[primaryKeyColumn, System.Data.DataRowVersion.Default];
                            } else {
                                // A deleted row only has its original value
                                value = row[primaryKeyColumn, System.Data.DataRowVersion.Original];
                            }
                            primaryKeys.Add(primaryKeyColumn.ColumnName + "=" + value);
                        }
                        sb.AppendFormat("{0} ({1}): {2}, [{3}]\n",
                            row.Table.TableName, row.RowState, row.RowError, EnterpriseDT.Util.CommaSeparatedList.ToString<string>(primaryKeys, ", "));
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Clears server messages.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearServerMessages() {
            (GetRuntimeRow()).Message = "";
            (GetRuntimeRow()).AcceptChanges();
        }
        /// <summary>Adds the specified server message to the runtime row's Message.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddServerMessage(string msg) {
            string smsg = this.ServerMessage;
            smsg = smsg != null ? smsg : "";
            global::System.Text.StringBuilder messages = new System.Text.StringBuilder(smsg);
            if (messages.Length > 0) {
                messages.AppendLine();
            }
            messages.Append(msg);
            (GetRuntimeRow()).Message = messages.ToString();
            (GetRuntimeRow()).AcceptChanges();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetMessage(string languageID, string messageID) {
            if (messageID == null) { throw new System.ArgumentNullException(); }
            LanguageMessageRow messageRow = LanguageMessage.FindByMessageIDLanguageID(messageID, languageID);
            if (messageRow == null) { return null; }
            return messageRow.Text;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChangeSetRow NewChangeSet() {
            ChangeSetRow changeSet = ChangeSet.AddChangeSetRow(System.Guid.NewGuid(),
                GetMaxSequence() + 1, System.DateTime.UtcNow, System.DateTime.UtcNow, this.MachineServerRow.IsPrimary);
            log.Debug("Created new change-set (seq={0},t={1:yyyy/MM/dd hh:mm:ss},id={2}", changeSet.Sequence, changeSet.ModifiedTime,
                    changeSet.ChangeSetID);
            return changeSet;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateSyncChangeSetID() {
            UpdateSyncChangeSetID(MachineServerRow);
        }
		[global::System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateSyncChangeSetID(ServerRow serverRow) {
            ChangeSetRow latestChangeSet = LatestChangeSetRow;
            log.Debug("Updating sync-info for {0} with change-set {1}", serverRow.Name, latestChangeSet);
            if (SyncInfo.FindByServerID(serverRow.ServerID) == null) {
                log.Debug("Adding SyncInfo");
                SyncInfo.AddSyncInfoRow(serverRow, latestChangeSet.ChangeSetID);
            } else {
                log.Debug("Updating SyncInfo");
                SyncInfo.FindByServerID(serverRow.ServerID).ChangeSetID = latestChangeSet.ChangeSetID;
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CheckChangeSetIDs() {
            log.Debug("Ensuring all ChangeSetIDs are set");
            foreach (System.Data.DataTable table in Tables) {
                int changeSetIDColumnIndex = table.Columns.IndexOf(ChangeSet.ChangeSetIDColumn.ColumnName);
                if (changeSetIDColumnIndex < 0) { continue; }
                System.Data.DataTable newDataTable = table.GetChanges(System.Data.DataRowState.Added | System.Data.DataRowState.Modified);
                if (newDataTable == null) { continue; }
                foreach (System.Data.DataRow row in newDataTable.Rows) {
                    if (row.IsNull(changeSetIDColumnIndex)) {
                        throw new Core.ServerErrorException("No ChangeSetID set for {0}: {1}", row.GetType().Name, GetRowAsText(row));
                    }
                }
            }
            log.Debug("All ChangeSetID set OK");
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateChangeSet() {
            if (Server.Count == 0) { return; }
            if (!HasChanges()) { return; }
            Guid latestChangeSetID = LatestChangeSetID;
            log.Debug("Updating change-set {0}", latestChangeSetID);
            foreach (System.Data.DataTable table in Tables) {
                // Don't update rows in ChangeSet or SyncInfo
                if (table == ChangeSet) { continue; }
                if (table == SyncInfo) { continue; }
                int changeSetIDColumnIndex = table.Columns.IndexOf(ChangeSet.ChangeSetIDColumn.ColumnName);
                if (changeSetIDColumnIndex < 0) { continue; }
                foreach (System.Data.DataRow row in table.Rows) {
                    if ((row.RowState == System.Data.DataRowState.Added) || (row.RowState == System.Data.DataRowState.Modified)) {
                        row[changeSetIDColumnIndex] = latestChangeSetID;
                    }
                }
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetMaxSequence() {
            int maxSequence = 0;
            foreach (ChangeSetRow changeSetRow in ChangeSet) {
                int changeSetSequence;
                if (changeSetRow.RowState != System.Data.DataRowState.Deleted) {
                    changeSetSequence = changeSetRow.Sequence;
                } else {
                    changeSetSequence = (int)(changeSetRow[ChangeSet.SequenceColumn, System.Data.DataRowVersion.Original]);
                }
                if (changeSetSequence > maxSequence) { maxSequence = changeSetSequence; }
            }
            return maxSequence;
        }
        #endregion
        #region Event Handlers
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAnyRowChanging(object sender, System.Data.DataRowChangeEventArgs e) {
            if (rowChanging != null) {
                if ((e.Action == System.Data.DataRowAction.Add) || (e.Action == System.Data.DataRowAction.Change)
                || (e.Action == System.Data.DataRowAction.Delete)) {
                    rowChanging(sender, e);
                }
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAnyRowChanged(object sender, System.Data.DataRowChangeEventArgs e) {
            // Some events are invoked by the tableAdapter during an AcceptChanges.
            // At this time we don't want to respond.  Also RuntimeVariable doesn't need
            // to do any of this.
            if ((e.Action == System.Data.DataRowAction.Commit) || (e.Action == System.Data.DataRowAction.Nothing)) { return; }
            if ((e.Row.RowState == System.Data.DataRowState.Unchanged) || (e.Row.RowState == System.Data.DataRowState.Detached)) {
                return;
            }
            if (object.ReferenceEquals(e.Row.Table, RuntimeVariable)) { return; }
            // Since changing an event may change additional events,
            // we need to ensure that a change event doesn't generate nested
            // change events.
            lock (changeEventThreads) {
                if (changeEventThreads.Contains(System.Threading.Thread.CurrentThread)) { return; }
                changeEventThreads.Add(System.Threading.Thread.CurrentThread);
            }
            try {
                if (timestampingEnabled && (e.Action == System.Data.DataRowAction.Change) && e.Row.Table.Columns.Contains("ModifiedTime")) {
                    e.Row["ModifiedTime"] = System.DateTime.Now;
                }
                if (logLevelChanged != null) {
                    if ((e.Row is ServerRow) && e.Row.HasVersion(System.Data.DataRowVersion.Original) && e.Row.HasVersion(System.Data.DataRowVersion.Current)) {
                        try {
                            string originalValue = e.Row[this.Server.LogLevelColumn, System.Data.DataRowVersion.Original].ToString();
                            string currentValue = e.Row[this.Server.LogLevelColumn, System.Data.DataRowVersion.Current].ToString();
                            if (originalValue != currentValue) {
                                logLevelChanged(e.Row, new EventArgs());
                            }
                        } catch { }
                    }
                }
            } finally {
                lock (changeEventThreads) {
                    changeEventThreads.Remove(System.Threading.Thread.CurrentThread);
                }
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAnyRowDeleting(object sender, System.Data.DataRowChangeEventArgs e) {
            if (!overrideSystemProtection && e.Row.Table.Columns.Contains("System") && ((bool)e.Row["System"])) {
                throw new ConfigException("Cannot delete system " + e.Row.Table.TableName.ToLower());
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAnyRowDeleted(object sender, System.Data.DataRowChangeEventArgs e) {
            if (!TimestampingEnabled) { return; }
            if (e.Row.RowState == System.Data.DataRowState.Detached) { return; }
            global::System.Data.DataTable table = e.Row.Table;
            if (!TableIDs.ContainsKey(table)) { return; }
            byte tableID = TableIDs[table];
            int primaryKeyCount = table.PrimaryKey.Length;
            object primaryKey1 = e.Row[table.PrimaryKey[0], System.Data.DataRowVersion.Original];
            if (primaryKeyCount == 1) {
                if (primaryKey1 is Guid) {
                    if (TrashHeap1.FindByTableIDRowID(tableID, (Guid)primaryKey1) == null) {
                        TrashHeap1.AddTrashHeap1Row(tableID, (Guid)primaryKey1, System.DateTime.Now, null);
                    }
                } else {
                    throw new ConfigException("No trash-heap defined for " + table.TableName);
                }
            } else if (primaryKeyCount == 2) {
                Guid rowID1 = (Guid)primaryKey1;
                Guid rowID2 = (Guid)(e.Row[table.PrimaryKey[1], System.Data.DataRowVersion.Original]);
                if (TrashHeap2.FindByTableIDRowID1RowID2(tableID, rowID1, rowID2) == null) {
                    TrashHeap2.AddTrashHeap2Row(tableID, rowID1, rowID2, System.DateTime.Now, null);
                }
            } else {
                throw new ConfigException("Indexed table must have primary key length of 1 or 2.");
            }
        }
        /// <summary>
        /// Fire when changing a GroupPlugInPermission row.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGroupPlugInPermissionRowChanging(object sender, System.Data.DataRowChangeEventArgs e) {
            if (e.Row.RowState == System.Data.DataRowState.Added) { return; }
            if ((e.Action == System.Data.DataRowAction.Delete) || (e.Action == System.Data.DataRowAction.Change)) {
                Guid groupID = (Guid)(e.Row[GroupPlugInPermission.GroupIDColumn, System.Data.DataRowVersion.Original]);
                Guid plugInID = (Guid)(e.Row[GroupPlugInPermission.PlugInIDColumn, System.Data.DataRowVersion.Original]);
                if (!overrideSystemProtection && (plugInID == Core.SystemGuids.AdminAPI) && (groupID == Core.SystemGuids.AdminsGroup)) {
                    string groupName = Group.FindByGroupID(Core.SystemGuids.AdminsGroup).Name;
                    string plugInName = PlugIn.FindByPlugInID(Core.SystemGuids.AdminAPI).Name;
                    throw new ConfigException("Cannot {0} {1} group's permission to {2}.", e.Action.ToString().ToLower(), groupName, plugInName);
                }
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnAnyNewRow(object sender, System.Data.DataTableNewRowEventArgs e) {
            foreach (System.Data.DataColumn pkCol in e.Row.Table.PrimaryKey) {
                // Generated new ID for the new row
                if (pkCol.DataType == typeof(Guid)) {
                    e.Row[pkCol] = Guid.NewGuid();
                } else if (pkCol.DataType == typeof(string)) {
                    e.Row[pkCol] = Guid.NewGuid().ToString();
                }
            }
            System.DateTime curr = System.DateTime.Now;
            foreach (System.Data.DataColumn c in e.Row.Table.Columns) {
                if (c.ColumnName == "CreatedTime") {
                    e.Row[c] = curr;
                } else if (c.ColumnName == "ModifiedTime") {
                    e.Row[c] = curr;
                } else if (c.ColumnName == "System") {
                    e.Row[c] = false;
                }
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnNewUserRow(object sender, System.Data.DataTableNewRowEventArgs e) {
            UserRow userRow = (UserRow)e.Row;
            userRow.UserName = GetNewName(userRow.Table, "UserName", "NewUser");
            userRow.Enabled = true;
            userRow.FTPEnabled = true;
            userRow.FTPSEnabled = true;
            userRow.SFTPEnabled = true;
            userRow.SCPEnabled = true;
            userRow.SSHTerminalEnabled = false;
            userRow.SSHForwardingEnabled = false;
            userRow.HTTPEnabled = true;
            userRow.HTTPSEnabled = true;
            userRow.JSSEnabled = true;
            userRow.SharingEnabled = true;
             userRow.AuthenticationTypeID = global::UserAuthentication.AuthenticationType.GetDefault().GetCode();
             userRow.AuthorizationTypeID = global::Authorization.AuthorizationKind.GetDefault().GetCode();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUserRowChanging(object sender, System.Data.DataRowChangeEventArgs e) {
            // Don't allow system users to be disabled
            if (!isInitialized || (e.Action != System.Data.DataRowAction.Change)) { return; }
            UserRow userRow = (UserRow)(e.Row);
            if (userRow.System && !userRow.Enabled) {
                throw new ConfigException("System users cannot be disabled.");
            }
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnUserRowChanged(object sender, System.Data.DataRowChangeEventArgs e) {
            if (!isInitialized || (e.Action != System.Data.DataRowAction.Change)) { return; }
            UserRow userRow = (UserRow)(e.Row);
            userRow.OnRowChanged(sender, e);
        }
        #endregion
    }
}
