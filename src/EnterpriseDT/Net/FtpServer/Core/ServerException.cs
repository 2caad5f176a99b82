using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
    [Serializable]
    public partial class ServerException : Exception
    {
        public ServerException(string messageFormat, params object[] messageArgs) : this(null, messageFormat, messageArgs) { }
    }
}
