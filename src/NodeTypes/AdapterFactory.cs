/*
 * Describes the root node of the virtual file system to its provider: a system node that may hold
 * children, identified by the empty Guid, which gives each session the provider's virtual-folder
 * adapter.
 */
using NodeTypes;
using System;
using System.Runtime.CompilerServices;
using Services;

namespace NodeTypes
{
	internal class AdapterFactory : NodeTypeInfo
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AdapterFactory(VirtualFileSystemProvider provider)
			: base(provider, null)
		{
		}

		public override bool CanHaveChildren
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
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
		public override bool IsSystemPlugIn()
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
		public override EnterpriseDT.Net.FtpServer.FileSystem.FileSystemAdapter CreateAdapter(EnterpriseDT.Net.FtpServer.Core.ISession session)
		{
			// The root builds no adapter of its own. It looks up the VirtualFolder node type
			// through the same provider and has the provider build the session's adapter for that
			// type.
			return GetProvider().GetFileSystemAdapter(session, GetProvider().GetNodeType(EnterpriseDT.Net.FtpServer.Core.SystemGuids.VirtualFolder));
		}
	}
}
