namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;

	/// <summary>
	/// What the server tells a plug-in when it initializes it.
	/// </summary>
	public interface IPlugInInfo
	{
		IObjectProvider ObjectProvider { get; }
		Guid PlugInIdentifier { get; }
		string PlugInName { get; }
		string PlugInConfiguration { get; }
		string PlugInConfigurationPath { get; }
		bool IsSystemPlugIn { get; }
	}
}
