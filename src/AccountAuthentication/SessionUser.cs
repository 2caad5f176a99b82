/*
 * Represents a user whose credentials are checked by the session's authenticator rather than by a
 * stored password. AuthenticatePassword or VerifyPublicKey runs the authenticator and then caches
 * the home path, groups and must-change flag that it reports. On success it returns a LoginResult
 * whose activation calls session.Authenticator.Activate. The cached groups then widen Groups and
 * CheckAccess beyond what the base account grants, so those members reflect the authenticator only
 * after one of the two authentication methods has run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ftp.Ssh;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.FtpServer.Core;
using LoginSessions;
using GroupAdapters;
using UserAccounts;
using UserManagement;
using UserSessions;

namespace AccountAuthentication
{
	internal class SessionUser : UserAccountBase
	{
		private string userName;

		private string passwordHash;

		private string homePath;

		private bool mustChangePassword;

		/// <summary>
		/// Stays null until an authentication call runs; Groups and CheckAccess both read null as
		/// meaning no extra groups.
		/// </summary>
		private List<string> groups;

		private PublicKeyFactory publicKeyFactory;

		public override string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userName;
			}
		}

		public override string PasswordHash
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return passwordHash;
			}
		}

		public override string ExtHomePath
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return homePath;
			}
		}

		public override bool MustChangePassword
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mustChangePassword;
			}
		}

		public override string[] Groups
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Base groups come first, then the cached ones, and duplicates are kept: base
				// {"a"} with cached {"a","b"} gives {"a","a","b"}.
				List<string> list = new List<string>();
				list.AddRange(base.Groups);
				if (groups != null)
				{
					list.AddRange(groups);
				}
				return list.ToArray();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SessionUser(UserManager userManager, ServerUser serverUser, string identifier, string name)
			: base(userManager, serverUser, identifier)
		{
			publicKeyFactory = new PublicKeyFactory();
			userName = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetPassword(BaseFtpSession session, string oldPassword, string newPassword)
		{
			// Password changes go to the authenticator with this account's name and the site's
			// default domain, not to the local account.
			UserNameValidation authToUse = new UserNameValidation(session, userName, session.Site.Configuration.DefaultDomain);
			session.Authenticator.SetPassword(authToUse, oldPassword, newPassword);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override LoginResult AuthenticatePassword(BaseFtpSession session, string password)
		{
			// With no loaded user info, salt stays null and is passed to HashToString as null.
			string salt = null;
			if (session.Authenticator.LoadedUserInfo != null)
			{
				salt = session.Authenticator.LoadedUserInfo.PasswordSalt;
			}
			// The hash is stored before authentication runs, so it is replaced even when the
			// attempt then fails.
			passwordHash = PasswordHasher.HashToString(salt, password);
			AuthenticationInfo request = new AuthenticationInfo(session, userName, password, session.Site.Configuration.DefaultDomain);
			session.Authenticator.Authenticate(request);
			// Details the authenticator loaded win over those on the request; tags replace
			// session.Tags only when non-null, so existing tags otherwise stay.
			if (session.Authenticator.LoadedUserInfo != null)
			{
				homePath = session.Authenticator.LoadedUserInfo.HomeDirectory;
				groups = session.Authenticator.LoadedUserInfo.Groups;
				if (session.Authenticator.LoadedUserInfo.Tags != null)
				{
					session.Tags = session.Authenticator.LoadedUserInfo.Tags;
				}
			}
			else
			{
				homePath = request.HomeDirectory;
				groups = request.Groups;
				if (request.Tags != null)
				{
					session.Tags = request.Tags;
				}
			}
			// Set before the success check, so the flag is updated on failed attempts too.
			mustChangePassword = request.MustChangePassword;
			if (request.IsValidUserName && request.IsCorrectPassword)
			{
				// Activation is deferred: the authenticator's Activate runs only when the caller
				// invokes LoginResult.Activate.
				return new LoginResult(this, () => session.Authenticator.Activate());
			}
			// A bad name and a bad password give the same message.
			throw new AuthenticationException("Incorrect password or username");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override LoginResult VerifyPublicKey(BaseFtpSession session, PublicKeyAlgorithm algorithm, byte[] keyBlob, byte[] signature)
		{
			AuthenticationInfo request = new AuthenticationInfo(session, userName, algorithm, keyBlob, signature, session.Site.Configuration.DefaultDomain);
			// The key lists are filled from this account's SSH keys only while the authenticator
			// holds none, so keys it already loaded are never overwritten.
			if (session.Authenticator.LoadedUserInfo == null)
			{
				session.Authenticator.LoadedUserInfo = new LoadedUserInfo();
			}
			if (session.Authenticator.LoadedUserInfo.DSAPublicKeys.Count == 0)
			{
				session.Authenticator.LoadedUserInfo.DSAPublicKeys = publicKeyFactory.GetOpenSshBlobs(SSHPublicKeyDSA);
			}
			if (session.Authenticator.LoadedUserInfo.RSAPublicKeys.Count == 0)
			{
				session.Authenticator.LoadedUserInfo.RSAPublicKeys = publicKeyFactory.GetOpenSshBlobs(SSHPublicKeyRSA);
			}
			session.Authenticator.Authenticate(request);
			if (session.Authenticator.LoadedUserInfo != null)
			{
				homePath = session.Authenticator.LoadedUserInfo.HomeDirectory;
				groups = session.Authenticator.LoadedUserInfo.Groups;
				if (session.Authenticator.LoadedUserInfo.Tags != null)
				{
					session.Tags = session.Authenticator.LoadedUserInfo.Tags;
				}
			}
			else
			{
				homePath = request.HomeDirectory;
				groups = request.Groups;
				if (request.Tags != null)
				{
					session.Tags = request.Tags;
				}
			}
			// Both the name and the key must check out; otherwise the same exception is thrown for
			// either failure.
			if (request.IsValidUserName && request.IsValidKey)
			{
				return new LoginResult(this, () => session.Authenticator.Activate());
			}
			throw new AuthenticationException("Invalid key data or username");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool CheckAccess(FtpAccessRequest request)
		{
			if (base.CheckAccess(request))
			{
				return true;
			}
			if (groups != null)
			{
				foreach (string value in groups)
				{
					// The match ignores case under the current culture, so a request named
					// "Admins" matches a cached group "admins".
					if (value.Equals(request.Name, StringComparison.CurrentCultureIgnoreCase))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
