namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>PlugInType.PlugInTypeID values (PlugInManager.GetPlugInNamesByType). IP filters are 7 (IpFilterManager).</summary>
	internal enum PlugInType
	{
		Authenticator = 2
	}
}
