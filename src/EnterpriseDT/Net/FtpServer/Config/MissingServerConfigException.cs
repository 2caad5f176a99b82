/*
 * Declares a ServerException subclass that adds no state of its own; both constructors hand the
 * message format, its arguments and an optional inner exception straight to the base constructor.
 */
using System;

using EnterpriseDT.Net.FtpServer.Core;

namespace EnterpriseDT.Net.FtpServer.Config
{

	public class MissingServerConfigException : ServerException
	{
		public MissingServerConfigException (string messageFormat, params object[] messageArgs) : base (messageFormat, messageArgs) {}
		public MissingServerConfigException (Exception innerException, string messageFormat, params object[] messageArgs) : base (innerException, messageFormat, messageArgs) {}
	}

}
