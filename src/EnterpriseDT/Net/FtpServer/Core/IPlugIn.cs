namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;

	/// <summary>
	/// A plug-in that the server loads and initializes.
	/// </summary>
	public interface IPlugIn : IDisposable
	{
		void Initialize(IPlugInInfo info);
	}
}
