/*
 * Represents the top of the virtual file system. It reports itself as root and listable, has a
 * fixed display name and uses Guid.Empty as its identifier for every instance.
 */
namespace App.FileSystem
{
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Net.FtpServer.FileSystem;
    using Services;
    using System;
    using System.Runtime.CompilerServices;

    internal class RootFolder : NodeTypes.NodeTypeInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RootFolder(VirtualFileSystemProvider provider) : base(provider, null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsSystemPlugIn()
        {
            return true;
        }

        public override Guid Identifier
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Guid.Empty;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanHaveChildren()
        {
            return true;
        }

        public override string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "File System Root";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override FileSystemAdapter CreateAdapter(ISession session)
        {
            // The provider's GetFileSystemAdapter receives the session together with the result of
            // GetNodeType for SystemGuids.VirtualFolder, and its adapter is returned unchanged.
            VirtualFileSystemProvider provider = this.GetProvider();
            return provider.GetFileSystemAdapter(session, provider.GetNodeType(SystemGuids.VirtualFolder));
        }
    }
}
