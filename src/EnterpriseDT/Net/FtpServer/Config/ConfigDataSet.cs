namespace EnterpriseDT.Net.FtpServer.Config {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using System.Text;
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Net.Ftp;
    using EnterpriseDT.Util.Debug;
    using System.Threading;

    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("ConfigDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class ConfigDataSet : DataSet {

        //--------------------------------------------------------------------------

        private Logger log = Logger.GetLogger("ConfigDataSet");
        private Logger configLog = Logger.GetLogger("Config");

        public bool isInitialized;

        private List<Thread> changeEventThreads = new List<Thread>();

        private SecureFTPConnection adminConnection;
        private string adminPassword;

        private Dictionary<DataTable, byte> tableIDs;
        private Dictionary<byte, DataTable> tableMap;

        private bool timestampingEnabled;
        private bool overrideSystemProtection;

        private EventHandler changesUndone;
        private DataRowChangeEventHandler rowChanging;
        private EventHandler logLevelChanged;

        private GroupDataTable tableGroup;
        private MembershipDataTable tableMembership;
        private LanguageDataTable tableLanguage;
        private LanguageMessageDataTable tableLanguageMessage;
        private MessageDataTable tableMessage;
        private PlugInDataTable tablePlugIn;
        private UserDataTable tableUser;
        private PlugInTypeDataTable tablePlugInType;
        private NodeTypeDataTable tableNodeType;
        private ServerDataTable tableServer;
        private ServerSiteDataTable tableServerSite;
        private SiteUserDataTable tableSiteUser;
        private SiteDataTable tableSite;
        private NodeDataTable tableNode;
        private VersionDataTable tableVersion;
        private GlobalDataTable tableGlobal;
        private IPFilterDataTable tableIPFilter;
        private IPFilterRuleDataTable tableIPFilterRule;
        private GroupPlugInPermissionDataTable tableGroupPlugInPermission;
        private UserPlugInPermissionDataTable tableUserPlugInPermission;
        private AuthenticatorDataTable tableAuthenticator;
        private TrashHeap1DataTable tableTrashHeap1;
        private TrashHeap2DataTable tableTrashHeap2;
        private ChangeSetDataTable tableChangeSet;
        private MimeTypeDataTable tableMimeType;
        private SyncInfoDataTable tableSyncInfo;
        private WebAppDataTable tableWebApp;
        private SiteWebAppDataTable tableSiteWebApp;
        private HttpHeaderDataTable tableHttpHeader;
        private RuntimeVariableDataTable tableRuntimeVariable;

        private DataRelation relationFK_ChangeSet_Group;
        private DataRelation relationFK_User_Membership;
        private DataRelation relationFK_Group_Membership;
        private DataRelation relationFK_ChangeSet_Membership;
        private DataRelation relationFK_ChangeSet_Language;
        private DataRelation relationMessage_LanguageMessage;
        private DataRelation relationLanguage_LanguageMessage;
        private DataRelation relationFK_ChangeSet_LanguageMessage;
        private DataRelation relationFK_ChangeSet_Message;
        private DataRelation relationPlugInType_PlugIn;
        private DataRelation relationFK_ChangeSet_PlugIn;
        private DataRelation relationLanguage_User;
        private DataRelation relationFK_ChangeSet_User;
        private DataRelation relationFK_ChangeSet_PlugInType;
        private DataRelation relationFK_PlugIn_NodeType;
        private DataRelation relationFK_ChangeSet_NodeType;
        private DataRelation relationFK_ChangeSet_Server;
        private DataRelation relationFK_Server_ServerSite;
        private DataRelation relationFK_Site_ServerSite;
        private DataRelation relationFK_ChangeSet_ServerSite;
        private DataRelation relationSiteUser_Node;
        private DataRelation relationFK_Site_SiteUser;
        private DataRelation relationFK_User_SiteUser;
        private DataRelation relationFK_ChangeSet_SiteUser;
        private DataRelation relationFK_User_Site;
        private DataRelation relationFK_ChangeSet_Site;
        private DataRelation relationNode_Group;
        private DataRelation relationNodeType_Node;
        private DataRelation relationNode_User;
        private DataRelation relationFK_ChangeSet_Node;
        private DataRelation relationFK_ChangeSet_Global;
        private DataRelation relationFK_ChangeSet_IPFilter;
        private DataRelation relationFK_User_IPFilterRule;
        private DataRelation relationFK_ChangeSet_IPFilterRule;
        private DataRelation relationFK_PlugIn_GroupPlugInPermission;
        private DataRelation relationFK_Group_GroupPlugInPermission;
        private DataRelation relationFK_ChangeSet_GroupPlugInPermission;
        private DataRelation relationFK_User_UserPlugInPermission;
        private DataRelation relationFK_PlugIn_UserPlugInPermission;
        private DataRelation relationFK_ChangeSet_UserPlugInPermission;
        private DataRelation relationFK_Site_Authenticator;
        private DataRelation relationFK_User_Authenticator;
        private DataRelation relationFK_PlugIn_Authenticator;
        private DataRelation relationFK_ChangeSet_Authenticator;
        private DataRelation relationFK_ChangeSet_TrashHeap1;
        private DataRelation relationFK_ChangeSet_TrashHeap2;
        private DataRelation relationFK_Site_MimeType;
        private DataRelation relationFK_ChangeSet_MimeType;
        private DataRelation relationFK_Server_SyncInfo;
        private DataRelation relationFK_Node_WebApp;
        private DataRelation relationFK_PlugIn_WebApp;
        private DataRelation relationFK_WebApp_SiteWebApp;
        private DataRelation relationFK_Site_SiteWebApp;
        private DataRelation relationFK_ChangeSet_HttpHeader;
        private DataRelation relationFK_Site_HttpHeader;
        private DataRelation relationSite_IPFilter;
        private DataRelation relationIPFilter_IPFilterRule;

        private SchemaSerializationMode _schemaSerializationMode;

        //--------------------------------------------------------------------------

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Initialize() {
            lock (this) {
                if (!isInitialized) {
                    // attach monitors to detect deletion of rows. a new row is inserted 
                    // into the trash-heaps if needed:
                    foreach (DataTable t in Tables) {
                        t.TableNewRow += new DataTableNewRowEventHandler(OnAnyNewRow);
                        t.RowChanging += new DataRowChangeEventHandler(OnAnyRowChanging);
                        t.RowChanged += new DataRowChangeEventHandler(OnAnyRowChanged);
                        t.RowDeleting += new DataRowChangeEventHandler(OnAnyRowDeleting);
                        t.RowDeleted += new DataRowChangeEventHandler(OnAnyRowDeleted);
                    }

                    Server.TableNewRow += new DataTableNewRowEventHandler(OnNewServerRow);
                    Server.RowChanged += new DataRowChangeEventHandler(OnServerRowChanged);

                    Site.TableNewRow += new DataTableNewRowEventHandler(OnNewSiteRow);
                    Site.RowChanged += new DataRowChangeEventHandler(OnSiteRowChanged);

                    User.TableNewRow += new DataTableNewRowEventHandler(OnNewUserRow);
                    User.RowChanged += new DataRowChangeEventHandler(OnUserRowChanged);
                    User.RowChanging += new DataRowChangeEventHandler(OnUserRowChanging);

                    SiteUser.RowChanged += new DataRowChangeEventHandler(OnSiteUserRowChanged);

                    PlugIn.TableNewRow += new DataTableNewRowEventHandler(OnNewPlugInRow);

                    NodeType.TableNewRow += new DataTableNewRowEventHandler(OnNewNodeTypeRow);

                    Node.RowChanging += new DataRowChangeEventHandler(this.OnNodeRowChanging);
                    Node.RowChanged += new DataRowChangeEventHandler(OnNodeRowChanged);

                    WebApp.TableNewRow += new DataTableNewRowEventHandler(OnNewWebAppRow);
                    WebApp.RowChanged += new DataRowChangeEventHandler(OnWebAppRowChanged);

                    GroupPlugInPermission.RowChanging += new DataRowChangeEventHandler(OnGroupPlugInPermissionRowChanging);
                    GroupPlugInPermission.RowDeleting += new DataRowChangeEventHandler(OnGroupPlugInPermissionRowChanging);

                    ChangeSet.DefaultView.Sort = "Sequence";

                    isInitialized = true;

                    timestampingEnabled = true;
                }
            }
        }

        // ----------------------------------------------------------------------

        /// <summary>
        /// Allows the server to set the runtime variables for the current process.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetRuntimeVariables(Guid serverID, bool isDeactivated) {
            RuntimeVariable.Clear();
            RuntimeVariable.AddRuntimeVariableRow(null, serverID, isDeactivated).AcceptChanges();
        }

        /// <summary>
        /// To be used internally by the server.
        /// 
        /// Attempts setups the config-set with the addresses of the current physical machine. 
        /// Does nothing if the version cannot be matched. Returns the list of detected IP 
        /// addresses or <code>null</null> if the version unknown. 
        /// 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<string> UpdateLocalIPAddresses() {
            lock (this) {
                return MachineServerRow.SetIPAddressesToLocal();
            }
        }

        /// <summary>
        /// Returns true if the two rows are the same, else returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AreRowsSame(DataRow row1, DataRow row2) {
            return AreRowsSame(row1, DataRowVersion.Default, row2, DataRowVersion.Default, false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AreRowsSame(DataRow row1, DataRow row2, bool ignoreModifiedTimeAndChangeSet) {
            return AreRowsSame(row1, DataRowVersion.Default, row2, DataRowVersion.Default, ignoreModifiedTimeAndChangeSet);
        }

        /// <summary>
        /// Returns true if the two rows are the same, else returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AreRowsSame(DataRow row1, DataRowVersion version1,
                DataRow row2, DataRowVersion version2) {
            return AreRowsSame(row1, version1, row2, version2, false);
        }


        /// <summary>
        /// Returns true if the two rows are the same, else returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AreRowsSame(DataRow row1, DataRowVersion version1,
                DataRow row2, DataRowVersion version2, bool ignoreModifiedTimeAndChangeSet) {
            if (row1.Table.TableName != row2.Table.TableName) {
                throw new ConfigException("Incompatible rows");
            }
            foreach (DataColumn col in row1.Table.Columns) {
                if (!ignoreModifiedTimeAndChangeSet ||
                    (!col.ColumnName.Equals("ModifiedTime") && !col.ColumnName.Equals("ChangeSetID"))) {
                    object o1 = row1[col.ColumnName, version1];
                    object o2 = row2[col.ColumnName, version2];

                    if (!col.DataType.IsArray) {
                        // compare the values:
                        if (!object.Equals(o1, o2)) {
                            return false;
                        }
                    } else {
                        if ((o1 is DBNull && o2 is DBNull) == false) {
                            if (o1 is DBNull && o2 is DBNull == false) return false;
                            if (o1 is DBNull == false && o2 is DBNull) return false;

                            // this only works for byte arrays: current we ignore the values of image types
                            if (o1 is byte[] == false || o1 is byte[] == false) {
                                throw new ConfigException("Only byte-arrays are supported.");
                            }

                            byte[] b1 = (byte[])o1;
                            byte[] b2 = (byte[])o2;
                            if (b1.Length != b2.Length) {
                                return false;
                            }
                            for (int i = 0; i < b1.Length; i++) {
                                if (!object.Equals(b1[i], b2[i])) {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns details of changes made to the given row. Will throw an exception
        /// if the row is not modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRowChanges(DataRow row) {
            return GetRowChanges(row, "\n");
        }

        /// <summary>
        /// Returns details of changes made to the given row. Will throw an exception
        /// if the row is not modified.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRowChanges(DataRow row, string delimiter) {
            StringBuilder buff = new StringBuilder();
            foreach (DataColumn col in row.Table.Columns) {
                object o1 = row[col, DataRowVersion.Original];
                object o2 = row[col, DataRowVersion.Current];

                bool differs = false;
                if (!col.DataType.IsArray) {
                    differs = !object.Equals(o1, o2);
                } else {
                    // some column types are byte arrays or the like:
                    if ((o1 is DBNull && o2 is DBNull) == true) {
                        differs = false;
                    } else if (o1 is DBNull && o2 is DBNull == false) {
                        differs = true;

                    } else if (o1 is DBNull == false && o2 is DBNull == true) {
                        differs = true;

                    } else {
                        byte[] b1 = (byte[])o1;
                        byte[] b2 = (byte[])o2;

                        if (b1.Length != b2.Length) {
                            differs = true;
                        } else {
                            for (int i = 0; i < b1.Length; i++) {
                                if (!object.Equals(b1[i], b2[i])) {
                                    differs = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (differs) {
                    if (buff.Length > 0) {
                        buff.Append(delimiter);
                    }
                    buff.Append(col.ColumnName);
                    buff.Append(": ");
                    buff.Append(o1 is DBNull ? "(null)" : o1.ToString());
                    buff.Append(" -> ");
                    buff.Append(o2 is DBNull ? "(null)" : o2.ToString());
                }
            }
            return buff.ToString();
        }

        /// <summary>
        /// Returns true if this configuration has changed since the given 
        /// change-set, else returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool HasChangedSince(Guid sinceChangeSetID) {
            ChangeSetRow changeSet = ChangeSet.FindByChangeSetID(sinceChangeSetID);
            if (changeSet == null) {
                throw new ServerException("Unknown change-set ID {0}.", sinceChangeSetID);
            }

            DataRow[] subsequent = ChangeSet.Select("Sequence>" + changeSet.Sequence);
            for (int i = 0; i < subsequent.Length; i++) {
                ChangeSetRow changeSetRow = (ChangeSetRow)subsequent[i];
                if (changeSetRow.HasChildRows) {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns a new <code>ConfigDataSet</code> containing configuration 
        /// changes that should be made to a configuration that's currently
        /// based on <code>basedOnChangeSetID</code> to be fully synchronized. 
        /// 
        /// Returns <code>null</code> if no changes are required. If changes
        /// are required then <code>HasChanges()</code> of the returned result
        /// will return <code>true</code>.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ConfigDataSet GetChangesSince(Guid sinceChangeSetID) {
            if (!HasChangedSince(sinceChangeSetID)) {
                return null;
            }

            ChangeSetRow changeSet = ChangeSet.FindByChangeSetID(sinceChangeSetID);
            if (changeSet == null) {
                throw new ServerException("Unknown change-set ID {0}.", sinceChangeSetID);
            }

            // first obtain a copy of the whole config-set:
            ConfigDataSet changes = (ConfigDataSet)Copy();

            // find change-sets subsequent to the requested change-set..
            DataRow[] subsequent = changes.ChangeSet.Select("Sequence>" + changeSet.Sequence);
            for (int i = 0; i < subsequent.Length; i++) {
                ChangeSetRow changeSetRow = (ChangeSetRow)subsequent[i];

                if (changeSetRow.Sequence > changeSet.Sequence) {

                    // all rows in change-sets subsequent to the given change-set
                    // must be marked as if added:
                    if (changeSetRow.RowState != DataRowState.Unchanged) {
                        changeSetRow.AcceptChanges();
                    }
                    changeSetRow.SetAdded();
                }

                // also mark all child-rows as if modified:
                foreach (DataRelation relation in changeSetRow.Table.ChildRelations) {
                    foreach (DataRow childRow in changeSetRow.GetChildRows(relation)) {
                        if (childRow.RowState != DataRowState.Unchanged) {
                            childRow.AcceptChanges();
                        }
                        childRow.SetModified();
                    }
                }
            }
            return (ConfigDataSet)changes.GetChanges();
        }

        /// <summary>
        /// Merges all rows in this changes into the target. The argument
        /// changes describes a set of changes that differ from this change-set
        /// if it is based on basedOnChangeSetID.
        /// 
        /// This method will:
        /// 1. merge deleted rows & trash them in target
        /// 2. merge changed rows in target so long as unchanged 
        /// 3. merget added rows in target
        /// 
        /// Returns a <code>List</code> of <code>DataRow</code> objects that 
        /// were added to this data-set, for further processing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<DataRow> MergeAndTrash(ConfigDataSet changes, Guid basedOnChangeSetID) {
            List<DataRow> modifiedRows = null;
            try {
                timestampingEnabled = false;
                this.EnforceConstraints = false;

                // first thing to do is trash all deleted rows in the changeset:
                log.Debug("Trashing deleted rows");
                this.Trash(changes);

                // now we're ready to perform a custom merge:
                modifiedRows = this.CustomMerge(changes, basedOnChangeSetID);

                this.EnforceConstraints = true;
                return modifiedRows;

            } catch (System.Data.ConstraintException ce) {
                this.LogChanges(Level.DEBUG, true, "CONSTRAINT ERRORS");
                log.Error("Configuration merge error", ce);
                log.Error(this.GetErrors());
                this.RejectChanges();
                this.EnforceConstraints = true;
                throw;
            } catch {
                // catch merge exceptions and any unexpected exceptions and reset the dataset:
                this.RejectChanges();
                this.EnforceConstraints = true;
                throw;
            }
		 finally {
                timestampingEnabled = true;
            }
        }

        /// <summary>
        /// Deletes any unused old change-set rows. Not strictly necessary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void DeleteOldUnusedChangeSets() {
            int deletedCount = 0;
            DateTime latestChangeSetTime = this.LatestChangeSetRow.CreatedTime;
            foreach (ChangeSetRow csRow in this.ChangeSet) {
                bool hasSyncData = this.SyncInfo.Select("ChangeSetID='" + csRow.ChangeSetID + "'").Length > 0;
                if ((latestChangeSetTime - csRow.CreatedTime).TotalDays > 1 && !hasSyncData && !csRow.HasChildRows) {
                    deletedCount++;
                    csRow.Delete();
                }
            }
            log.Debug("Deleted {0} old, unused change-set rows", deletedCount);
        }


        /// <summary>
        /// Trashes any deleted rows in the given changeset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Trash(ConfigDataSet changes) {
            object[] trashPK = new Object[2];

            foreach (TrashHeap2Row trashRow in changes.TrashHeap2) {
                if (trashRow.RowState != DataRowState.Deleted) {
                    DataTable toTable = this.TableMap[trashRow.TableID];
                    trashPK[0] = trashRow.RowID1;
                    trashPK[1] = trashRow.RowID2;
                    DataRow dataRow = toTable.Rows.Find(trashPK);

                    if (dataRow != null && dataRow.RowState != DataRowState.Deleted) {
                        // found a target row that wasn't already deleted, so trash it..
                        log.Debug("Trashing {0}: {1}={2}, {3}={4}", toTable.TableName, toTable.PrimaryKey[0].ColumnName, trashRow.RowID1, toTable.PrimaryKey[1].ColumnName, trashRow.RowID2);
                        dataRow.Delete();
                    }
                }
            }
            foreach (TrashHeap1Row trashRow in changes.TrashHeap1) {
                if (trashRow.RowState != DataRowState.Deleted) {
                    DataTable toTable = this.TableMap[trashRow.TableID];
                    DataRow dataRow = toTable.Rows.Find(trashRow.RowID);

                    if (dataRow != null && dataRow.RowState != DataRowState.Deleted) {
                        // found a target row that wasn't already deleted, so trash it..
                        log.Debug("Trashing {0}: {1}={2}", toTable.TableName, toTable.PrimaryKey[0].ColumnName, trashRow.RowID);
                        dataRow.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// Given the ID of a table, returns the list of GUIDs of any trashed rows
        /// in the data-set.
        /// 
        /// This only works if 1 column is in the primary key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<Guid> FindTrashedRowIDs(DataTable table) {
            List<Guid> trashedRowIDs = new List<Guid>();

            foreach (TrashHeap1Row trashRow in this.TrashHeap1) {
                if (this.TableIDs[table] == trashRow.TableID) {
                    trashedRowIDs.Add(trashRow.RowID);
                }
            }
            return trashedRowIDs;
        }

        /// <summary>
        /// Returns a data-set containing the changes that must be made to this
        /// data-set, which may not have specified the same version of both date-sets.
        /// Typically this is used to take the Current node's data-set and produce changes
        /// to make it identical to another data-set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigDataSet GetDifferences(ConfigDataSet newDataSet) {
            if (newDataSet.HasChanges()) {
                throw new ConfigException("New data-set cannot have unapplied changes.");
            }
            ConfigDataSet changes = new ConfigDataSet();
            try {
                changes.Merge(this);
                changes.AcceptChanges();
                changes.EnforceConstraints = false;
                changes.timestampingEnabled = false;
                changes.overrideSystemProtection = true;
                foreach (DataTable table in newDataSet.Tables) {
                    DataTable copyTable = changes.Tables[table.TableName];

                    List<DataRow> remainingRows =
                            new List<DataRow>();

                    // record the number of rows in the copy of this... 
                    foreach (DataRow row in copyTable.Rows) {
                        remainingRows.Add(row);
                    }

                    foreach (DataRow row in table.Rows) {
                        object[] pk = GetPrimaryKey(row);
                        DataRow copyRow = pk != null ? copyTable.Rows.Find(pk) : null;
                        if (copyRow == null) {
                            copyTable.Rows.Add(row.ItemArray);

                        } else {
                            if (!AreRowsSame(copyRow, row)) {
                                copyRow.ItemArray = row.ItemArray;
                            }
                            // remove the row from the "remaining rows" as it was matched...
                            remainingRows.Remove(copyRow);
                        }
                    }

                    // delete as many rows as are needed to match the count...
                    foreach (DataRow row in remainingRows) {
                        row.Delete();
                    }
                }
                changes.EnforceConstraints = true;

            } catch (System.Data.ConstraintException ce) {
                this.log.Error("Configuration merge error", ce);
                this.log.Error(this.GetErrors());
                throw;
            }

            return (ConfigDataSet)changes.GetChanges();
        }

        /// <summary>
        /// Returns a list of rows that have been added to this configuration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<DataRow> CustomMerge(ConfigDataSet changes, Guid basedOnChangeSetID) {
            ChangeSetRow basedOnChangeSet = ChangeSet.FindByChangeSetID(basedOnChangeSetID);
            if (basedOnChangeSet == null) {
                throw new ServerErrorException("Unknown change-set ID: {0}", basedOnChangeSetID);
            }

            int basedOnSequenceID = basedOnChangeSet.Sequence;

            // special custom merge algoithm starts here..
            List<DataRow> addedRows = new List<DataRow>();

            List<DataTable> tables = new List<DataTable>();
            tables.Add(changes.RuntimeVariable);
            foreach (DataTable t in changes.Tables) {
                if (!tables.Contains(t)) {
                    tables.Add(t);
                }
            }

            foreach (DataTable changesTable in tables) {
                int changeSetColumnIndex = changesTable.Columns.IndexOf(ChangeSet.ChangeSetIDColumn.ColumnName);

                DataTable dataTable = this.Tables[changesTable.TableName];

                System.Collections.IEnumerable rows = changesTable.Rows;

                // always put the server row into "changes" first
                if (changesTable is ServerDataTable && changesTable.Rows.Count > 0 && changes.RuntimeVariable.Count > 0) {
                    DataRow serverRow = changesTable.Rows.Find(changes.GetRuntimeRow().ServerID);
                    if (serverRow != null) {
                        List<DataRow> reordered = new List<DataRow>();
                        reordered.Add(serverRow);
                        foreach (DataRow r in rows) {
                            if (r != serverRow) {
                                reordered.Add(r);
                            }
                        }
                        rows = reordered;
                    }
                }

                foreach (DataRow changedRow in rows) {
                    // seek out changes according to row-state:
                    if (changedRow.RowState != DataRowState.Unchanged) {
                        object[] pk = GetPrimaryKey(changedRow);
                        DataRow dataRow = null;

                        if (pk != null) {
                            dataRow = FindRowInTable(dataTable, pk);
                        } else if (changedRow.HasVersion(DataRowVersion.Original)) {
                            dataRow = FindRowInTable(dataTable, changedRow, DataRowVersion.Original);
                        }

                        if (changedRow.RowState == DataRowState.Deleted) {
                            // process row deletion:
                            if (dataRow != null) {
                                // target row still exists and is unchanged, so trash it:
                                if (dataRow.RowState != DataRowState.Unchanged) {
                                    ThrowMergeConflictException("Modified row deletion error", changedRow, dataRow);
                                }
                                dataRow.Delete();
                                addedRows.Add(dataRow);
                            }

                        } else if (dataRow == null) {
                            // target row is missing, so add it to complete the merge:
                            // (it may have been deleted previously)
                            DataRow newRow = dataTable.Rows.Add(changedRow.ItemArray);
                            addedRows.Add(newRow);

                        } else if (changedRow.RowState == DataRowState.Modified) {
                            // process a modified row! this is now suspect due
                            // to home-node feature!
                            if (dataRow.RowState != DataRowState.Unchanged && !AreRowsSame(dataRow, changedRow, true)) {
                                ThrowMergeConflictException("Home-node deletion error", changedRow, dataRow);
                            }

                            // overwrite the target row with the changed values:
                            dataRow.ItemArray = changedRow.ItemArray;

                            // indicate that this row should notify listeners associated with this data-set:
                            addedRows.Add(dataRow);
                        }
                        // only merge rows with a changeset SquenceID value after the SquenceID value of (iHaveThisVersion)
                        else if (changeSetColumnIndex >= 0) {
                            object ob = changedRow[changeSetColumnIndex];
                            if (ob is System.DBNull == false) {
                                ChangeSetRow changeSetRow = changes.ChangeSet.FindByChangeSetID((System.Guid)ob);

                                if (changeSetRow.Sequence > basedOnSequenceID) {
                                    if (dataRow.RowState != DataRowState.Unchanged) {
                                        ThrowMergeConflictException("Sequence error", changedRow, dataRow);
                                    }
                                    // overwrite the target row with the changed values:
                                    dataRow.ItemArray = changedRow.ItemArray;
                                    addedRows.Add(dataRow);
                                }

                            }
                        }
                    }
                }
            }
            return addedRows;
        }

        /// <summary>
        /// Logs reason for merge conflict, then throws an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ThrowMergeConflictException(string error, DataRow newRow, DataRow oldRow) {
            if (this.log.ErrorEnabled) {
                this.log.Error("Merge conflict: {0}", null, error);
                this.log.Error("  Old: {0} - {1}", null, oldRow.RowState, GetRowAsText(oldRow));
                this.log.Error("  New: {0} - {1}", null, newRow.RowState, GetRowAsText(newRow));
            }

            throw new MergeConflictException(oldRow, newRow);
        }

        /// <summary>
        /// Returns the primary key values of the given row, or null if its table has no primary key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object[] GetPrimaryKey(DataRow row) {
            DataColumn[] keyCols = row.Table.PrimaryKey;
            DataRowVersion version = row.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Default;
            if (keyCols.Length == 0) {
                return null;
            }

            object[] pk = new object[keyCols.Length];
            for (int i = 0; i < keyCols.Length; i++) {
                pk[i] = row[keyCols[i], version];
            }
            return pk;
        }

        /// <summary>
        /// Converts the given row into a human readable format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRowAsText(DataRow row) {
            return GetRowAsText(row, ", ", DataRowVersion.Default, false);
        }

        /// <summary>
        /// Converts the given row into a human readable format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRowAsText(DataRow row, string delimiter) {
            return GetRowAsText(row, delimiter, DataRowVersion.Default, false);
        }

        /// <summary>
        /// Converts the given row into a human readable format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRowAsText(DataRow row, string delimiter, DataRowVersion version) {
            return GetRowAsText(row, delimiter, version, false);
        }

        /// <summary>
        /// Converts the given row into a human readable format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetRowAsText(DataRow row, string delimiter, DataRowVersion version, bool primaryKeyOnly) {
            StringBuilder buff = new StringBuilder();
            buff.Append(row.RowState).Append(": ");
            List<DataColumn> pkCols = new List<DataColumn>();
            pkCols.AddRange(row.Table.PrimaryKey);

            bool first = true;
            foreach (DataColumn pkCol in pkCols) {
                if (!first) {
                    buff.Append(delimiter);
                }
                first = false;
                buff.Append(pkCol.ColumnName).Append("=").Append(row[pkCol, version]);
            }
            if (!primaryKeyOnly) {
                foreach (DataColumn col in row.Table.Columns) {
                    if (!pkCols.Contains(col)) {
                        buff.Append(delimiter);
                        buff.Append(col.ColumnName).Append("=").Append(row[col, version]);
                    }
                }
            }
            return buff.ToString();
        }

        /// <summary>
        /// Finds the given row in the given table using the primary key values. Returns
        /// null if none found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataRow FindRowInTable(DataTable table, object[] primaryKey) {
            if (primaryKey == null || primaryKey.Length == 0) {
                return null;
            }
            return table.Rows.Find(primaryKey);
        }
    }
}
