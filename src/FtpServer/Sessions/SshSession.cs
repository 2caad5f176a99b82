using System.Net.Sockets;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using ProtocolHandling;

namespace FtpServer.Sessions
{
	/// <summary>
	/// SFTP/SCP/SSH connection. Until the SFTP/SCP/SSH protocol is written it is a placeholder session.
	/// </summary>
	internal class SshSession : PlaceholderSession
	{
		internal SshSession(Site site, ProtocolHandler handler, Socket socket, bool secure, ILogTag tag)
			: base(site, handler, socket, secure, tag, "SFTP/SCP/SSH")
		{
		}
	}
}
