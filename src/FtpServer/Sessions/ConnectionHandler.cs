using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Util.Debug;
using FtpMessages;
using FtpServer.Security;
using Listening;
using ProtocolHandling;
using SessionLogging;
using UserSessions;
using EnterpriseDT.Mentalis.Security.Certificates;
using SslProtocols = System.Security.Authentication.SslProtocols;

namespace FtpServer.Sessions
{
	/// <summary>
	/// Implements the common attributes of a connection handler.
	/// </summary>
	internal abstract class ConnectionHandler
	{
		public abstract string GetProtocolName();
		internal abstract void Open();
		internal abstract void Close();
		internal abstract bool IsOpen();
		internal abstract void Initialize();

		protected Site site;							// the site
		private ProtocolListener listener;				// the listener that accepted the connection
		private BaseFtpSession session;					// session data
		private ProtocolHandler protocolHandler;		// the protocol handler
		protected IPEndPoint localEndPoint;			// the socket's local endpoint
		protected IPEndPoint remoteEndPoint;			// the sockets remote endpoint
		private DateTime created;						// when the session started
		private bool closing;							// is the connection closing?
		private bool alwaysAllowed;						// was the IP filter's action AllowAlways?
		private SessionLogTag logTag;					// the log tag

		/// <summary>
		/// Creates the connection handler.
		/// </summary>
		/// <param name="site">The site.</param>
		/// <param name="handler">the protocol handler</param>
		internal ConnectionHandler(Site site, ProtocolHandler handler, bool alwaysAllowed, ILogTag tag)
		{
			created = DateTime.Now;
			this.site = site;
			protocolHandler = handler;
			this.alwaysAllowed = alwaysAllowed;
			logTag = (SessionLogTag)tag;
		}

		/// <returns></returns>
		internal ProtocolHandler GetProtocolHandler()
		{
			return protocolHandler;
		}

		/// <returns></returns>
		internal ProtocolListener GetListener()
		{
			return listener;
		}

		/// <param name="value"></param>
		internal void SetListener(ProtocolListener value)
		{
			listener = value;
		}

		internal IPEndPoint GetLocalEndPoint()
		{
			return localEndPoint;
		}

		internal IPEndPoint GetRemoteEndPoint()
		{
			return remoteEndPoint;
		}
	
		internal Site Site
		{
			get { return listener.Site; }
		}

		internal BaseFtpSession Session
		{
			get { return session; }
			set 
			{ 
				session = value;
				logTag.Session = value;
			}
		}

		internal SessionLogTag GetLogTag()
		{
			return logTag;
		}

		internal FtpMessageCatalog GetMessageCatalog()
		{
			return this.site.Server.GetMessageStore();
		}

		public DateTime GetCreated()
		{
			return created;
		}

		public bool IsClosing()
		{
			return closing;
		}

		public void SetClosing(bool value)
		{
			closing = value;
		}

		public bool IsAlwaysAllowed()
		{
			return alwaysAllowed;
		}

		/// <summary>The site's row, read live.</summary>
		internal ConfigDataSet.SiteRow GetSiteRow()
		{
			return site.Server.GetConfig().Site.FindBySiteID(site.SiteID);
		}

		/// <summary>The licence rule: while the server is restricted, only the machine's own addresses are served.</summary>
		internal bool IsRefusedWhileRestricted()
		{
			return site.Server.ServerIsRestricted
				&& !LocalAddress.IsAddressLocal(remoteEndPoint.Address, site.Server.GetConfig().MachineIPAddresses);
		}

		/// <summary>TLS as the server, with the certificate of the protocol's settings and the site's allowed
		/// protocols; verifyClient requires a client certificate.</summary>
		protected SslStream AuthenticateTls(Stream inner, SecureSiteConfiguration settings, bool verifyClient)
		{
			StoredCertificate certificate = settings.GetServerCertificate();
			if (certificate == null)
				throw new IOException("No server certificate");
			SslStream ssl = new SslStream(inner, false, delegate(object sender, X509Certificate client, X509Chain chain, SslPolicyErrors errors)
			{
				return !verifyClient || client != null;
			});
			ssl.AuthenticateAsServer(certificate.Certificate, verifyClient, (SslProtocols)site.GetAllowedSslProtocols(), false);
			return ssl;
		}

		/// <summary>
		/// Indicate that this session is ended and remove it.
		/// </summary>
		internal virtual void ResetSession()
		{
			Session = null;
		}

		/// <summary>
		/// Get a debug string.
		/// </summary>
		public override string ToString()
		{
			return String.Format("{0} on {1} from {2}", GetProtocolName(), GetLocalEndPoint(), GetRemoteEndPoint());
		}
	}
}
