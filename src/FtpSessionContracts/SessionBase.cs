/*
 * Defines the session contract the FTP server works against, extending ISession, IObjectProvider
 * and IPlugInProvider. Its Log* methods fire the file-operation trigger events (download and upload
 * finished, folder created, file deleted, folder deleted, file and folder renamed). It also adds
 * accessors for the session id, local endpoint, path resolution, home directory, the plug-in cache
 * (also the lock for it), user, user manager, site and connection. BaseFtpSession and
 * SessionWrapper implement it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using EnterpriseDT.Net.FtpServer.Core;
using FtpServer.Sessions;
using Services;
using UserAccounts;
using UserManagement;
using VirtualFileSystem;


namespace FtpSessionContracts
{
    internal interface SessionBase : ISession, IObjectProvider, IPlugInProvider
    {
       void LogError(string p0, Exception p1);

        int GetId();

        void LogTransferFailure(string p0, long p1, Exception p2);

        void LogTransferComplete(string p0, long p1, Exception p2);

        void LogWarning(string p0, Exception p1);

        void LogInformation(string p0, Exception p1);

        void LogCommandError(string p0, string p1, Exception p2);

        void LogCommandWarning(string p0, string p1, Exception p2);

        VirtualFileSystemProvider GetVirtualFileSystem();

        object GetPlugInsDictionary();

        IPEndPoint GetLocalEndPoint();

        VirtualPath ResolvePath(string p0, bool p1);

        string GetFullHomeRelativePath();

        VirtualPath HomeDirectory { get; }

        string GetCurrentRelativePath();

        UserManager UserManager { get; }

        Site Site { get; }

        UserAccountBase User { get; }

        ConnectionHandler GetConnection();
    }
}
