/*
 * Configuration databases are built from the create script, and the typed dataset is checked to
 * load them, save changes back through the table adapters and derive site defaults. CreateDatabase
 * is the starting point for the other test classes, which then add rows to its file with direct
 * SQL. Fill loads every table with constraints off and switches them on once all tables are in.
 * This lets child tables load before or after their parents while the finished dataset is still
 * checked.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Config.ConfigDataSetTableAdapters;
using Xunit;

namespace Security.Tests
{
    public class ConfigDatabaseTests
    {
        // Makes a config database from Scripts/create_100.sql: one statement per block ended by a line "GO".
        internal static string CreateDatabase()
        {
            // Each call gets a new random folder, so databases made by different tests do not
            // share a file.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "config.sdf");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", "create_100.sql"));
            using (IDbConnection connection = new SqlCeConnection("Data Source=" + file))
            {
                connection.Open();
                // Multiline makes ^ and $ match at every line, so only a line holding just GO (any
                // case, with optional surrounding whitespace) separates statements. GO inside a
                // longer line stays part of the SQL.
                foreach (string statement in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    // Whole-line -- comments are blanked before trimming, so a block holding only
                    // comments or whitespace becomes empty and is skipped. A -- comment after code
                    // on the same line is kept, because the pattern needs the line to begin with
                    // optional whitespace and then --.
                    string sql = Regex.Replace(statement, @"^\s*--.*$", "", RegexOptions.Multiline).Trim();
                    if (sql.Length == 0)
                        continue;
                    using (IDbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }
                }
            }
            return file;
        }

        private static ConfigDataSet Fill(TableAdapterManager manager)
        {
            ConfigDataSet config = new ConfigDataSet();
            config.Initialize();
            config.EnforceConstraints = false;
            manager.VersionTableAdapter.Fill(config.Version);
            manager.ChangeSetTableAdapter.Fill(config.ChangeSet);
            manager.ServerTableAdapter.Fill(config.Server);
            manager.SiteTableAdapter.Fill(config.Site);
            manager.ServerSiteTableAdapter.Fill(config.ServerSite);
            manager.PlugInTypeTableAdapter.Fill(config.PlugInType);
            manager.PlugInTableAdapter.Fill(config.PlugIn);
            manager.GroupPlugInPermissionTableAdapter.Fill(config.GroupPlugInPermission);
            manager.NodeTypeTableAdapter.Fill(config.NodeType);
            manager.NodeTableAdapter.Fill(config.Node);
            manager.UserTableAdapter.Fill(config.User);
            manager.SiteUserTableAdapter.Fill(config.SiteUser);
            manager.GroupTableAdapter.Fill(config.Group);
            manager.MembershipTableAdapter.Fill(config.Membership);
            manager.GlobalTableAdapter.Fill(config.Global);
            manager.TrashHeap2TableAdapter.Fill(config.TrashHeap2);
            // Turning constraints back on throws if any loaded row breaks one, so Fill either
            // returns a consistent dataset or fails.
            config.EnforceConstraints = true;
            return config;
        }

        [Fact]
        public void NewDatabaseFillsAndAChangedRowSavesAndReadsBack()
        {
            string file = CreateDatabase();
            TableAdapterManager manager = new TableAdapterManager();
            manager.Initialize(new SqlCeConnection("Data Source=" + file));

            ConfigDataSet config = Fill(manager);
            Assert.Equal("1.0.0", config.VersionString);
            Assert.True(config.SystemSite.System);
            ConfigDataSet.SiteRow site = config.NonSystemSites[0];
            Assert.True(site.FTPEnabled);
            Assert.Equal(21, site.PortFTP);
            Assert.Equal("localhost", config.Server[0].MachineName);

            site.PortFTP = 2121;
            ConfigDataSet.MembershipRow membership = config.Membership[0];
            Guid userID = membership.UserID, groupID = membership.GroupID;
            // Delete only marks the row; UpdateAll then removes it from the database. The reread
            // expects a TrashHeap2 row with table ID 9 and the same user and group IDs.
            membership.Delete();
            manager.UpdateAll(config);

            // A second Fill through the same manager reads the database again, so the asserts see
            // what was saved, not the edited rows in memory.
            ConfigDataSet reread = Fill(manager);
            Assert.Equal(2121, reread.Site.FindBySiteID(site.SiteID).PortFTP);
            Assert.Null(reread.Membership.FindByUserIDGroupID(userID, groupID));
            Assert.NotNull(reread.TrashHeap2.FindByTableIDRowID1RowID2(9, userID, groupID));
        }

        [Fact]
        public void NewSiteAfterADeletedSiteTakesTheRemainingSiteAndFreedPortsWithLocalTimes()
        {
            ConfigDataSet config = new ServerConfig.ConfigStore(CreateDatabase(), "machine-1", true).GetDataSet();
            ConfigDataSet.SiteRow first = config.NonSystemSites[0];
            ConfigDataSet.SiteRow second = config.Site.NewSiteRow();
            // The new site row is added alongside the one site the create script made, so two
            // non-system sites exist before the first is deleted.
            config.Site.Rows.Add(second);

            // Editing the system site stamps it at least as late as the new site. Yet once the
            // first site is deleted, the most recently modified site is the new one, so the system
            // site is left out of that choice.
            config.SystemSite.PortFTP = 2121;
            Assert.True(config.SystemSite.ModifiedTime >= second.ModifiedTime);
            first.Delete();
            Assert.Same(second, config.MostRecentlyModifiedSite);
            // With the first site deleted, port 21 counts as free again, and a further new row
            // defaults to it.
            Assert.Equal(21, config.Site.NewSiteRow().PortFTP);
        }
    }
}
