using System;
using System.Security.Cryptography.X509Certificates;
using X9pJpjdkRx5D78RkA0R;
using EnterpriseDT.Net.Ssh;
using jTCjuHwqnN9BrIF1pG1;
using FileSystemNodes;
using CIZrlAb7ePa6PJRrpyJ;
using T4bCrjbu3PHNvBPwwP6;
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
        bool IsLocked();
        string AuthenticationMethod { get; }
        UserAuthentication.AuthenticationType GetHomeDirectory();
        SSHAuthenticationType GetAuthenticationType();
        bool IsAnonymous();
        Authorization.AuthorizationKind GetSshSettings();
        bool IsPasswordEnabled();
        string PasswordHash { get; }
        bool CanLogin();
        bool IsAdministrator();
        bool IsFolderLocked();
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
        FileSystemNode[] ListFiles(SessionBase session);
        FileSystemNode GetFile(SessionBase session);
        bool IsSiteAllowed(Site site);
        string HashPassword(string password);
        void SetPassword(string password);
        bool CheckAccess(FtpAccessRequest request);
        string[] Groups { get; }
        event EventHandler Changed;
    }
}
