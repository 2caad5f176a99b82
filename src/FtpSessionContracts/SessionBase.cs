/*
 * Defines the session contract the FTP server works against, extending ISession, IObjectProvider
 * and IPlugInProvider. Its Notify* methods fire the file-operation trigger events (download and upload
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
       void NotifyFolderCreated(string path, Exception ex);

        int GetId();

        void NotifyDownload(string path, long bytes, Exception ex);

        void NotifyUpload(string path, long bytes, Exception ex);

        void NotifyFileDeleted(string path, Exception ex);

        void NotifyFolderDeleted(string path, Exception ex);

        void NotifyFileRenamed(string path, string oldPath, Exception ex);

        void NotifyFolderRenamed(string path, string oldPath, Exception ex);

        VirtualFileSystemProvider GetVirtualFileSystem();

        object GetPlugInsDictionary();

        IPEndPoint GetLocalEndPoint();

        VirtualPath ResolvePath(string path, bool restrictToHome);

        string GetFullHomeRelativePath();

        VirtualPath HomeDirectory { get; }

        string GetCurrentRelativePath();

        UserManager UserManager { get; }

        Site Site { get; }

        UserAccountBase User { get; }

        ConnectionHandler GetConnection();
    }
}
