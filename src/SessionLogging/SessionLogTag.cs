/*
 * Produces a log tag whose name describes a site, the session user and the client address. The
 * name is rebuilt on every read, so later changes to Session or to the remote endpoint appear in
 * the next log line.
 */
using System.Net;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;
using UserSessions;
namespace SessionLogging {
	class SessionLogTag : LogTag {
		// fields:
		Site site;
		BaseFtpSession session;
		IPEndPoint remoteEndPoint;

		// constructor:
		public SessionLogTag( Site site ) : base( "Session" ) {
			this.site = site;
		}

		// properties:
		public BaseFtpSession Session {
			get { return this.session; }
			set { this.session = value; }
		}

		public Site Site {
			get { return this.site; }
		}


		public override string Name {
			get {
				System.Text.StringBuilder builder = new System.Text.StringBuilder( base.Name );
				builder.Append( ':' ).Append( this.site.IsDeleted ? ( "site?" ) : this.site.Name )
					.Append( ':' ).Append( ( ( this.session == null ) || ( this.session.User == null ) || this.session.User.IsDeleted ) ? "user?" : this.session.User.UserName );
				if ( this.remoteEndPoint != null ) {
					builder.Append( ':' ).Append( this.remoteEndPoint.Address.ToString() );
				}
				return builder.ToString();
			}
		}

		// methods:
		public IPEndPoint GetRemoteEndPoint() {
			return this.remoteEndPoint;
		}

		public void SetRemoteEndPoint( IPEndPoint value ) {
			this.remoteEndPoint = value;
		}
	}
}
