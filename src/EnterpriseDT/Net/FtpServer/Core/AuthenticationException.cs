/*
 * Exception type for authentication failures; it adds nothing to ServerException and passes the
 * message format, arguments and any inner exception straight through.
 */
using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
    public class AuthenticationException : ServerException
    {
        public AuthenticationException(string messageFormat, params object[] messageArgs) : base(messageFormat, messageArgs) { }

        public AuthenticationException(Exception innerException, string messageFormat, params object[] messageArgs)
            : base(innerException, messageFormat, messageArgs)
        {
        }
    }
}
