namespace EnterpriseDT.Net.FtpServer.Admin {

    using System;

    /// <summary>
    /// Structure represents a plug-in that has been loaded by the
    /// FTP server
    /// </summary>
    [Serializable]
    public class PlugInLoadInfo {

        private Guid    plugInID;
        private string  assemblyPath, configurationPath;
        private DateTime loadTime;
        private string  errorMessage;

        /// <summary>
        /// Construct a new set of plugin load info
        /// </summary>
        /// <param name="plugInID">The ID of the plugin (GUID)</param>
        /// <param name="assemblyPath">The path to the plugin assembly (DLL)</param>
        /// <param name="configurationPath">The path to the plugin configuration file</param>
        /// <param name="loadTime">The time the plugin was loaded</param>
        /// <param name="errorMessage">The error message from trying to load it,
        /// if it was not successufl</param>
        public PlugInLoadInfo(Guid plugInID, string assemblyPath, string configurationPath,
                              DateTime loadTime, string errorMessage) {
            this.plugInID = plugInID;
            this.assemblyPath = assemblyPath;
            this.configurationPath = configurationPath;
            this.loadTime = loadTime;
            this.errorMessage = errorMessage;
        }

        /// <summary>
        /// Get or set the plugin ID
        /// </summary>
        public Guid PlugInID {
            get { return this.plugInID; }
            set { this.plugInID = value; }
        }

        /// <summary>
        /// Get or set the plugin assembly name and location
        /// </summary>
        public string AssemblyPath {
            get { return this.assemblyPath; }
            set { this.assemblyPath = value; }
        }

        /// <summary>
        /// Get or set the path to the plugin configuration,
        /// if any
        /// </summary>
        public string ConfigurationPath {
            get { return this.configurationPath; }
            set { this.configurationPath = value; }
        }

        /// <summary>
        /// Gets the load time (if it loaded OK)
        /// </summary>
        public DateTime LoadTime {
            get { return this.loadTime; }
        }

        /// <summary>
        /// Get the error message if it did not load OK
        /// </summary>
        public string ErrorMessage {
            get { return this.errorMessage; }
        }

        /// <summary>
        /// Override equals
        /// </summary>
        /// <param name="obj">Other object</param>
        /// <returns>Whether these are considered equivalent</returns>
        public override bool Equals(object obj) {
            if (!(obj is PlugInLoadInfo)) {
                return false;
            }
            PlugInLoadInfo info = (PlugInLoadInfo)obj;
            return this.PlugInID == info.PlugInID &&
                this.AssemblyPath == info.AssemblyPath &&
                this.LoadTime == info.LoadTime &&
                this.errorMessage == info.errorMessage;
        }
    }
}
