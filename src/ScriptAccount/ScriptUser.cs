/*
 * Describes a fixed built-in account named "_script_". It reports itself as a system account that
 * cannot log in. It enables every protocol and grants all permission bits, but has no password,
 * keys, groups or quotas, and its UserID is constant. Its home node is looked up through the
 * site's file system provider on each request. Access checks pass only for the admins group.
 * SetPassword does nothing, so none of these values change.
 */
using System;
using System.Runtime.CompilerServices;
using FtpSessionContracts;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using FileSystemNodes;
using FtpUserAccounts;
using UserAuthentication;
using GroupAdapters;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;

namespace ScriptAccount
{
	internal partial class ScriptUser : IFtpUserAccount
	{
		/// <summary>
		/// Backing delegate for the Changed event.
		/// </summary>
		private EventHandler changed;

		public event EventHandler Changed
		{
			// Synchronized locks the instance, so concurrent add and remove calls cannot lose a
			// handler while Combine or Remove runs.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				changed = (EventHandler)Delegate.Combine(changed, value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				changed = (EventHandler)Delegate.Remove(changed, value);
			}
		}

		public Guid UserID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return SystemGuids.ScriptUserConfig;
			}
		}

		public string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "_script_";
			}
		}

		public string FullName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Script";
			}
		}

		public string Email
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public DateTime ExpiryDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DateTime.MaxValue;
			}
		}

		public bool FTPEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool FTPSEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool HTTPEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool HTTPSEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool SCPEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool SFTPEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool SSHTerminalEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public string SSHTerminalShell
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Terminal sessions for this account are given the shell named "JSS".
				return "JSS";
			}
		}

		public bool SSHForwardingEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool JSSEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public bool SharingEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public string AuthenticationMethod
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns the Name of the AuthenticationType from GetHomeDirectory, which is
				// always AuthenticationType.NONE.
				return GetHomeDirectory().Name;
			}
		}

		public string PasswordHash
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// There is no hash, in line with DecryptPassword returning null and SetPassword
				// doing nothing.
				return null;
			}
		}

		public DsaPublicKey[] SSHPublicKeyDSA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns an empty array rather than null, so callers can iterate without a null
				// check; HasSSHPublicKeyDSA and HasSSHPublicKeyRSA report false to match.
				return new DsaPublicKey[0];
			}
		}

		public RsaPublicKey[] SSHPublicKeyRSA
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new RsaPublicKey[0];
			}
		}

		public long QuotaStorage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// All three quota values are zero, and HasQuota, HasUploadLimit and
				// HasDownloadLimit return false, so no limit is flagged.
				return 0L;
			}
		}

		public long QuotaSpeedUpload
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0L;
			}
		}

		public long QuotaSpeedDownload
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0L;
			}
		}

		public bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public UserPermissions Permissions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A new UserPermissions holding every bit is created on each read.
				return new UserPermissions(PermissionBits.All);
			}
		}

		public string[] Groups
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Unlike SessionUser.Groups, this returns null rather than an empty array, so
				// callers must handle null.
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsSystem()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public AuthenticationType GetHomeDirectory()
		{
			return AuthenticationType.NONE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsAnonymous()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Authorization.AuthorizationKind GetAuthorizationType()
		{
			return Authorization.AuthorizationKind.SERVER;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool HasWindowsAuthorization()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool CanLogin()
		{
			// Although every protocol is enabled, this account cannot be used to log in.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool HasSSHPublicKeyDSA()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool HasSSHPublicKeyRSA()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool HasQuota()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool HasUploadLimit()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool HasDownloadLimit()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileSystemNode[] GetUserNodes(SessionBase session)
		{
			return new FileSystemNode[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileSystemNode GetHomeNode(SessionBase session)
		{
			// Resolved on each call from the current session's site provider rather than cached.
			return session.Site.GetFileSystemProvider().GetNode(session, Guid.Empty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsSiteAllowed(Site site)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string DecryptPassword(string key)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CheckAccess(FtpAccessRequest request)
		{
			// Granted only when the request's GroupID is the admins group; any other group, and
			// the request's Name, are ignored.
			if (request.GroupID == SystemGuids.AdminsGroup)
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScriptUser()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPassword(string password)
		{
		}
	}
}
