namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>How a file is opened for writing.</summary>
	public enum VirtualFileMode
	{
		OpenOrCreate
	}
}
