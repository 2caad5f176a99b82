/*
 * Signature of the handlers that are notified when a session closes.
 */
namespace EnterpriseDT.Net.FtpServer.Core
{
	public delegate void SessionClosedEventHandler(object sender, SessionClosedEventArgs e);
}
