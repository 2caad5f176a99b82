/*
 * Represents the top of the virtual file system. It reports itself as root and listable, has a
 * fixed display name and uses Guid.Empty as its identifier for every instance.
 */
namespace App.FileSystem
{
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Net.FtpServer.FileSystem;
    using OjbgYm4RWgRiGLrDekm;
    using System;
    using System.Runtime.CompilerServices;

    internal class RootFolder : h5BYX54IZJsFOqdOBBQ.FileSystemFolderBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RootFolder(FileSystemContext context) : base(context, null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsRootDirectory()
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
        public override bool CanListChildren()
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
        public override FileSystemAdapter CreateFileSystem(ISession session)
        {
            // The context's d6yLFvxhuw receives the session together with the result of PoELD7CbBF
            // for SystemGuids.VirtualFolder, and its adapter is returned unchanged.
            FileSystemContext context = this.hMDNGDMjxW();
            return context.d6yLFvxhuw(session, context.PoELD7CbBF(SystemGuids.VirtualFolder));
        }
    }
}
