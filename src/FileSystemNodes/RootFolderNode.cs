using System;
using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using NodeTypes;
using Services;
using VirtualFileSystem;

namespace FileSystemNodes
{
	/// <summary>
	/// The root "/" of the virtual file system: it has no Node row, is identified by the empty
	/// Guid, has the provider's root node type (AdapterFactory) and holds the nodes whose
	/// ParentNodeID is empty or null. Administrators own it; everyone else may only change into it.
	/// </summary>
	internal class RootFolderNode : FileSystemNode
	{
		private DateTime created = DateTime.Now;

		internal RootFolderNode(VirtualFileSystemProvider provider)
		{
			SetProvider(provider);
		}

		public override Guid Identifier
		{
			get { return Guid.Empty; }
		}

		public override Guid NodeTypeID
		{
			get { return Guid.Empty; }
		}

		public override bool IsNew
		{
			get { return false; }
		}

		public override bool IsHidden
		{
			get { return false; }
		}

		public override NodeTypeInfo NodeType
		{
			get { return Provider.GetAdapterFactory(); }
		}

		public override IFileSystemNode GetParentNode(ISession ASession)
		{
			return null;
		}

		public override List<IFileSystemNode> GetChildNodes(ISession ASession)
		{
			List<IFileSystemNode> folders = new List<IFileSystemNode>();
			foreach (ConfigDataSet.NodeRow childFolderRow in Provider.GetConfigData().Node.Select("(ParentNodeID='" + Guid.Empty + "' OR ParentNodeID IS NULL)"))
			{
				folders.Add(Provider.GetNode(ASession, childFolderRow.NodeID));
			}
			return folders;
		}

		public override string Name
		{
			get { return ""; }
			set { throw new System.InvalidOperationException("The root folder cannot be renamed"); }
		}

		public override DateTime CreationTime
		{
			get { return created; }
		}

		public override DateTime ModifiedTime
		{
			get { return created; }
		}

		public override NodePermissions Permissions
		{
			get { return new NodePermissions(Guid.Empty, PermissionBits.All, PermissionBits.All, PermissionBits.DirChange, SystemGuids.AdminUser, SystemGuids.AdminsGroup); }
		}

		public override string GetDisplayName(ISession ASession)
		{
			return "";
		}

		public override string GetPath(ISession ASession)
		{
			return VirtualPath.GetSeparatorString();
		}

		public override string Configuration
		{
			get { return null; }
		}

		public override bool IsDeleted
		{
			get { return false; }
		}
	}
}
