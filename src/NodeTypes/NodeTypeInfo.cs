/*
 * Gives a read-only view of one row of the NodeType configuration table. The plug-in name and
 * system flag are read through the row's related PlugIn row, and adapter creation is handed back
 * to the owning provider.
 */
using System;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using Services;

namespace NodeTypes
{
    internal class NodeTypeInfo
    {
        private VirtualFileSystemProvider Provider;
        private ConfigDataSet.NodeTypeRow NodeTypeRow;

        internal NodeTypeInfo(VirtualFileSystemProvider Provider, ConfigDataSet.NodeTypeRow NodeTypeRow)
        {
            this.Provider = Provider;
            this.NodeTypeRow = NodeTypeRow;
        }

        internal VirtualFileSystemProvider GetProvider()
        {
            return Provider;
        }

        public virtual Guid Identifier
        {
            get { return this.NodeTypeRow.NodeTypeID; }
        }

        public virtual string Name
        {
            get { return this.NodeTypeRow.Name; }
        }

        public virtual string PlugInName
        {
            get { return this.NodeTypeRow.PlugInRow.Name; }
        }

        public virtual bool IsSystemPlugIn()
        {
            return this.NodeTypeRow.PlugInRow.System;
        }

        /// <summary>
        /// The provider builds a new adapter from this node type and the given session; the node
        /// type keeps no adapter of its own.
        /// </summary>
        public virtual FileSystemAdapter CreateAdapter(ISession session)
        {
            return Provider.GetFileSystemAdapter(session, this);
        }

        public virtual bool CanHaveChildren
        {
            get { return NodeTypeRow.CanHaveChildren; }
        }
    }
}
