using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using ProtocolHandling;

namespace FtpServer.Sessions
{
	/// <summary>
	/// Implicit FTPS: TLS with the site's certificate from the first byte, then the FTP session.
	/// </summary>
	internal class FtpsImplicitSession : FtpSession
	{
		private static Logger log = Logger.GetLogger("FtpsImplicitSession");

		internal FtpsImplicitSession(Site site, ProtocolHandler handler, Socket socket, bool alwaysAllowed, ILogTag tag)
			: base(site, handler, socket, alwaysAllowed, tag)
		{
		}

		protected override bool BeforeGreeting()
		{
			try
			{
				controlStream = AuthenticateTls(controlStream);
			}
			catch (System.Exception ex)
			{
				log.Info("TLS handshake with {0} failed: {1}", GetRemoteEndPoint(), ex.Message);
				return false;
			}
			secured = true;
			return true;
		}
	}
}
