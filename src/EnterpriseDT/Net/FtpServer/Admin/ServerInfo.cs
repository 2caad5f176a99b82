namespace EnterpriseDT.Net.FtpServer.Admin {

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents information about a particular FTP server, such
    /// as its unique ID and the ID of its last sync.
    /// </summary>
    [Serializable]
    public class ServerInfo : ISerializable {
        private Guid                      serverID,
                                          syncChangeSetID;
        private string                    version;
        private Dictionary<Guid, DateTime> lastContactTimes;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ServerInfo() {
            this.lastContactTimes = new Dictionary<Guid, DateTime>();
        }

        /// <summary>
        /// Get or set this server's unique ID
        /// </summary>
        public Guid ServerID {
            get { return this.serverID; }
            set { this.serverID = value; }
        }

        /// <summary>
        /// Get or set this server's last synch change set
        /// </summary>
        public Guid SyncChangeSetID {
            get { return this.syncChangeSetID; }
            set { this.syncChangeSetID = value; }
        }

        /// <summary>
        /// Get or set this server's version number
        /// </summary>
        public string VersionNumber {
            get { return this.version; }
            set { this.version = value; }
        }

        /// <summary>
        /// Get this server's last contact times for other
        /// servers in a cluster.
        /// </summary>
        public Dictionary<Guid, DateTime> LastContactTimes {
            get { return this.lastContactTimes; }
        }
        
        /// <summary>
        /// Serialization constructor
        /// </summary>
        public ServerInfo(SerializationInfo info, StreamingContext context) {
            this.lastContactTimes = new Dictionary<Guid, DateTime>();
            this.serverID = (Guid) info.GetValue("ServerID", typeof(Guid));
            this.syncChangeSetID = (Guid) info.GetValue("SyncChangeSetID", typeof(Guid));
            this.version = info.GetString("Version");
            int count = info.GetInt32("ServerCount");
            for (int i = 0; i < count; i++) {
                Guid id = (Guid) info.GetValue("ServerID" + i, typeof(Guid));
                DateTime lastContact = info.GetDateTime("LastContact" + i);
                this.lastContactTimes[id] = lastContact;
            }
        }

        /// <summary>
        /// Serialization callback
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("ServerID",       this.serverID);
            info.AddValue("SyncChangeSetID",this.syncChangeSetID);
            info.AddValue("Version",        this.version);
            info.AddValue("ServerCount",    this.lastContactTimes.Count);
            int i = 0;
            foreach (Guid id in this.lastContactTimes.Keys) {
                info.AddValue("ServerID" + i,     id);
                info.AddValue("LastContact" + i,  this.lastContactTimes[id]);
                i++;
            }
        }
    }
}
