namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Hands out the server's objects ("server", "site", "filesystem", ...) by name.
	/// </summary>
	public interface IObjectProvider
	{
		object GetObject(string name);
	}
}
