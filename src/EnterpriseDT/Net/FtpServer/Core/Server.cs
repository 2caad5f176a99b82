using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Threading;

using Microsoft.Win32;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Util;
using EnterpriseDT.Net.FtpServer;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Net.Ftp;
using ServerConfig;
using Services;
using FtpMessages;
using UserManagement;
using PlugInManagement;
using IpFilterResolver;
using ProcessIdentity;
using ServerMonitoring;
using Licensing.Activation;
using SecretCodec;
using Scheduling;
using Triggers;
using Email;
using Clustering;
using ClusterClient;
using ClusterErrors;
using ServerErrors;

namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Represents the server.
	/// </summary>
	public class Server : IObjectProvider
	{
		static Logger logger = Logger.GetLogger( "Server" );
		ILogTag logTag = new LogTag( "Server" );		

		private static ManualResetEvent stopEvent = new ManualResetEvent( false );

		private TimeoutScheduler timeoutThread;
		private ServerMonitor serverMonitor;
		private NameResolver ipFilterNameResolver;

		private PlugInManager plugInManager;
		private TriggerManager triggerManager;
		private EmailProcessor emailProcessor;
		private VirtualFileSystemProvider fileSystemProvider;

		private List<Site> sites = new List<Site>();
		private FtpMessageCatalog messageStore;
		private ClusterManager clusterManager;
		private Firewall firewall = new Firewall();

		private UserManager userManager;

		private WindowsIdentity launchUserIdentity;
		private object tempDirectoryLock = new object();

		private ConfigStore configStore;
		
		private bool serverStarted;
		private bool startCompleted;
		
		private TimeoutScheduler networkChangeTask;

		/// <summary>
		/// Loads a configuration from the specified path and enables the 
		/// server.
		/// </summary>
		/// <param name="configPath">The path to the configuration file.</param>
		public Server(string configPath) : this( configPath, null ) {}

		/// <summary>
		/// Loads a configuration from the specified path and enables the 
		/// server.
		/// </summary>
		/// <param name="configPath">The path to the configuration file.</param>
		/// <param name="machineID">The machine identifier to use in the 
		/// configuration file.</param>
		public Server(string configPath, string machineID)
		{
			try
			{
				Logger.SetTag( logTag );

				AppDomain.CurrentDomain.UnhandledException += 
					new UnhandledExceptionEventHandler( OnApplicationException );

				configPath = Path.Combine( Directory.GetCurrentDirectory(), configPath );
				if ( !File.Exists( configPath ) )
				{
					throw new FileNotFoundException( configPath );
				}

				logger.Info( "Loading configuration from " + configPath );
				configStore = new ConfigStore( configPath, machineID, machineID == null ? GetDeactivated() : false );
			}
			finally
			{
				Logger.ClearTag();
			}
		}

		internal void OnApplicationException(
			object sender, UnhandledExceptionEventArgs e )
		{
			try
			{
				Logger.SetTag( logTag );
				
				logger.Error( "Unhandled exception in server",
					(Exception)e.ExceptionObject );
			}
			finally
			{
				Logger.ClearTag();
			}
		}

		/// <summary>
		/// Starts the server
		/// </summary>
		public void Start()
		{
			Start( true );
		}

		/// <summary>
		/// Starts the server
		/// </summary>
		/// <param name="startListeners"><c>true</c> to start listeners.</param>
		public void Start( bool startListeners )
		{
			try
			{
				Logger.SetTag( logTag );

				ConfigDataSet.ServerRow machineServerRow;

				// Find out who are
				//
				GetConfig().ClearServerMessages();
				machineServerRow = GetConfig().MachineServerRow;
				logger.Info( "Starting server {0} (ID={1})",
					machineServerRow.Name, machineServerRow.ServerID );

				// Check versions
				//
				string configVersion = String.Format( "{0}.{1}.{2}",
					GetConfig().VersionMajor,
					GetConfig().VersionMiddle,
					GetConfig().VersionMinor );
				logger.Info( "Config version = {0}", configVersion );

				String serverVersion = GetType().Assembly.GetName().Version.ToString();
				serverVersion = serverVersion.Substring( 0, serverVersion.LastIndexOf( "." ) );
				logger.Info( "Software version = {0}", serverVersion );

				if ( serverVersion != configVersion )
				{
					throw new ConfigException(
						"The version of the configuration file, {0}, does not " +
						"match the version of the server software, {1}.",
						configVersion, serverVersion );
				}

				// Find out who is running this thing
				//
				logger.Info( ".NET framework (CLR) version = " + Environment.Version );
				logger.Info( "Windows version = " + Environment.OSVersion.VersionString );
				Int32 workerThreadsMax = 0, completionPortThreadsMax = 0;
				ThreadPool.GetMaxThreads( out workerThreadsMax, out completionPortThreadsMax );
				logger.Info( "Using maximum " + workerThreadsMax + " worker threads, " +
					completionPortThreadsMax + " completion port threads" );
				Logger.MaxThreadTags = 2 * ( workerThreadsMax + completionPortThreadsMax );
				ThreadPool.GetMinThreads( out workerThreadsMax, out completionPortThreadsMax );
				logger.Info( "Using minimum " + workerThreadsMax + " worker threads, " +
					completionPortThreadsMax + " completion port threads" );
				launchUserIdentity = WindowsIdentity.GetCurrent();
				if ( logger.InfoEnabled && launchUserIdentity != null )
				{
					logger.Info( "Running as '" + launchUserIdentity.Name + "'" );
				}

				// Check license
				logger.Debug( "Checking license" );
				bool licenseBad = false;
				try
				{
					ActivationKeyReader license = machineServerRow.GetActivationKey(
						GetConfig().MachineID );
					
					if ( license == null )
					{
						logger.Warn( "No license found - running in Developer Mode" );
					}
					else if ( license.IsValid() )
					{
						logger.Info( "{0}{1} {2} license found for owner {3}",
							GetDeactivated() ? "Deactivated " : "",
							license.Edition, license.IsTrial() ? "trial" : "production",
							license.GetOwnerName() );
						
						if ( license.Edition < GetConfig().ConfigEdition )
						{
							string message = String.Format(
								"The server was not started because the installed license " + 
								"is for a lower edition.  {0} features have been enabled, " +
								"but the installed license is only for the {1} edition.",
								GetConfig().ConfigEdition, license.Edition );
							logger.Warn( "License edition, {0}, is less than config edition, {1}.",
								license.Edition, GetConfig().ConfigEdition );
							logger.Error( message );
							licenseBad = true;
							
							// add server message
							GetConfig().AddServerMessage( message );
						}
					}
					else 
					{
						logger.Warn( "No valid license found - running in Developer Mode.  License message: {0}", license.GetErrorMessage() );
					}
				}
				catch ( Exception e )
				{
					logger.Error( "Error while reading license", e );
				}

				// Create message-store
				logger.Debug( "Creating message-store" );
				messageStore = new FtpMessageCatalog( this );

				// Init process user
				logger.Debug( "Initializing process user" );
				ProcessUser.EnsureInstance();

				// Create server-monitor
				logger.Debug( "Creating server-monitor" );
				serverMonitor = new ServerMonitor( logTag );

				// Create DNS resolver
				logger.Debug( "Creating IP-filter name-resolver" );
				ipFilterNameResolver = new NameResolver( GetConfig() );
				ipFilterNameResolver.Start();

				// Create plug-in manager
				logger.Debug( "Creating plug-in manager" );
				plugInManager = new PlugInManager( this, GetConfig(), logTag );

				// Create email processor
				logger.Debug( "Creating email processor" );
				emailProcessor = new EmailProcessor( logTag );

				// Create trigger processor
				logger.Debug( "Creating trigger manager" );
				triggerManager = new TriggerManager( plugInManager, this );

				// Create file-system
				logger.Debug( "Creating virtual file-system" );
				fileSystemProvider = new VirtualFileSystemProvider( plugInManager, configStore );

				// Create cuser manager
				logger.Debug( "Creating user-manager" );
				userManager = new UserManager( this );

				// Start server monitor
				logger.Debug( "Starting server monitor" );
				serverMonitor.Start();

				// Start timeout thread
				logger.Debug( "Starting timeout thread" );
				timeoutThread = new TimeoutScheduler( logTag );
				timeoutThread.StartThread();

				// network change task
				logger.Debug( "Starting network change thread" );
				networkChangeTask = new TimeoutScheduler( logTag );

				// Start sites
				//
				foreach ( ConfigDataSet.ServerSiteRow serverSiteRow
					in machineServerRow.GetServerSiteRows() )
				{
					try
					{
						StartSite( serverSiteRow.SiteRow, licenseBad, startListeners );
					}
					catch ( Exception e )
					{
						logger.Error( "Error while starting site", e );
					}
				}
				
				if ( sites.Count == 0 )
				{
					 logger.Error( "No sites started." );
				}
				else
				{
					logger.Info( "Started sites: " + CommaSeparatedList.ToString( sites ) );
				}

				// Start cluster-manager
				logger.Debug( "Starting cluster-manager" );
				clusterManager = new ClusterManager( configStore, GetConfig(), triggerManager, logTag );
				clusterManager.InitializeFiles();
				if ( GetConfig().ConfigEdition >= EnterpriseDT.Util.License.Edition.Enterprise )
				{
					if ( GetConfig().Server.Count > 1 )
					{
						if ( GetConfig().MachineServerRow.IsPrimary )
						{
							clusterManager.StartClusterTimer( null, 10000 );
						}
						else if ( !startCompleted && GetConfig().MachineServerRow.SyncEnabled
							&& GetConfig().PrimaryServerRow != null )
						{
							if ( GetConfig().PrimaryServerRow != null )
							{
								AsyncRunner.RunBackground( new Runner( RequestSyncThreadMethod ) );
							}
							else
							{
								logger.Info( "No primary is defined." );
							}
						}
					}
					else
					{
						logger.Debug( "Not in cluster" );
					}
				}

				// Start trigger manager
				triggerManager.StartTimer();

				// Running!
				serverStarted = true;

				logger.Info( "Server running: {0} - {1}",
					machineServerRow.Name, CommaSeparatedList.ToString<Site>( sites, ", " ) );

				NetworkChange.NetworkAddressChanged +=
					new NetworkAddressChangedEventHandler( OnNetworkAddressChanged );
			}
			finally
			{
				Logger.ClearTag();
			}
			startCompleted = true;
		}

		/// <summary>
		/// Sets the global logging level based on the 
		/// machine's ConfigMachine objects.
		/// </summary>
		/// <remarks>
		/// The inheriting class must explicitly call this 
		/// method when it starts, as well as any time that 
		/// it wants to update the logging level dynamically.
		/// </remarks>
		public static void SetLoggingLevel( ConfigDataSet.ServerRow serverRow )
		{
			try
			{
				string logLevelString = serverRow.LogLevel;
				Logger.CurrentLevel = Level.GetLevel( LogLevelHelper.GetLogLevel( logLevelString ) );
				logger.Info( "Logging level set to " + Logger.CurrentLevel );
			}
			catch ( Exception e )
			{
				logger.Error( e );
			}
		}

		void OnNetworkAddressChanged( object sender, EventArgs e )
		{
			try
			{
				Logger.SetTag( logTag );

				logger.Debug( "Network address change notification - updating in {0}s", 10 );

				if ( !networkChangeTask.IsStarted() )
				{
					networkChangeTask.StartThread();
				}

				networkChangeTask.RemoveTasks( "" );
				networkChangeTask.AddTask( 10000, "", new Runner( ProcessAddressChange ) );
			}
			catch ( Exception exc )
			{
				logger.Error( "Error while queuing processing of address-change", exc );
			}
			finally
			{
				Logger.ClearTag();
			}
		}

		void RequestSyncThreadMethod()
		{
			ILogTag logTag = new LogTag( "Cluster" );
			Logger.SetTag( logTag );
			try
			{
				logger.Debug( "Requesting sync from primary in {0}s", 10 );
				Thread.Sleep( 10000 );
				RequestSyncFromPrimary( logTag );
			}
			catch ( Exception e )
			{
				logger.Error( "Unable to request update", e );
			}
			finally
			{
				Logger.ClearTag();
			}
		}

		void RequestSyncFromPrimary( 
			ILogTag logTag )
		{
			ConfigDataSet.ServerRow primaryServerRow =
				GetConfig().PrimaryServerRow;
			if ( primaryServerRow == null )
			{
				throw new GeneralException( "No primary found" );
			}
			SecureFTPConnection ftp = new SecureFTPConnection();
			ftp.LogTag = logTag;
			ftp.ReadXml( StringCipher.DecryptString( primaryServerRow.ConnectionInfo ) );
			ftp.Timeout = 20000;
			bool requestSucceeded = false;
			List< String > attemptedServers = new List< String >();
			int delay = GetConfig().MachineServerRow.SyncPeriod;
			while ( !requestSucceeded && serverStarted )
			{
				if ( attemptedServers.Contains( ftp.ServerAddress ) )
				{
					logger.Debug( "Will resend request in {0}s", delay / 1000 );
					if ( stopEvent.WaitOne( delay, false ) )
					{
						return;
					}
					delay = Math.Min( 3600000, delay * 2 );
				}
				try
				{
					logger.Debug( "Requesting sync from primary.  Connecting..." );
					ftp.Connect();
					ExtendedFTPClient client = new ExtendedFTPClient( ftp );
					logger.Debug( "Connected.  Sending request" );
					client.RequestSynchronization( GetConfig().MachineServerRow.ServerID );
					logger.Debug( "Request sent successfully" );
					requestSucceeded = true;
				}
				catch ( WrongServerException se )
				{
					logger.Error( "Server which was primary at last sync is no longer primary." );
					if ( GetConfig().PrimaryServerRow != null )
					{
						logger.Info( "Clearing primary flag for {0}", GetConfig().PrimaryServerRow.Name );
						GetConfig().PrimaryServerRow.IsPrimary = false;
						this.ConfigStore.SaveWithOptions( true, true, true );
					}
					if ( !String.IsNullOrEmpty( se.ConnectionInfo ) )
					{
						try
						{
							ftp.ReadXml( StringCipher.DecryptString( se.ConnectionInfo ) );
							logger.Info( "Remote host indicated that {0} is the new primary.  Contacting...", ftp.ServerAddress );
						}
						catch ( Exception e )
						{
							logger.Error( "Could not decrypt connection-info sent from remote server.", e );
						}
					}
					else
					{
						throw new GeneralException( "No primary found." );
					}
				}
				catch ( Exception e )
				{
					logger.Error( "Error while requesting synchronization from primary", e );
				}
				finally
				{
					try
					{
						ftp.Close( true );
					}
					catch
					{
					}
					if ( !attemptedServers.Contains( ftp.ServerAddress ) )
					{
						attemptedServers.Add( ftp.ServerAddress );
					}
				}
			}
		}

		private Site StartSite(
			ConfigDataSet.SiteRow siteRow,
			bool licenseBad,
			bool startListeners )
		{
			lock ( sites )
			{
				logger.Debug( "Found site: {0}", siteRow.Name );

				// check if site is disabled 
				if ( !siteRow.Enabled && !siteRow.System )
				{
					logger.Info( "Site, {0}, is disabled", siteRow.Name );
					return null;
				}

				// Check if site is disabled on this machine
				ConfigDataSet.ServerSiteRow serverSiteRow = siteRow[GetConfig().ServerID];
				if ( !serverSiteRow.Enabled && !siteRow.System )
				{
					logger.Info( "Site, {0}, is disabled on server, {1}", siteRow.Name, serverSiteRow.ServerRow.Name );
					return null;
				}

				logger.Debug( "Creating site: {0}", siteRow.Name );
				Site site = new Site( siteRow, this );

				if ( licenseBad && !site.IsSystemSite() )
				{
					logger.Info( "Not starting site: {0}", siteRow.Name );
					return null;
				}

				if ( startListeners )
				{
					logger.Info( "Starting site: {0}", siteRow.Name );
					try
					{
						site.Start();
					}
					catch ( Exception e )
					{
						logger.Error( "Error while starting site {0}", e, site.Name );
					}
				}

				sites.Add( site );
				if ( !site.IsSystemSite() )
				{
					GetTriggerManager().RegisterSite( site.Name );
				}
				return site;
			}
		}

		public void RemoveSite( Guid siteID )
		{
			lock ( sites )
			{
				Site site = sites.Find( delegate( Site s )
				{
					return s.SiteID == siteID;
				} );
				if ( site == null )
				{
					return;
				}
				site.Stop();
				site.DetachMonitor();
				sites.Remove( site );
			}
		}

		public void AddNewSites( ConfigDataSet config, bool startListenersOfNewSites )
		{
			ConfigDataSet.ServerRow machineServerRow = config.MachineServerRow;
			ActivationKeyReader license = machineServerRow.GetActivationKey( GetConfig().MachineID );
			bool licenseBad = license != null && license.Edition < config.ConfigEdition;

			lock ( sites )
			{				
				foreach ( ConfigDataSet.ServerSiteRow serverSiteRow in machineServerRow.GetServerSiteRows() )
				{
					if ( !serverSiteRow.Enabled )
					{
						continue;
					}
					Site site = sites.Find( delegate( Site s )
					{
						return s.SiteID == serverSiteRow.SiteID;
					} );
					if ( site == null )
					{
						StartSite( serverSiteRow.SiteRow, licenseBad, startListenersOfNewSites );
					}
				}
			}
		}

		/// <summary>
		/// Stops the server
		/// </summary>
		public void Stop()
		{
			try
			{
				Logger.SetTag( logTag );

				logger.Info( "Stopping server" );
			
				// Stop trigger manager
				triggerManager.StopTimer();

				// Stop sites
				lock ( sites )
				{
					foreach ( Site site in sites )
					{
						site.CloseInactiveSessions();
						site.Stop();
						site.DetachMonitor();
					}
					sites.Clear();
				}

				// Stop timeout thread
				timeoutThread.StopThread();	

				// Kill IP-filter name-resolver
				ipFilterNameResolver.StopThread();

				// Kill server-monitor
				serverMonitor.StopThread();

				// Kill cluster manager
				clusterManager.EndTimers();

				if ( networkChangeTask.IsStarted() )
				{
					networkChangeTask.StopThread();
					networkChangeTask.WaitForExit();
					networkChangeTask = null;
				}

				// kill email processor
				emailProcessor.Dispose();
				emailProcessor = null;

				// kill trigger manager
				triggerManager.Dispose();
				triggerManager = null;

				// kill plugin manager
				plugInManager.Dispose();
				plugInManager = null;

				// Kill timeout thread
				timeoutThread.WaitForExit();	
				timeoutThread = null;

				// Kill IP-filter name-resolver
				ipFilterNameResolver.WaitForExit();
				ipFilterNameResolver = null;

				// Kill server-monitor
				serverMonitor.WaitForExit();
				serverMonitor = null;

				// Kill cluster manager
				clusterManager.JoinStoppedThread();
				clusterManager = null;

				NetworkChange.NetworkAddressChanged -=
					new NetworkAddressChangedEventHandler( OnNetworkAddressChanged );

				// kill this as the very last thing so that the main thread
				// resumes
				stopEvent.Set();
			}
			finally
			{
				Logger.ClearTag();
			}
		}

		/// <summary>
		/// Wait for the server to stop
		/// </summary>
		/// <param name="consoleMessage">A message to be written to 
		/// the console, or <c>null</c> for no message.</param>
		public void Join( string consoleMessage )
		{
			try
			{
				Logger.SetTag( logTag );

				logger.Info( "Waiting for server to stop." );
				if ( consoleMessage != null )
				{
					Console.Out.WriteLine( consoleMessage );
				}
				stopEvent.WaitOne();
				logger.Info( "Server stopped." );
			}
			finally
			{
				Logger.ClearTag();
			}
		}

		internal bool ServerIsRestricted
		{
			get
			{
				ServerMode mode = GetServerMode();
				return mode == ServerMode.RestrictedMode
					|| mode == ServerMode.DeveloperMode;
			}
		}

		internal ServerMode GetServerMode()
		{
			try
			{
				// Check license
				ActivationKeyReader license = GetConfig().MachineServerRow.GetActivationKey(
					GetConfig().MachineID );

				if ( license != null )
				{
					if ( license.IsValid() )
					{
						return ( license.IsTrial() || ( GetDeactivated()
							&& license.Edition > EnterpriseDT.Util.License.Edition.Standard ) )
							? ServerMode.TrialMode : ServerMode.FullMode;
					}
					else
					{
						return license.IsTrial() ? ServerMode.RestrictedMode : ServerMode.DeveloperMode;
					}
				}
				else
				{
					return ServerMode.RestrictedMode;
				}
			}
			catch ( Exception e )
			{
				logger.Error( "License error: ", e );
				return ServerMode.RestrictedMode;
			}
		}

		internal bool GetDeactivated()
		{
			try
			{
				using ( RegistryKey key = Registry.LocalMachine.OpenSubKey(
					@"SOFTWARE\Enterprise Distributed Technologies\CompleteFTP" ) )
				{
					if ( key != null )
					{
						Object val = key.GetValue( "ConfigPath" );
						if ( val != null )
						{
							return true;
						}
					}
				} 
			}
			catch ( Exception )
			{
				logger.Error( "Error while checking for deactivation" );
			}
			return false;
		}
		internal void SetDeactivated( bool value )
		{
			if ( !value )
			{
				logger.Error( "Can't clear deactivation" );
				return;
			}
			try
			{
				using ( RegistryKey key = Registry.LocalMachine.CreateSubKey(
					@"SOFTWARE\Enterprise Distributed Technologies\CompleteFTP" ) )
				{
					key.SetValue( "ConfigPath", ConfigStore.GetConfigPath() );
				}
			}
			catch ( Exception )
			{
				logger.Error( "Error while deregistering" );
			}
		}

		internal ConfigDataSet GetConfig()
		{
			return configStore.GetDataSet();
		}

		internal ConfigStore ConfigStore
		{
			get { return this.configStore; }
		}

		internal TimeoutScheduler GetTimeoutThread()
		{
			return timeoutThread;
		}

		internal Firewall GetFirewall()
		{
			return firewall;
		}

		internal ClusterManager GetClusterManager()
		{
			return clusterManager;
		}

		internal VirtualFileSystemProvider GetFileSystemProvider()
		{
			return fileSystemProvider;
		}

		internal FtpMessageCatalog GetMessageStore()
		{
			return messageStore;
		}

		internal UserManager UserManager
		{
			get { return userManager; }
		}

		internal PlugInManager PlugInManager
		{
			get { return plugInManager; }
		}

		internal TriggerManager GetTriggerManager()
		{
			return triggerManager;
		}

		internal EmailProcessor EmailProcessor
		{
			get { return emailProcessor; }
		}

		internal NameResolver IPFilterNameResolver
		{
			get { return ipFilterNameResolver; }
		}

		internal ServerMonitor ServerMonitor
		{
			get { return serverMonitor; }
		}

		internal List<Site> GetSites()
		{
			return sites;
		}

		internal int GetTotalNumConnections()
		{
			int numConnections = 0;
			lock ( sites )
			{
				foreach ( Site site in sites )
				{
					numConnections += site.GetTotalNumConnections();
				}
			}
			return numConnections;
		}

		internal ILogTag GetLogTag()
		{
			return logTag;
		}

		internal void SetLogTag(ILogTag value)
		{
			logTag = value;
		}

		/// <summary>
		/// Gets the name of the server
		/// </summary>
		public static String ServerName
		{
			get { return "CompleteFTP"; }
		}

		/// <summary>
		/// Gets the name of this machine
		/// </summary>
		public String Name
		{
			get { return GetConfig().MachineServerRow.Name; }
		}

		/// <summary>
		/// Gets the version of the server software.
		/// </summary>
		public static String ServerVersion
		{
			get
			{
				Version version = typeof( Server ).Assembly.GetName().Version;
				return String.Format( "{0}.{1}.{2}", version.Major, version.Minor, version.Build );
			}
		}

		internal Site GetSite( Guid siteID )
		{
			foreach( Site site in sites )
			{
				if ( site.SiteID == siteID )
				{
					return site;
				}
			}
			throw new IndexOutOfRangeException( "No such site: " + siteID );
		}

		/// <summary>
		/// Gets the status of each of the server's 
		/// sites and their respective protocols.
		/// </summary>
		/// <returns>the status of each of the server's 
		/// sites and their respective protocols.</returns>
		public SiteStatus[] GetSiteStatuses()
		{
			List<SiteStatus> statuses = new List<SiteStatus>();
			lock ( sites )
			{
				foreach ( Site site in sites )
				{
					List<ProtocolStatus> protocolStatuses = new List<ProtocolStatus>();
					protocolStatuses.AddRange( site.GetProtocolStatuses().Values );
					statuses.Add( new SiteStatus( site.SiteID, protocolStatuses.ToArray() ) );
				}
			}
			return statuses.ToArray();
		}

		/// <summary>
		/// Gets an object which was requested by name
		/// </summary>
		/// <param name="name">The name of the object</param>
		/// <returns>The object, or <c>null</c> if no object with that 
		/// name was found.</returns>
		public object GetObject( String name )
		{
			switch( name.ToLower() )
			{
				case "server":
					return this;
				case "filesystem":
					return fileSystemProvider;
				case "resolver":
					return ipFilterNameResolver;
			}
			return null;
		}

		/// <summary>
		/// Gets the identity of the user who launched the process
		/// </summary>
		public WindowsIdentity LaunchUserIdentity
		{
			get { return launchUserIdentity; }
		}

		/// <summary>
		/// Creates a temporary file for the current user within the server's
		/// AllUsers\Application Data directory.
		/// </summary>
		/// <param name="pattern">A pattern, containing <tt>{0}</tt>, to use in
		/// creating the filename, which will be substituted with an increasing
		/// identifier, i.e. <tt>Temp file {0}.tmp</tt></param>
		/// <returns>A new file.</returns>
		/// <exception cref="ServerErrorException">If an error occurs while
		/// creating the file.</exception>
		public FileStream CreateTempFile( string pattern )
		{
			// the name is chosen and the file created under one lock
			lock ( tempDirectoryLock )
			{
				string filename = GetTempFilePath( pattern );
				try
				{
					return File.Create( filename );
				}
				catch ( Exception e )
				{
					throw new ServerErrorException( e,
						"Could not create temporary file {0}", filename );
				}
			}
		}

		/// <summary>
		/// Gets the path of a temporary file for the current user within the
		/// server's AllUsers\Application Data directory.
		/// </summary>
		/// <param name="pattern">A pattern, containing <tt>{0}</tt>, to use in
		/// creating the filename, which will be substituted with an increasing
		/// identifier, i.e. <tt>Temp file {0}.tmp</tt></param>
		/// <returns>The path of a temporary file.</returns>
		/// <exception cref="ServerErrorException">If an error occurs while
		/// creating the file.</exception>
		public string GetTempFilePath( string pattern )
		{
			lock ( tempDirectoryLock )
			{
				if ( !pattern.Contains( "{0}" ) )
				{
					throw new ArgumentException( "pattern must contain marker, {0}" );
				}

				// First, get machine-level application data folder
				string machineAppDataFolder = Environment.GetFolderPath(
					Environment.SpecialFolder.CommonApplicationData );
				string mainTempFolder = Path.Combine( machineAppDataFolder,
					@"Enterprise Distributed Technologies\Complete FTP" );
				string tempFolder = Path.Combine( mainTempFolder, "Temp" );

				// Create Temp sub-dir if needed
				try
				{
					if ( !Directory.Exists( tempFolder ) )
					{
						Directory.CreateDirectory( tempFolder );
					}
				}
				catch ( Exception e )
				{
					throw new ServerErrorException( e, "Could not create temporary directory {0}",
						tempFolder );
				}

				// Find first available file in directory
				int id = 1;
				string filename = "";
				try
				{
					do
					{
						filename = Path.Combine( tempFolder, String.Format( pattern, id++ ) );
					}
					while ( File.Exists( filename ) );
					return filename;
				}
				catch ( Exception e )
				{
					throw new ServerErrorException( e, "Could not create temporary file {0}",
						filename );
				}
			}
		}

		/// <summary>
		/// Gets whether a port is being listened to by any site.
		/// </summary>
		/// <param name="portNumber">The the port number to check.</param>
		/// <returns>whether a port is being listened to by any site.</returns>
		public bool IsPortListening( int portNumber )
		{
			lock ( sites )
			{
				foreach ( Site site in sites )
				{
					if ( site.IsPortListening( portNumber ) )
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Gets a <see cref="String"/> that summarizes this
		/// object.
		/// </summary>
		/// <returns>A <see cref="String"/>.</returns>
		public override string ToString()
		{
			return GetConfig().MachineServerRow.Name;
		}

		void ProcessAddressChange()
		{
			try
			{
				Logger.SetTag( logTag );

				lock ( sites )
				{
					logger.Info( "Updating interfaces after network-change" );
					lock ( GetConfig() )
					{
						List< string > localAddresses = GetConfig().UpdateLocalIPAddresses();
						if ( logger.InfoEnabled )
						{
							logger.Info( "Local IP addresses: {0}", CommaSeparatedList.ToString<string>( localAddresses ) );
						}

						if ( GetConfig().HasChanges() )
						{
							ConfigStore.SaveWithOptions( false, true, true );
						}
					}

					foreach ( Site site in sites )
					{
						site.UpdateListeners();
					}
				}
			}
			catch ( Exception e )
			{
				logger.Error( "Error while processing address-change", e );
			}
			finally
			{
				Logger.ClearTag();
			}
		}
	}

	/// <summary>
	/// Captures the "mode" that the server is running in
	/// </summary>
	public enum ServerMode
	{
		TrialMode,
		RestrictedMode,
		FullMode,
		DeveloperMode
	}
}
