/*
 * Carries a user session, a connection handler and a file-system provider for code that needs an
 * IFtpUserSessionHost. All three can be supplied at construction or set later through the setters,
 * so after the parameterless constructor they stay null until set. The Uri, login and logout
 * members are not usable here: each throws NotImplementedException.
 */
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

		/// <summary>
		/// The references are stored as given. A null argument is not rejected; it shows up later
		/// as a null from the getters.
		/// </summary>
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
		public ConnectionHandler GetConnection() {
			return this.connection;
		}

		public void SetConnection( ConnectionHandler connection ) {
			this.connection = connection;
		}

		public VirtualFileSystemProvider GetFileSystem() {
			return this.fileSystem;
		}

		public void SetFileSystem( VirtualFileSystemProvider fileSystem ) {
			this.fileSystem = fileSystem;
		}

		public Uri GetUri() {
			// Any caller reaching this gets an exception, so code that uses this host must not
			// depend on a request URI.
			throw new NotImplementedException( "RequestContext.Uri" );
		}

		public void Login( string userName, string password, bool persistent, string domain, bool force ) {
			throw new NotImplementedException( "RequestContext.Login" );
		}

		public void Logout() {
			throw new NotImplementedException( "RequestContext.Logout" );
		}
	}
}
