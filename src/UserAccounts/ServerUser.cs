using System;
using System.Data;
using System.Collections.Generic;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.Ftp.Ssh;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Config.ConfigDataSetTableAdapters;
using EnterpriseDT.Net.FtpServer.FileSystem;
using FtpUserAccounts;
using FileSystemNodes;
using SecretCodec;
using FtpSessionContracts;
using GroupAdapters;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;

namespace UserAccounts
{
	/// <summary>
	/// Wraps XML config file structure in a user friendly
	/// interface.
	/// </summary>
	internal class ServerUser : IFtpUserAccount
	{
		Logger log;

		/// <summary>
		/// The underlying XmlNode that we wrap.
		/// </summary>
		protected ConfigDataSet.UserRow root;

		/// <summary>
		/// Contains unique userid.
		/// </summary>
		private Guid userid;

		/// <summary>
		/// Used to cache folder quota information.
		/// </summary>
		private static Dictionary<Guid, long> folderUsageCache = new Dictionary<Guid, long>();

		private object sizeWatcherLock;

		private List<ISizeWatcher> sizeWatchers;

		private Dictionary<ISizeWatcher, long> sizeWatcherSizes;

		/// <summary>
		/// Construct a user with the underlying XML node
		/// that it is wrapping.
		/// </summary>
		/// <param name="root">
		/// The root node containing configuration data.
		/// </param>
		public ServerUser (ConfigDataSet.UserRow root)
		{
			log = Logger.GetLogger ("UserConfig");
			sizeWatcherLock = new object ();
			sizeWatchers = new List<ISizeWatcher> ();
			sizeWatcherSizes = new Dictionary<ISizeWatcher, long> ();
			this.root = root;
			userid = root.UserID;
		}

		/// <summary>
		/// Gets the unique ID of this user.
		/// </summary>
		public Guid UserID
		{
			get {return userid;}
		}

		/// <summary>
		/// Gets the unique username of this user.
		/// </summary>
		public String UserName
		{
			get {return this.root.UserName;}
		}

		/// <summary>
		/// Gets the hash code for this user which is based on the hash
		/// code for the unique userID.
		/// </summary>
		/// <returns>
		/// A unsigned hashcode.
		/// </returns>
		public uint GetFlags ()
		{
			return (uint) UserID.GetHashCode ();
		}

		/// <summary>
		/// Gets the full name of this user.
		/// </summary>
		public String FullName
		{
			get {return this.root.IsFullNameNull () ? null : this.root.FullName;}
		}

		/// <summary>
		/// Gets this users email address.
		/// </summary>
		public String Email
		{
			get {return this.root.IsEmailNull () ? null : this.root.Email;}
		}

		/// <summary>
		/// Gets if this user is able to login to the FTP service.
		/// </summary>
		public bool FTPEnabled
		{
			get { return this.root.FTPEnabled; }
		}

		/// <summary>
		/// Gets if this user is able to login to the FTPS service.
		/// </summary>
		public bool FTPSEnabled
		{
			get { return this.root.FTPSEnabled; }
		}

		/// <summary>
		/// Gets if this user is able to login to the HTTP service.
		/// </summary>
		public bool HTTPEnabled
		{
			get { return this.root.HTTPEnabled; }
		}

		/// <summary>
		/// Gets if this user is able to login to the HTTPS service.
		/// </summary>
		public bool HTTPSEnabled
		{
			get { return this.root.HTTPSEnabled; }
		}

		/// <summary>
		/// Gets if this user is able to login to the SFTP service.
		/// </summary>
		public bool SFTPEnabled
		{
			get { return this.root.SFTPEnabled; }
		}

		/// <summary>
		/// Gets if this user is able to login to the SCP service.
		/// </summary>
		public bool SCPEnabled
		{
			get { return this.root.SCPEnabled; }
		}

		/// <summary>
		/// Checks if this user is allowed to log in to the SSH
		/// daemon's terminal.
		/// </summary>
		public bool SSHTerminalEnabled
		{
			get { return this.root.SSHTerminalEnabled; }
		}

		/// <summary>
		/// Gets the shell command for this user which is run by
		/// the SSH Terminal service.
		/// </summary>
		public String SSHTerminalShell
		{
			get { return this.root.IsSSHTerminalShellNull () ? null : this.root.SSHTerminalShell; }
		}

		/// <summary>
		/// Checks if the user is allowed to use the SSH forwarding facility
		/// via sshd.
		/// </summary>
		public bool SSHForwardingEnabled
		{
			get { return this.root.SSHForwardingEnabled; }
		}

		/// <summary>
		/// Gets if this user is able to login to the JSS service.
		/// </summary>
		public bool JSSEnabled
		{
			get { return this.root.JSSEnabled; }
		}

		/// <summary>
		/// Gets if this user is allowed to share files.
		/// </summary>
		public bool SharingEnabled
		{
			get { return this.root.SharingEnabled; }
		}

		/// <summary>
		/// Gets if this is a system user.
		/// </summary>
		public bool IsSystem ()
		{
			return this.root.System;
		}

		/// <summary>
		/// Checks if DSA public keys are set for this user.
		/// </summary>
		public bool HasSSHPublicKeyDSA ()
		{
			return !this.root.IsSSHPublicKeyDSANull ();
		}

		/// <summary>
		/// Gets an array of certification keys representing the authorized
		/// public keys for SSH access. The returned keys are DSA public keys.
		/// </summary>
		public DsaPublicKey [] SSHPublicKeyDSA
		{
			get {
			      try {
				    if (this.root.IsSSHPublicKeyDSANull ())
					    return new DsaPublicKey [0];

				    PublicKeyFactory keyFactory = new PublicKeyFactory();
				    EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey [] temp = keyFactory.ParseMultiKeys(this.root.SSHPublicKeyDSA);

				    DsaPublicKey [] keys = new DsaPublicKey[temp.Length];

				    Array.Copy (temp, keys, temp.Length);

				    return keys;
			      } catch (Exception ex) {
					throw new ConfigException (ex, "Unable to parse DSA key");
			      }
			}
		}

		/// <summary>
		/// Checks if RSA public keys are set for this user.
		/// </summary>
		public bool HasSSHPublicKeyRSA ()
		{
			return !this.root.IsSSHPublicKeyRSANull ();
		}

		/// <summary>
		/// Gets an array of certification keys representing the authorized
		/// public keys for SSH access. The returned keys are RSA public keys.
		/// </summary>
		public RsaPublicKey [] SSHPublicKeyRSA
		{
			get {
			      try {
				    if (this.root.IsSSHPublicKeyRSANull ())
					    return new RsaPublicKey [0];

				    PublicKeyFactory keyFactory = new PublicKeyFactory();
				    EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey [] temp = keyFactory.ParseMultiKeys(this.root.SSHPublicKeyRSA);

				    RsaPublicKey [] keys = new RsaPublicKey[temp.Length];

				    Array.Copy (temp, keys, temp.Length);

				    return keys;
			      } catch (Exception ex) {
					throw new ConfigException (ex, "Unable to parse RSA key");
			      }
			}
		}

		/// <summary>
		/// Gets the available SSH authentication types (Password | PublicKey | NoPasssword)
		/// </summary>
		public EnterpriseDT.Net.Ssh.SSHAuthenticationType GetAuthenticationType ()
		{
			try {
				if (this.root.IsSSHAuthTypesNull ())
					return EnterpriseDT.Net.Ssh.SSHAuthenticationType.All;

				return (EnterpriseDT.Net.Ssh.SSHAuthenticationType) (this.root.SSHAuthTypes);
			} catch (Exception e) {
				log.Warn ("Failed to read SSHAuthTypes", e);
				return EnterpriseDT.Net.Ssh.SSHAuthenticationType.All;
			}
		}

		/// <summary>
		/// Gets the authorization type of this user. This can be either
		/// LocalUser ot WindowsUser and controls how we check file permissions.
		/// </summary>
		public Authorization.AuthorizationKind GetAuthorizationType ()
		{
			return Authorization.AuthorizationKind.GetAuthorizationType (this.root.AuthorizationTypeID);
		}

		/// <summary>
		/// Checks if this user has windows authorization on the file system.
		/// </summary>
	 	public bool HasWindowsAuthorization ()
		{
			return GetAuthorizationType ().GetCode () == Authorization.AuthorizationKind.WINDOWS.GetCode ();
		}

		/// <summary>
		/// Gets the authentication type of this user. This can be either
		/// Local or Windows and controls how we authenticate this user's
		/// credentials.
		/// </summary>
		public UserAuthentication.AuthenticationType GetHomeDirectory ()
		{
			return UserAuthentication.AuthenticationType.FromCode (this.root.AuthenticationTypeID);
		}

		/// <summary>
		/// Checks if this user is allowed to login with windows authentication.
		/// </summary>
		public bool IsAnonymous ()
		{
			return GetHomeDirectory ().GetCode () == UserAuthentication.AuthenticationType.WINDOWS.GetCode ();
		}

		/// <summary>
		/// Checks if authentication is configured correctly (not set to None).
		/// </summary>
		public bool CanLogin ()
		{
			return GetHomeDirectory () != UserAuthentication.AuthenticationType.NONE;
		}

		/// <summary>
		/// Gets the authentication method of this user. This can be either
		/// local or windows.
		/// </summary>
		public String AuthenticationMethod
		{
			get { return GetHomeDirectory ().Name; }
		}

		/// <summary>
		/// Gets if this user is enabled, disabled users are not allowed to login.
		/// </summary>
		public bool Enabled
		{
			get { return this.root.Enabled; }
		}
		/// <summary>
		/// Gets the expiry date of this user.
		/// </summary>
		public DateTime ExpiryDate
		{
			get { return this.root.IsExpiryDateNull () ? DateTime.MaxValue : this.root.ExpiryDate; }
		}

		/// <summary>
		/// Gets the password hash for local authentication.
		/// </summary>
		public String PasswordHash
		{
			get { return this.root.IsPasswordHashNull () ? null : this.root.PasswordHash; }
		}

		/// <summary>
		/// Checks if users has storage quota control
		/// </summary>
		public bool HasQuota ()
		{
			return !this.root.IsQuotaStorageNull ();
		}

		/// <summary>
		/// Gets the user storage quota in bytes.
		/// </summary>
		public long QuotaStorage
		{
			get { return this.root.QuotaStorage; }
		}

		/// <summary>
		/// Checks if users has speed upload quota control
		/// </summary>
		public bool HasUploadLimit ()
		{
			return !this.root.IsQuotaSpeedUploadNull ();
		}

		/// <summary>
		/// Gets the speed quota for uploading (in Bytes Per Second)
		/// </summary>
		public long QuotaSpeedUpload
		{
			get { return this.root.QuotaSpeedUpload; }
		}

		/// <summary>
		/// Checks if users has speed download quota control
		/// </summary>
		public bool HasDownloadLimit ()
		{
			return !this.root.IsQuotaSpeedDownloadNull ();
		}

		/// <summary>
		/// Gets the speed quota for downloading (in Bytes Per Second)
		/// </summary>
		public long QuotaSpeedDownload
		{
			get { return this.root.QuotaSpeedDownload; }
		}

		/// <summary>
		/// Gets if this user has been deleted, this is reflected in the
		/// database.
		/// </summary>
		public bool IsDeleted
		{
			get { return (this.root.RowState == DataRowState.Deleted || this.root.RowState == DataRowState.Detached);}
		}

		/// <summary>
		/// Gets the overall permissions this user has in regards
		/// to file system access.
		/// </summary>
		public UserPermissions Permissions
		{
			get	{
				if (!this.root.IsPermissionsNull ())
					return new UserPermissions (this.root.Permissions);
				else
					return new UserPermissions (PermissionBits.All);
			}
		}

		/// <summary>
		/// Gets the list of groups of which this user is a member of.
		/// </summary>
		public String[] Groups
		{
			get {
				ConfigDataSet.MembershipRow[] memberRows = this.root.GetMembershipRows ();
				List<string> groups = new List<string> ();
				foreach (ConfigDataSet.MembershipRow memberRow in memberRows)
				{
					groups.Add(memberRow.GroupRow.Name);
				}
				return groups.ToArray ();
			}
		}

		/// <summary>
		/// Fired when this object changes.
		/// </summary>
		public event EventHandler Changed {
			add {
				this.root.Changed += value;
			}
			remove {
				this.root.Changed -= value;
			}
		}

		/// <summary>
		/// Sets the local password used by this user.
		/// </summary>
		public void SetPassword (String passwd)
		{
			if (passwd != null)
				root.Password = passwd;
			else
				root.SetPasswordEncryptedNull ();
		}

		/// <summary>
		/// Gets the password used by the local account.
		/// </summary>
		/// <returns>
		/// Password in plain text.
		/// </returns>
		public String DecryptPassword (string key)
		{
			if (this.root.IsPasswordEncryptedNull ())
				return null;

			return StringCipher.DecryptToString (this.root.PasswordEncrypted, key);
		}

		/// <summary>
		/// Gets an array of the nodes related to this user for the session's site.
		/// </summary>
		public FileSystemNode[] GetUserNodes (SessionBase session)
		{
			List<FileSystemNode> nodes = new List<FileSystemNode>();
			foreach (ConfigDataSet.NodeRow nodeRow in this.root.GetNodeRows ()) {
				FileSystemNode node = session.GetVirtualFileSystem ().GetNode (session, nodeRow.NodeID);
				nodes.Add(node);

				foreach (ConfigDataSet.NodeRow subNode in nodeRow.GetInheritingSubNodes())
				{
					nodes.Add(session.GetVirtualFileSystem ().GetNode(session, subNode.NodeID));
				}
			}

			return nodes.ToArray ();
		}

		/// <summary>
		/// Gets the folder node related to this user that matches a specific site.
		/// </summary>
		public FileSystemNode GetFolderNodeOnSite (SessionBase session, Site site)
		{
			ConfigDataSet.SiteUserRow siteUserRow = site.Server.GetConfig ().SiteUser.FindBySiteIDUserID (site.SiteID, this.UserID);
			if (siteUserRow == null)
				throw new ServerException ("User {0} is not available on site {1}", this.UserName, site.Name);

			if (!siteUserRow.Enabled)
				throw new ServerException ("User {0} is not enabled on site {1}", this.UserName, site.Name);

			return session.GetVirtualFileSystem ().GetNode (session, siteUserRow.NodeID);
		}

		/// <summary>
		/// Gets the folder node related to this user on the session's site.
		/// </summary>
		public FileSystemNode GetHomeNode (SessionBase session)
		{
			ConfigDataSet.SiteUserRow siteUserRow = session.Site.Server.GetConfig ().SiteUser.FindBySiteIDUserID (session.Site.SiteID, this.UserID);
			if (siteUserRow == null)
				throw new ServerException ("User {0} is not available on site {1}", this.UserName, session.Site.Name);

			if (!siteUserRow.Enabled)
				throw new ServerException ("User {0} is not enabled on site {1}", this.UserName, session.Site.Name);

			return session.GetVirtualFileSystem ().GetNode (session, siteUserRow.NodeID);
		}

		/// <summary>
		/// Checks if this user is available and enabled on the specified site.
		/// </summary>
		public bool IsSiteAllowed (Site site)
		{
			ConfigDataSet.SiteUserRow siteUserRow = site.Server.GetConfig ().SiteUser.FindBySiteIDUserID (site.SiteID, this.UserID);
			return (siteUserRow != null) && siteUserRow.Enabled;
		}

		/// <summary>
		/// Checks if this user is a member of the specified group.
		/// </summary>
		public bool CheckAccess (FtpAccessRequest group)
		{
			ConfigDataSet dataSet = (ConfigDataSet) root.Table.DataSet;
			return dataSet.Membership.FindByUserIDGroupID (this.UserID, group.GroupID) != null;
		}

		/// <summary>
		/// Gets the string representation of this user, this is the username.
		/// </summary>
		public override String ToString ()
		{
			return UserName;
		}
	}
}
