/*
 * A user as a site sees it: wraps a stored account (IFtpUserAccount) and adds login
 * (password against the stored hash or a Windows logon; public key against the stored keys),
 * the sessions logged in as this user and the storage they have used. Cached per site under
 * its identifier (Site.GetUserCache, UserManager.GetCachedUser).
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using App.Verification;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Net.Ssh;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Util.Debug;
using FtpSessionContracts;
using UserProfiles;
using FileSystemNodes;
using FtpUserAccounts;
using Impersonation;
using LoginSessions;
using UserAuthentication;
using GroupAdapters;
using UserManagement;
using UserSessions;
using WindowsImpersonation;
using EnterpriseDT.Net.FtpServer.Utility;

namespace UserAccounts
{
	/// <summary>
	/// Most IFtpUserAccount members pass straight through to wrappedUser. This class itself holds
	/// only the login checks, the sessions list, the disk usage count and the Windows logon
	/// identity.
	/// </summary>
	internal abstract class UserAccountBase : IFtpUserAccount
	{
		private static Logger log = Logger.GetLogger("UserAccount");

		/// <summary>
		/// CheckCanLogin uses it to ask whether this user has expired.
		/// </summary>
		protected UserManager userManager;
		protected IFtpUserAccount wrappedUser;
		private string identifier;
		/// <summary>
		/// Sessions logged in as this user. The list is also the lock object that guards diskUsage.
		/// </summary>
		private List<BaseFtpSession> sessions = new List<BaseFtpSession>();
		/// <summary>
		/// Bytes used. AddDiskUsage keeps it at zero or above, and it is read and written only
		/// under the sessions lock.
		/// </summary>
		private long diskUsage;
		/// <summary>
		/// Set only by a successful Windows password logon. A public-key login leaves it null, so
		/// EnsureUserProfile then does nothing.
		/// </summary>
		private WindowsIdentity windowsIdentity;
		/// <summary>
		/// Set once the profile has been loaded, so later EnsureUserProfile calls return at once.
		/// </summary>
		private bool profileLoaded;

		/// <summary>
		/// No argument is checked. A null account fails at the first member that passes through to
		/// it.
		/// </summary>
		protected UserAccountBase(UserManager userManager, IFtpUserAccount account, string identifier)
		{
			this.userManager = userManager;
			this.wrappedUser = account;
			this.identifier = identifier;
		}

		/// <summary>The stored account this user wraps.</summary>
		internal IFtpUserAccount InnerUser()
		{
			return wrappedUser;
		}

		/// <summary>The key of this user in the site's user cache.</summary>
		internal string GetIdentifier()
		{
			return identifier;
		}

		public virtual string UserName
		{
			get { return wrappedUser.UserName; }
		}

		public virtual string PasswordHash
		{
			get { return wrappedUser.PasswordHash; }
		}

		/// <summary>Home path given by an authentication extension; null for stored users.</summary>
		public virtual string ExtHomePath
		{
			get { return null; }
		}

		/// <summary>
		/// Always false here. An overriding class can require a password change.
		/// </summary>
		public virtual bool MustChangePassword
		{
			get { return false; }
		}

		public virtual string[] Groups
		{
			get { return wrappedUser.Groups; }
		}

		/// <summary>
		/// Only newPassword reaches the stored account. This base version does not read session or
		/// oldPassword.
		/// </summary>
		public virtual void SetPassword(BaseFtpSession session, string oldPassword, string newPassword)
		{
			wrappedUser.SetPassword(newPassword);
		}

		/// <summary>
		/// Checks the password: Windows users log on to Windows (activation impersonates them),
		/// other users are checked against the stored password hash.
		/// </summary>
		public virtual LoginResult AuthenticatePassword(BaseFtpSession session, string password)
		{
			// Runs before any password check, so a disabled, expired or site-barred user is
			// refused even with the right password.
			CheckCanLogin(session);
			// This is a reference comparison with the shared WINDOWS instance, using the value
			// that GetHomeDirectory returns.
			if (GetHomeDirectory() == AuthenticationType.WINDOWS)
			{
				WindowsIdentity identity;
				try
				{
					// The user name is split into a domain part and an account part for the
					// Windows logon. Any failure here is rethrown with the same message as a wrong
					// hash.
					identity = Impersonator.LogonWindowsUser(WindowsUserTools.GetDomainPart(UserName), WindowsUserTools.GetAccountPart(UserName), password);
				}
				catch (Exception ex)
				{
					throw new AuthenticationException(ex, "Incorrect password or username");
				}
				// Kept for EnsureUserProfile. A later Windows login through the same instance
				// replaces it.
				windowsIdentity = identity;
				// The delegate captures this logon's identity, so every scope it opens
				// impersonates exactly that user, whatever windowsIdentity holds later.
				return new LoginResult(this, () => new ImpersonationScope(identity.Impersonate()));
			}
			// Users who are not Windows users are checked against the stored hash only.
			if (!PasswordHasher.Verify(PasswordHash, null, password))
			{
				throw new AuthenticationException("Incorrect password or username");
			}
			return new LoginResult(this, null);
		}

		/// <summary>
		/// Checks an SSH signature over the key check data against the user's stored keys.
		/// </summary>
		public virtual LoginResult VerifyPublicKey(BaseFtpSession session, PublicKeyAlgorithm algorithm, byte[] keyBlob, byte[] signature)
		{
			CheckCanLogin(session);
			try
			{
				// Any algorithm other than DSA is checked against the RSA keys.
				if (algorithm == PublicKeyAlgorithm.DSA)
				{
					KeyVerifier.VerifyDsaMulti(SSHPublicKeyDSA, keyBlob, signature);
				}
				else
				{
					KeyVerifier.VerifyRsaMulti(SSHPublicKeyRSA, keyBlob, signature);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the check becomes one generic authentication failure, with
				// the original kept as the inner exception.
				throw new AuthenticationException(ex, "Invalid key data or username");
			}
			return new LoginResult(this, null);
		}

		private void CheckCanLogin(BaseFtpSession session)
		{
			// The checks short-circuit in order. For example, if Enabled is false, the method
			// throws without ever asking userManager or the site.
			if (!Enabled || !CanLogin() || userManager.IsUserExpired(this) || !IsSiteAllowed(session.Site))
			{
				throw new AuthenticationException("User {0} may not log in", UserName);
			}
		}

		public virtual bool CheckAccess(FtpAccessRequest request)
		{
			// A null request is refused without reaching the stored account.
			return request != null && wrappedUser.CheckAccess(request);
		}

		internal void RegisterSession(BaseFtpSession session)
		{
			lock (sessions)
			{
				// A session registered twice is kept only once, so one UnregisterSession call
				// removes it.
				if (!sessions.Contains(session))
					sessions.Add(session);
			}
		}

		internal void UnregisterSession(BaseFtpSession session)
		{
			lock (sessions)
			{
				// Removing a session that was never registered does nothing.
				sessions.Remove(session);
			}
		}

		/// <summary>Storage used by this user, in bytes.</summary>
		internal long DiskUsage()
		{
			lock (sessions)
			{
				return diskUsage;
			}
		}

		internal void AddDiskUsage(long bytes)
		{
			lock (sessions)
			{
				// The total is clamped at zero: with 100 bytes used, AddDiskUsage(-250) leaves 0,
				// not -150.
				diskUsage = Math.Max(0, diskUsage + bytes);
			}
		}

		/// <summary>Loads the Windows profile of a Windows user logged on with a password (once).</summary>
		internal void EnsureUserProfile()
		{
			// Returns at once for users without a Windows password logon, and after the first
			// load.
			if (windowsIdentity == null || profileLoaded)
				return;
			new TokenHelper(windowsIdentity).LoadProfile();
			// This is set only after LoadProfile returns, so if LoadProfile throws, the next call
			// tries again.
			profileLoaded = true;
		}

		/// <summary>
		/// From here on, each member passes straight through to the stored account unchanged.
		/// </summary>
		public Guid UserID { get { return wrappedUser.UserID; } }
		public uint GetFlags() { return wrappedUser.GetFlags(); }
		public string FullName { get { return wrappedUser.FullName; } }
		public string Email { get { return wrappedUser.Email; } }
		public bool Enabled { get { return wrappedUser.Enabled; } }
		public DateTime ExpiryDate { get { return wrappedUser.ExpiryDate; } }
		public bool FTPEnabled { get { return wrappedUser.FTPEnabled; } }
		public bool FTPSEnabled { get { return wrappedUser.FTPSEnabled; } }
		public bool HTTPEnabled { get { return wrappedUser.HTTPEnabled; } }
		public bool HTTPSEnabled { get { return wrappedUser.HTTPSEnabled; } }
		public bool SCPEnabled { get { return wrappedUser.SCPEnabled; } }
		public bool SFTPEnabled { get { return wrappedUser.SFTPEnabled; } }
		public bool SSHTerminalEnabled { get { return wrappedUser.SSHTerminalEnabled; } }
		public string SSHTerminalShell { get { return wrappedUser.SSHTerminalShell; } }
		public bool SSHForwardingEnabled { get { return wrappedUser.SSHForwardingEnabled; } }
		public bool JSSEnabled { get { return wrappedUser.JSSEnabled; } }
		public bool SharingEnabled { get { return wrappedUser.SharingEnabled; } }
		public bool IsSystem() { return wrappedUser.IsSystem(); }
		public string AuthenticationMethod { get { return wrappedUser.AuthenticationMethod; } }
		public AuthenticationType GetHomeDirectory() { return wrappedUser.GetHomeDirectory(); }
		public SSHAuthenticationType GetAuthenticationType() { return wrappedUser.GetAuthenticationType(); }
		public bool IsAnonymous() { return wrappedUser.IsAnonymous(); }
		public Authorization.AuthorizationKind GetAuthorizationType() { return wrappedUser.GetAuthorizationType(); }
		public bool HasWindowsAuthorization() { return wrappedUser.HasWindowsAuthorization(); }
		public bool CanLogin() { return wrappedUser.CanLogin(); }
		public bool HasSSHPublicKeyDSA() { return wrappedUser.HasSSHPublicKeyDSA(); }
		public bool HasSSHPublicKeyRSA() { return wrappedUser.HasSSHPublicKeyRSA(); }
		public DsaPublicKey[] SSHPublicKeyDSA { get { return wrappedUser.SSHPublicKeyDSA; } }
		public RsaPublicKey[] SSHPublicKeyRSA { get { return wrappedUser.SSHPublicKeyRSA; } }
		public bool HasQuota() { return wrappedUser.HasQuota(); }
		public long QuotaStorage { get { return wrappedUser.QuotaStorage; } }
		public bool HasUploadLimit() { return wrappedUser.HasUploadLimit(); }
		public long QuotaSpeedUpload { get { return wrappedUser.QuotaSpeedUpload; } }
		public bool HasDownloadLimit() { return wrappedUser.HasDownloadLimit(); }
		public long QuotaSpeedDownload { get { return wrappedUser.QuotaSpeedDownload; } }
		public bool IsDeleted { get { return wrappedUser.IsDeleted; } }
		public UserPermissions Permissions { get { return wrappedUser.Permissions; } }
		public FileSystemNode[] GetUserNodes(SessionBase session) { return wrappedUser.GetUserNodes(session); }
		public FileSystemNode GetHomeNode(SessionBase session) { return wrappedUser.GetHomeNode(session); }
		public bool IsSiteAllowed(Site site) { return wrappedUser.IsSiteAllowed(site); }
		public string DecryptPassword(string key) { return wrappedUser.DecryptPassword(key); }
		public void SetPassword(string password) { wrappedUser.SetPassword(password); }

		/// <summary>
		/// Handlers are added to and removed from the stored account's own Changed event. This
		/// wrapper keeps no list of them.
		/// </summary>
		public event EventHandler Changed
		{
			add { wrappedUser.Changed += value; }
			remove { wrappedUser.Changed -= value; }
		}
	}
}
