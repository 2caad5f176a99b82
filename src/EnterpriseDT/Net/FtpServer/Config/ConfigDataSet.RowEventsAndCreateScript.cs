namespace EnterpriseDT.Net.FtpServer.Config {
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel.Design;
    using System.ComponentModel;
    using System.Data;
    using EnterpriseDT.Net.Ftp;
    using EnterpriseDT.Util.Debug;
    using System.Xml.Serialization;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Data.SqlServerCe;
    
    
    public partial class ConfigDataSet : DataSet {
        
        /// <summary>
        /// Handles a change to the RunAsDefault column in a UserRow, and its
        /// effect on SiteUserRow
        /// </summary>
        private void OnSiteUserRowChanged(object sender, DataRowChangeEventArgs e) {
            if (!isInitialized || e.Action != DataRowAction.Change) {
                return;
            }
            SiteUserRow suRow = (SiteUserRow)e.Row;
            suRow.UserRow.RunAsDefaultChanged(sender, e);
        }
        
        /// <summary>
        /// Create appropriate defaults for a new site, like
        /// the shared folder subtree.
        /// </summary>
        private void OnNewSiteRow(object sender, DataTableNewRowEventArgs e) {
            // use the most recently modified site as a template so that configured
            // options will be reflected in all new sites
            SiteRow mostRecent = MostRecentlyModifiedSite;
            if (mostRecent==null) {
                throw new ConfigException("All sites have been deleted so there is no site to use as a template.");
            }
            SiteRow s = (SiteRow)e.Row;
            // set column settings to the same as the most recent site
            foreach (DataColumn c in Site.Columns) {
                if (mostRecent.IsNull(c)) {
                    s[c] = DBNull.Value;
                } else {
                    s[c] = mostRecent[c];
                }
            }
            // make sure created time is set (if the template site was older than when this column was introduced)
            s.CreatedTime = s.ModifiedTime = DateTime.Now;
            s.Enabled = false;
            // set name to the next available in the sequence, "New Site 1" etc.
            s.Name = GetNewName(s.Table, "Name", "New Site ");
            // find vacant ports
            s.PortFTP = FindVacantPort(Site, 21);
            s.PortFTPSImplicit = FindVacantPort(Site, 990);
            s.PortHTTP = FindVacantPort(Site, 80);
            s.PortHTTPS = FindVacantPort(Site, 443);
            s.PortSFTP = FindVacantPort(Site, 22);
            // generate a new site id
            s.SiteID = Guid.NewGuid();
            // set the certificate/key pairs to null, they'll be
            // generated in the site editor
            s.SetSSLCertificateNull();
            s.SetSSHKeyPairDSANull();
            s.SetSSHKeyPairRSANull();
            // make a copy of the IP filter and all its rules, if there is one
            if (!s.IsIPFilterIDNull()) {
                IPFilterRow old = s.IPFilterRow;
                string name = GetNewName(IPFilter, "Name", "IP Filter ");
                s.IPFilterRow = IPFilter.AddIPFilterRow(Guid.NewGuid(), name, old.IsDenyBeforeAllow, DateTime.Now, DateTime.Now, null);
                foreach (IPFilterRuleRow r in old.GetIPFilterRuleRows()) {
                    IPFilterRule.AddIPFilterRuleRow(Guid.NewGuid(), s.IPFilterRow, r.Mask, DateTime.Now, DateTime.Now, null, r.Action, r.UserRow, false);
                }
            } else {
                s.IPFilterRow = null;
            }
        }
        
        /// <summary>
        /// Find an unused port for a site.
        /// </summary>
        private int FindVacantPort(SiteDataTable sites, int standardPort) {
            for (int minPort = standardPort; minPort < standardPort+10; minPort++) {
                for (int port = minPort; port < 65536; port+=1000) {
                    bool used = false;
                    foreach (SiteRow s in sites.Rows) {
                        if (s.RowState==DataRowState.Deleted) {
                            continue;
                        }
                        if (port==s.PortFTP || port==s.PortFTPSImplicit || port==s.PortHTTP || port==s.PortHTTPS || port==s.PortSFTP) {
                            used = true;
                            break;
                        }
                    }
                    if (!used) {
                        return port;
                    }
                }
            }
            throw new ConfigException("No ports available");
        }
        
        /// <summary>
        /// Protect against both protocols of administration being turned off for the admin
        /// site.
        /// </summary>
        private void OnSiteRowChanged(object sender, DataRowChangeEventArgs e) {
            SiteRow s = (SiteRow)e.Row;
            if (s.RowState==DataRowState.Modified && s.System && !s.FTPEnabled && !s.FTPSEnabled && !s.FTPSImplicitEnabled && !s.SFTPEnabled) {
                log.Warn("Rejected attempt to disable all protocols on admin site");
                s.RejectChanges();
            }
        }
        
        /// <summary>
        /// Create a new server definition with a default name.
        /// </summary>
        private void OnNewServerRow(object sender, DataTableNewRowEventArgs e) {
            ServerRow server = (ServerRow)e.Row;
            server.Name = GetNewName(server.Table, "Name", "New Server ");
            // make sure the first one added has the correct hostname
            if (server.Table.Rows.Count == 0) {
                server.MachineName = Environment.MachineName;
            } else {
                server.MachineName = "(not set)";
            }
        }
        
        /// <summary>
        /// Create a new web app with a default name.
        /// </summary>
        private void OnNewWebAppRow(object sender, DataTableNewRowEventArgs e) {
            if (!isInitialized) {
                return;
            }
            WebAppRow webApp = (WebAppRow)e.Row;
            webApp.Name = GetNewName(webApp.Table, "Name", "New WebApp ");
        }
        
        /// <summary>
        /// A change to a web app requires no action.
        /// </summary>
        private void OnWebAppRowChanged(object sender, DataRowChangeEventArgs e) {
        }
        
        /// <summary>
        /// Pass a change to a server row on to the row itself.
        /// </summary>
        private void OnServerRowChanged(object sender, DataRowChangeEventArgs e) {
            if (!isInitialized || e.Action!=DataRowAction.Change) {
                return;
            }
            ServerRow serverRow = (ServerRow)e.Row;
            serverRow.OnChanged(sender, e);
        }
        
        /// <summary>
        /// Set the default name for a new plug-in.
        /// </summary>
        private void OnNewPlugInRow(object sender, DataTableNewRowEventArgs e) {
            PlugInRow plugIn = (PlugInRow)e.Row;
            plugIn.Name = GetNewName(plugIn.Table, "Name", "New Plug-In ");
            plugIn.System = false;
        }
        
        /// <summary>
        /// Set the default name and other defaults for a new node-type.
        /// </summary>
        private void OnNewNodeTypeRow(object sender, DataTableNewRowEventArgs e) {
            NodeTypeRow type = (NodeTypeRow)e.Row;
            type.Name = GetNewName(type.Table, "Name", "New Node-Type ");
            type.CanHaveChildren = true;
            type.System = false;
            type.Visible = true;
        }
        
        /// <summary>
        /// Check to reimplement 'duplicate name' exception, which was
        /// not possible in the designer.
        /// </summary>
        private void OnNodeRowChanging(object sender, DataRowChangeEventArgs e) {
            NodeRow nodeRow = ((NodeRow)(e.Row));
            if (EnforceConstraints && nodeRow.RowState!=DataRowState.Deleted && nodeRow.RowState!=DataRowState.Detached) {
                if (nodeRow.Name.Contains("/") || nodeRow.Name.Contains("\\")) {
                    throw new ConstraintException("Folder names may not contain forward-slash or back-slash characters.");
                }
                string filter = String.Format("Name='{0}' AND NodeID<>'{1}' AND ParentNodeID{2}", Escape(nodeRow.Name), nodeRow.NodeID, nodeRow.IsParentNodeIDNull()?" IS NULL":"='" + nodeRow.ParentNodeID + "'");
                if (Node.Select(filter).Length > 0) {
                    throw new DuplicateNameException("A folder with the name, " + nodeRow.Name + ", already exists at this location.");
                }
            }
        }
        
        /// <summary>
        /// On a change to a Node, check if prototype or read-only on the parent folder
        /// need to be propagated.
        /// </summary>
        private void OnNodeRowChanged(object sender, DataRowChangeEventArgs e) {
            ((NodeRow)(e.Row)).PrototypeChanged(sender, e);
        }
        
        /// <summary>
        /// Generate an SQL-Server script to create recreate the database.
        /// </summary>
        internal void GenerateCreateScript(string fileName, bool generateDrop) {
            GenerateCreateScript(fileName, generateDrop, true);
        }
        
        /// <summary>
        /// Generate an SQL-Server script to create recreate the database.
        /// </summary>
        internal void GenerateCreateScript(string fileName, bool generateDrop, bool generateRules) {
            StreamWriter writer = File.CreateText(fileName);
            try {
                // build up list of tables, excluding runtime-variables
                List<DataTable> tables = new List<DataTable>();
                foreach (DataTable t in this.Tables) {
                    if (t != RuntimeVariable) {
                        tables.Add(t);
                    }
                }
                // order the tables by their dependencies, parents first
                tables = OrderTables(tables);
                tables.Reverse();
                // output drop statements in the reverse order
                if (generateDrop) {
                    tables.Reverse();
                    foreach (DataTable t in tables) {
                        writer.WriteLine("DROP TABLE [" + t.TableName + "];");
                    }
                    // go back to correct order for table creation
                    tables.Reverse();
                }
                // generate table structures
                foreach (DataTable t in tables) {
                    writer.Write("CREATE TABLE [" + t.TableName + "] (");
                    bool first = true;
                    foreach (DataColumn c in t.Columns) {
                        if (!first) {
                            writer.Write(',');
                        } else {
                            first = false;
                        }
                        writer.WriteLine();
                        writer.Write("  [" + c.ColumnName + "] " + GetSQLType(c));
                        if (c.DefaultValue!=null && !(c.DefaultValue is DBNull)) {
                            writer.Write(" DEFAULT " + GetDefaultValue(c));
                        }
                        if (!c.AllowDBNull) {
                            writer.Write(" NOT NULL");
                        }
                        if (c.Unique) {
                            writer.Write(" UNIQUE");
                        }
                    }
                    foreach (DataColumn c in t.Columns) {
                        DataRelation r = this.GetParentRelation(c);
                        if (r!=null) {
                            ForeignKeyConstraint f = r.ChildKeyConstraint;
                            if (f.Columns.Length>1) {
                                throw new NotSupportedException("Don't support relationships with more than one child column: " + f.ConstraintName);
                            }
                            if (f.RelatedColumns.Length>1) {
                                throw new NotSupportedException("Don't support relationships with more than one parent column: " + f.ConstraintName);
                            }
                            if (f.Columns[0].MaxLength != f.RelatedColumns[0].MaxLength) {
                                throw new ArgumentException("The MaxLength of the child and the parent are not the same: " + f.ConstraintName);
                            }
                            writer.WriteLine(",");
                            writer.Write("  CONSTRAINT [" + f.ConstraintName + "]");
                            writer.Write(" FOREIGN KEY ([" + f.Columns[0] + "])");
                            writer.Write(" REFERENCES [" + f.RelatedTable.TableName + "]([" + f.RelatedColumns[0] + "])");
                            if (generateRules) {
                                if (f.DeleteRule==Rule.Cascade) {
                                    writer.Write(" ON DELETE CASCADE");
                                } else if (f.DeleteRule==Rule.SetNull) {
                                    writer.Write(" ON DELETE SET NULL");
                                }
                                if (f.UpdateRule==Rule.Cascade) {
                                    writer.Write(" ON UPDATE CASCADE");
                                }
                            }
                        }
                    }
                    if (t.PrimaryKey.Length > 0) {
                        writer.WriteLine(",");
                        writer.Write("  CONSTRAINT [PK_" + t.TableName + "] PRIMARY KEY (");
                        first = true;
                        foreach (DataColumn c in t.PrimaryKey) {
                            if (!first) {
                                writer.Write(',');
                            } else {
                                first = false;
                            }
                            writer.Write("[" + c.ColumnName + "]");
                        }
                        writer.Write(")");
                    }
                    writer.WriteLine();
                    writer.WriteLine(");");
                }
                // add data
                foreach (DataTable t in tables) {
                    foreach (DataRow r in t.Rows) {
                        writer.Write(string.Format("INSERT INTO [{0}] VALUES (", t.TableName));
                        bool first = true;
                        foreach (DataColumn c in t.Columns) {
                            if (!first) {
                                writer.Write(',');
                            } else {
                                first = false;
                            }
                            if (r.IsNull(c)) {
                                writer.Write("NULL");
                            } else {
                                object value = r[c];
                                if (value is string || value is Guid) {
                                    writer.Write("'" + Escape(value.ToString()) + "'");
                                } else if (value is DateTime) {
                                    writer.Write("'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                                } else if (value is int) {
                                    writer.Write(value.ToString());
                                } else if (value is bool) {
                                    writer.Write((bool)value ? 1 : 0);
                                } else if (value is byte[]) {
                                    writer.Write("0x");
                                    foreach (byte b in (byte[])value) {
                                        writer.Write(b.ToString("X2"));
                                    }
                                } else {
                                    throw new ApplicationException("Unsupported type: " + value.GetType().FullName);
                                }
                            }
                        }
                        writer.WriteLine(");");
                    }
                }
            } finally {
                writer.Close();
            }
        }
        
        /// <summary>
        /// Order the given list of tables by their dependencies.
        /// Non-cyclical tables come first as a convenience
        /// for callers that want that behaviour.
        /// </summary>
        public static List<DataTable> OrderTables(List<DataTable> tables) {
            List<DataTable> cyclic, nonCyclic;
            OrderTables(tables, out nonCyclic, out cyclic);
            // build new list starting with non-cyclic in dependency order, ending with cyclic
            List<DataTable> tableOrder = new List<DataTable>();
            tableOrder.AddRange(nonCyclic);
            tableOrder.AddRange(cyclic);
            return tableOrder;
        }
        
        /// <summary>
        /// Order the given list of DataTables, based on their parent/child
        /// dependency relationships.
        /// </summary>
        public static void OrderTables(List<DataTable> tables, out List<DataTable> nonCyclical, out List<DataTable> cyclical) {
            // For more, see:
            // * http://mathworld.wolfram.com/DirectedAcyclicGraph.html
            // * http://mathworld.wolfram.com/Digraph.html
            // The graph is called a "digraph" which is a graph where each edge
            // has a direction.  This function uses a non-recursive algorithm.
            nonCyclical = new List<DataTable>();
            cyclical = new List<DataTable>();
            // initialize the tables list
            List<TableDependency> nodes = new List<TableDependency>();
            // create nodes for all tables
            foreach (DataTable m in tables) {
                nodes.Add(new TableDependency(m));
            }
            // link each node with its parents and children
            foreach (TableDependency n in nodes) {
                foreach (DataRelation r in n.Table.ParentRelations) {
                    foreach (TableDependency m in nodes) {
                        if (m.Table==r.ParentTable) {
                            n.GetParents().Add(m);
                            m.GetChildren().Add(n);
                        }
                    }
                }
            }
            // find leaves (nodes with no children) and then cut tree at
            // leaves
            while (nodes.Count > 0) {
                TableDependency chosen = null;
                // look for leaf (node with no children)
                foreach (TableDependency n in nodes) {
                    if (n.GetChildren().Count==0) {
                        chosen = n;
                        break;
                    }
                }
                if (chosen != null) {
                    // found leaf, add it to non-cyclical
                    nonCyclical.Add(chosen.Table);
                } else {
                    // no leaf found, look for non-cyclical dependency
                    foreach (TableDependency n in nodes) {
                        // count parents that are not required
                        int optionalParents = 0;
                        foreach (TableDependency p in n.GetParents()) {
                            if (!n.HasRequiredParent(p)) {
                                optionalParents++;
                            }
                        }
                        if (optionalParents==n.GetParents().Count) {
                            chosen = n;
                            break;
                        }
                    }
                    if (chosen==null) {
                        throw new ApplicationException("Non-nullable cyclic dependency detected in relationships");
                    }
                    cyclical.Add(chosen.Table);
                }
                // cut tree at leaf, removing it from the consideration list
                foreach (TableDependency parent in chosen.GetParents()) {
                    parent.GetChildren().Remove(chosen);
                }
                nodes.Remove(chosen);
            }
        }
        
        /// <summary>
        /// True if the given table has the given column in its primary key.
        /// </summary>
        private static bool IsPrimaryKey(DataTable t, DataColumn c) {
            foreach (DataColumn pk in t.PrimaryKey) {
                if (pk==c) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Return the SQL type given a DataColumn by translating it.
        /// </summary>
        private static string GetSQLType(DataColumn c) {
            if (c.DataType == typeof(string)) {
                if (c.MaxLength<0) {
                    throw new ArgumentException("String columns must have a length defined: " + c.ColumnName);
                }
                return String.Format("nvarchar({0})", c.MaxLength);
            } else if (c.DataType == typeof(bool)) {
                return "bit";
            } else if (c.DataType == typeof(int)) {
                return "int";
            } else if (c.DataType == typeof(DateTime)) {
                return "datetime";
            } else if (c.DataType == typeof(Guid)) {
                return "uniqueidentifier";
            } else if (c.DataType == typeof(byte[])) {
                return "image";
            } else {
                throw new NotImplementedException("Unsupported type: " + c.DataType.Name);
            }
        }
        
        /// <summary>
        /// Return the parent relation associated with a given child column
        /// or return null.
        /// </summary>
        private DataRelation GetParentRelation(DataColumn childColumn) {
            // search through all relations
            foreach (DataRelation r in this.Relations) {
                if (r.ChildColumns.Length>1) {
                    throw new NotSupportedException("Don't support relationships with more than one child column: " + r.RelationName);
                }
                if (r.ParentColumns.Length>1) {
                    throw new NotSupportedException("Don't support relationships with more than one parent column: " + r.RelationName);
                }
                if (r.ChildColumns[0].MaxLength != r.ParentColumns[0].MaxLength) {
                    throw new ArgumentException("The MaxLength of the child and the parent are not the same: " + r.RelationName);
                }
                foreach (DataColumn c in r.ChildColumns) {
                    if (c == childColumn) {
                        return r;
                    }
                }
            }
            return null;
        }
        
        /// <summary>
        /// Return the parent relation associated with a given child column
        /// or return null.
        /// </summary>
        private static DataRelation GetParentRelation(DataSet ds, DataColumn c) {
            // search through all relations for the parent
            foreach (DataRelation r in c.Table.ParentRelations) {
                if (r.ChildColumns.Length>1) {
                    throw new NotSupportedException("Don't support relationships with more than one child column: " + r.RelationName);
                }
                if (r.ParentColumns.Length>1) {
                    throw new NotSupportedException("Don't support relationships with more than one parent column: " + r.RelationName);
                }
                if (r.ChildColumns[0].MaxLength != r.ParentColumns[0].MaxLength) {
                    throw new ArgumentException("The MaxLength of the child and the parent are not the same: " + r.RelationName);
                }
                if (c.Table.TableName==r.ChildTable.TableName && r.ChildColumns[0].ColumnName==c.ColumnName) {
                    return r;
                }
            }
            return null;
        }
        
        /// <summary>
        /// Returns a string representation of the default value fof a column,
        /// or null.
        /// </summary>
        private static string GetDefaultValue(DataColumn c) {
            if (c.DefaultValue==null) {
                return null;
            }
            if (c.DataType == typeof(string)) {
                return "'" + Escape(c.DefaultValue.ToString()) + "'";
            } else if (c.DataType == typeof(bool)) {
                return (!(bool)c.DefaultValue ? "0" : "1");
            } else if (c.DataType == typeof(int)) {
                return c.DefaultValue.ToString();
            } else if (c.DataType == typeof(DateTime)) {
                throw new NotImplementedException("Default values for datetime not implemented: " + c.ColumnName);
            } else if (c.DataType == typeof(Guid)) {
                throw new NotImplementedException("Default values for uniqueidentifier not implemented: " + c.ColumnName);
            } else {
                throw new NotImplementedException("Unsupported type: " + c.DataType.Name);
            }
        }
        
        /// <summary>
        /// Set the password that encrypted values stored in this dataset are reliant
        /// on.  
        /// </summary>
        private void SetAdminPassword(string newPassword) {
            string oldPassword = adminPassword;
            if (oldPassword!=newPassword) {
                adminPassword = newPassword;
                if (oldPassword!=null) {
                    // update encrypted fields
                    foreach (UserRow user in User) {
                        if (!user.IsPasswordEncryptedNull()) {
                            try {
                                string password = SecretCodec.StringCipher.DecryptToString(user.PasswordEncrypted, oldPassword);
                                user.PasswordEncrypted = Encrypt(password);
                            } catch (Exception ex) {
                                log.Error("Could not update encrypted password: " + ex.Message);
                            }
                        }
                    }
                }
                if (adminConnection!=null) {
                    adminConnection.Password = newPassword;
                }
            }
        }
        
        /// <summary>
        /// Encrypt the given plain text using the current admin key.
        /// </summary>
        internal byte[] Encrypt(string plainText) {
            return SecretCodec.StringCipher.EncryptWithPassword(plainText, adminPassword);
        }
        
        /// <summary>
        /// Decrypt the given bytes using the current admin key.
        /// </summary>
        internal string Decrypt(byte[] encryptedBytes) {
            return SecretCodec.StringCipher.DecryptToString(encryptedBytes, adminPassword);
        }
        
        /// <summary>
        /// Check whether the given admin password matches the current password policy
        /// returns null if ok or an explanation of the policy violation if not.
        /// </summary>
        internal string CheckPasswordStrength(string password) {
            if (password.Trim() != password) {
                return "Password cannot have spaces at the end or the beginning.";
            } else if (password.Trim().Length<PasswordMinLength) {
                return "The password must be at least " + PasswordMinLength + " characters.";
            } else if (PasswordMixedCase) {
                if (!Regex.IsMatch(password, "[A-Z]") || !Regex.IsMatch(password, "[a-z]")) {
                    return "Password must contain at least one upper-case letter and at least one lower-case letter.";
                }
            }
            if (PasswordDigit && !Regex.IsMatch(password, "[0-9]")) {
                return "Password must contain at least one digit.";
            }
            if (PasswordSpecial && password.IndexOfAny("!\"#$%&'()*+,-./:".ToCharArray()) < 0) {
                return "Password must contain at least one special character (!\"#$%&'()*+,-./:).";
            }
            return null;
        }
        
        /// <summary>
        /// Log all the changes within this dataset.
        /// </summary>
        internal void LogChanges() {
            LogChanges(Level.DEBUG);
        }
        
        /// <summary>
        /// Log all the changes within this dataset.
        /// </summary>
        internal void LogChanges(Level level) {
            LogChanges(level, false, null);
        }
        
        /// <summary>
        /// Log all the changes within this dataset.
        /// </summary>
        internal void LogChanges(Level level, bool useConfigLog, string comment) {
            Logger l = (useConfigLog ? this.configLog : log);
            if (!useConfigLog && !l.IsEnabledFor(level)) {
                return;
            }
            if (comment!=null) {
                l.Log(level, false, true, "\n{0}: {1}, {2}", DateTime.Now, MachineServerRow.Name, comment);
            }
            foreach (DataTable t in Tables) {
                // collect stats
                int added = 0;
                int modified = 0;
                int deleted = 0;
                foreach (DataRow r in t.Rows) {
                    switch (r.RowState) {
                        case DataRowState.Added:
                            added++;
                            break;
                        case DataRowState.Modified:
                            modified++;
                            break;
                        case DataRowState.Deleted:
                            deleted++;
                            break;
                    }
                }
                // if there are changes, log them
                if (added > 0 || modified > 0 || deleted > 0) {
                    l.Log(level, !useConfigLog, useConfigLog, "{0}:  {1} added, {2} modified, {3} deleted", t.TableName, added, modified, deleted);
                    if (useConfigLog) {
                        foreach (DataRow r in t.Rows) {
                            switch (r.RowState) {
                                case DataRowState.Added:
                                    l.Log(level, false, true, "  {0}", GetRowAsText(r, ", ", DataRowVersion.Default, false));
                                    break;
                                case DataRowState.Deleted:
                                    l.Log(level, false, true, "  {0}", GetRowAsText(r, ", ", DataRowVersion.Original, false));
                                    break;
                                case DataRowState.Modified:
                                    l.Log(level, false, true, "  {0}, {1}", GetRowAsText(r, ", ", DataRowVersion.Default, true), GetRowChanges(r, ", "));
                                    break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks that the ON-DELETE-CASCADE relationships comply.
        /// </summary>
        public void CheckDependencies() {
            foreach (DataTable t in this.Tables) {
                Console.WriteLine(t.TableName);
                FindThisTableInDescendants(t, t, "  ");
            }
        }
        
        private void FindThisTableInDescendants(DataTable ancestor, DataTable parent, string indent) {
            foreach (DataRelation relation in parent.ChildRelations) {
                if (ancestor==parent) {
                    Console.WriteLine(indent + relation.ChildTable.TableName + " " + relation.ChildKeyConstraint.DeleteRule);
                }
                if (relation.ChildTable==ancestor) {
                    throw new ApplicationException("NOOOOOO");
                }
                FindThisTableInDescendants(ancestor, relation.ChildTable, indent + "  ");
            }
        }
        
        /// <summary>
        /// Undo any changes made to the dataset and fire the
        /// change event.
        /// </summary>
        public void UndoChanges() {
            base.RejectChanges();
            if (changesUndone!=null) {
                changesUndone(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Return a new name made of the prefix and the next unused number.
        /// </summary>
        /// <param name="table">Table to search for existing names.</param>
        /// <param name="nameField">Name field to use.</param>
        /// <param name="prefix">Prefix for new names.</param>
        public static string GetNewName(DataTable table, string nameField, string prefix) {
            return GetNewName(table, nameField, prefix, null);
        }
        
        /// <summary>
        /// Return a new name made of the prefix and the next unused number.
        /// </summary>
        /// <param name="table">Table to search for existing names.</param>
        /// <param name="nameField">Name field to use.</param>
        /// <param name="prefix">Prefix for new names.</param>
        public static string GetNewName(DataTable table, string nameField, string prefix, string filter) {
            int nameOrdinal = 0;
            foreach (DataRow r in (filter!=null ? (IEnumerable)table.Select(filter) : (IEnumerable)table.Rows)) {
                if (r.RowState!=DataRowState.Deleted) {
                    string name = (string)r[nameField];
                    if (name.ToLower().StartsWith(prefix.ToLower())) {
                        string ordinal = name.Substring(prefix.Length);
                        int ord;
                        if (Int32.TryParse(ordinal, out ord)) {
                            if (ord > nameOrdinal) {
                                nameOrdinal = ord;
                            }
                        }
                    }
                }
            }
            return prefix + (nameOrdinal+1);
        }
        
        /// <summary>
        /// Escape SQL control characters ' 
        /// </summary>
        internal static string Escape(string s) {
            return s.Replace("'", "''");
        }
        
        /// <summary>
        /// Get the runtime variable record.  Throws a ConfigException
        /// if it is not found.
        /// </summary>
        private RuntimeVariableRow GetRuntimeRow() {
            if (RuntimeVariable==null || RuntimeVariable.Count==0) {
                throw new ConfigException("Runtime variable not set: ServerID");
            }
            foreach (RuntimeVariableRow r in RuntimeVariable) {
                if (r.RowState != DataRowState.Deleted) {
                    return r;
                }
            }
            throw new ConfigException("No undeleted rows in RuntimeVariable table.");
        }

        /// <summary>
        /// A table and the tables it depends on (parents) and that depend
        /// on it (children), used by OrderTables.
        /// </summary>
        private class TableDependency {
            private DataTable table;
            private List<TableDependency> parents = new List<TableDependency>();
            private List<TableDependency> children = new List<TableDependency>();

            public TableDependency(DataTable table) {
                this.table = table;
            }

            public DataTable Table {
                get { return table; }
            }

            public List<TableDependency> GetParents() {
                return parents;
            }

            public List<TableDependency> GetChildren() {
                return children;
            }

            /// <summary>
            /// True if a relation from the given parent has a child column that
            /// may not be null, i.e. a row of this table can't exist without it.
            /// </summary>
            public bool HasRequiredParent(TableDependency parent) {
                foreach (DataRelation r in table.ParentRelations) {
                    if (r.ParentTable == parent.Table) {
                        foreach (DataColumn c in r.ChildColumns) {
                            if (!c.AllowDBNull) {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }
}
}
