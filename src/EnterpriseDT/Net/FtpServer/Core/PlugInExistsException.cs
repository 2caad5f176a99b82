/*
 * Adds no behaviour of its own: both constructors pass a message format and its arguments, plus an
 * optional inner exception, unchanged to ServerException, so callers can catch this case by type.
 */
using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
    public class PlugInExistsException : ServerException
    {
        public PlugInExistsException(string messageFormat, params object[] messageArguments)
            : base(messageFormat, messageArguments) { }

        public PlugInExistsException(Exception innerException, string messageFormat, params object[] messageArgs) : base(innerException, messageFormat, messageArgs) { }
    }
}
