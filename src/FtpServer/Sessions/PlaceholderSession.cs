using System.Net;
using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using ProtocolHandling;

namespace FtpServer.Sessions
{
	/// <summary>
	/// A connection of a protocol that is not written yet: it holds only the ConnectionHandler members,
	/// and Open logs that the protocol is not available and closes the connection.
	/// </summary>
	internal abstract class PlaceholderSession : ConnectionHandler
	{
		private static Logger log = Logger.GetLogger("PlaceholderSession");
		private Socket socket;
		private string protocol;
		private bool open;

		protected PlaceholderSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag, string protocol)
			: base(site, handler, secure, tag)
		{
			this.socket = socket;
			this.protocol = protocol;
		}

		public override string GetProtocolName()
		{
			return GetConnectionInfo().Name;
		}

		internal override void Initialize()
		{
			localEndPoint = (IPEndPoint)socket.LocalEndPoint;
			remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
		}

		internal override void Open()
		{
			open = true;
			log.Info("{0}: {1} is not available yet - closing the connection", this, protocol);
			Close();
		}

		internal override void Close()
		{
			if (IsClosing())
				return;
			SetClosing(true);
			open = false;
			try
			{
				socket.Close();
			}
			catch (SocketException)
			{
			}
			if (GetSiteContext() != null)
				GetSiteContext().ConnectionClosed(this);
		}

		internal override bool IsOpen()
		{
			return open;
		}
	}
}
