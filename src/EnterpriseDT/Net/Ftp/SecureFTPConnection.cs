using System;

namespace EnterpriseDT.Net.Ftp
{
    /// <summary>
    /// Client connection to a server. Only the credentials are declared so far: the config
    /// data set reads them to tell which administrator is connected.
    /// </summary>
    public class SecureFTPConnection
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
