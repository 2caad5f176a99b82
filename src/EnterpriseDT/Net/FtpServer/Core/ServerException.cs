/*
 * Base server exception whose message is built with string.Format only when arguments are given,
 * so a format with literal braces and no arguments is kept as written.
 */
using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
    [Serializable]
    public partial class ServerException : Exception
    {
        public ServerException(string messageFormat, params object[] messageArgs) : this(null, messageFormat, messageArgs) { }

        public ServerException(Exception innerException, string messageFormat, params object[] messageArgs)
            : base(messageArgs == null || messageArgs.Length == 0 ? messageFormat : string.Format(messageFormat, messageArgs), innerException) { }
    }
}
