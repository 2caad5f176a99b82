namespace EnterpriseDT.Net.FtpServer.Config {
    public partial class ConfigDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "ConfigDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ConfigDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableGroup = new GroupDataTable();
            base.Tables.Add(this.tableGroup);
            this.tableMembership = new MembershipDataTable();
            base.Tables.Add(this.tableMembership);
            this.tableLanguage = new LanguageDataTable();
            base.Tables.Add(this.tableLanguage);
            this.tableLanguageMessage = new LanguageMessageDataTable();
            base.Tables.Add(this.tableLanguageMessage);
            this.tableMessage = new MessageDataTable();
            base.Tables.Add(this.tableMessage);
            this.tablePlugIn = new PlugInDataTable();
            base.Tables.Add(this.tablePlugIn);
            this.tableUser = new UserDataTable();
            base.Tables.Add(this.tableUser);
            this.tablePlugInType = new PlugInTypeDataTable();
            base.Tables.Add(this.tablePlugInType);
            this.tableNodeType = new NodeTypeDataTable();
            base.Tables.Add(this.tableNodeType);
            this.tableServer = new ServerDataTable();
            base.Tables.Add(this.tableServer);
            this.tableServerSite = new ServerSiteDataTable();
            base.Tables.Add(this.tableServerSite);
            this.tableSiteUser = new SiteUserDataTable();
            base.Tables.Add(this.tableSiteUser);
            this.tableSite = new SiteDataTable();
            base.Tables.Add(this.tableSite);
            this.tableNode = new NodeDataTable();
            base.Tables.Add(this.tableNode);
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
            this.tableGlobal = new GlobalDataTable();
            base.Tables.Add(this.tableGlobal);
            this.tableIPFilter = new IPFilterDataTable();
            base.Tables.Add(this.tableIPFilter);
            this.tableIPFilterRule = new IPFilterRuleDataTable();
            base.Tables.Add(this.tableIPFilterRule);
            this.tableGroupPlugInPermission = new GroupPlugInPermissionDataTable();
            base.Tables.Add(this.tableGroupPlugInPermission);
            this.tableUserPlugInPermission = new UserPlugInPermissionDataTable();
            base.Tables.Add(this.tableUserPlugInPermission);
            this.tableAuthenticator = new AuthenticatorDataTable();
            base.Tables.Add(this.tableAuthenticator);
            this.tableTrashHeap1 = new TrashHeap1DataTable();
            base.Tables.Add(this.tableTrashHeap1);
            this.tableTrashHeap2 = new TrashHeap2DataTable();
            base.Tables.Add(this.tableTrashHeap2);
            this.tableChangeSet = new ChangeSetDataTable();
            base.Tables.Add(this.tableChangeSet);
            this.tableMimeType = new MimeTypeDataTable();
            base.Tables.Add(this.tableMimeType);
            this.tableSyncInfo = new SyncInfoDataTable();
            base.Tables.Add(this.tableSyncInfo);
            this.tableWebApp = new WebAppDataTable();
            base.Tables.Add(this.tableWebApp);
            this.tableSiteWebApp = new SiteWebAppDataTable();
            base.Tables.Add(this.tableSiteWebApp);
            this.tableHttpHeader = new HttpHeaderDataTable();
            base.Tables.Add(this.tableHttpHeader);
            this.tableRuntimeVariable = new RuntimeVariableDataTable();
            base.Tables.Add(this.tableRuntimeVariable);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Group", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroup.ChangeSetIDColumn});
            this.tableGroup.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_User_Membership", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMembership.UserIDColumn});
            this.tableMembership.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Group_Membership", new global::System.Data.DataColumn[] {
                        this.tableGroup.GroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMembership.GroupIDColumn});
            this.tableMembership.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Membership", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMembership.ChangeSetIDColumn});
            this.tableMembership.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Language", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguage.ChangeSetIDColumn});
            this.tableLanguage.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("Message_LanguageMessage", new global::System.Data.DataColumn[] {
                        this.tableMessage.MessageIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguageMessage.MessageIDColumn});
            this.tableLanguageMessage.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("Language_LanguageMessage", new global::System.Data.DataColumn[] {
                        this.tableLanguage.LanguageIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguageMessage.LanguageIDColumn});
            this.tableLanguageMessage.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_LanguageMessage", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguageMessage.ChangeSetIDColumn});
            this.tableLanguageMessage.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Message", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMessage.ChangeSetIDColumn});
            this.tableMessage.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("PlugInType_PlugIn", new global::System.Data.DataColumn[] {
                        this.tablePlugInType.PlugInTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInTypeIDColumn});
            this.tablePlugIn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_PlugIn", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlugIn.ChangeSetIDColumn});
            this.tablePlugIn.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("Language_User", new global::System.Data.DataColumn[] {
                        this.tableLanguage.LanguageIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.LanguageIDColumn});
            this.tableUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_User", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.ChangeSetIDColumn});
            this.tableUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_PlugInType", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlugInType.ChangeSetIDColumn});
            this.tablePlugInType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PlugIn_NodeType", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNodeType.PlugInIDColumn});
            this.tableNodeType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_NodeType", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNodeType.ChangeSetIDColumn});
            this.tableNodeType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Server", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServer.ChangeSetIDColumn});
            this.tableServer.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Server_ServerSite", new global::System.Data.DataColumn[] {
                        this.tableServer.ServerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerSite.ServerIDColumn});
            this.tableServerSite.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Site_ServerSite", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerSite.SiteIDColumn});
            this.tableServerSite.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_ServerSite", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerSite.ChangeSetIDColumn});
            this.tableServerSite.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("SiteUser_Node", new global::System.Data.DataColumn[] {
                        this.tableNode.NodeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.NodeIDColumn});
            this.tableSiteUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Site_SiteUser", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.SiteIDColumn});
            this.tableSiteUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_User_SiteUser", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.UserIDColumn});
            this.tableSiteUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_SiteUser", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.ChangeSetIDColumn});
            this.tableSiteUser.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_User_Site", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSite.AnonymousUserIDColumn});
            this.tableSite.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Site", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSite.ChangeSetIDColumn});
            this.tableSite.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("Node_Group", new global::System.Data.DataColumn[] {
                        this.tableGroup.GroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.GroupIDColumn});
            this.tableNode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("NodeType_Node", new global::System.Data.DataColumn[] {
                        this.tableNodeType.NodeTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.NodeTypeIDColumn});
            this.tableNode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("Node_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.OwnerIDColumn});
            this.tableNode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Node", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.ChangeSetIDColumn});
            this.tableNode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Global", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGlobal.ChangeSetIDColumn});
            this.tableGlobal.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_IPFilter", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilter.ChangeSetIDColumn});
            this.tableIPFilter.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_User_IPFilterRule", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilterRule.UserIDColumn});
            this.tableIPFilterRule.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_IPFilterRule", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilterRule.ChangeSetIDColumn});
            this.tableIPFilterRule.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PlugIn_GroupPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupPlugInPermission.PlugInIDColumn});
            this.tableGroupPlugInPermission.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Group_GroupPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableGroup.GroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupPlugInPermission.GroupIDColumn});
            this.tableGroupPlugInPermission.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_GroupPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupPlugInPermission.ChangeSetIDColumn});
            this.tableGroupPlugInPermission.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_User_UserPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPlugInPermission.UserIDColumn});
            this.tableUserPlugInPermission.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PlugIn_UserPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPlugInPermission.PlugInIDColumn});
            this.tableUserPlugInPermission.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_UserPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPlugInPermission.ChangeSetIDColumn});
            this.tableUserPlugInPermission.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Site_Authenticator", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.SiteIDColumn});
            this.tableAuthenticator.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_User_Authenticator", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.UserIDColumn});
            this.tableAuthenticator.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PlugIn_Authenticator", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.PlugInIDColumn});
            this.tableAuthenticator.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_Authenticator", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.ChangeSetIDColumn});
            this.tableAuthenticator.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_TrashHeap1", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrashHeap1.ChangeSetIDColumn});
            this.tableTrashHeap1.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_TrashHeap2", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrashHeap2.ChangeSetIDColumn});
            this.tableTrashHeap2.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Site_MimeType", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMimeType.SiteIDColumn});
            this.tableMimeType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_MimeType", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMimeType.ChangeSetIDColumn});
            this.tableMimeType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Server_SyncInfo", new global::System.Data.DataColumn[] {
                        this.tableServer.ServerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSyncInfo.ServerIDColumn});
            this.tableSyncInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Node_WebApp", new global::System.Data.DataColumn[] {
                        this.tableNode.NodeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWebApp.NodeIDColumn});
            this.tableWebApp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_PlugIn_WebApp", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWebApp.PlugInIDColumn});
            this.tableWebApp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_WebApp_SiteWebApp", new global::System.Data.DataColumn[] {
                        this.tableWebApp.WebAppIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteWebApp.WebAppIDColumn});
            this.tableSiteWebApp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Site_SiteWebApp", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteWebApp.SiteIDColumn});
            this.tableSiteWebApp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ChangeSet_HttpHeader", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHttpHeader.ChangeSetIDColumn});
            this.tableHttpHeader.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Site_HttpHeader", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHttpHeader.SiteIDColumn});
            this.tableHttpHeader.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            this.relationFK_ChangeSet_Group = new global::System.Data.DataRelation("FK_ChangeSet_Group", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroup.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Group);
            this.relationFK_User_Membership = new global::System.Data.DataRelation("FK_User_Membership", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMembership.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_User_Membership);
            this.relationFK_Group_Membership = new global::System.Data.DataRelation("FK_Group_Membership", new global::System.Data.DataColumn[] {
                        this.tableGroup.GroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMembership.GroupIDColumn}, false);
            this.Relations.Add(this.relationFK_Group_Membership);
            this.relationFK_ChangeSet_Membership = new global::System.Data.DataRelation("FK_ChangeSet_Membership", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMembership.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Membership);
            this.relationFK_ChangeSet_Language = new global::System.Data.DataRelation("FK_ChangeSet_Language", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguage.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Language);
            this.relationMessage_LanguageMessage = new global::System.Data.DataRelation("Message_LanguageMessage", new global::System.Data.DataColumn[] {
                        this.tableMessage.MessageIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguageMessage.MessageIDColumn}, false);
            this.Relations.Add(this.relationMessage_LanguageMessage);
            this.relationLanguage_LanguageMessage = new global::System.Data.DataRelation("Language_LanguageMessage", new global::System.Data.DataColumn[] {
                        this.tableLanguage.LanguageIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguageMessage.LanguageIDColumn}, false);
            this.Relations.Add(this.relationLanguage_LanguageMessage);
            this.relationFK_ChangeSet_LanguageMessage = new global::System.Data.DataRelation("FK_ChangeSet_LanguageMessage", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLanguageMessage.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_LanguageMessage);
            this.relationFK_ChangeSet_Message = new global::System.Data.DataRelation("FK_ChangeSet_Message", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMessage.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Message);
            this.relationPlugInType_PlugIn = new global::System.Data.DataRelation("PlugInType_PlugIn", new global::System.Data.DataColumn[] {
                        this.tablePlugInType.PlugInTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInTypeIDColumn}, false);
            this.Relations.Add(this.relationPlugInType_PlugIn);
            this.relationFK_ChangeSet_PlugIn = new global::System.Data.DataRelation("FK_ChangeSet_PlugIn", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlugIn.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_PlugIn);
            this.relationLanguage_User = new global::System.Data.DataRelation("Language_User", new global::System.Data.DataColumn[] {
                        this.tableLanguage.LanguageIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.LanguageIDColumn}, false);
            this.Relations.Add(this.relationLanguage_User);
            this.relationFK_ChangeSet_User = new global::System.Data.DataRelation("FK_ChangeSet_User", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUser.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_User);
            this.relationFK_ChangeSet_PlugInType = new global::System.Data.DataRelation("FK_ChangeSet_PlugInType", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlugInType.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_PlugInType);
            this.relationFK_PlugIn_NodeType = new global::System.Data.DataRelation("FK_PlugIn_NodeType", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNodeType.PlugInIDColumn}, false);
            this.Relations.Add(this.relationFK_PlugIn_NodeType);
            this.relationFK_ChangeSet_NodeType = new global::System.Data.DataRelation("FK_ChangeSet_NodeType", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNodeType.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_NodeType);
            this.relationFK_ChangeSet_Server = new global::System.Data.DataRelation("FK_ChangeSet_Server", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServer.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Server);
            this.relationFK_Server_ServerSite = new global::System.Data.DataRelation("FK_Server_ServerSite", new global::System.Data.DataColumn[] {
                        this.tableServer.ServerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerSite.ServerIDColumn}, false);
            this.Relations.Add(this.relationFK_Server_ServerSite);
            this.relationFK_Site_ServerSite = new global::System.Data.DataRelation("FK_Site_ServerSite", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerSite.SiteIDColumn}, false);
            this.Relations.Add(this.relationFK_Site_ServerSite);
            this.relationFK_ChangeSet_ServerSite = new global::System.Data.DataRelation("FK_ChangeSet_ServerSite", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableServerSite.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_ServerSite);
            this.relationSiteUser_Node = new global::System.Data.DataRelation("SiteUser_Node", new global::System.Data.DataColumn[] {
                        this.tableNode.NodeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.NodeIDColumn}, false);
            this.Relations.Add(this.relationSiteUser_Node);
            this.relationFK_Site_SiteUser = new global::System.Data.DataRelation("FK_Site_SiteUser", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.SiteIDColumn}, false);
            this.Relations.Add(this.relationFK_Site_SiteUser);
            this.relationFK_User_SiteUser = new global::System.Data.DataRelation("FK_User_SiteUser", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_User_SiteUser);
            this.relationFK_ChangeSet_SiteUser = new global::System.Data.DataRelation("FK_ChangeSet_SiteUser", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteUser.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_SiteUser);
            this.relationFK_User_Site = new global::System.Data.DataRelation("FK_User_Site", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSite.AnonymousUserIDColumn}, false);
            this.Relations.Add(this.relationFK_User_Site);
            this.relationFK_ChangeSet_Site = new global::System.Data.DataRelation("FK_ChangeSet_Site", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSite.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Site);
            this.relationNode_Group = new global::System.Data.DataRelation("Node_Group", new global::System.Data.DataColumn[] {
                        this.tableGroup.GroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.GroupIDColumn}, false);
            this.Relations.Add(this.relationNode_Group);
            this.relationNodeType_Node = new global::System.Data.DataRelation("NodeType_Node", new global::System.Data.DataColumn[] {
                        this.tableNodeType.NodeTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.NodeTypeIDColumn}, false);
            this.Relations.Add(this.relationNodeType_Node);
            this.relationNode_User = new global::System.Data.DataRelation("Node_User", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.OwnerIDColumn}, false);
            this.Relations.Add(this.relationNode_User);
            this.relationFK_ChangeSet_Node = new global::System.Data.DataRelation("FK_ChangeSet_Node", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableNode.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Node);
            this.relationFK_ChangeSet_Global = new global::System.Data.DataRelation("FK_ChangeSet_Global", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGlobal.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Global);
            this.relationFK_ChangeSet_IPFilter = new global::System.Data.DataRelation("FK_ChangeSet_IPFilter", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilter.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_IPFilter);
            this.relationFK_User_IPFilterRule = new global::System.Data.DataRelation("FK_User_IPFilterRule", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilterRule.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_User_IPFilterRule);
            this.relationFK_ChangeSet_IPFilterRule = new global::System.Data.DataRelation("FK_ChangeSet_IPFilterRule", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilterRule.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_IPFilterRule);
            this.relationFK_PlugIn_GroupPlugInPermission = new global::System.Data.DataRelation("FK_PlugIn_GroupPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupPlugInPermission.PlugInIDColumn}, false);
            this.Relations.Add(this.relationFK_PlugIn_GroupPlugInPermission);
            this.relationFK_Group_GroupPlugInPermission = new global::System.Data.DataRelation("FK_Group_GroupPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableGroup.GroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupPlugInPermission.GroupIDColumn}, false);
            this.Relations.Add(this.relationFK_Group_GroupPlugInPermission);
            this.relationFK_ChangeSet_GroupPlugInPermission = new global::System.Data.DataRelation("FK_ChangeSet_GroupPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupPlugInPermission.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_GroupPlugInPermission);
            this.relationFK_User_UserPlugInPermission = new global::System.Data.DataRelation("FK_User_UserPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPlugInPermission.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_User_UserPlugInPermission);
            this.relationFK_PlugIn_UserPlugInPermission = new global::System.Data.DataRelation("FK_PlugIn_UserPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPlugInPermission.PlugInIDColumn}, false);
            this.Relations.Add(this.relationFK_PlugIn_UserPlugInPermission);
            this.relationFK_ChangeSet_UserPlugInPermission = new global::System.Data.DataRelation("FK_ChangeSet_UserPlugInPermission", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUserPlugInPermission.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_UserPlugInPermission);
            this.relationFK_Site_Authenticator = new global::System.Data.DataRelation("FK_Site_Authenticator", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.SiteIDColumn}, false);
            this.Relations.Add(this.relationFK_Site_Authenticator);
            this.relationFK_User_Authenticator = new global::System.Data.DataRelation("FK_User_Authenticator", new global::System.Data.DataColumn[] {
                        this.tableUser.UserIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_User_Authenticator);
            this.relationFK_PlugIn_Authenticator = new global::System.Data.DataRelation("FK_PlugIn_Authenticator", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.PlugInIDColumn}, false);
            this.Relations.Add(this.relationFK_PlugIn_Authenticator);
            this.relationFK_ChangeSet_Authenticator = new global::System.Data.DataRelation("FK_ChangeSet_Authenticator", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAuthenticator.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_Authenticator);
            this.relationFK_ChangeSet_TrashHeap1 = new global::System.Data.DataRelation("FK_ChangeSet_TrashHeap1", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrashHeap1.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_TrashHeap1);
            this.relationFK_ChangeSet_TrashHeap2 = new global::System.Data.DataRelation("FK_ChangeSet_TrashHeap2", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrashHeap2.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_TrashHeap2);
            this.relationFK_Site_MimeType = new global::System.Data.DataRelation("FK_Site_MimeType", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMimeType.SiteIDColumn}, false);
            this.Relations.Add(this.relationFK_Site_MimeType);
            this.relationFK_ChangeSet_MimeType = new global::System.Data.DataRelation("FK_ChangeSet_MimeType", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMimeType.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_MimeType);
            this.relationFK_Server_SyncInfo = new global::System.Data.DataRelation("FK_Server_SyncInfo", new global::System.Data.DataColumn[] {
                        this.tableServer.ServerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSyncInfo.ServerIDColumn}, false);
            this.Relations.Add(this.relationFK_Server_SyncInfo);
            this.relationFK_Node_WebApp = new global::System.Data.DataRelation("FK_Node_WebApp", new global::System.Data.DataColumn[] {
                        this.tableNode.NodeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWebApp.NodeIDColumn}, false);
            this.Relations.Add(this.relationFK_Node_WebApp);
            this.relationFK_PlugIn_WebApp = new global::System.Data.DataRelation("FK_PlugIn_WebApp", new global::System.Data.DataColumn[] {
                        this.tablePlugIn.PlugInIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWebApp.PlugInIDColumn}, false);
            this.Relations.Add(this.relationFK_PlugIn_WebApp);
            this.relationFK_WebApp_SiteWebApp = new global::System.Data.DataRelation("FK_WebApp_SiteWebApp", new global::System.Data.DataColumn[] {
                        this.tableWebApp.WebAppIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteWebApp.WebAppIDColumn}, false);
            this.Relations.Add(this.relationFK_WebApp_SiteWebApp);
            this.relationFK_Site_SiteWebApp = new global::System.Data.DataRelation("FK_Site_SiteWebApp", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSiteWebApp.SiteIDColumn}, false);
            this.Relations.Add(this.relationFK_Site_SiteWebApp);
            this.relationFK_ChangeSet_HttpHeader = new global::System.Data.DataRelation("FK_ChangeSet_HttpHeader", new global::System.Data.DataColumn[] {
                        this.tableChangeSet.ChangeSetIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHttpHeader.ChangeSetIDColumn}, false);
            this.Relations.Add(this.relationFK_ChangeSet_HttpHeader);
            this.relationFK_Site_HttpHeader = new global::System.Data.DataRelation("FK_Site_HttpHeader", new global::System.Data.DataColumn[] {
                        this.tableSite.SiteIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableHttpHeader.SiteIDColumn}, false);
            this.Relations.Add(this.relationFK_Site_HttpHeader);
            this.relationSite_IPFilter = new global::System.Data.DataRelation("Site_IPFilter", new global::System.Data.DataColumn[] {
                        this.tableIPFilter.IPFilterIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSite.IPFilterIDColumn}, false);
            this.Relations.Add(this.relationSite_IPFilter);
            this.relationIPFilter_IPFilterRule = new global::System.Data.DataRelation("IPFilter_IPFilterRule", new global::System.Data.DataColumn[] {
                        this.tableIPFilter.IPFilterIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPFilterRule.IPFilterIDColumn}, false);
            this.Relations.Add(this.relationIPFilter_IPFilterRule);
        }
    }
}

#pragma warning restore 1591
