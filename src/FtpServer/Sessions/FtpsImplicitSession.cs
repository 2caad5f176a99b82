using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using ProtocolHandling;

namespace FtpServer.Sessions
{
	/// <summary>
	/// Implicit FTPS connection. Until the Implicit FTPS protocol is written it is a placeholder session.
	/// </summary>
	internal class FtpsImplicitSession : PlaceholderSession
	{
		internal FtpsImplicitSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag)
			: base(site, handler, socket, secure, tag, "Implicit FTPS")
		{
		}
	}
}
