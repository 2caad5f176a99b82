using System.Net.Sockets;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Core;
using FtpServer.Sessions;
using HttpProtocol;
using ProtocolHandling;

namespace HttpHandling {
	/// <summary>
	/// HTTP interpretor used to interpret the native http protocol.
	/// </summary>
	internal class HttpHandler : ProtocolHandler {
		public HttpHandler(int port) : base(ProtocolHandler.HttpName, port) {
		}

					
		/// <summary>
		/// Create a new session.
		/// </summary>
		/// <param name="site">The site which this interpretor is associated with.</param>
		public override ConnectionHandler CreateSession(Site site, 
											Socket socket, bool alwaysAllowed, ILogTag log) {
			
			site.GetSiteMonitor().Increment(MonitorCounter.Connections,
												  MonitorProtocol.HTTP);
			
			return new HttpSession(site,
										  (ProtocolHandler)MemberwiseClone(),
										  socket,
										  false,
										  alwaysAllowed,
										  log);
		}
		
		/// <summary>
		/// Getter which returns the MonitorProtocol enumerator for the 
		/// specific interpretor.
		/// </summary>
		public override MonitorProtocol GetProtocol() {
			return MonitorProtocol.HTTP;
		}
	}
}
