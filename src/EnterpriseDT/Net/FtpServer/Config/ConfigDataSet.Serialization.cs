/*
 * Holds the part of the typed ConfigDataSet that rebuilds its state after cloning or XML
 * deserialization and that exposes its schema for XML serialization. The common step is InitVars,
 * which re-reads the thirty named tables from base.Tables and the named relations from Relations
 * into typed fields. Clone and both branches of ReadXmlSerializable call it last, so the fields
 * point at the tables that now live in the set. ReadXmlSerializable either reads into the existing
 * typed schema or, when the XML carries its own schema, resets the set and rebuilds typed tables
 * from a scratch DataSet. Tables or relations missing by name leave their fields null.
 */
namespace EnterpriseDT.Net.FtpServer.Config {
    
    
    public partial class ConfigDataSet : global::System.Data.DataSet {

        /// <summary>
        /// DataSet calls this hook to set up a derived set; it runs InitClass between BeginInit and
        /// EndInit, so the set is in its initialization state for the whole of InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InitializeDerivedDataSet() {
            // BeginInit must come before InitClass and EndInit after it; calling EndInit without a
            // matching BeginInit, or running InitClass outside the pair, would skip the deferred
            // initialization handling that DataSet ties to this state.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns a structural copy of the set, typed as ConfigDataSet, with its typed table and
        /// relation fields bound to the copy's own tables rather than to this instance's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::System.Data.DataSet Clone() {
            // The cast relies on base.Clone producing an instance of the derived type; the copy
            // carries the schema, and its typed fields are then refreshed below.
            ConfigDataSet cln = ((ConfigDataSet)(base.Clone()));
            // Without this call the clone's typed fields would not be bound to the tables that
            // base.Clone placed in it, so typed accessors on the clone would not reach its own
            // tables.
            cln.InitVars();
            // Carries over how this set serializes its schema, so a clone written to XML chooses
            // the same IncludeSchema or ExcludeSchema behaviour as the original.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false tells serializers that follow the ShouldSerialize naming pattern to skip
        /// the Tables property; the tables come from the class itself rather than from stored
        /// property values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ShouldSerializeTables() {
            // Always false, whatever tables the set currently holds.
            return false;
        }
        
        /// <summary>
        /// Same rule as for Tables: serializers using the ShouldSerialize pattern skip the
        /// Relations property, because relations are defined by the class and found by name in
        /// InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ShouldSerializeRelations() {
            // Always false, even when the Relations collection is empty.
            return false;
        }
        
        /// <summary>
        /// Loads the set from an XmlReader during XML deserialization, taking one of two paths
        /// depending on whether the incoming XML includes its own schema; both paths end by
        /// rebinding the typed fields with InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // DetermineSchemaSerializationMode inspects the incoming XML; only IncludeSchema takes
            // the rebuild path, and any other mode reads straight into the schema this set already
            // has.
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties the set of its tables and relations, so the typed tables added
                // below do not collide with existing tables of the same names.
                this.Reset();
                // A plain DataSet reads the XML first, so the embedded schema and data are loaded
                // without touching this set's typed structure.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                // Each named table is wrapped in its typed class only when the XML produced a
                // table of that name; for example, XML holding only Group and User adds two typed
                // tables, and the other twenty-eight fields are null after InitVars.
                if ((ds.Tables["Group"] != null)) {
                    // The typed table is built from the loaded table and added to base.Tables,
                    // which sets up the structure; the rows arrive later through Merge.
                    base.Tables.Add(new GroupDataTable(ds.Tables["Group"]));
                }
                if ((ds.Tables["Membership"] != null)) {
                    base.Tables.Add(new MembershipDataTable(ds.Tables["Membership"]));
                }
                if ((ds.Tables["Language"] != null)) {
                    base.Tables.Add(new LanguageDataTable(ds.Tables["Language"]));
                }
                if ((ds.Tables["LanguageMessage"] != null)) {
                    base.Tables.Add(new LanguageMessageDataTable(ds.Tables["LanguageMessage"]));
                }
                if ((ds.Tables["Message"] != null)) {
                    base.Tables.Add(new MessageDataTable(ds.Tables["Message"]));
                }
                if ((ds.Tables["PlugIn"] != null)) {
                    base.Tables.Add(new PlugInDataTable(ds.Tables["PlugIn"]));
                }
                if ((ds.Tables["User"] != null)) {
                    base.Tables.Add(new UserDataTable(ds.Tables["User"]));
                }
                if ((ds.Tables["PlugInType"] != null)) {
                    base.Tables.Add(new PlugInTypeDataTable(ds.Tables["PlugInType"]));
                }
                if ((ds.Tables["NodeType"] != null)) {
                    base.Tables.Add(new NodeTypeDataTable(ds.Tables["NodeType"]));
                }
                if ((ds.Tables["Server"] != null)) {
                    base.Tables.Add(new ServerDataTable(ds.Tables["Server"]));
                }
                if ((ds.Tables["ServerSite"] != null)) {
                    base.Tables.Add(new ServerSiteDataTable(ds.Tables["ServerSite"]));
                }
                if ((ds.Tables["SiteUser"] != null)) {
                    base.Tables.Add(new SiteUserDataTable(ds.Tables["SiteUser"]));
                }
                if ((ds.Tables["Site"] != null)) {
                    base.Tables.Add(new SiteDataTable(ds.Tables["Site"]));
                }
                if ((ds.Tables["Node"] != null)) {
                    base.Tables.Add(new NodeDataTable(ds.Tables["Node"]));
                }
                if ((ds.Tables["Version"] != null)) {
                    base.Tables.Add(new VersionDataTable(ds.Tables["Version"]));
                }
                if ((ds.Tables["Global"] != null)) {
                    base.Tables.Add(new GlobalDataTable(ds.Tables["Global"]));
                }
                if ((ds.Tables["IPFilter"] != null)) {
                    base.Tables.Add(new IPFilterDataTable(ds.Tables["IPFilter"]));
                }
                if ((ds.Tables["IPFilterRule"] != null)) {
                    base.Tables.Add(new IPFilterRuleDataTable(ds.Tables["IPFilterRule"]));
                }
                if ((ds.Tables["GroupPlugInPermission"] != null)) {
                    base.Tables.Add(new GroupPlugInPermissionDataTable(ds.Tables["GroupPlugInPermission"]));
                }
                if ((ds.Tables["UserPlugInPermission"] != null)) {
                    base.Tables.Add(new UserPlugInPermissionDataTable(ds.Tables["UserPlugInPermission"]));
                }
                if ((ds.Tables["Authenticator"] != null)) {
                    base.Tables.Add(new AuthenticatorDataTable(ds.Tables["Authenticator"]));
                }
                if ((ds.Tables["TrashHeap1"] != null)) {
                    base.Tables.Add(new TrashHeap1DataTable(ds.Tables["TrashHeap1"]));
                }
                if ((ds.Tables["TrashHeap2"] != null)) {
                    base.Tables.Add(new TrashHeap2DataTable(ds.Tables["TrashHeap2"]));
                }
                if ((ds.Tables["ChangeSet"] != null)) {
                    base.Tables.Add(new ChangeSetDataTable(ds.Tables["ChangeSet"]));
                }
                if ((ds.Tables["MimeType"] != null)) {
                    base.Tables.Add(new MimeTypeDataTable(ds.Tables["MimeType"]));
                }
                if ((ds.Tables["SyncInfo"] != null)) {
                    base.Tables.Add(new SyncInfoDataTable(ds.Tables["SyncInfo"]));
                }
                if ((ds.Tables["WebApp"] != null)) {
                    base.Tables.Add(new WebAppDataTable(ds.Tables["WebApp"]));
                }
                if ((ds.Tables["SiteWebApp"] != null)) {
                    base.Tables.Add(new SiteWebAppDataTable(ds.Tables["SiteWebApp"]));
                }
                if ((ds.Tables["HttpHeader"] != null)) {
                    base.Tables.Add(new HttpHeaderDataTable(ds.Tables["HttpHeader"]));
                }
                if ((ds.Tables["RuntimeVariable"] != null)) {
                    // The same check-and-wrap step is repeated for each of the thirty table names,
                    // and each name here must match the name InitVars looks up.
                    base.Tables.Add(new RuntimeVariableDataTable(ds.Tables["RuntimeVariable"]));
                }
                // Set-level properties are copied from the scratch set, so name, namespace,
                // locale, case sensitivity and constraint enforcement follow the incoming XML
                // rather than the values defined by the class.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is set before Merge, so the merged rows are checked against
                // constraints only if the XML asked for it.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge copies the rows into the typed tables; preserveChanges false lets incoming
                // values win, and MissingSchemaAction.Add adds any columns or tables the typed
                // tables lack, so an unknown table in the XML joins as a plain DataTable.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Runs after Merge so the typed table and relation fields point at what the merge
                // left in the set.
                this.InitVars();
            }
            else {
                // In this path the XML is read into the existing typed tables, so the reader's
                // content must fit the schema the set already has.
                this.ReadXml(reader);
                // Rebinds the fields even here, since reading may have added tables that the
                // fields do not yet reference.
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Builds an XmlSchema object describing this set by writing its schema to memory and
        /// parsing it back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter use UTF-8 when it writes the schema into the
            // memory stream.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Writing leaves the stream positioned at its end; without rewinding to zero the
            // reader would start at the end and find no schema.
            stream.Position = 0;
            // XmlSchema.Read is given no validation handler, so a schema that fails to parse
            // raises an exception instead of being reported through a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand that rebinds the set's fields and also asks each typed table that exists to
        /// refresh its own state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitVars() {
            // Passing true means each typed table present in the set also gets its own InitVars
            // call.
            this.InitVars(true);
        }
        
        /// <summary>
        /// Rebinds every typed table field by name from base.Tables and every relation field by
        /// name from Relations; with initTable false it only reassigns the fields and leaves each
        /// table's own InitVars uncalled.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InitVars(bool initTable) {
            // The string indexer returns null when no table has that name, so the field ends up
            // null; a table of that name that is not the matching typed class makes the cast
            // throw.
            this.tableGroup = ((GroupDataTable)(base.Tables["Group"]));
            // A table's own InitVars is called only when initTable is true and the table was
            // found, so a missing table is skipped rather than dereferenced.
            if ((initTable == true)) {
                if ((this.tableGroup != null)) {
                    this.tableGroup.InitVars();
                }
            }
            this.tableMembership = ((MembershipDataTable)(base.Tables["Membership"]));
            if ((initTable == true)) {
                if ((this.tableMembership != null)) {
                    this.tableMembership.InitVars();
                }
            }
            this.tableLanguage = ((LanguageDataTable)(base.Tables["Language"]));
            if ((initTable == true)) {
                if ((this.tableLanguage != null)) {
                    this.tableLanguage.InitVars();
                }
            }
            this.tableLanguageMessage = ((LanguageMessageDataTable)(base.Tables["LanguageMessage"]));
            if ((initTable == true)) {
                if ((this.tableLanguageMessage != null)) {
                    this.tableLanguageMessage.InitVars();
                }
            }
            this.tableMessage = ((MessageDataTable)(base.Tables["Message"]));
            if ((initTable == true)) {
                if ((this.tableMessage != null)) {
                    this.tableMessage.InitVars();
                }
            }
            this.tablePlugIn = ((PlugInDataTable)(base.Tables["PlugIn"]));
            if ((initTable == true)) {
                if ((this.tablePlugIn != null)) {
                    this.tablePlugIn.InitVars();
                }
            }
            this.tableUser = ((UserDataTable)(base.Tables["User"]));
            if ((initTable == true)) {
                if ((this.tableUser != null)) {
                    this.tableUser.InitVars();
                }
            }
            this.tablePlugInType = ((PlugInTypeDataTable)(base.Tables["PlugInType"]));
            if ((initTable == true)) {
                if ((this.tablePlugInType != null)) {
                    this.tablePlugInType.InitVars();
                }
            }
            this.tableNodeType = ((NodeTypeDataTable)(base.Tables["NodeType"]));
            if ((initTable == true)) {
                if ((this.tableNodeType != null)) {
                    this.tableNodeType.InitVars();
                }
            }
            this.tableServer = ((ServerDataTable)(base.Tables["Server"]));
            if ((initTable == true)) {
                if ((this.tableServer != null)) {
                    this.tableServer.InitVars();
                }
            }
            this.tableServerSite = ((ServerSiteDataTable)(base.Tables["ServerSite"]));
            if ((initTable == true)) {
                if ((this.tableServerSite != null)) {
                    this.tableServerSite.InitVars();
                }
            }
            this.tableSiteUser = ((SiteUserDataTable)(base.Tables["SiteUser"]));
            if ((initTable == true)) {
                if ((this.tableSiteUser != null)) {
                    this.tableSiteUser.InitVars();
                }
            }
            this.tableSite = ((SiteDataTable)(base.Tables["Site"]));
            if ((initTable == true)) {
                if ((this.tableSite != null)) {
                    this.tableSite.InitVars();
                }
            }
            this.tableNode = ((NodeDataTable)(base.Tables["Node"]));
            if ((initTable == true)) {
                if ((this.tableNode != null)) {
                    this.tableNode.InitVars();
                }
            }
            this.tableVersion = ((VersionDataTable)(base.Tables["Version"]));
            if ((initTable == true)) {
                if ((this.tableVersion != null)) {
                    this.tableVersion.InitVars();
                }
            }
            this.tableGlobal = ((GlobalDataTable)(base.Tables["Global"]));
            if ((initTable == true)) {
                if ((this.tableGlobal != null)) {
                    this.tableGlobal.InitVars();
                }
            }
            this.tableIPFilter = ((IPFilterDataTable)(base.Tables["IPFilter"]));
            if ((initTable == true)) {
                if ((this.tableIPFilter != null)) {
                    this.tableIPFilter.InitVars();
                }
            }
            this.tableIPFilterRule = ((IPFilterRuleDataTable)(base.Tables["IPFilterRule"]));
            if ((initTable == true)) {
                if ((this.tableIPFilterRule != null)) {
                    this.tableIPFilterRule.InitVars();
                }
            }
            this.tableGroupPlugInPermission = ((GroupPlugInPermissionDataTable)(base.Tables["GroupPlugInPermission"]));
            if ((initTable == true)) {
                if ((this.tableGroupPlugInPermission != null)) {
                    this.tableGroupPlugInPermission.InitVars();
                }
            }
            this.tableUserPlugInPermission = ((UserPlugInPermissionDataTable)(base.Tables["UserPlugInPermission"]));
            if ((initTable == true)) {
                if ((this.tableUserPlugInPermission != null)) {
                    this.tableUserPlugInPermission.InitVars();
                }
            }
            this.tableAuthenticator = ((AuthenticatorDataTable)(base.Tables["Authenticator"]));
            if ((initTable == true)) {
                if ((this.tableAuthenticator != null)) {
                    this.tableAuthenticator.InitVars();
                }
            }
            this.tableTrashHeap1 = ((TrashHeap1DataTable)(base.Tables["TrashHeap1"]));
            if ((initTable == true)) {
                if ((this.tableTrashHeap1 != null)) {
                    this.tableTrashHeap1.InitVars();
                }
            }
            this.tableTrashHeap2 = ((TrashHeap2DataTable)(base.Tables["TrashHeap2"]));
            if ((initTable == true)) {
                if ((this.tableTrashHeap2 != null)) {
                    this.tableTrashHeap2.InitVars();
                }
            }
            this.tableChangeSet = ((ChangeSetDataTable)(base.Tables["ChangeSet"]));
            if ((initTable == true)) {
                if ((this.tableChangeSet != null)) {
                    this.tableChangeSet.InitVars();
                }
            }
            this.tableMimeType = ((MimeTypeDataTable)(base.Tables["MimeType"]));
            if ((initTable == true)) {
                if ((this.tableMimeType != null)) {
                    this.tableMimeType.InitVars();
                }
            }
            this.tableSyncInfo = ((SyncInfoDataTable)(base.Tables["SyncInfo"]));
            if ((initTable == true)) {
                if ((this.tableSyncInfo != null)) {
                    this.tableSyncInfo.InitVars();
                }
            }
            this.tableWebApp = ((WebAppDataTable)(base.Tables["WebApp"]));
            if ((initTable == true)) {
                if ((this.tableWebApp != null)) {
                    this.tableWebApp.InitVars();
                }
            }
            this.tableSiteWebApp = ((SiteWebAppDataTable)(base.Tables["SiteWebApp"]));
            if ((initTable == true)) {
                if ((this.tableSiteWebApp != null)) {
                    this.tableSiteWebApp.InitVars();
                }
            }
            this.tableHttpHeader = ((HttpHeaderDataTable)(base.Tables["HttpHeader"]));
            if ((initTable == true)) {
                if ((this.tableHttpHeader != null)) {
                    this.tableHttpHeader.InitVars();
                }
            }
            // The table fields are all assigned before any relation is looked up, so every table
            // field is current by the time the relation fields are read.
            this.tableRuntimeVariable = ((RuntimeVariableDataTable)(base.Tables["RuntimeVariable"]));
            if ((initTable == true)) {
                if ((this.tableRuntimeVariable != null)) {
                    this.tableRuntimeVariable.InitVars();
                }
            }
            // Relations are looked up by name and the indexer returns null for a missing name; for
            // example, after the ExcludeSchema read path with no relation named
            // FK_ChangeSet_Group, this field is null.
            this.relationFK_ChangeSet_Group = this.Relations["FK_ChangeSet_Group"];
            this.relationFK_User_Membership = this.Relations["FK_User_Membership"];
            this.relationFK_Group_Membership = this.Relations["FK_Group_Membership"];
            this.relationFK_ChangeSet_Membership = this.Relations["FK_ChangeSet_Membership"];
            this.relationFK_ChangeSet_Language = this.Relations["FK_ChangeSet_Language"];
            this.relationMessage_LanguageMessage = this.Relations["Message_LanguageMessage"];
            this.relationLanguage_LanguageMessage = this.Relations["Language_LanguageMessage"];
            this.relationFK_ChangeSet_LanguageMessage = this.Relations["FK_ChangeSet_LanguageMessage"];
            this.relationFK_ChangeSet_Message = this.Relations["FK_ChangeSet_Message"];
            this.relationPlugInType_PlugIn = this.Relations["PlugInType_PlugIn"];
            this.relationFK_ChangeSet_PlugIn = this.Relations["FK_ChangeSet_PlugIn"];
            this.relationLanguage_User = this.Relations["Language_User"];
            this.relationFK_ChangeSet_User = this.Relations["FK_ChangeSet_User"];
            this.relationFK_ChangeSet_PlugInType = this.Relations["FK_ChangeSet_PlugInType"];
            this.relationFK_PlugIn_NodeType = this.Relations["FK_PlugIn_NodeType"];
            this.relationFK_ChangeSet_NodeType = this.Relations["FK_ChangeSet_NodeType"];
            this.relationFK_ChangeSet_Server = this.Relations["FK_ChangeSet_Server"];
            this.relationFK_Server_ServerSite = this.Relations["FK_Server_ServerSite"];
            this.relationFK_Site_ServerSite = this.Relations["FK_Site_ServerSite"];
            this.relationFK_ChangeSet_ServerSite = this.Relations["FK_ChangeSet_ServerSite"];
            this.relationSiteUser_Node = this.Relations["SiteUser_Node"];
            this.relationFK_Site_SiteUser = this.Relations["FK_Site_SiteUser"];
            this.relationFK_User_SiteUser = this.Relations["FK_User_SiteUser"];
            this.relationFK_ChangeSet_SiteUser = this.Relations["FK_ChangeSet_SiteUser"];
            this.relationFK_User_Site = this.Relations["FK_User_Site"];
            this.relationFK_ChangeSet_Site = this.Relations["FK_ChangeSet_Site"];
            this.relationNode_Group = this.Relations["Node_Group"];
            this.relationNodeType_Node = this.Relations["NodeType_Node"];
            this.relationNode_User = this.Relations["Node_User"];
            this.relationFK_ChangeSet_Node = this.Relations["FK_ChangeSet_Node"];
            this.relationFK_ChangeSet_Global = this.Relations["FK_ChangeSet_Global"];
            this.relationFK_ChangeSet_IPFilter = this.Relations["FK_ChangeSet_IPFilter"];
            this.relationFK_User_IPFilterRule = this.Relations["FK_User_IPFilterRule"];
            this.relationFK_ChangeSet_IPFilterRule = this.Relations["FK_ChangeSet_IPFilterRule"];
            this.relationFK_PlugIn_GroupPlugInPermission = this.Relations["FK_PlugIn_GroupPlugInPermission"];
            this.relationFK_Group_GroupPlugInPermission = this.Relations["FK_Group_GroupPlugInPermission"];
            this.relationFK_ChangeSet_GroupPlugInPermission = this.Relations["FK_ChangeSet_GroupPlugInPermission"];
            this.relationFK_User_UserPlugInPermission = this.Relations["FK_User_UserPlugInPermission"];
            this.relationFK_PlugIn_UserPlugInPermission = this.Relations["FK_PlugIn_UserPlugInPermission"];
            this.relationFK_ChangeSet_UserPlugInPermission = this.Relations["FK_ChangeSet_UserPlugInPermission"];
            this.relationFK_Site_Authenticator = this.Relations["FK_Site_Authenticator"];
            this.relationFK_User_Authenticator = this.Relations["FK_User_Authenticator"];
            this.relationFK_PlugIn_Authenticator = this.Relations["FK_PlugIn_Authenticator"];
            this.relationFK_ChangeSet_Authenticator = this.Relations["FK_ChangeSet_Authenticator"];
            this.relationFK_ChangeSet_TrashHeap1 = this.Relations["FK_ChangeSet_TrashHeap1"];
            this.relationFK_ChangeSet_TrashHeap2 = this.Relations["FK_ChangeSet_TrashHeap2"];
            this.relationFK_Site_MimeType = this.Relations["FK_Site_MimeType"];
            this.relationFK_ChangeSet_MimeType = this.Relations["FK_ChangeSet_MimeType"];
            this.relationFK_Server_SyncInfo = this.Relations["FK_Server_SyncInfo"];
            this.relationFK_Node_WebApp = this.Relations["FK_Node_WebApp"];
            this.relationFK_PlugIn_WebApp = this.Relations["FK_PlugIn_WebApp"];
            this.relationFK_WebApp_SiteWebApp = this.Relations["FK_WebApp_SiteWebApp"];
            this.relationFK_Site_SiteWebApp = this.Relations["FK_Site_SiteWebApp"];
            this.relationFK_ChangeSet_HttpHeader = this.Relations["FK_ChangeSet_HttpHeader"];
            this.relationFK_Site_HttpHeader = this.Relations["FK_Site_HttpHeader"];
            // Renaming a relation in the schema requires changing its lookup string here too;
            // otherwise the field stays null with no error raised at this point.
            this.relationSite_IPFilter = this.Relations["Site_IPFilter"];
            this.relationIPFilter_IPFilterRule = this.Relations["IPFilter_IPFilterRule"];
        }
    }
}
