using System.Net.Sockets;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Core;
using FtpServer.Sessions;
using ProtocolHandling;

namespace SshHandling {
	/// <summary>
	/// SSH interpretor used to interpret the native SSH2 protocol.
	/// </summary>
	internal class SshHandler : ProtocolHandler {
		public SshHandler(int port) : base(ProtocolHandler.SftpName, port) {
		}

					
		/// <summary>
		/// Create a new session.
		/// </summary>
		/// <param name="site">The site which this interpretor is 
		/// associated with.</param>
		public override ConnectionHandler CreateSession(Site site, Socket socket, 
								bool alwaysAllowed, ILogTag log) {
			
			site.GetSiteMonitor().Increment(MonitorCounter.Connections,
												  MonitorProtocol.SSH);
			
			return new SshSession(site,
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
			return MonitorProtocol.SSH;
		}
	}
}
