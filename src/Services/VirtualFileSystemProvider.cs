namespace Services
{
    using System;
    using System.Collections.Generic;
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Net.FtpServer.FileSystem;
    using EnterpriseDT.Net.FtpServer.Config;
    using EnterpriseDT.Net.FtpServer.Utility;
    using EnterpriseDT.Util.Debug;
    using FieldFormatting;
    using FileSystemNodes;
    using NodeTypes;
    using PlugInManagement;
    using ServerConfig;
    using VirtualFileSystem;
    using FtpSessionContracts;

    /// <summary>
    /// A virtual file system that offers virtual folders and mount points. Commands are 
    /// delegated to inner file systems. This implementation also serves as a factory that 
    /// can create/retrieve nodes from the virtual file system.
    /// </summary>
    internal class VirtualFileSystemProvider : IObjectProvider
    {
        /// <summary>
        /// Creates a new virtual file system instance.
        /// </summary>
        internal VirtualFileSystemProvider()
        {
            this.log = Logger.GetLogger("VirtualFileSystem");
            this.nodeTypes = new Dictionary<Guid, NodeTypeInfo>();
            this.rootNodes = new Dictionary<Guid, FileSystemNode>();
            this.nodes = new Dictionary<Guid, FileSystemNode>();
            this.adapterFactory = new AdapterFactory(this);
            this.rootFolder = new RootFolderNode(this);

            // add the root item to the nodes collection
            this.nodes[this.rootFolder.Identifier] = this.rootFolder;
        }

        /// <summary>
        /// Creates a new virtual file system instance with the given default implementations.
        /// </summary>
        /// <param name="plugInManager"></param>
        /// <param name="configStore"></param>
        internal VirtualFileSystemProvider(PlugInManager plugInManager, ConfigStore configStore)
            : this()
        {
            this.configStore = configStore;
            this.plugInManager = plugInManager;
        }

        /// <summary>
        /// Returns the node type with the given ID.
        /// </summary>
        /// <param name="nodeTypeID">Identifies the node type to look for</param>
        /// <returns>The node type that was found; throws if no node type with the ID was found</returns>
        public NodeTypeInfo GetNodeType(Guid nodeTypeID)
        {
            lock (this.nodeTypes)
            {
                if (!this.nodeTypes.ContainsKey(nodeTypeID))
                {
                    // get the node type record from the database
                    ConfigDataSet.NodeTypeRow rowNodeType = this.GetConfigData().NodeType.FindByNodeTypeID(nodeTypeID);
                    if (rowNodeType == null)
                    {
                        throw new ServerErrorException("Could not find node-type with ID {0}", nodeTypeID);
                    }

                    // create and init the node type
                    NodeTypeInfo nodeType = new NodeTypeInfo(this, rowNodeType);

                    // cache the node type
                    this.nodeTypes[nodeTypeID] = nodeType;
                }
                return this.nodeTypes[nodeTypeID];
            }
        }

        /// <summary>
        /// Returns the file with the given path inside the given directory. Note 
        /// that name is either a direct name of a child located directly in the given parent 
        /// directory or a relative path describing a location somewhere below.
        /// </summary>
        /// <param name="session">The session which asks for the file</param>
        /// <param name="parent">The directory in which to look for the file</param>
        /// <param name="name">The name of the child item to look for</param>
        /// <returns>The file object that exists or can be created, never null</returns>
        public VirtualPath GetChildFile(ISession session, IFileSystemNode parent, string name)
        {
            return this.GetFileByPath(session, VirtualPath.CombinePaths(parent.GetPath(session), name));
        }

        /// <summary>
        /// This method implements the interface method defined in <see cref="IObjectProvider"/>.
        /// It returns this file system when asked for the identifier 'filesystem'.
        /// </summary>
        /// <param name="identifier">Identifies the type of object to retrieve</param>
        /// <returns>The requested object or null if no such object can be found</returns>
        public object GetObject(string identifier)
        {
            // the object provider is identified by the fixed string 'filesystem' 
            if (identifier == "filesystem")
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates and returns the formatting rules used for file listings, mapping the 
        /// listing fields to the properties of a file entry.
        /// </summary>
        /// <returns></returns>
        public FieldFormatRules CreateFileListFormat()
        {
            FieldFormatRules format = new FieldFormatRules();
            format.SetEntryBegin("%EntryBegin%");
            format.SetEntryEnd("%EntryEnd%");
            format.MapProperty("%FileName%", "Name");
            format.MapProperty("%FileModified%", "LastWriteTime");
            format.MapProperty("%FileCreated%", "CreationTime");
            format.MapProperty("%FileLength%", "Length");
            format.RegisterCalculator("%FileType%", delegate(string formatString, object data)
                {
                    if (!(data is VirtualFileInfo)) { return null; }
                    if (!(((VirtualFileInfo)data).IsDirectory)) { return "File"; }
                    return "Folder";
                });
            format.RegisterCalculator("%FilePermissions%", delegate(string formatString, object data)
                {
                    if (!(data is VirtualFileInfo)) { return null; }
                    VirtualFileInfo info = (VirtualFileInfo)data;
                    return info.Permissions.GetUnixPermissionString(info.IsDirectory);
                });
            format.RegisterCalculator("%FileOwner%", delegate(string formatString, object data)
                {
                    if (!(data is VirtualFileInfo)) { return null; }
                    VirtualFileInfo info = (VirtualFileInfo)data;
                    ConfigDataSet.UserRow rowUser = this.GetConfigData().User.FindByUserID(info.OwnerID);
                    return rowUser.UserName;
                });
            format.RegisterCalculator("%FileGroup%", delegate(string formatString, object data)
                {
                    if (!(data is VirtualFileInfo)) { return null; }
                    VirtualFileInfo info = (VirtualFileInfo)data;
                    ConfigDataSet.GroupRow rowGroup = this.GetConfigData().Group.FindByGroupID(info.GroupID);
                    return rowGroup.Name;
                });
            format.RegisterFormatter("%FileLength%", delegate(string formatString, object data, object value)
                {
                    if (!(data is VirtualFileInfo)) { return value; }
                    VirtualFileInfo info = (VirtualFileInfo)data;
                    if (info.IsDirectory) { return "-"; }
                    long length = info.Length;
                    if (length < 1000) { return length.ToString(); }
                    else if ((length >= 1000) && (length < 1000000)) { return (length / 1000).ToString() + "K"; }
                    else if ((length >= 1000000) && (length < 10000000)) { return (length / 1000000.0).ToString("#0.0") + "M"; }
                    else if ((length >= 10000000) && (length < 1000000000)) { return (length / 1000000).ToString() + "M"; }
                    else if ((length >= 1000000000) && (length < 10000000000)) { return (length / 1000000000.0).ToString("#0.0") + "G"; }
                    else if ((length >= 10000000000)) { return (length / 1000000000).ToString() + "G"; }
                    return "";
                });
            return format;
        }

        #region IVirtualFileSystem

        /// <summary>
        /// Returns the file for the node with the given identifier.
        /// </summary>
        /// <param name="session">The session which asks for the file</param>
        /// <param name="id">The ID of the node to look for</param>
        /// <returns>The file object that exists or can be created, never null</returns>
        public VirtualPath GetFile(ISession session, Guid id)
        {
            return this.GetFileFromNode(session, id, null);
        }

        /// <summary>
        /// Returns the file for the node with the given identifier, optionally combined with 
        /// the given name below it.
        /// </summary>
        /// <param name="session">The session which asks for the file</param>
        /// <param name="id">The ID of the node to look for</param>
        /// <param name="name">The name appended to the node's path (may be null)</param>
        /// <returns>The file object that exists or can be created, never null</returns>
        public VirtualPath GetFileFromNode(ISession session, Guid id, string name)
        {
            FileSystemNode parent = this.GetNode(session, id);
            string path = parent.GetPath(session);
            return this.GetFileByPath(session, VirtualPath.CombinePaths(path, name));
        }

        /// <summary>
        /// Returns a file instance describing the virtual file at the given path. Paths that 
        /// do not resolve completely produce file instances describing the deepest existing 
        /// node and the remaining path elements. This method accepts directory names (without 
        /// trailing slash) and returns a file instance describing the directory.
        /// </summary>
        /// <param name="session">
        /// The session requesting the file.
        /// </param>
        /// <param name="path">
        /// The absolute path to the file.
        /// </param>
        /// <returns>The file object that exists or can be created, never null</returns>
        public VirtualPath GetFileByPath(ISession session, string path)
        {
            this.log.Log(Level.ALL, "Getting file " + path);

            // make sure that we have an absolute path
            if (path == null) { throw new ArgumentNullException("No path given"); }
            if (!path.StartsWith("/")) { throw new ArgumentException("Path must be absolute: " + path); }

            // start at the root
            FileSystemNode current = this.GetRootFolder();

            // we will keep track of the path that we have already passed
            int depth = 0;

            // analyze the path and retrieve one child item per element
            List<string> elements = VirtualPath.SplitPath(path);
            for (int i = 1; i < elements.Count; i++)
            {
                string element = elements[i];
                FileSystemNode child = current.FindChild(session, element);
                depth++;
                if (child == null)
                {
                    // we hit a child that doesn't exist
                    return new VirtualPath(session, this, current, elements, depth);
                }

                // on to the next level we go
                current = child;
            }

            // return the file we found
            return new VirtualPath(session, this, current, elements, elements.Count);
        }

        /// <summary>
        /// Returns the node with the given identifier.
        /// </summary>
        /// <param name="session">The session which asks for the node</param>
        /// <param name="id">The ID of the node to look for</param>
        /// <returns>The node object; throws if it doesn't exist</returns>
        public FileSystemNode GetNode(ISession session, Guid id)
        {
            lock (this.nodes)
            {
                // make sure the node is cached
                if (!this.nodes.ContainsKey(id))
                {
                    // find the node in the database
                    ConfigDataSet.NodeRow rowNode = this.GetConfigData().Node.FindByNodeID(id);
                    if (rowNode == null)
                    {
                        throw new ServerErrorException("Could not find node with ID {0}", id);
                    }

                    // find the node type
                    NodeTypeInfo nodeType = this.GetNodeType(rowNode.NodeTypeID);
                    if (nodeType == null)
                    {
                        throw new ServerErrorException("Could not find node-type with ID {0}", rowNode.NodeTypeID);
                    }

                    // create the node
                    FileSystemNode node = new FileSystemNode();

                    // configure it
                    node.SetProvider(this);
                    node.SetRow(rowNode);

                    // cache the node
                    this.nodes[id] = node;
                    lock (this.rootNodes)
                    {
                        if (rowNode.IsParentNodeIDNull() && this.rootNodes != null && !this.rootNodes.ContainsKey(id))
                        {
                            this.rootNodes[id] = node;
                        }
                    }
                }
                return this.nodes[id];
            }
        }

        #endregion

        #region IPlugInProvider

        /// <summary>
        /// Returns the file system plug-in for the given node type, creating it for the 
        /// session if it doesn't exist yet. This does not create an editor instance.
        /// </summary>
        /// <param name="session">The session the plug-in belongs to</param>
        /// <param name="nodeType">The node type whose plug-in is to be retrieved</param>
        /// <returns>The plug-in</returns>
        public FileSystemAdapter GetFileSystemAdapter(ISession session, NodeTypeInfo nodeType)
        {
            lock (((SessionBase)session).GetPlugInsDictionary())
            {
                IPlugIn plugIn = ((IPlugInProvider)session).GetPlugIn(nodeType.PlugInName);
                if (plugIn == null)
                {
                    plugIn = this.plugInManager.CreatePlugIn((IObjectProvider)session, nodeType.PlugInName, false);
                    ((IPlugInProvider)session).AddPlugIn(nodeType.PlugInName, plugIn);
                }
                return (FileSystemAdapter)plugIn;
            }
        }

        /// <summary>
        /// Returns the editor plug-in for the given node type, creating it for the 
        /// session if it doesn't exist yet.
        /// </summary>
        /// <param name="session">The session the plug-in belongs to</param>
        /// <param name="nodeType">The node type whose editor plug-in is to be retrieved</param>
        /// <returns>The plug-in</returns>
        public FileSystemAdapter GetFileSystemEditorAdapter(ISession session, NodeTypeInfo nodeType)
        {
            lock (((SessionBase)session).GetPlugInsDictionary())
            {
                IPlugIn plugIn = ((IPlugInProvider)session).GetPlugInEditor(nodeType.PlugInName);
                if (plugIn == null)
                {
                    plugIn = this.plugInManager.CreatePlugIn((IObjectProvider)session, nodeType.PlugInName, true);
                    ((IPlugInProvider)session).AddPlugInEditor(nodeType.PlugInName, plugIn);
                }
                return (FileSystemAdapter)plugIn;
            }
        }

        #endregion

        /// <summary>
        /// Retrieves the configuration store that was passed on construction.
        /// </summary>
        public ConfigStore ConfigStore { get { return this.configStore; } }

        /// <summary>
        /// Returns the system configuration of the server.
        /// </summary>
        /// <returns></returns>
        public ConfigDataSet GetConfigData()
        {
            return this.configStore.GetDataSet();
        }

        /// <summary>
        /// Returns the root folder.
        /// </summary>
        public RootFolderNode GetRootFolder() { return this.rootFolder; }

        /// <summary>
        /// Returns the adapter factory.
        /// </summary>
        public AdapterFactory GetAdapterFactory() { return this.adapterFactory; }

        /// <summary>
        /// Creates a new node inside the specified parent folder. The node is stored in the 
        /// configuration and its directory is created if it doesn't exist yet.
        /// </summary>
        /// <param name="session">The session which asks to create the file</param>
        /// <param name="parent">The parent directory in which the new file is to be created</param>
        /// <param name="name">The name of the node, must be unique in the parent folder</param>
        /// <param name="nodeTypeID">The type of the node to create</param>
        /// <param name="configuration">The configuration for the node, which may be empty or null</param>
        /// <returns>A new file instance</returns>
        public VirtualPath CreateNode(
            ISession session, VirtualPath parent, string name,
            Guid nodeTypeID, string configuration
            )
        {
            ConfigDataSet.NodeRow rowNode = null;
            try
            {
                if (!parent.IsMountPoint())
                {
                    throw new ServerErrorException("Parent must be a folder in the VFS");
                }

                // find information about the connection type/adapter
                rowNode = this.GetConfigData().Node.NewNodeRow();
                rowNode.NodeID = Guid.NewGuid();
                rowNode.NodeTypeRow = this.GetConfigData().NodeType.FindByNodeTypeID(nodeTypeID);
                rowNode.ParentNodeID = parent.GetFileSystemNode(session).Identifier;
                rowNode.Name = name;
                rowNode.Configuration = configuration;
                rowNode.System = false;
                rowNode.Hidden = false;
                this.GetConfigData().Node.AddNodeRow(rowNode);

                // mark, create, and init the node
                VirtualPath node = this.GetFile(session, rowNode.NodeID);
                if (!node.DirectoryExists(session))
                {
                    node.CreateDirectory(session);
                }

                // done
                return node;
            }
            catch
            {
                if ((rowNode != null) && (rowNode.RowState == System.Data.DataRowState.Added))
                {
                    rowNode.Delete();
                }
                throw;
            }
        }

        #region Private Members

        private Logger log = null;
        private readonly Dictionary<Guid, NodeTypeInfo> nodeTypes = null;
        private readonly Dictionary<Guid, FileSystemNode> rootNodes = null;
        private readonly Dictionary<Guid, FileSystemNode> nodes = null;
        private RootFolderNode rootFolder = null;
        private AdapterFactory adapterFactory = null;
        private PlugInManager plugInManager;
        private ConfigStore configStore = null;
        
        #endregion
    }
}
