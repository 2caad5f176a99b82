/*
 * Holds the current BaseFtpSession, which can be read and replaced, and exposes the host's
 * connection, virtual file system and URI. It also handles login, with persistent, domain and
 * force options, and logout.
 */
using System;
using UserSessions;
using FtpServer.Sessions;
using Services;
namespace FtpUserSessions
{
    internal interface IFtpUserSessionHost
    {
        BaseFtpSession UserSession { get; set; }
        ConnectionHandler GetConnection();
        VirtualFileSystemProvider GetFileSystem();
        Uri GetUri();
        void Login(string userName, string password, bool persistent, string domain, bool force);
        void Logout();
    }
}
