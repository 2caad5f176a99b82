using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using FtpServer.Protocols;
using FtpServer.Sessions;

namespace ProtocolHandling {
	/// <summary>
	/// Base class for a protocol interpretor which will interpret a stream and act on the 
	/// site by way of a command controller.	
	/// </summary>
	internal abstract class ProtocolHandler {
		static internal string HttpName;
		static internal string FtpName;
		static internal string FtpsName;
		static internal string HttpsName;
		static internal string FtpsImplicitName;
		static internal string SftpName;
		
		/// <summary>
		/// The port which this protocol runs on.
		/// </summary>
		private int port;
		/// <summary>
		/// The name of the protocol.		
		/// </summary>
		private string protName;
		
		static ProtocolHandler() {
			HttpName = ProtocolNames.HttpName;
			FtpName = ProtocolNames.FtpName;
			FtpsName = ProtocolNames.FtpsName;
			HttpsName = ProtocolNames.HttpsName;
			FtpsImplicitName = ProtocolNames.FtpsImplicitName;
			SftpName = ProtocolNames.SftpName;
		}
		
		/// <summary>
		/// Create a new interpretor.
		/// </summary>
		/// <param name="name">The name of the protocol.</param>
		/// <param name="port">The port which this protocol 
		/// runs on.</param>
		protected ProtocolHandler(string name, int port) {
			this.protName = name;
			this.port = port;
		}
		
		/// <summary>
		/// Getter for the port that this protocol is defined for.
		/// </summary>
		public int GetPort() {
			return port;
		}
		
		/// <summary>
		/// Getter and Setter for the Name for this protocol.
		/// </summary>
		public string Name	{
			get {
				return protName;
			}
			protected set {
				protName = value;
			}
		}
		
		/// <summary>
		/// Create a new session which will act on the given socket.
		/// </summary>
		/// <param name="site">The site which this session will 
		/// monitor.</param>
		/// <param name="socket">The socket to interpret.</param>
		/// <param name="alwaysAllowed">True if the IP filter's action for the client
		/// was AllowAlways.</param>
		/// <param name="log">Logger in which to write debug info</param>
		/// <returns>The new session.</returns>
		public abstract ConnectionHandler CreateSession(Site site, Socket socket, 
											bool alwaysAllowed, ILogTag log);
		
		/// <summary>
		/// Getter which returns the MonitorProtocol enumerator for the 
		/// specific interpretor.
		/// </summary>
		public abstract MonitorProtocol GetProtocol();
		
		/// <summary>
		/// Custom Equals used to determine equality between 
		/// ProtocolHandler objects.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>True if they are the same</returns>
		public override bool Equals(object obj) {
			if(obj == null || this.GetType() != obj.GetType()) {
				return false;
			}
			return protName == ((ProtocolHandler)obj).protName && port == ((ProtocolHandler)obj).port;
		}
		
		/// <summary>
		/// Hash code built from the name and the port.
		/// </summary>
		/// <returns>The hash code</returns>
		public override int GetHashCode() {
			return (protName + port).GetHashCode();
		}
		
		/// <summary>
		/// The string representation of this class
		/// </summary>
		/// <returns>The name of the Protocol.</returns>
		public override string ToString() {
			return Name;
		}
	}
}
