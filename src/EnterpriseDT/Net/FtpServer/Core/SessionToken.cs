namespace EnterpriseDT.Net.FtpServer.Core {

    using System;

    /// <summary>
    /// Abstract base class that allows an object that implements
    /// this base class to be placed in a list of object keyed by
    /// the SessionID.  This base class, therefore, serves
    /// as an unforgeable identifier or token for the user's session.
    /// </summary>
    public abstract class SessionToken : IDisposable {
        /// <summary>
        /// Let derived classes implement IDisposable as they wish
        /// </summary>
        public abstract void Dispose();
    }
}
