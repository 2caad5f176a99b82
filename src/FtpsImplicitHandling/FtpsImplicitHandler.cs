using System.Net.Sockets;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Core;
using FtpServer.Sessions;
using ProtocolHandling;

namespace FtpsImplicitHandling {
	/// <summary>
	/// FTPSImplicitProtocol interpretor used to interpret the native ftp protocol.
	/// </summary>
	internal class FtpsImplicitHandler : ProtocolHandler {
		public FtpsImplicitHandler(int port) : base(ProtocolHandler.FtpsImplicitName, port) {
		}

        	
		/// <summary>
		/// Create a new session.
		/// </summary>
		/// <param name="site">The site which this interpretor is associated with.</param>
		public override ConnectionHandler CreateSession(Site site, Socket socket, 
								bool alwaysAllowed, ILogTag log) {
		
			site.GetSiteMonitor().Increment(MonitorCounter.Connections,
												  MonitorProtocol.FTPSImplicit);			
			
			return new FtpsImplicitSession(site,
										  (ProtocolHandler)MemberwiseClone(),
										  socket,
										  alwaysAllowed,
										  log);
		}
		
		/// <summary>
		/// Getter which returns the MonitorProtocol enumerator for the 
		/// specific interpretor.
		/// </summary>
		public override MonitorProtocol GetProtocol() {
			return MonitorProtocol.FTPSImplicit;
		}
	}
}
