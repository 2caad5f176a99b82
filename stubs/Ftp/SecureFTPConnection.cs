/*
 * Stand-in for the FTP client library's connection class, which the cluster code uses to reach
 * other servers and which can't be had here. Only the credentials that the config data set reads
 * are declared.
 */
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
