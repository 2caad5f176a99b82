/*
 * The installer is driven against a temporary config folder and script folder. Each test writes
 * script files, then runs whatever GetScripts returns, in that order. The constructor always
 * writes a create script that makes a Version row for 1.0.0 and an empty Log table, so upgrade
 * scripts can record each run by inserting into Log. Query opens its own connection to read
 * results back, and Dispose deletes the whole temporary root.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Bootstrap;
using ServerConfig;
using Xunit;

namespace Security.Tests
{
    // The installer runs the scripts of a folder against config.sdf in a config folder (both temp here).
    public class ConfigInstallerTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly ConfigInstaller installer;

        public ConfigInstallerTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "Scripts"));
            installer = new ConfigInstaller(Path.Combine(root, "config"), Path.Combine(root, "Scripts"));
            // The second separator is a lower-case go, so this script only runs as three
            // statements if the installer's split ignores case.
            Script("create_100.sql", "CREATE TABLE Version (Major int, Middle int, Minor int, Edition int)\nGO\n" +
                "INSERT INTO Version VALUES (1, 0, 0, 1)\ngo\nCREATE TABLE Log (Name nvarchar(40))\nGO\n");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private void Script(string name, string body)
        {
            File.WriteAllText(Path.Combine(root, "Scripts", name), body);
        }

        private void RunAll(ConfigInstaller with = null)
        {
            // GetScripts is called once, before the loop, so running a script does not change
            // which scripts this call runs.
            with = with ?? installer;
            foreach (var script in with.GetScripts())
                with.RunScript(script);
        }

        private List<string> Query(string sql)
        {
            // The path is quoted inside the connection string so a temp path with spaces stays a
            // single value.
            using (DbConnection connection = new SqlCeConnection("Data Source='" + installer.GetDatabasePath() + "';"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                var rows = new List<string>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(reader[0].ToString());
                return rows;
            }
        }

        [Fact]
        public void MissingDatabaseIsCreatedFromCreateScript()
        {
            Assert.False(File.Exists(installer.GetDatabasePath()));
            // Before any database exists, the create script is the only one pending.
            Assert.Equal(new[] { "create_100.sql" }, installer.GetScripts().Select(s => Path.GetFileName(s.FilePath())));
            RunAll();
            Assert.Equal("1.0.0", installer.GetDatabaseVersion().ToString());
            Assert.Empty(Query("SELECT Name FROM Log"));
            // After it has run nothing is pending, so a second RunAll would do nothing.
            Assert.Empty(installer.GetScripts());
        }

        [Fact]
        public void UpgradeRunsOnlyScriptsAboveTheVersionInVersionOrder()
        {
            RunAll();
            // The upgrades are written out of order, one of them starts below the current version,
            // and notes.sql does not follow the upgrade naming and must be ignored.
            Script("upgrade_0-9-0_to_1-0-0.sql", "INSERT INTO Log VALUES ('0.9')");
            Script("upgrade_1-10-0_to_1-11-0.sql", "INSERT INTO Log VALUES ('1.10')");
            Script("upgrade_1-9-0_to_1-10-0.sql", "INSERT INTO Log VALUES ('1.9')");
            Script("upgrade_1-0-0_to_1-9-0.sql", "INSERT INTO Log VALUES ('1.0')");
            Script("notes.sql", "not a script");
            RunAll();
            // Ordering by version numbers gives 1.0, 1.9, 1.10, where a plain string sort would
            // put 1.10 before 1.9. The 0.9 script is skipped because it starts below 1.0.0, and
            // the final version is the target of the last script.
            Assert.Equal(new[] { "1.0", "1.9", "1.10" }, Query("SELECT Name FROM Log ORDER BY rowid"));
            Assert.Equal("1.11.0", installer.GetDatabaseVersion().ToString());
        }

        [Fact]
        public void UpgradeOfAnExistingDatabaseFirstMovesOldBackupsAndCopiesIt()
        {
            RunAll();
            string config = Path.Combine(root, "config"), old = Path.Combine(config, "config_backup_1.sdf");
            Assert.False(Directory.Exists(Path.Combine(config, "Backup")));
            // A loose backup file beside the database; the upgrade is expected to move it into the
            // Backup folder.
            File.WriteAllText(old, "old");
            Script("upgrade_1-0-0_to_1-1-0.sql", "INSERT INTO Log VALUES ('1.0')");
            Script("upgrade_1-1-0_to_1-2-0.sql", "INSERT INTO Log VALUES ('1.1')");
            // A second installer instance on the same folders runs the upgrade.
            RunAll(new ConfigInstaller(config, Path.Combine(root, "Scripts")));
            Assert.False(File.Exists(old));
            string[] backups = Directory.GetFiles(Path.Combine(config, "Backup"), "update_100_*.sdf");
            // Exactly two files must match update_100_*. One is the moved old file, recognised by
            // its text. The other is a copy of the database whose stored version still reads
            // 1.0.0, because it was taken before the upgrade scripts ran.
            Assert.Equal(new[] { "1.0.0", "old" }, backups.Select(f => File.ReadAllText(f) == "old" ? "old" : ConfigStore.ReadVersionFromFile(f, "{0}.{1}.{2}")).OrderBy(v => v));
        }

        [Fact]
        public void VersionEqualsNullOnlyWhenNull()
        {
            // The asserts cover == and != against null, for a version read here without running
            // any script and for a null reference.
            Versioning.SemanticVersion version = installer.GetDatabaseVersion(), none = null;
            Assert.False(version == null);
            Assert.True(version != null);
            Assert.True(none == null);
        }

        [Fact]
        public void FailingStatementIsReportedAndLeavesTheVersion()
        {
            RunAll();
            // The first statement succeeds and the second names a table that does not exist.
            Script("upgrade_1-0-0_to_1-1-0.sql", "INSERT INTO Log VALUES ('1.0')\nGO\nINSERT INTO Missing VALUES (1)");
            string reported = null;
            // The handler is attached before running. The reported message must begin with the
            // script's file name and a colon, and the DbException must still reach the caller.
            installer.Error += (sender, e) => reported = e.Message;
            Assert.ThrowsAny<DbException>(() => RunAll());
            Assert.StartsWith("upgrade_1-0-0_to_1-1-0.sql: ", reported);
            Assert.Equal("1.0.0", installer.GetDatabaseVersion().ToString());
            // Log is empty even though the first statement succeeded, so the whole script's work
            // is undone along with the version.
            Assert.Empty(Query("SELECT Name FROM Log"));
        }
    }
}
