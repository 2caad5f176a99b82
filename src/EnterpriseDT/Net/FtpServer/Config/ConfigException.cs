using System;
using EnterpriseDT.Net.FtpServer.Core;

namespace EnterpriseDT.Net.FtpServer.Config
{
	/// <summary>
	/// Thrown when the configuration can't be read, saved or applied.
	/// </summary>
	[Serializable]
	public class ConfigException : ServerException
	{
		public ConfigException(string messageFormat, params object[] messageArgs) : base(messageFormat, messageArgs) {}
		public ConfigException(Exception innerException, string messageFormat, params object[] messageArgs) : base(innerException, messageFormat, messageArgs) {}
	}
}
