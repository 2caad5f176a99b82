namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Protocols that the site monitor counts under; Any sums them all.
	/// </summary>
	public enum MonitorProtocol
	{
		FTP,
		FTPSImplicit,
		HTTP,
		SSH,
		COUNT,
		Any = -1
	}

	/// <summary>
	/// Counters that the site monitor keeps per protocol.
	/// </summary>
	public enum MonitorCounter
	{
		Connections,
		Logins,
		FilesDownloaded,
		FilesUploaded,
		BytesDownloaded,
		BytesUploaded,
		FilterBlocks,
		COUNT
	}

	/// <summary>
	/// Unit of a monitored value.
	/// </summary>
	public enum MonitorUnit
	{
		None,
		Bytes
	}
}
