using System;
using System.Net;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Util.Debug;
using FtpServer.Sessions;
using FtpUserAccounts;
using Services;
using UserAccounts;
using UserManagement;
using UserSessions;
using VirtualFileSystem;
namespace FtpSessionAdapter {
	class SessionWrapper : FtpSessionContracts.SessionBase, ISession, IObjectProvider, IPlugInProvider {
		// fields:
		BaseFtpSession session;
		IFtpUserAccount account;

		// constructor:
		internal SessionWrapper( BaseFtpSession session, IFtpUserAccount account ) {
			this.session = session;
			this.account = account;
		}

		// methods:
		public EffectivePermissions GetFilePermissions( string path ) {
			return this.GetFilePermissions( this.session.ResolveVirtualDirectory( path ) );
		}

		public EffectivePermissions GetFilePermissions( Guid nodeID, string name ) {
			return this.GetFilePermissions( this.session.Site.GetServerManager().GetFileFromNode( this, nodeID, name ) );
		}

		public EffectivePermissions GetFilePermissions( VirtualPath path ) {
			EffectivePermissions userPermissions = this.session.User != null
				? this.session.UserManager.GetEffectivePermissions( this.session.User, path, this, this.session.Site )
				: new EffectivePermissions( PermissionBits.None );
			EffectivePermissions accountPermissions = this.session.UserManager.GetEffectivePermissions( this.account, path, this, this.session.Site );
			return ( userPermissions | accountPermissions );
		}

		public int GetId() {
			return this.session.GetId();
		}

		public System.Collections.Generic.Dictionary<string, object> Tags {
			get { return this.session.Tags; }
		}

		public IPEndPoint RemoteEndPoint {
			get { return this.session.RemoteEndPoint; }
		}

		public string FullHomePath {
			get { return this.session.FullHomePath; }
		}

		public string GetFullHomeRelativePath() {
			return this.session.GetFullHomeRelativePath();
		}

		public string ExtHomePath {
			get { return this.session.ExtHomePath; }
		}

		public string Password {
			get { return this.session.Password; }
			set { this.session.Password = value; }
		}

		public string[] Groups {
			get { return this.session.Groups; }
		}

		public string GetUserRootRelativePath( string path ) {
			return this.session.GetUserRootRelativePath( path );
		}

		public void LoadWindowsUserProfile() {
			this.session.LoadWindowsUserProfile();
		}

		public bool IsWindowsUser {
			get { return this.session.IsWindowsUser; }
		}

		public bool IsAnonymous {
			get { return this.session.IsAnonymous; }
		}

		public bool IsHomeRoot {
			get { return this.session.IsHomeRoot; }
		}

		public string UserName {
			get { return this.session.UserName; }
		}

		public string DomainName {
			get { return this.session.DomainName; }
		}

		public string DefaultHomePath {
			get { return this.session.DefaultHomePath; }
		}

		public Guid HomeNodeID {
			get { return this.session.HomeNodeID; }
		}

		public string GetAdapterFilePath( string path ) {
			return this.session.GetAdapterFilePath( path );
		}

		public string SiteName {
			get { return this.session.SiteName; }
		}

		public Guid SiteID {
			get { return this.session.SiteID; }
		}

		public SessionToken SessionToken {
			get { return this.session.SessionToken; }
			set { this.session.SessionToken = value; }
		}

		public object GetObject( string key ) {
			return this.session.GetObject( key );
		}

		public Site Site {
			get { return this.session.Site; }
		}

		public VirtualFileSystemProvider GetVirtualFileSystem() {
			return this.session.GetVirtualFileSystem();
		}

		public object GetPlugInsDictionary() {
			return this.session.GetPlugInsDictionary();
		}

		public UserAccountBase User {
			get { return this.session.User; }
		}

		public ILogTag LogTag {
			get { return this.session.LogTag; }
		}

		public void AddPlugIn( string tag, IPlugIn plugin ) {
			this.session.AddPlugIn( tag, plugin );
		}

		public VirtualPath ResolvePath( string path, bool restrictToHome ) {
			return this.session.ResolvePath( path, restrictToHome );
		}

		public UserManager UserManager {
			get { return this.session.UserManager; }
		}

		public ConnectionHandler GetConnection() {
			return this.session.GetConnection();
		}

		public IPEndPoint GetLocalEndPoint() {
			return this.session.GetLocalEndPoint();
		}

		public VirtualPath HomeDirectory {
			get { return this.session.HomeDirectory; }
		}

		public void NotifyDownload( string path, long bytes, Exception ex ) {
			this.session.NotifyDownload( path, bytes, ex );
		}

		public void NotifyUpload( string path, long bytes, Exception ex ) {
			this.session.NotifyUpload( path, bytes, ex );
		}

		public void NotifyFolderCreated( string path, Exception ex ) {
			this.session.NotifyFolderCreated( path, ex );
		}

		public void NotifyFileDeleted( string path, Exception ex ) {
			this.session.NotifyFileDeleted( path, ex );
		}

		public void NotifyFolderDeleted( string path, Exception ex ) {
			this.session.NotifyFolderDeleted( path, ex );
		}

		public void NotifyFileRenamed( string path, string oldPath, Exception ex ) {
			this.session.NotifyFileRenamed( path, oldPath, ex );
		}

		public void NotifyFolderRenamed( string path, string oldPath, Exception ex ) {
			this.session.NotifyFolderRenamed( path, oldPath, ex );
		}

		public IPlugIn GetPlugIn( string tag ) {
			return this.session.GetPlugIn( tag );
		}

		public IPlugIn GetPlugInEditor( string tag ) {
			return this.session.GetPlugInEditor( tag );
		}

		public void AddPlugInEditor( string tag, IPlugIn plugin ) {
			this.session.AddPlugInEditor( tag, plugin );
		}

		public bool FileExists( string path ) {
			return this.session.FileExists( path );
		}

		public bool DirectoryExists( string path ) {
			return this.session.DirectoryExists( path );
		}

		public System.IO.Stream GetReadStream( string path ) {
			return this.session.GetReadStream( path );
		}

		public System.IO.Stream GetWriteStream( string path ) {
			return this.session.GetWriteStream( path );
		}

		public string GetCurrentRelativePath() {
			return this.session.GetCurrentRelativePath();
		}
	}
}
