using System;
using System.Data;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Mentalis.Security.Ssl;
using EnterpriseDT.Net.FtpServer.Config;

using App.Listeners;
using AutoBan;
using FileSystemNodes;
using FtpConfig;
using FtpHandling;
using FtpIpFilterPlugins;
using FtpServer.Sessions;
using FtpsImplicitHandling;
using HttpHandling;
using HttpsHandling;
using IpFilterPlugin;
using Listening;
using ProtocolHandling;
using RateLimiting;
using Services;
using SiteMonitoring;
using SshHandling;
using Statistics;
using UserAccounts;
using UserManagement;
using UserSessions;

namespace EnterpriseDT.Net.FtpServer.Core
{
	#region Site class
	/// <summary>
	/// Holds details of an FTP site
	/// </summary>
	public class Site : IObjectProvider
	{
		#region Instance fields

		private static Logger logger =
			Logger.GetLogger("Site");

		protected ConfigDataSet.SiteRow siteRow;
		private Guid siteID;

		private Server server;
		private ListenerManager protocolListeners;
		private ServerConfiguration.SiteSettings siteSettings;
		private FtpSettings ftpSettings;
		private WebProtocols.WebProtocolSettings webProtocolSettings;
		private ProtocolFlags.SftpSettings sftpProtocolSettings;
		private IpFilterManager ipFilterManager;
		private AutoBanManager autoBanner;
		private SiteMonitor siteMonitor;
		private SiteLogTag logTag;
		private SiteSessions.SiteSession siteWorker;
		private SiteStatistics statistics;
		private bool isRunning = true;

		// Used by the API framework to avoid overloading the server
		private SortedList<string, CallRateLimiter> perMethodCallMonitors = new SortedList<string, CallRateLimiter>();
		private DateTime lastPerMethodMonitorPurge = DateTime.Now;

		private Dictionary<string, UserAccountBase> userCache =
		    new Dictionary<string, UserAccountBase>();

		#endregion

		#region Constructor

		/// <summary>
		/// Creates a new instance of the class
		/// </summary>
		/// <param name="siteRow">The row from the configuration data set representing this
		/// server</param>
		internal Site(ConfigDataSet.SiteRow siteRow, Server server)
		{
			this.siteRow = siteRow;
			siteID = siteRow.SiteID;
			this.server = server;

			this.logTag = new SiteLogTag(this);

			this.siteSettings =
				new ServerConfiguration.SiteSettings(server.GetConfig(), siteRow);

			// Create managers first
			this.ftpSettings =
				new FtpSettings(siteRow);
			
			this.webProtocolSettings =
				new WebProtocols.WebProtocolSettings(siteRow);
			
			this.sftpProtocolSettings =
				new ProtocolFlags.SftpSettings(siteRow);
			
			this.ipFilterManager =
				new IpFilterManager(server.GetConfig(), siteRow, server.PlugInManager,this);

			this.autoBanner =
				new AutoBanManager(server.GetConfig(), siteRow);
			this.autoBanner.AddBanHandler(new AutoBanEventHandler(HandleAutoBan));

			this.siteMonitor =
				new SiteMonitor(siteRow.SiteID);
			server.ServerMonitor.AddMonitor(siteMonitor);

			this.siteWorker =
				new SiteSessions.SiteSession(this);

			this.statistics =
				new SiteStatistics();

			// Create protocol listeners
			this.protocolListeners =
				new ListenerManager();
		}

		private void HandleAutoBan(IPAddress address)
		{
		    this.server.GetFirewall().BanIP(this.Name, address);
		}

		#endregion

	    #region Internal members

		/// <summary>
		/// Resets the site worker and detaches the site monitor from the server monitor.
		/// </summary>
		internal void DetachMonitor()
		{
			siteWorker.ResetState();
			this.server.ServerMonitor.RemoveMonitor(siteMonitor);
		}

		#region Internal properties

        internal Dictionary<string, UserAccountBase> GetUserCache()
		{
            return this.userCache;
		}

		/// <summary>
		/// Retrieve the configured minimum SSL version.
		/// </summary>
		internal SecureProtocol MinimumSSLVersion
		{
			get
			{
				return (SecureProtocol) siteRow.MinimumSSLVersion;
			}
		}

		/// <summary>
		/// Retrieves an or-ed list of matching or higher versions of SSL protocols to the minimum supported secure
		/// protocol.
		/// </summary>
		/// <returns></returns>
		internal SecureProtocol GetAllowedSslProtocols()
		{
			SecureProtocol supported = SecureProtocol.None;

			SecureProtocol[] protocols = (SecureProtocol[]) Enum.GetValues(typeof (SecureProtocol));

			foreach (SecureProtocol protocol in protocols)
			{
				if (protocol >= MinimumSSLVersion)
				{
					supported |= protocol;
				}
			}

			return supported;
		}

		/// <summary>
		/// Indicates if this site is the system site
		/// </summary>
		internal bool IsSystemSite()
		{
			return siteRow.System;
		}

		/// <summary>
		/// Indicates wether this site is deleted or pending deletion.
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return (siteRow.RowState == DataRowState.Deleted || siteRow.RowState == DataRowState.Detached);
			}
		}

		#endregion

        internal SiteStatistics GetStatistics()
        {
            return this.statistics;
        }

		/// <summary>
		/// The unique ID of this site
		/// </summary>
		internal Guid SiteID
		{
			get
			{
				return siteID;
			}
		}

		internal SiteMonitor GetSiteMonitor()
		{
			return siteMonitor;
		}

		/// <summary>
		/// Gets the IP filter.
		/// </summary>
		/// <value>The IP filter.</value>
		internal IFtpIpFilterPlugin IPFilter
		{
			get
			{
				return this.ipFilterManager;
			}
		}

		/// <summary>
		/// Gets the IP filter manager.
		/// </summary>
		/// <value>The IP filter manager.</value>
		internal IpFilterManager IPFilterManager
		{
			get
			{
				return this.ipFilterManager;
			}
		}

		/// <summary>
		/// Manages auto-baning of users
		/// </summary>
		/// <value>The auto banner.</value>
		internal AutoBanManager AutoBanner
		{
			get
			{
				return autoBanner;
			}
		}

		/// <summary>
		/// The unique name of this site
		/// </summary>
		internal String Name
		{
			get
			{
				return siteRow.Name;
			}
		}

		/// <summary>
		/// The server that represents this virtual server
		/// </summary>
		/// <value></value>
		internal Server Server
		{
			get
			{
				return server;
			}
		}

		/// <summary>
		/// A set of configuration properties for this site
		/// </summary>
		internal ServerConfiguration.SiteSettings Configuration
		{
			get
			{
				return siteSettings;
			}
		}

		/// <summary>
		/// Retrieves the FTP settings for this site
		/// </summary>
		internal FtpSettings GetFtpSettings()
		{
			return ftpSettings;
		}

		/// <summary>
		/// Retrieves the SFTP settings for this site
		/// </summary>
		internal ProtocolFlags.SftpSettings GetSftpSettings()
		{
			return sftpProtocolSettings;
		}

		/// <summary>
		/// Retrieves the WebProtocol settings for this site
		/// </summary>
		internal WebProtocols.WebProtocolSettings GetHttpSettings()
		{
			return webProtocolSettings;
		}

		/// <summary>
		/// Retrieves the site worker for this site
		/// </summary>
		internal SiteSessions.SiteSession GetSiteWorker()
		{
			return siteWorker;
		}

		/// <summary>
		/// Retrieves the file system provider of the server
		/// </summary>
		internal VirtualFileSystemProvider GetFileSystemProvider()
		{
			return server.GetFileSystemProvider();
		}

		/// <summary>
		/// The user manager for this server
		/// </summary>
		/// <value></value>
		internal UserManager UserManager
		{
			get
			{
				return server.UserManager;
			}
		}

		/// <summary>
		/// Gets the set of interfaces that ftp and ftps listen on
		/// </summary>
		internal IPAddress[] FTPInterfaces
		{
			get
			{
				string[] ftpInterfaces = siteRow.FTPInterfaces;
				if (ftpInterfaces == null)
				{
					return null;
				}
				else
				{
					return StringArrayToIPAddresses(ftpInterfaces);
				}
			}
		}

		/// <summary>
		/// Gets the set of interfaces that sftp listens on
		/// </summary>
		internal IPAddress[] SFTPInterfaces
		{
			get
			{
				string[] sftpInterfaces = siteRow.SFTPInterfaces;
				if (sftpInterfaces == null)
				{
					return null;
				}
				else
				{
					return StringArrayToIPAddresses(sftpInterfaces);
				}
			}
		}

		/// <summary>
		/// Gets the set of interfaces that http and https listen on
		/// </summary>
		internal IPAddress[] HTTPInterfaces
		{
			get
			{
				string[] httpInterfaces = siteRow.HTTPInterfaces;
				if (httpInterfaces == null)
				{
					return null;
				}
				else
				{
					return StringArrayToIPAddresses(httpInterfaces);
				}
			}
		}

		/// <summary>
		/// Get the number of connections on listeners whose protocol is neither HTTP nor HTTPS
		/// </summary>
		internal int CountNonHttpConnections()
		{
			int count = 0;
			foreach (ProtocolListener protocolListener in protocolListeners)
			{
				if((protocolListener.GetHandler().Name != ProtocolHandler.HttpName &&
					protocolListener.GetHandler().Name != ProtocolHandler.HttpsName))
				{
					count += protocolListener.ConnectionCount();
				}
			}
			return count;
		}

		/// <summary>
		/// Get the number of connections on listeners whose protocol is HTTP or HTTPS
		/// </summary>
		internal int CountHttpConnections()
		{
			int count = 0;
			foreach (ProtocolListener protocolListener in protocolListeners)
			{
				if (protocolListener.GetHandler().Name == ProtocolHandler.HttpName ||
					protocolListener.GetHandler().Name == ProtocolHandler.HttpsName)
				{
					count += protocolListener.ConnectionCount();
				}
			}
			return count;
		}

		/// <summary>
		/// Get the number of connections on all listeners of this site
		/// </summary>
		internal int GetTotalNumConnections()
		{
			return protocolListeners.CountConnections();
		}

		/// <summary>
		/// The session log tag for this site
		/// </summary>
		internal SiteLogTag GetSiteLogTag()
		{
			return logTag;
		}

		/// <summary>
		/// Gets a value indicating whether the specified port is listening.
		/// </summary>
		/// <param name="portNumber">The port number.</param>
		/// <returns>
		///     <c>true</c> if port is listening otherwise, <c>false</c>.
		/// </returns>
		public bool IsPortListening(int portNumber)
		{
			foreach (ProtocolListener l in this.protocolListeners)
			{
				if (l.GetPort() == portNumber && l.IsListening())
				{
					return true;
				}
			}
			return false;
		}

        public bool IsTestMode
        {
            get { return this.ipFilterManager.GetLocalAccessRestricted(); }
            set { this.ipFilterManager.SetLocalAccessRestricted(value); }
        }

		public FileSystem.UserPermissions Permissions
		{
			get { return siteSettings.Permissions; }
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Retrieves a hash of the protocol listeners to their states.
		/// </summary>
		/// <returns>The protocol listener states.</returns>
		internal Dictionary<ProtocolListener, ProtocolStatus> GetProtocolStatuses()
		{
			return this.protocolListeners.GetStatuses();
		}

		/// <summary>
        /// Retrieves the node of the home directory referenced
        /// by DefaultHomeDirID of this site.
		/// </summary>
        /// <param name="session"></param>
        /// <returns>The home directory node</returns>
		internal FileSystemNode GetHomeDirectory(ISession session)
		{
		    return server.GetFileSystemProvider().GetNode(session, siteRow.DefaultHomeDirID);
		}

		/// <summary>
		/// Starts the site's listeners as determined by the server
		/// information as stored in the ConfigDataSet instance.
		/// </summary>
		internal void Start()
		{
			StopListeners(false);
			isRunning = true;
			UpdateListeners();

			if (protocolListeners.GetListenerCount() > 0)
			{
				logger.Info("Site started {0} (SiteID={1})", Name, SiteID);
			}
			else
			{
				logger.Warn("All protocols are disabled on site {0}", null, Name);
			}
		}

		/// <summary>
		/// Refreshes the listeners of this site.
		/// </summary>
		internal void Refresh()
		{
			UpdateListeners();
		}

		/// <summary>
		/// Add/update/remove the appropriate ProtocolListener objects as determined
		/// by the current Site info. 
		/// If the site is running, the protocol listeners are started straight away.
		/// </summary>
		public void UpdateListeners()
		{
			logger.Info("UpdateListeners() called for site " + Name);
			if (!Configuration.Enabled && !IsSystemSite())
			{
				logger.Info("Site {0} disabled", Name);
				Stop();
				return;
			}

			bool isStandardEdition = server.GetConfig().ConfigEdition >= EnterpriseDT.Util.License.Edition.Standard;
			bool professionalFeaturesAvailable =
				server.GetConfig().ConfigEdition >= EnterpriseDT.Util.License.Edition.Professional;

			bool scpEnabled = (GetSftpSettings().SCPEnabled && professionalFeaturesAvailable);
			bool sshTerminalEnabled = (GetSftpSettings().SSHTerminalEnabled && professionalFeaturesAvailable);

			List<string> systemInterfaces = new List<string>(this.server.GetConfig().MachineServerRow.IPAddressArray);

			// Configure FTP
			UpdateProtocolListener(
				typeof(FtpHandler),
				GetFtpSettings().FTPEnabled || 
				GetFtpSettings().FTPSEnabled,
				GetFtpSettings().GetFtpPort(),
				FTPInterfaces,
				systemInterfaces,
				"FTP/FTPS");

			// Configure SFTP
			UpdateProtocolListener(
				typeof(SshHandler),
				(GetSftpSettings().SFTPEnabled || scpEnabled || sshTerminalEnabled) && (isStandardEdition || IsSystemSite()),
				siteRow.PortSFTP,
				SFTPInterfaces,
				systemInterfaces,
				"SFTP/SCP/SSH");

			// Configure FTPS Implicit
			UpdateProtocolListener(
				typeof(FtpsImplicitHandler),
				GetFtpSettings().FTPSImplicitEnabled,
				GetFtpSettings().GetFtpsImplicitPort(),
				FTPInterfaces,
				systemInterfaces,
				"FTPS-implicit");

			// Configure HTTP
			UpdateProtocolListener(
				typeof(HttpHandler),
				GetHttpSettings().HTTPEnabled && professionalFeaturesAvailable,
				GetHttpSettings().GetHttpPort(),
				HTTPInterfaces,
				systemInterfaces,
				"HTTP");

			// Configure HTTPS
			UpdateProtocolListener(
				typeof(HttpsHandler),
				GetHttpSettings().HTTPSEnabled && professionalFeaturesAvailable,
				GetHttpSettings().GetHttpsPort(),
				HTTPInterfaces,
				systemInterfaces,
				"HTTPS");

			if (protocolListeners.GetListenerCount() > 0 && isRunning)
			{
				protocolListeners.StartAll();
			}
		}

		private void UpdateProtocolListener(
			Type protocol,
			bool enabled,
			int portNumber,
			IPAddress[] ipAddresses,
			List<String> systemInterfaces,
			string protocolDescription)
		{
			if (ipAddresses == null)
			{
				ipAddresses = new IPAddress[] { IPAddress.Any };
			}
			else if (IsSystemSite())
			{
				ipAddresses = EnsureAtLeastOneLocalAddress(ipAddresses, systemInterfaces, protocolDescription);
			}

			ProtocolListener listener = GetProtocolListener(protocol);
			if (enabled)
			{
				if (listener == null)
				{
					logger.Debug("No existing listener found for {0} - creating", protocolDescription);

					// Create and start a new protocol server
					ConstructorInfo ctor = protocol.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(int) }, null);
					ProtocolHandler handler = (ProtocolHandler) ctor.Invoke(new object[] { portNumber });
					protocolListeners.AddListener(new ProtocolListener(this, handler, ipAddresses));
				}
				else if (MatchesProtocolListener(listener, portNumber, ipAddresses, protocolDescription))
				{
					// Configuration hasn't changed
					// Close the listeners on bound addresses that are neither
					// IPAddress.Any nor one of the system interfaces
					foreach (IPAddress ipAddress in listener.GetBoundAddresses())
					{
						if (!ipAddress.Equals(IPAddress.Any) &&
							!systemInterfaces.Contains(ipAddress.ToString())
							)
						{
							listener.CloseListener(ipAddress);
						}
					}
				}
				else
				{
					// Update port number or interface info
					if (listener.IsListening())
					{
						listener.Close();
					}
					listener.SetPort(portNumber);
					listener.SetInterfaces(ipAddresses);
				}
			}
			else
			{
				if (listener != null)
				{
					// Shut down and unregister protocol server
					if (listener.IsListening())
					{
						listener.Close();
					}
					protocolListeners.RemoveListener(listener);
				}
				else
				{
					logger.Info("{0} not available on site {1}", protocolDescription, Name);
				}
			}
		}

		private IPAddress[] EnsureAtLeastOneLocalAddress(
			IPAddress[] addresses,
			List<string> systemInterfaces,
			string protocolDescription)
		{
			bool found = false;
			List<IPAddress> checkedAddresses = new List<IPAddress>();
			foreach (IPAddress address in addresses)
			{
				checkedAddresses.Add(address);
				if (systemInterfaces.Contains(address.ToString()) ||
					address.Equals(IPAddress.Any))
				{
					found = true;
					break;
				}
			}
			if (!found)
			{
				checkedAddresses.Add(IPAddress.Loopback);
				addresses = checkedAddresses.ToArray();
				logger.Info("Adding loopback address to system site's interfaces for {0}", protocolDescription);
			}
			return addresses;
		}

		private ProtocolListener GetProtocolListener(Type handlerType)
		{
			foreach (ProtocolListener listener in protocolListeners)
			{
				if (handlerType.IsInstanceOfType(
					listener.GetHandler()))
				{
					return listener;
				}
			}
			return null;
		}

		private bool MatchesProtocolListener(
			ProtocolListener protocolListener,
			int portNumber,
			IPAddress[] ipAddresses,
			string protocolDescription)
		{
			logger.Debug("Checking if protocol listener matches for site {0} and protocol {1}", Name, protocolDescription);

			if (protocolListener.GetPort() != portNumber)
			{
				logger.Debug("Port number changed for site {0} and protocol {1}", Name, protocolDescription);
				return false;
			}

			if (!CheckInterfacesMatch(protocolListener.GetInterfaces(), ipAddresses))
			{
				logger.Debug("Configured interfaces changed for site {0} and protocol {1}", Name, protocolDescription);
				return false;
			}
			if (!CheckInterfacesMatch(protocolListener.GetBoundAddresses().ToArray(), ipAddresses))
			{
				logger.Debug("Listening interfaces changed for site {0} and protocol {1}", Name, protocolDescription);
				return false;
			}

			return true;
		}

		private bool CheckInterfacesMatch(IPAddress[] a, IPAddress[] b)
		{
			if(a == null && b == null)
			{
				return true;
			}

			if( a == null || b == null)
			{
				return false;
			}
			if (a.Length != b.Length)
			{
				return false;
			}
			foreach( IPAddress aAd in a)
			{
				bool found = false;
				foreach( IPAddress bAd in b)
				{
					if(aAd.Equals(bAd))
					{
						found = true;
						break;
					}
				}
				if(!found)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Stops all the listeners of the site
		/// </summary>
		internal void Stop()
		{
			StopListeners(true);
		}

		/// <summary>
		/// Stops all the listeners of the site
		/// </summary>
		/// <param name="isForced">if true, the banned addresses of the site are also removed</param>
		internal void StopListeners(bool isForced)
		{
			isRunning = false;
			protocolListeners.StopAll();
			protocolListeners.RemoveAll();
			if (isForced == true)
			{
				server.GetFirewall().RemoveBannedAddressesForSite(Name);
			}
			logger.Info("Site {0} stopped", Name);
		}


		/// <summary>
		/// Close all sessions on this site whose connection is not already closing
		/// </summary>
		internal void CloseInactiveSessions()
		{
			foreach (BaseFtpSession session in GetActiveSessions())
			{
				if (!session.GetConnection().IsClosing())
				{
					session.Close();
				}
			}
		}

		/// <summary>
		/// Returns an array of all of the connections with a session on this site.
		/// </summary>
		/// <returns></returns>
		internal ConnectionHandler[] GetActiveConnections()
		{
			List<ConnectionHandler> connections = new List<ConnectionHandler>();

			foreach (ProtocolListener listener in protocolListeners)
			{
				foreach (ConnectionHandler connection in listener.GetConnections())
				{
					if (connection.Session != null)
					{
						connections.Add(connection);
					}
				}
			}
			return connections.ToArray();
		}

		/// <summary>
		/// Returns an array of all of the FTP sessions on this site.
		/// </summary>
		/// <returns></returns>
		internal BaseFtpSession[] GetActiveSessions()
		{
			List<BaseFtpSession> sessions = new List<BaseFtpSession>();

			foreach (ProtocolListener listener in protocolListeners)
			{
				foreach (ConnectionHandler connection in listener.GetConnections())
				{
					if (connection.Session != null)
					{
						sessions.Add(connection.Session);
					}
				}
			}
			return sessions.ToArray();
		}

		/// <summary>
		/// Closes the connection for the specifed FTP session id.
		/// </summary>
		/// <param name="sessionID">The FTP session id whose connection should be closed.</param>
		internal void CloseSession(int sessionID)
		{
			ConnectionHandler connectionToClose = null;
			foreach (ProtocolListener listener in protocolListeners)
			{
				foreach (ConnectionHandler connection in listener.GetConnections())
				{
					if (connection.Session != null && connection.Session.GetId() == sessionID)
					{
						connectionToClose = connection;
						break;
					}
				}
			}
			if (connectionToClose != null)
			{
				connectionToClose.Close();
			}
		}

		/// <summary>
		/// Returns the number of sessions whose user matches the specified value
		/// </summary>
		/// <param name="username">The value whose count should be returned</param>
		internal int CountUserSessions(string username)
		{
			int count = 0;
			foreach (ProtocolListener listener in protocolListeners)
			{
				foreach (ConnectionHandler connection in listener.GetConnections())
				{
					if (connection.Session != null && connection.Session.User != null
						&& connection.Session.User.UserName == username)
					{
						count++;
					}
				}
			}
			return count;
		}

		private static IPAddress[] StringArrayToIPAddresses(string[] sa)
		{
			List<IPAddress> addrs = new List<IPAddress>();
			IPAddress addr;
			foreach (string s in sa)
			{
				if (!string.IsNullOrEmpty(s))
				{
					if (IPAddress.TryParse(s, out addr))
					{
						addrs.Add(addr);
					}
					else
					{
						logger.Log(Level.ERROR, "Invalid IP address for interface: {0}", s);
					}
				}
			}
			if (addrs.Count == 0)
			{
				return null;
			}
			else
			{
				return addrs.ToArray();
			}
		}

		#endregion

		#region Object methods

		/// <summary>
		/// Ensures methods calls from any object are properly throttled
		/// </summary>
		/// <param name="methodID">An identifier for the method to be called.</param>
		/// <param name="maxCallsPerMinute">The rate of calls per minute</param>
		
		public void ThrottleAPICall(string methodID, int maxCallsPerMinute)
		{
			if (maxCallsPerMinute <= 0)
			{
				return;
			}
			CallRateLimiter monitor;

			Monitor.Enter(this.perMethodCallMonitors);
			try
			{
				if (!this.perMethodCallMonitors.TryGetValue(methodID, out monitor))
				{
				    monitor = perMethodCallMonitors[methodID] = new CallRateLimiter(maxCallsPerMinute);
				}
				else if (monitor.GetMaxCallsPerMinute() != maxCallsPerMinute)
				{
					monitor.SetMaxCallsPerMinute(maxCallsPerMinute);
				}
			}
			finally
			{
				Monitor.Exit(this.perMethodCallMonitors);
			}

			monitor.ThrottleAPICall();

			// Purge the monitors every so often to prevent the dictionary of monitors increasing forever
			// over the lifetime of the server.
			TimeSpan elapsed = DateTime.Now - this.lastPerMethodMonitorPurge;
			if (elapsed.TotalMinutes > 5)
			{
				Monitor.Enter(this.perMethodCallMonitors);
				try
				{
					List<string> outOfDateMonitors = new List<string>();

					// Find which methods have had no calls within the last minute and purge them
					foreach (string monitorID in this.perMethodCallMonitors.Keys)
					{
						elapsed = DateTime.Now - this.perMethodCallMonitors[monitorID].GetLastAPICallTime();
						if (elapsed.TotalMinutes > 1)
						{
							outOfDateMonitors.Add(monitorID);
						}
					}

					// Now purge them
					foreach (string monitorID in outOfDateMonitors)
					{
						this.perMethodCallMonitors.Remove(monitorID);
					}
					this.lastPerMethodMonitorPurge = DateTime.Now;
				}
				finally
				{
					Monitor.Exit(this.perMethodCallMonitors);
				}
			}
		}

		/// <summary>
		/// Returns a string that represents this object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Gets the log tag for this object
		/// </summary>
		/// <returns></returns>
		public string GetLogTag()
		{
			return Name;
		}
		#endregion

		#region IObjectProvider Members

		/// <summary>
		/// Gets an object by name
		/// </summary>
		/// <param name="name">The name of the object to return</param>
		/// <returns>An object</returns>
		public object GetObject(string name)
		{
			switch (name)
			{
				case "site" :
					return this;
				default :
					return server.GetObject(name);
			}
		}
		#endregion
	}
	#endregion
}
