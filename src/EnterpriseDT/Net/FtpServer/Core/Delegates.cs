namespace EnterpriseDT.Net.FtpServer.Core
{
	public delegate void PlugInUpdateEventHandler(object sender, PlugInUpdateEventArgs e);

	public delegate void SessionClosedEventHandler(object sender, SessionClosedEventArgs e);
}
