using System;
using FtpServer.Sessions;
using FtpUserSessions;
using Services;
using UserSessions;
namespace RequestContextAdapter {
	class RequestContextWrapper : IFtpUserSessionHost {
		// fields:
		BaseFtpSession userSession;
		ConnectionHandler connection;
		VirtualFileSystemProvider fileSystem;

		// constructor:
		public RequestContextWrapper() {
		}

		public RequestContextWrapper( BaseFtpSession userSession, ConnectionHandler connection, VirtualFileSystemProvider fileSystem ) {
			this.userSession = userSession;
			this.connection = connection;
			this.fileSystem = fileSystem;
		}

		// properties:
		public BaseFtpSession UserSession {
			get { return this.userSession; }
			set { this.userSession = value; }
		}

		// methods:
		public ConnectionHandler GetSessionState() {
			return this.connection;
		}

		public void PlugInHost( ConnectionHandler connection ) {
			this.connection = connection;
		}

		public VirtualFileSystemProvider GetAuthentication() {
			return this.fileSystem;
		}

		public void Request( VirtualFileSystemProvider fileSystem ) {
			this.fileSystem = fileSystem;
		}

		public Uri GetBaseUri() {
			throw new NotImplementedException( "RequestContext.Uri" );
		}

		public void LogCommand( string userName, string password, bool persistent, string domain, bool force ) {
			throw new NotImplementedException( "RequestContext.Login" );
		}

		public void Reset() {
			throw new NotImplementedException( "RequestContext.Logout" );
		}
	}
}
