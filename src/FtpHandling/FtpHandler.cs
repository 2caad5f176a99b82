using System.Net.Sockets;
using EnterpriseDT.Util.Debug;

using EnterpriseDT.Net.FtpServer.Core;
using FtpServer.Sessions;
using ProtocolHandling;

namespace FtpHandling {
	/// <summary>
	/// FTPProtocol interpretor used to interpret the native ftp protocol.
	/// </summary>
	internal class FtpHandler : ProtocolHandler {
		public FtpHandler(int port) : base(ProtocolHandler.FtpName, port) {
		}

		/// <summary>
		/// Switch the protocol name between FTP and FTPS.
		/// </summary>
		/// <param name="secure">True if FTPS Active.</param>
		public void SetSecureMode(bool secure) {
			if (secure) {
				this.Name = ProtocolHandler.FtpsName;
			} else {
				this.Name = ProtocolHandler.FtpName;
			}
		}
		
		/// <summary>
		/// Create a new session.
		/// </summary>
		/// <param name="site">The site which this interpretor is associated with.</param>
		public override ConnectionHandler CreateSession(Site site, Socket socket, 
								bool alwaysAllowed, ILogTag log) {
			
			site.GetSiteMonitor().Increment(MonitorCounter.Connections,
												  MonitorProtocol.FTP);	
			return new FtpSession(site,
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
			return MonitorProtocol.FTP;
		}
	}
}
