namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using EnterpriseDT.Net.FtpServer.FileSystem;

	/// <summary>
	/// A user's session, as plug-ins and the virtual file system see it.
	/// </summary>
	public interface ISession
	{
		string UserName { get; }
		string DomainName { get; }
		Guid HomeNodeID { get; }
		string ExtHomePath { get; }
		IPEndPoint RemoteEndPoint { get; }
		Guid SiteID { get; }
		Dictionary<string, object> Tags { get; }
		string GetUserRootRelativePath(string path);
		EffectivePermissions GetFilePermissions(Guid siteID, string path);
	}
}
