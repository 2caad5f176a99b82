using System.Net;

using EnterpriseDT.Net.FtpServer.Core;
using FtpServer.Sessions;

namespace UserSessions
{
	/// <summary>
	/// The user-level session of one connection (FTP, SSH or HTTP): BaseFtpSession joined to its ConnectionHandler.
	/// </summary>
	internal class UserSession : BaseFtpSession
	{
		internal UserSession(ConnectionHandler connection, Site site, IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
			: base(site, localEndPoint, remoteEndPoint, connection.GetLogTag())
		{
			this.connection = connection;
		}
	}
}
