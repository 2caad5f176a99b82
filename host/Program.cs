using System;
using System.Threading;
using Bootstrap;
using EnterpriseDT.Net.FtpServer.Core;
using Mono.Unix;
using Mono.Unix.Native;

namespace Host
{
	/// <summary>
	/// Console host: starts the server on the config database given as the first argument (default: the one
	/// the bootstrapper installs) and stops it on Ctrl+C or SIGTERM.
	/// </summary>
	class Program : LicenseChecks.LicenseChecker
	{
		static void Main(string[] args)
		{
			log4net.Config.XmlConfigurator.Configure();
			string configPath = args.Length > 0 ? args[0] : new ConfigInstaller(GetConfigPath()).GetDatabasePath();
			Server server = new Server(configPath);
			server.Start();
			Thread signalThread = new Thread(delegate()
			{
				UnixSignal.WaitAny(new UnixSignal[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
				server.Stop();
			});
			signalThread.IsBackground = true;
			signalThread.Start();
			server.Join("Press Ctrl+C to stop the server.");
		}
	}
}
