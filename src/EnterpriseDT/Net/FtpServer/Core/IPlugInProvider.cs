namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Keeps a session's plug-in instances (and their editors) by name.
	/// </summary>
	internal interface IPlugInProvider
	{
		IPlugIn GetPlugIn(string name);
		void AddPlugIn(string name, IPlugIn plugIn);
		IPlugIn GetPlugInEditor(string name);
		void AddPlugInEditor(string name, IPlugIn plugIn);
	}
}
