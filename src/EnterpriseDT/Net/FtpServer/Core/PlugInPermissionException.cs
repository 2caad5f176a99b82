/*
 * Only a distinct exception type: its two constructors forward the format string, the arguments
 * and an optional inner exception to ServerException without change.
 */
using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
    public class PlugInPermissionException : ServerException
    {
        public PlugInPermissionException(string messageFormat, params object[] messageArguments)
            : base(messageFormat, messageArguments) { }

        public PlugInPermissionException(Exception innerException, string messageFormat, params object[] messageArgs) : base(innerException, messageFormat, messageArgs) { }
    }
}
