using System;
using UserSessions;
using FtpServer.Sessions;
using Services;
namespace FtpUserSessions
{
    internal interface IFtpUserSessionHost
    {
        BaseFtpSession UserSession { get; set; }
        ConnectionHandler GetSessionState();
        VirtualFileSystemProvider GetAuthentication();
        Uri GetBaseUri();
        void LogCommand(string command, string detail, bool succeeded, string message, bool verbose);
        void Reset();
    }
}
