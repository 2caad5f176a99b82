/*
 * ConfigStore is exercised on fresh databases from ConfigDatabaseTests. Loading matches the server
 * row to this machine and makes a daily backup beside the file. Saving adds a change set and
 * stamps changed rows with it, and a failed overwrite or a failed save leaves the database as it
 * was. Each test reopens the file with a new ConfigStore to read back, so the asserts see stored
 * data rather than the first store's dataset in memory.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using EnterpriseDT.Net.FtpServer.Config;
using ServerConfig;
using Xunit;

namespace Security.Tests
{
    public class ConfigStoreTests
    {
        [Fact]
        public void LoadsNewDatabaseStoresMachineRowAndBacksUpBesideTheFile()
        {
            string file = ConfigDatabaseTests.CreateDatabase();

            ConfigStore store = new ConfigStore(file, "machine-1", true);

            ConfigDataSet config = store.GetDataSet();
            Assert.Equal(config.Server[0].ServerID, config.ServerID);
            // The server row is matched to Environment.MachineName, while the second constructor
            // argument comes back as MachineID, also after a reload.
            Assert.Equal(Environment.MachineName, config.MachineServerRow.MachineName);
            Assert.Equal("machine-1", new ConfigStore(file, "machine-1", true).GetDataSet().MachineID);
            Assert.Equal("1.0.0", ConfigStore.ReadVersionFromFile(file, "{0}.{1}.{2}"));
            // Loading alone creates a Backup folder next to the database, holding exactly one file
            // named daily_100_.
            string[] backups = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(file), "Backup"));
            Assert.Single(backups);
            Assert.StartsWith("daily_100_", Path.GetFileName(backups[0]));
        }

        [Fact]
        public void DailyBackupOfAnOlderDatabaseIsMadeOnlyOnceADay()
        {
            string file = ConfigDatabaseTests.CreateDatabase();
            // The write time is moved three days back so the file counts as older. The first call
            // returns a non-null result and the second, on the same day, returns null.
            File.SetLastWriteTime(file, DateTime.Now.AddDays(-3));
            BackupManagement.BackupManager backups = new BackupManagement.BackupManager(file);

            Assert.NotNull(backups.CreateDailyBackup());
            Assert.Null(backups.CreateDailyBackup());
        }

        [Fact]
        public void OverwriteWithRowsBreakingAConstraintKeepsTheDatabase()
        {
            string file = ConfigDatabaseTests.CreateDatabase();
            ConfigStore store = new ConfigStore(file, "machine-1", true);
            int users = store.GetDataSet().User.Count;
            ConfigDataSet source = new ConfigStore(ConfigDatabaseTests.CreateDatabase(), "machine-1", true).GetDataSet();
            // The foreign key is dropped only in the source dataset, so one of its memberships can
            // point at a group that does not exist. The store's own dataset keeps its constraints,
            // and OverwriteWith must throw.
            source.Membership.Constraints.Remove("FK_Group_Membership");
            source.Membership[0].GroupID = Guid.NewGuid();

            Assert.ThrowsAny<Exception>(() => store.OverwriteWith(source));

            // Reloaded from disk, the user count and the membership's group are unchanged, so no
            // part of the source was written.
            ConfigDataSet reread = new ConfigStore(file, "machine-1", true).GetDataSet();
            Assert.Equal(users, reread.User.Count);
            Assert.NotNull(reread.Group.FindByGroupID(store.GetDataSet().Membership[0].GroupID));
        }

        [Fact]
        public void ChangedRowSavesAndReadsBackAfterFreshLoad()
        {
            string file = ConfigDatabaseTests.CreateDatabase();
            ConfigStore store = new ConfigStore(file, "machine-1", true);
            ConfigDataSet.SiteRow site = store.GetDataSet().NonSystemSites[0];
            int changeSets = store.GetDataSet().ChangeSet.Count;

            site.PortFTP = 2121;
            store.SaveConfig(false);

            ConfigDataSet reread = new ConfigStore(file, "machine-1", true).GetDataSet();
            Assert.Equal(2121, reread.Site.FindBySiteID(site.SiteID).PortFTP);
            // One save adds exactly one change set, and the changed site row carries the ID of the
            // newest one.
            Assert.Equal(changeSets + 1, reread.ChangeSet.Count);
            Assert.Equal(reread.LatestChangeSetID, reread.Site.FindBySiteID(site.SiteID).ChangeSetID);
        }

        [Fact]
        public void FailedSaveRollsBack()
        {
            string file = ConfigDatabaseTests.CreateDatabase();
            ConfigStore store = new ConfigStore(file, "machine-1", true);
            int changeSets = store.GetDataSet().ChangeSet.Count;
            using (IDbConnection connection = new SqlCeConnection("Data Source=" + file))
            {
                connection.Open();
                IDbCommand command = connection.CreateCommand();
                // With this trigger in place, the save below is expected to throw when it updates
                // the site row.
                command.CommandText = "CREATE TRIGGER RefuseSite BEFORE UPDATE ON [Site] BEGIN SELECT RAISE(ABORT, 'refused'); END";
                command.ExecuteNonQuery();
            }
            ConfigDataSet.SiteRow site = store.GetDataSet().NonSystemSites[0];

            site.PortFTP = 2121;
            Assert.ThrowsAny<Exception>(() => store.SaveWithOptions(false, true, true));

            // After the failure the edited row is back at 21 and the dataset reports no changes,
            // so the rollback also undoes the edit in memory. On disk the port and the change-set
            // count are unchanged.
            Assert.Equal(21, site.PortFTP);
            Assert.False(store.GetDataSet().HasChanges());
            ConfigDataSet reread = new ConfigStore(file, "machine-1", true).GetDataSet();
            Assert.Equal(21, reread.Site.FindBySiteID(site.SiteID).PortFTP);
            Assert.Equal(changeSets, reread.ChangeSet.Count);
        }
    }
}
