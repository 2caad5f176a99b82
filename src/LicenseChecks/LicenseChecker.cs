using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;

using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Util.License;
using Licensing.Activation;

namespace LicenseChecks
{
	/// <summary>
	/// The bootstrapper's licence checks: they read the activation key that the config database holds
	/// for this machine's server row and check it with the server's own reader (ServerRow.GetActivationKey).
	/// </summary>
	class LicenseChecker
	{
		private static EnterpriseDT.Util.Debug.Logger checkLog = EnterpriseDT.Util.Debug.Logger.GetLogger("LicenseChecker");

		/// <summary>
		/// The folder that holds the config database: the application sub-directory of the ApplicationData path.
		/// </summary>
		protected static string GetConfigPath()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Constants.APPDATA_SUB_DIR.Replace('\\', Path.DirectorySeparatorChar));
		}

		/// <summary>
		/// True when the database holds a valid trial key for this machine; when logResult is set,
		/// the reason is logged.
		/// </summary>
		protected static bool HasValidTrialLicense(string databasePath, bool logResult)
		{
			ActivationKeyReader key = ReadActivationKey(databasePath);
			bool valid = key != null && key.IsValid() && key.IsTrial();
			if (logResult)
			{
				if (valid)
					checkLog.Info("Valid trial licence, expires {0:yyyy-MM-dd}", key.ExpiryDate);
				else
					checkLog.Error("No valid trial licence: {0}", key == null ? "No activation key" : (key.GetErrorMessage() ?? "Not a trial key"));
			}
			return valid;
		}

		/// <summary>
		/// True when the database holds a valid production key for this machine. edition becomes the
		/// edition of the key, or else the edition the database was installed with.
		/// </summary>
		protected static bool CheckProductionLicense(string databasePath, ref Edition edition)
		{
			if (!File.Exists(databasePath))
				return false;
			using (DbConnection connection = new SqlCeConnection("Data Source='" + databasePath + "';"))
			{
				connection.Open();
				using (DbCommand command = connection.CreateCommand())
				{
					command.CommandText = "SELECT Edition FROM Version";
					object installed = command.ExecuteScalar();
					if (installed != null && installed != DBNull.Value)
						edition = (Edition)Convert.ToInt32(installed);
				}
			}
			ActivationKeyReader key = ReadActivationKey(databasePath);
			if (key == null || !key.IsValid() || key.IsTrial())
				return false;
			edition = key.Edition;
			return true;
		}

		/// <summary>
		/// Reads the activation key of this machine's server row (picked as ConfigStore.FindServerRow does:
		/// LatestMachineID, then MachineName, then 'localhost', then the first row), or null when there is none.
		/// </summary>
		private static ActivationKeyReader ReadActivationKey(string databasePath)
		{
			if (!File.Exists(databasePath))
				return null;
			string machineID = MachineIdentity.MachineSid.GetMachineSid();
			string activationKey = null;
			using (DbConnection connection = new SqlCeConnection("Data Source='" + databasePath + "';"))
			{
				connection.Open();
				using (DbCommand command = connection.CreateCommand())
				{
					command.CommandText = "SELECT ActivationKey FROM Server ORDER BY CASE WHEN LatestMachineID=@MachineID THEN 0 WHEN MachineName=@MachineName THEN 1 WHEN MachineName='localhost' THEN 2 ELSE 3 END";
					AddParameter(command, "@MachineID", machineID);
					AddParameter(command, "@MachineName", Environment.MachineName);
					using (DbDataReader reader = command.ExecuteReader())
					{
						if (reader.Read() && !reader.IsDBNull(0))
							activationKey = reader.GetString(0);
					}
				}
			}
			if (activationKey == null)
				return null;
			ConfigDataSet.ServerRow serverRow = new ConfigDataSet.ServerDataTable().NewServerRow();
			serverRow.ActivationKey = activationKey;
			return serverRow.GetActivationKey(machineID);
		}

		private static void AddParameter(DbCommand command, string name, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}
	}
}
