using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using ProtocolHandling;

namespace FtpServer.Sessions
{
	/// <summary>
	/// FTP/FTPS connection. Until the FTP/FTPS protocol is written it is a placeholder session.
	/// </summary>
	internal class FtpSession : PlaceholderSession
	{
		internal FtpSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag)
			: base(site, handler, socket, secure, tag, "FTP/FTPS")
		{
		}
	}
}
