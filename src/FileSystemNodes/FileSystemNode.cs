/*
 * Wraps one row of the configuration data set's Node table as a folder-like node in the virtual
 * file system. Properties are read straight from the row, and setters change the row while holding
 * a lock on the provider's config data, then save the whole configuration store. Parent lookup,
 * ancestry checks, child listing and lookup by name all go through the row's ParentNodeID and turn
 * rows back into nodes via the provider. Display names expand %...% macros from the session, and
 * FindChild and GetPath both rely on that. SetProvider and SetRow must be called before most
 * members are used, and SetRow also wires row changes to the Changed event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EnterpriseDT.Util;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.FileSystem;
using System.Data;
using System.Text.RegularExpressions;
using Services;
using VirtualFileSystem;
using NodeTypes;
using ProcessIdentity;
using FtpSessionContracts;

namespace FileSystemNodes
{
    internal class FileSystemNode : IFileSystemNode
    {
        private Logger logger;
        private Guid fNodeID;
        protected VirtualFileSystemProvider Provider;
        /// <summary>
        /// Backing row for this node; every property reads it and every setter writes it and then
        /// calls Save.
        /// </summary>
        private ConfigDataSet.NodeRow NodeRow;
        private EventHandler ChangedEvent;

        internal FileSystemNode()
        {
            logger = Logger.GetLogger("FileSystemNode");
        }

        internal void SetProvider(VirtualFileSystemProvider AProvider)
        {
            this.Provider = AProvider;
        }

        internal ConfigDataSet.NodeRow GetRow()
        {
            return NodeRow;
        }

        /// <summary>
        /// Caches the row's NodeID so that Identifier, Equals and GetHashCode use the cached value,
        /// and subscribes to RowChanged so that edits to the row raise Changed.
        /// </summary>
        internal void SetRow(ConfigDataSet.NodeRow ANodeRow)
        {
            NodeRow = ANodeRow;
            NodeRow.RowChanged += new DataRowChangeEventHandler(OnNodeRowChanged);
            fNodeID = NodeRow.NodeID;
        }

		/// <summary>
		/// The root is identified by an empty GUID; FindChild uses the same convention when
		/// matching root children.
		/// </summary>
		public bool IsRoot()
		{
			return fNodeID == Guid.Empty;
		}

        public virtual Guid Identifier
        {
            get { return fNodeID; }
        }

        public virtual Guid NodeTypeID
        {
            get { return NodeRow.NodeTypeID; }
        }

        public virtual NodeTypeInfo NodeType
        {
            get { return Provider.GetNodeType(NodeRow.NodeTypeID); }
        }

        /// <summary>
        /// Reads ParentNodeID only when the row is neither deleted nor detached. Otherwise, or when
        /// there is no parent, it falls back to the provider's root folder, so a top-level node
        /// reports the root as its parent.
        /// </summary>
        public virtual IFileSystemNode GetParentNode(ISession ASession)
        {
			if ((NodeRow.RowState != DataRowState.Deleted)
				&& (NodeRow.RowState != DataRowState.Detached)
				&& !NodeRow.IsParentNodeIDNull()
				&& NodeRow.ParentNodeID != Guid.Empty)
            {
                return Provider.GetNode(ASession, NodeRow.ParentNodeID);
            }
			return Provider.GetRootFolder();
        }

		/// <summary>
		/// Walks upward starting at this node itself, so a node counts as a sub-node of itself. The
		/// == on interface references is reference identity, not the overridden Equals.
		/// </summary>
		public virtual bool IsSubNodeOf(ISession ASession, IFileSystemNode AFolder)
        {
            IFileSystemNode folder = this;
            while (folder != null)
            {
                if (folder == AFolder)
                {
                    return true;
                }
                folder = folder.GetParentNode(ASession);
            }
            return false;
        }

        /// <summary>
        /// Deletes depth-first, children before this row, and each recursive call also saves.
        /// Monitor locks are reentrant, so the nested lock on the same config data does not block.
        /// </summary>
        public void Delete(ISession ASession)
        {
            lock (Provider.GetConfigData())
            {
                // delete all the children..
                List<IFileSystemNode> childFolders = GetChildNodes(ASession);
                foreach (FileSystemNode folder in childFolders)
                {
                    folder.Delete(ASession);
                }
                // the delete this
                NodeRow.Delete();
                Save();
            }
        }

		/// <summary>
		/// Walks up from ANode and stops on reaching the provider's root folder instance, compared
		/// by reference, so the root itself is never tested against this node.
		/// </summary>
		public bool IsAncestorOf(ISession ASession, IFileSystemNode ANode)
		{
			while((object)ANode != (object)Provider.GetRootFolder())
			{
				if(ANode == this)
				{
					return true;
				}
				ANode = ANode.GetParentNode(ASession);
			}
			return false;
		}

		/// <summary>
		/// Matches children by display name, case-insensitively under the current culture, so a row
		/// named "%UserName%" is found by the expanded user name. Rows whose node cannot be loaded
		/// are logged and skipped, not rethrown.
		/// </summary>
		public virtual FileSystemNode FindChild(ISession ASession, string AName)
        {
            if (AName.IndexOf(VirtualPath.GetSeparatorString()) >= 0)
            {
                throw new ArgumentException("name cannot contain file-separators");
            }
            
            EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.NodeDataTable NodeTable = Provider.GetConfigData().Node;
            string filter;

			// Children of the root may be stored with an empty-GUID parent or with no parent at
			// all, so both forms are selected.
			if(this.Identifier == Guid.Empty)
			{
				filter = string.Format("(ParentNodeID='{0}' OR ParentNodeID IS NULL)", Identifier, ConfigDataSet.Escape(AName));
			}
			else
			{
				filter = string.Format("ParentNodeID='{0}'", Identifier, ConfigDataSet.Escape(AName));
			}
			List<FileSystemNode> candidateFolders = new List<FileSystemNode>();
			foreach (EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.NodeRow folderRow in NodeTable.Select(filter))
			{
				try
				{
					FileSystemNode candidateFolder = Provider.GetNode(ASession, folderRow.NodeID);
					if(string.Equals(candidateFolder.GetDisplayName(ASession), AName, StringComparison.CurrentCultureIgnoreCase))
						candidateFolders.Add(candidateFolder);
				}
				catch (Exception ex)
				{
					logger.Error("Could not access folder {0} ({1}", ex, folderRow.Name, folderRow.Name);
				}
			}
			if (candidateFolders.Count > 1)
			{
                logger.Warn("{0} has {1} sub-folders with the name {2} (usually due to macros)", GetPath(ASession), candidateFolders.Count, AName);
				// Prefers a candidate whose raw name has no '%'. For example, if rows "%UserName%"
				// and "alice" both display as "alice" for user alice, the "alice" node is
				// returned; otherwise the first candidate wins.
				List<FileSystemNode> candidateFoldersWithoutMacro = candidateFolders.FindAll(delegate(FileSystemNode candidate)
					{
						return !candidate.Name.Contains("%");
					});
				if (candidateFoldersWithoutMacro.Count > 0)
				{
					logger.Debug("Choosing sub-folder without macro");
					return candidateFoldersWithoutMacro[0];
				}
				return candidateFolders[0];
			}
			else if (candidateFolders.Count == 1)
				return candidateFolders[0];
			else
				return null;
        }

		/// <summary>
		/// Matches only the exact ParentNodeID, so unlike FindChild it does not include rows with a
		/// null parent under the root.
		/// </summary>
		public virtual List<IFileSystemNode> GetChildNodes(ISession ASession)
		{
			EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.NodeDataTable NodeTable = Provider.GetConfigData().Node;
			string filter = "ParentNodeID='" + this.NodeRow.NodeID + "'";
			List<IFileSystemNode> folders = new List<IFileSystemNode>();
			foreach(EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.NodeRow childFolderRow in (EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.NodeRow[])NodeTable.Select(filter))
			{
				folders.Add(Provider.GetNode(ASession, childFolderRow.NodeID));
			}
			return folders;
		}

        /// <summary>
        /// Cleans the name, then appends the smallest counter from 1 that no existing child uses.
        /// If "Docs1" and "Docs2" exist, the result is "Docs3". A number is always appended, even
        /// when the bare name is free.
        /// </summary>
        public string MakeUniqueName(ISession ASession, string AName)
        {
            AName = PrettyName.RemoveNonAlphaNumChars(AName, "- ");
            int i = 1;
            while (FindChild(ASession, AName + i) != null)
            {
                i++;
            }
            return AName + i;
        }

        public virtual string Name
        {
            get { return NodeRow.Name; }
            set 
            {
                lock (Provider.GetConfigData())
                {
                    NodeRow.Name = value;
                    Save();
                }
            }
        }

        /// <summary>
        /// The row stores times with unspecified kind. The getter labels them Local and the setter
        /// strips the kind without converting, so a UTC value keeps its UTC clock reading.
        /// </summary>
        public virtual DateTime CreationTime
        {
            get { return DateTime.SpecifyKind(NodeRow.CreatedTime, DateTimeKind.Local); }
            set 
            {
                lock (Provider.GetConfigData())
                {
                    NodeRow.CreatedTime = DateTime.SpecifyKind(value, DateTimeKind.Unspecified);
                    Save();
                }
            }
        }

        public virtual DateTime ModifiedTime
        {
            get { return DateTime.SpecifyKind(NodeRow.ModifiedTime, DateTimeKind.Local); }
            set 
            {
                lock (Provider.GetConfigData())
                {
                    NodeRow.ModifiedTime = DateTime.SpecifyKind(value, DateTimeKind.Unspecified);
                    Save();
                }
            }
        }

        /// <summary>
        /// Starts at this node and climbs until some node has explicit permissions, so a node
        /// without its own permissions inherits those of its nearest ancestor that has them.
        /// </summary>
        public virtual NodePermissions GetAppliedPermissions(ISession ASession)
        {
            IFileSystemNode folder = this;
            while (folder.Permissions == null)
            {
                folder = folder.GetParentNode(ASession);
            }

            return folder.Permissions;
        }

        /// <summary>
        /// Returns permissions only when the row is live and all three columns are set. Setting
        /// null clears all three, which makes GetAppliedPermissions look to the parent.
        /// </summary>
        public virtual NodePermissions Permissions
        {
            get 
            {
                if (NodeRow.RowState != DataRowState.Deleted
					&& NodeRow.RowState != DataRowState.Detached
					&& !NodeRow.IsPermissionsNull() && !NodeRow.IsOwnerIDNull() && !NodeRow.IsGroupIDNull())
                {
                    return new NodePermissions(Identifier, NodeRow.Permissions, NodeRow.OwnerID, NodeRow.GroupID);
                }
                return null;
            }
            set 
            {
                lock (Provider.GetConfigData())
                {
                    if (value != null)
                    {
                        NodeRow.Permissions = value.PermissionCode;
                        NodeRow.OwnerID = value.OwnerID;
                        NodeRow.GroupID = value.GroupID;
                    }
                    else
                    {
                        NodeRow.SetPermissionsNull();
                        NodeRow.SetOwnerIDNull();
                        NodeRow.SetGroupIDNull();
                    }
                    Save();
                }
            }
        }

        /// <summary>
        /// Replaces each known %...% macro with a session or clock value; the cast requires the
        /// session to be a SessionBase. For example, "Home-%UserName%" for user bob becomes
        /// "Home-bob". %UserName% takes the session's UserName, while %FullUserName% takes the
        /// session User's UserName.
        /// </summary>
        public virtual string GetDisplayName(ISession ASession)
        {
            if (NodeRow.Name.Contains("%"))
            {
                StringBuilder newFolderName = new StringBuilder(NodeRow.Name);
                SessionBase fsSession = (SessionBase)ASession;
                if (NodeRow.Name.Contains("%UserName%"))
                {
                    newFolderName.Replace("%UserName%", fsSession.UserName);
                }
                if (NodeRow.Name.Contains("%FullUserName%"))
                {
                    newFolderName.Replace("%FullUserName%", fsSession.User.UserName);
                }
                if (NodeRow.Name.Contains("%DomainName%"))
                {
                    newFolderName.Replace("%DomainName%", fsSession.DomainName);
                }
                if (NodeRow.Name.Contains("%SiteName%"))
                {
                    newFolderName.Replace("%SiteName%", fsSession.Site.Name);
                }
                if (NodeRow.Name.Contains("%Time%"))
                {
                    newFolderName.Replace("%Time%", DateTime.Now.ToLongTimeString());
                }
                if (NodeRow.Name.Contains("%Date%"))
                {
                    newFolderName.Replace("%Date%", DateTime.Now.ToLongDateString());
                }
                if (NodeRow.Name.Contains("%DateAndTime%"))
                {
                    newFolderName.Replace("%DateAndTime%", DateTime.Now.ToString());
                }
                if (NodeRow.Name.Contains("%ClientIP%"))
                {
                    newFolderName.Replace("%ClientIP%", ASession.RemoteEndPoint.Address.ToString());
                }
                
                // The pattern becomes %Timestamp\:(?<format>[^%]+)%, so "%Timestamp:yyyyMMdd%" is
                // replaced by the current date in that eight-digit format.
                string timestampRegEx = "%Timestamp:format%".Replace(":format", @"\:(?<format>[^%]+)");
                
                string newFolderNameWithTimestamps = Regex.Replace(newFolderName.ToString(), timestampRegEx, delegate(Match match)
                {
                    return DateTime.Now.ToString(match.Groups["format"].Value);
                });
                
                // If expansion produces an empty string, for example "%UserName%" with an empty
                // user name, the raw row name is returned instead.
                if (newFolderNameWithTimestamps != "")
                    return newFolderNameWithTimestamps;
                else
                    return NodeRow.Name;

            }
            else
				return NodeRow.Name;
        }

        /// <summary>
        /// Recurses through GetParentNode and joins display names, so macro segments appear
        /// expanded in the path.
        /// </summary>
        public virtual string GetPath(ISession ASession)
        {
            return VirtualPath.CombinePaths(GetParentNode(ASession).GetPath(ASession), GetDisplayName(ASession));
        }

        public virtual VirtualPath GetFilePath(ISession ASession)
        {
			return Provider.GetChildFile(ASession, this, null);
        }

        public virtual string GetFilePathText(ISession ASession)
        {
            return GetFilePath(ASession).GetDisplayName(ASession);
        }

        /// <summary>
        /// Always reports a directory of zero length, using the row's creation and modification
        /// times.
        /// </summary>
        public virtual VirtualFileInfo GetFileInfo(ISession ASession)
        {
            return new VirtualFileInfo
            {
                Name = GetDisplayName(ASession),
                IsDirectory = true,
                Length = 0,
                CreationTime = CreationTime,
                LastWriteTime = ModifiedTime
            };
        }

        /// <summary>
        /// True while the row is in the Added state, that is, until the data set accepts its
        /// changes.
        /// </summary>
        public virtual bool IsNew
        {
            get { return NodeRow.RowState == DataRowState.Added; }
        }

        public virtual bool IsHidden
        {
            get { return NodeRow.Hidden; }
        }

        public virtual string Configuration
        {
            get
            {
                if (NodeRow.IsConfigurationNull())
                {
                    return null;
                }
                return NodeRow.Configuration;
            }
            set 
            {
                lock (Provider.GetConfigData())
                {
                    if (value != null)
                    {
                        NodeRow.Configuration = value;
                    }
                    else
                    {
                        NodeRow.SetConfigurationNull();
                    }
                    Save();
                }
            }
        }

        /// <summary>
        /// Fires for every change to the row. Exceptions thrown by subscribers are logged rather
        /// than passed back into the DataTable's change notification.
        /// </summary>
        void OnNodeRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (this.ChangedEvent != null)
            {
                try
                {
                    this.ChangedEvent(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                }
            }
        }

        public event EventHandler Changed
        {
            add { this.ChangedEvent += value; }
            remove { this.ChangedEvent -= value; }
        }

        /// <summary>
        /// Counts both Deleted and Detached rows as deleted, the same two states that GetParentNode
        /// and Permissions guard against.
        /// </summary>
        public virtual bool IsDeleted
        {
            get { return NodeRow.RowState == DataRowState.Deleted || NodeRow.RowState == DataRowState.Detached; }
        }

        /// <summary>
        /// Persists the whole configuration under the process identity's impersonation, so each
        /// setter and each Delete writes to the store immediately.
        /// </summary>
        private void Save()
        {
            using (ProcessUser.GetInstance().Impersonate())
            {
                this.Provider.ConfigStore.SaveConfig(true);
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Hashing and equality both use the cached node ID, so two node objects for the same row
        /// are equal; Equals returns false for any object that is not a FileSystemNode.
        /// </summary>
        public override int GetHashCode()
        {
            return Identifier.GetHashCode();
        }
        
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            FileSystemNode objFolder = obj as FileSystemNode;
            if(objFolder == null)
            {
                return false;
            }
            return this.fNodeID == objFolder.fNodeID;
        }
    }
}
