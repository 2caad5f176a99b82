namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>Size notifications an adapter may offer for a file (FileSystemAdapter.GetSizeWatcher).</summary>
	public interface ISizeWatcher
	{
	}
}
