namespace EnterpriseDT.Net.FtpServer.Core {

    using System;

    /// <summary>
    /// Event data for a session closed event
    /// </summary>
    public class SessionClosedEventArgs : EventArgs {

        private ISession            session;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">The session being closed</param>
        public SessionClosedEventArgs(ISession session) {
            this.session = session;
        }

        /// <summary>
        /// The session being closed
        /// </summary>
        public ISession Session {
            get { return this.session; }
        }
    }
}
