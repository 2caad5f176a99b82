using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;

using BackupManagement;
using EnterpriseDT.Util.License;
using ErrorEventArgs = Scripting.Events.ErrorEventArgs;
using Scripting.Files;
using Scripting.Upgrade;
using Versioning;

namespace Bootstrap
{
	/// <summary>
	/// Creates the config database from the scripts in the Scripts folder beside the program, or upgrades
	/// it from its version up, and writes the manager's connection settings.
	/// </summary>
	class ConfigInstaller
	{
		private static EnterpriseDT.Util.Debug.Logger log = EnterpriseDT.Util.Debug.Logger.GetLogger("ConfigInstaller");

		private static readonly Regex goLine = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

		private string configPath;
		private string managerPath;
		private bool needsActivationKey;
		private bool backedUp;
		private string scriptsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts");

		/// <summary>
		/// Raised for a script statement that failed, before the failure is thrown on.
		/// </summary>
		internal event EventHandler<ErrorEventArgs> Error;

		internal ConfigInstaller(string configPath)
		{
			this.configPath = configPath;
		}

		internal ConfigInstaller(string configPath, string scriptsPath) : this(configPath)
		{
			this.scriptsPath = scriptsPath;
		}

		internal string GetDatabasePath()
		{
			return Path.Combine(configPath, "config.sdf");
		}

		internal string GetManagerPath()
		{
			return managerPath;
		}

		internal void SetManagerPath(string path)
		{
			managerPath = path;
		}

		internal bool GetNeedsActivationKey()
		{
			return needsActivationKey;
		}

		internal void SetNeedsActivationKey(bool needsKey)
		{
			needsActivationKey = needsKey;
		}

		/// <summary>
		/// The database's version (Version table), or 0.0.0 when there is no database.
		/// </summary>
		internal SemanticVersion GetDatabaseVersion()
		{
			if (!File.Exists(GetDatabasePath()))
				return new SemanticVersion(0, 0, 0);
			using (DbConnection connection = Connect())
			using (DbCommand command = connection.CreateCommand())
			{
				command.CommandText = "SELECT Major, Middle, Minor FROM Version";
				using (DbDataReader reader = command.ExecuteReader())
				{
					if (!reader.Read())
						return new SemanticVersion(0, 0, 0);
					return new SemanticVersion(Convert.ToInt32(reader["Major"]), Convert.ToInt32(reader["Middle"]), Convert.ToInt32(reader["Minor"]));
				}
			}
		}

		/// <summary>
		/// The scripts to run: create_100.sql when the database is missing, else the upgrade scripts
		/// from the database's version up, in version order.
		/// </summary>
		internal List<UpgradeScript> GetScripts()
		{
			SemanticVersion version = GetDatabaseVersion();
			List<UpgradeScript> scripts = new List<UpgradeScript>();
			foreach (string path in Directory.GetFiles(scriptsPath, "*.sql"))
			{
				if (!UpgradeScript.IsScriptFile(path))
					continue;
				UpgradeScript script = new UpgradeScript(path);
				if (script.FromVersion() >= version && script.ToVersion() > version)
					scripts.Add(script);
			}
			scripts.Sort(delegate(UpgradeScript a, UpgradeScript b)
			{
				int order = a.FromVersion().CompareTo(b.FromVersion());
				return order != 0 ? order : a.ToVersion().CompareTo(b.ToVersion());
			});
			return scripts;
		}

		/// <summary>
		/// Runs one script's statements (separated by lines holding only GO) in one transaction and
		/// sets the database's version to the script's target version. Before the first script on an
		/// existing database, old backups beside it go into its Backup folder and an update copy is made there.
		/// </summary>
		internal void RunScript(UpgradeScript upgrade)
		{
			Directory.CreateDirectory(configPath);
			if (!backedUp && File.Exists(GetDatabasePath()))
			{
				BackupManager backup = new BackupManager(GetDatabasePath());
				backup.MoveOldBackups();
				backup.CreateUpdateBackup();
			}
			backedUp = true;
			SqlScript script = new SqlScript(upgrade.FilePath(), upgrade.Content());
			log.Info("Running {0} ({1})", script.FileName(), upgrade.Label());
			using (DbConnection connection = Connect())
			using (DbTransaction transaction = connection.BeginTransaction())
			{
				foreach (string statement in goLine.Split(script.Body()))
				{
					if (statement.Trim().Length == 0)
						continue;
					using (DbCommand command = connection.CreateCommand())
					{
						command.Transaction = transaction;
						command.CommandText = statement;
						try
						{
							command.ExecuteNonQuery();
						}
						catch (DbException e)
						{
							if (Error != null)
								Error(this, new ErrorEventArgs(script.FileName() + ": " + e.Message, e.ErrorCode));
							throw;
						}
					}
				}
				using (DbCommand command = connection.CreateCommand())
				{
					command.Transaction = transaction;
					command.CommandText = "UPDATE Version SET Major=@Major, Middle=@Middle, Minor=@Minor";
					AddParameter(command, "@Major", upgrade.ToVersion().Major);
					AddParameter(command, "@Middle", upgrade.ToVersion().Middle);
					AddParameter(command, "@Minor", upgrade.ToVersion().Minor);
					if (command.ExecuteNonQuery() == 0)
					{
						command.CommandText = "INSERT INTO Version (Major, Middle, Minor, Edition) VALUES (@Major, @Middle, @Minor, @Edition)";
						AddParameter(command, "@Edition", (int)Edition.Standard);
						command.ExecuteNonQuery();
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Sets the edition the database is installed with (Version row's Edition).
		/// </summary>
		internal void SetEdition(Edition edition)
		{
			using (DbConnection connection = Connect())
			using (DbCommand command = connection.CreateCommand())
			{
				command.CommandText = "UPDATE Version SET Edition=@Edition";
				AddParameter(command, "@Edition", (int)edition);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// With a manager path set, writes there the connection to this server's admin site.
		/// </summary>
		internal void WriteManagerSettings()
		{
			if (managerPath == null)
				return;
			object port;
			using (DbConnection connection = Connect())
			using (DbCommand command = connection.CreateCommand())
			{
				command.CommandText = "SELECT PortSFTP FROM Site WHERE System=@System";
				AddParameter(command, "@System", true);
				port = command.ExecuteScalar();
			}
			if (port == null || port == DBNull.Value)
				throw new ApplicationException("The config database has no admin site");
			File.WriteAllText(managerPath, "Host=localhost\r\nPort=" + Convert.ToInt32(port) + "\r\nProtocol=SFTP\r\n");
			log.Info("Wrote manager connection settings to {0}", managerPath);
		}

		private DbConnection Connect()
		{
			DbConnection connection = new SqlCeConnection("Data Source='" + GetDatabasePath() + "';");
			connection.Open();
			return connection;
		}

		private static void AddParameter(DbCommand command, string name, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value;
			command.Parameters.Add(parameter);
		}
	}
}
