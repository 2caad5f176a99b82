using System.Net;
using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using FtpServer.Sessions;
using ProtocolHandling;

namespace FtpServer.Sessions
{
	/// <summary>
	/// SFTP/SCP/SSH connection. Until the SFTP/SCP/SSH protocol is written it holds only its constructor and the
	/// ConnectionHandler members: Open logs that the protocol is not available and closes the connection.
	/// </summary>
	internal class SshSession : ConnectionHandler
	{
		private static Logger log = Logger.GetLogger("SshSession");
		private Socket socket;
		private bool open;

		internal SshSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag)
			: base(site, handler, secure, tag)
		{
			this.socket = socket;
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
			log.Info("{0}: SFTP/SCP/SSH is not available yet - closing the connection", this);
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
