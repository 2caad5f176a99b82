namespace EnterpriseDT.Net.FtpServer.Trigger {

    using System;
	using System.Net;
    using EnterpriseDT.Net.FtpServer.Core;

    /// <summary>
    /// An event that occurs within the FTP server
    /// </summary>
    public class TriggerEvent {

        private TriggerEventType    type;
        private string              siteName;
        private string              path, oldPath;
        private long                bytesTransferred;
        private ISession            session;
        private Exception           exception;
		private IPAddress			ipAddress;

        /// <summary>
        /// Construct a synthesized site event (note there
        /// is no session access available)
        /// </summary>
        /// <param name="type">The event type</param>
        internal TriggerEvent(TriggerEventType type) :this(type, null, null, null, null, 0, null, null) {
        }

		/// <summary>
		/// Construct a new synthesized site event (no session
		/// but includes site name)
		/// </summary>
		internal TriggerEvent(TriggerEventType type, string siteName) : this(type, siteName, null, null, null, 0, null, null) {
		}

		/// <summary>
		/// Construct a new synthesized site event (no session
		/// but includes site name and ip address)
		/// </summary>
		internal TriggerEvent(TriggerEventType type, string siteName, IPAddress ipAddress) : this(type, siteName, null, null, null, 0, null, ipAddress) {
		}

        /// <summary>
        /// Construct a session event
        /// </summary>
        /// <param name="type">The event type</param>
        /// <param name="session">The session within which the event occurs</param>
        internal TriggerEvent(TriggerEventType type, ISession session) : this(type, null, session, null, null, 0, null, null) {
        }

        /// <summary>
        /// Construct a file event
        /// </summary>
        /// <param name="type">The event type</param>
        /// <param name="session">The session within which the event occurs</param>
        /// <param name="path">The path to the file</param>
        /// <param name="bytesTransferred">The number of bytes transferred (if applicable)</param>
        /// <param name="ex">Exception that caused the event to fail (null if it succeeded)</param>
        internal TriggerEvent(TriggerEventType type, ISession session, string path, long bytesTransferred, Exception ex) : this(type, null, session, path, null, bytesTransferred, ex, null) {
        }

        /// <summary>
        /// Construct a rename event
        /// </summary>
        /// <param name="type">The event type</param>
        /// <param name="session">The session within which the event occurs</param>
        /// <param name="path">The path to the source</param>
        /// <param name="oldPath">The path to the target</param>
        internal TriggerEvent(TriggerEventType type, ISession session, string path, string oldPath) : this(type, null, session, path, oldPath, 0, null, null) {
        }

        /// <summary>
        /// Construct a file event
        /// </summary>
        /// <param name="type">The event type</param>
        /// <param name="session">The session within which the event occurs</param>
        /// <param name="path">The path to the source</param>
        /// <param name="oldPath">The path to the target</param>
        /// <param name="bytesTransferred">The number of bytes transferred (if applicable)</param>
        /// <param name="ex">Exception that caused the event to fail (null if it succeeded)</param>
        internal TriggerEvent(TriggerEventType type, ISession session, string path, string oldPath, long bytesTransferred, Exception ex) : this(type, null, session, path, oldPath, bytesTransferred, ex, null) {
        }

        /// <summary>
        /// Full constructor
        /// </summary>
        private TriggerEvent(TriggerEventType type, string siteName, ISession session, string path, string oldPath, 
                             long bytesTransferred, Exception ex, IPAddress ipAddress) {
            this.type = type;
            this.siteName = siteName;
            this.session = session;
            this.path = path;
            this.oldPath = oldPath;
            this.bytesTransferred = bytesTransferred;
            this.exception = ex;
			this.ipAddress = ipAddress;
        }

        /// <summary>
        /// The type of the event
        /// </summary>
        public TriggerEventType EventType {
            get { return this.type; }
        }

        /// <summary>
        /// The name of the virtual site where the event occurred.
        /// Only valid for synthesized site events.
        /// </summary>
        public string SiteName {
            get { return this.siteName; }
        }

        /// <summary>
        /// The session within which the event occurred, or
        /// null if it was fired when no session was available,
        /// such as in the case of a synthesized site event, or
        /// a session open failure, for example.
        /// </summary>
        public ISession Session {
            get { return this.session; }
        }

        /// <summary>
        /// The file or directory path of the source
        /// </summary>
        public string OldPath {
            get { return this.oldPath; }
        }

        /// <summary>
        /// The file or directory path of the target
        /// </summary>
        public string Path {
            get { return this.path; }
        }

        /// <summary>
        /// The number of bytes actually transferred by the event
        /// </summary>
        public long BytesTransferred {
            get { return this.bytesTransferred; }
        }

        /// <summary>
        /// True if the event succeeded, false if it failed, 
        /// as indicated by the Exception property
        /// </summary>
        public bool Succeeded {
            get { return this.exception == null; }
        }

        /// <summary>
        /// The exception that caused the event to fail
        /// </summary>
        public Exception Exception {
            get { return this.exception; }
        }

		/// <summary>
		/// The IP address, if an IP session is closed or rejected.
		/// </summary>
		public IPAddress IPAddress {
			get { return this.ipAddress; }
		}
    }
}
