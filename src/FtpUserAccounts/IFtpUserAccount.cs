/*
 * Describes an account's identity, its per-protocol enabled switches, authentication data, quotas
 * and file-system access. Methods such as HasQuota, HasUploadLimit and HasSSHPublicKeyRSA sit
 * beside the properties that carry the matching values, and Changed lets holders react when the
 * account is edited.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh;
using FileSystemNodes;
using FtpSessionContracts;
using GroupAdapters;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
namespace FtpUserAccounts
{
    internal interface IFtpUserAccount
    {
        Guid UserID { get; }
        uint GetFlags();
        string UserName { get; }
        string FullName { get; }
        string Email { get; }
        bool Enabled { get; }
        DateTime ExpiryDate { get; }
        bool FTPEnabled { get; }
        bool FTPSEnabled { get; }
        bool HTTPEnabled { get; }
        bool HTTPSEnabled { get; }
        bool SCPEnabled { get; }
        bool SFTPEnabled { get; }
        bool SSHTerminalEnabled { get; }
        string SSHTerminalShell { get; }
        bool SSHForwardingEnabled { get; }
        bool JSSEnabled { get; }
        bool SharingEnabled { get; }
        bool IsSystem();
        string AuthenticationMethod { get; }
        /// <summary>
        /// Despite its name, this returns a UserAuthentication.AuthenticationType value, not a path
        /// or node.
        /// </summary>
        UserAuthentication.AuthenticationType GetHomeDirectory();
        SSHAuthenticationType GetAuthenticationType();
        bool IsAnonymous();
        Authorization.AuthorizationKind GetAuthorizationType();
        bool HasWindowsAuthorization();
        /// <summary>
        /// Holds a hash, unlike DecryptPassword, which returns a string decrypted with a
        /// caller-supplied key.
        /// </summary>
        string PasswordHash { get; }
        bool CanLogin();
        bool HasSSHPublicKeyDSA();
        bool HasSSHPublicKeyRSA();
        DsaPublicKey[] SSHPublicKeyDSA { get; }
        RsaPublicKey[] SSHPublicKeyRSA { get; }
        bool HasQuota();
        long QuotaStorage { get; }
        bool HasUploadLimit();
        long QuotaSpeedUpload { get; }
        bool HasDownloadLimit();
        long QuotaSpeedDownload { get; }
        bool IsDeleted { get; }
        UserPermissions Permissions { get; }
        /// <summary>
        /// Both node lookups take the session, so the returned nodes are resolved against that
        /// session.
        /// </summary>
        FileSystemNode[] GetUserNodes(SessionBase session);
        FileSystemNode GetHomeNode(SessionBase session);
        bool IsSiteAllowed(Site site);
        string DecryptPassword(string key);
        void SetPassword(string password);
        /// <summary>
        /// Returns whether this account may perform the access described by the request.
        /// </summary>
        bool CheckAccess(FtpAccessRequest request);
        /// <summary>
        /// Group names here pair with the GroupAdapters namespace imported above.
        /// </summary>
        string[] Groups { get; }
        event EventHandler Changed;
    }
}
