using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using FtpServer.Sessions;
using ProtocolHandling;

namespace HttpProtocol
{
	/// <summary>
	/// HTTP(S) connection. Until the HTTP(S) protocol is written it is a placeholder session.
	/// </summary>
	internal class HttpSession : PlaceholderSession
	{
		internal HttpSession(Site site, ProtocolHandler handler, Socket socket, bool isHttps, bool secure, ILogTag tag)
			: base(site, handler, socket, secure, tag, "HTTP(S)")
		{
		}
	}
}
