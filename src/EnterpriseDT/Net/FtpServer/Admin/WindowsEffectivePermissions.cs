namespace EnterpriseDT.Net.FtpServer.Admin {

    using System;
    using System.Collections;

    /// <summary>
    /// Represents a collection of file system permissions
    /// applying to a given user account or group
    /// </summary>
    [Serializable]
    public class WindowsEffectivePermissions {

        private string       name;
        private ArrayList    allow, deny;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">(Display) name of the account or group</param>
        public WindowsEffectivePermissions(string name) {
            this.allow = new ArrayList();
            this.deny = new ArrayList();
            this.name = name;
        }

        /// <summary>
        /// Get the name of the user account or group
        /// that has these permissions
        /// </summary>
        public string Name {
            get { return this.name; }
        }

        /// <summary>
        /// Set an "allow" permission
        /// </summary>
        /// <param name="perm">The permission type</param>
        public void SetAllow(PermissionType perm) {
            this.allow.Add(perm);
        }

        /// <summary>
        /// Test for an "allow" permission
        /// </summary>
        /// <param name="perm">The permission type</param>
        /// <returns>True if the specified account or group has the given (allow) permission
        /// on the given directory or file;
        /// false otherwise</returns>
        public bool GetAllow(PermissionType perm) {
            return this.allow.Contains(perm);
        }

        /// <summary>
        /// Set a "deny" permission
        /// </summary>
        /// <param name="perm">The permission type</param>
        public void SetDeny(PermissionType perm) {
            this.deny.Add(perm);
        }

        /// <summary>
        /// Test for a "deny" permission
        /// </summary>
        /// <param name="perm">The permission type</param>
        /// <returns>True if the specified account or group has the given (deny) permission
        /// on the given directory or file;
        /// false otherwise</returns>
        public bool GetDeny(PermissionType perm) {
            return this.deny.Contains(perm);
        }

        /// <summary>
        /// The possible permission types
        /// </summary>
        public enum PermissionType {
            /// <summary>
            /// The complete set of file system permissions
            /// </summary>
            FullControl,

            /// <summary>
            /// The ability to modify the state of a file or directory
            /// </summary>
            Modify,

            /// <summary>
            /// The ability to read the contents of a file
            /// and execute it as an application, or list the entries
            /// in a directory
            /// </summary>
            ReadAndExecute,

            /// <summary>
            /// The ability to list the contents of a directory
            /// </summary>
            ListDirectory,

            /// <summary>
            /// The ability to read the contents of a file
            /// </summary>
            Read,

            /// <summary>
            /// The ability to modify the contents of a file
            /// </summary>
            Write
        }
    }
}
