using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// ServerErrorException is generated whenever the server encounters
	/// an internal error relating to the server's configuration.
	/// </summary>
	public class ServerErrorException : ServerException
	{
		/// <summary>
		/// Create a server error exception
		/// </summary>
		public ServerErrorException(
            string messageFormat,
            params object[] messageArguments) 
            :
            base(messageFormat, messageArguments)
		{
		}

		/// <summary>
		/// Create a server error exception
		/// </summary>
		public ServerErrorException(
            Exception innerException,
            string messageFormat,
            params object[] messageArgs) 
            :
            base(innerException, messageFormat, messageArgs)
		{
		}
	}
}
