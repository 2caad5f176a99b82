/*
 * Describes a node of the virtual file system. Its stored properties (name, times, permissions and
 * configuration) are read and set directly. Its path, display name, file info, applied permissions
 * and place in the tree are all worked out against a given session.
 */
using System;
using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Core;

namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>
	/// A node of the virtual file system, as seen by a session.
	/// </summary>
	public interface IFileSystemNode
	{
		string Configuration { get; set; }
		Guid Identifier { get; }
		Guid NodeTypeID { get; }
		string Name { get; set; }
		DateTime CreationTime { get; set; }
		DateTime ModifiedTime { get; set; }
		bool IsDeleted { get; }
		bool IsNew { get; }
		bool IsHidden { get; }
		NodePermissions Permissions { get; set; }
		event EventHandler Changed;
		string GetDisplayName(ISession session);
		string GetPath(ISession session);
		VirtualFileInfo GetFileInfo(ISession session);
		NodePermissions GetAppliedPermissions(ISession session);
		List<IFileSystemNode> GetChildNodes(ISession session);
		IFileSystemNode GetParentNode(ISession session);
		bool IsSubNodeOf(ISession session, IFileSystemNode node);
		bool IsAncestorOf(ISession session, IFileSystemNode node);
	}
}
