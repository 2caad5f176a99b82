namespace EnterpriseDT.Net.FtpServer.Trigger {
    using System;
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Util.Debug;
    using FtpTriggerPlugins;

    /// <summary>
    ///  Base class for trigger plugins
    /// </summary>
    public class Trigger : PlugIn, IFtpTriggerPlugin {

        // instance variables
        private Logger              log;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Trigger() {
			log = Logger.GetLogger("Triggger");
		}

        /// <summary>
        /// Initialize the plug-in
        /// </summary>
        /// <param name="info">Information about plug-in</param>
        public override void Initialize(IPlugInInfo info) {
        }

        /// <summary>
        /// Implementation of IDisposable
        /// </summary>
        public override void Dispose() {
        }

        /// <summary>
        /// Callback for trigger event
        /// </summary>
        /// <param name="eventInfo">Information about the event</param>
        public virtual void OnTriggerEvent(TriggerEvent eventInfo) {
        }
    }
}
