namespace EnterpriseDT.Net.FtpServer.Admin {
    using System;

    /// <summary>
    /// Provider information
    /// </summary>
    [Serializable]
    public class DatabaseProviderInfo {
        private string      name, description;

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public DatabaseProviderInfo() {}

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseProviderInfo(string name, string description) {
            this.name = name;
            this.description = description;
        }

        /// <summary>
        /// The provider name
        /// </summary>
        public string Name {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// The description of the provider
        /// </summary>
        public string Description {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString() {
            return string.Format("{0} ({1})", name, description);
        }
    }
}
