using System;
using EnterpriseDT.Net.FtpServer.Core;
using System.Collections.Generic;

namespace SessionAdapters
{
	internal class SessionNodeWrapper : EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode
	{
		public SessionNodeWrapper (EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode n, ISession session)
		{
			this.n = n;
			this.session = session;
		}

		public override int GetHashCode()
		{
			return ((this.n.GetHashCode () << 5) + this.n.GetHashCode ()) ^ this.session.GetHashCode ();
		}

		public override bool Equals(object ob)
		{
			if(ob == null)
			{
				return false;
			}

			SessionNodeWrapper vn = ob as SessionNodeWrapper;

			if(vn == null)
			{
				return false;
			}

			return object.ReferenceEquals (this.n, vn.n) && object.ReferenceEquals (this.session, vn.session);
		}

		public string Configuration
		{
			get
			{					
				if(this.session.UserName != null && this.session.HomeNodeID == this.n.Identifier && this.session.ExtHomePath != null)
					return this.session.ExtHomePath + "?%AutoCreate%";

				return this.n.Configuration;
			}
			set
			{
				this.n.Configuration = value;
			}
		}

		public System.Guid Identifier
		{
			get
			{
				return this.n.Identifier;
			}
		}

		public System.Guid NodeTypeID
		{
			get
			{
				return this.n.NodeTypeID;
			}
		}

		public System.DateTime ModifiedTime
		{
			get
			{
				return this.n.ModifiedTime;
			}
			set
			{
				this.n.ModifiedTime = value;
			}
		}

		public string Name
		{
			get
			{
				return this.n.Name;
			}
			set
			{
				this.n.Name = value;
			}
		}

		public System.DateTime CreationTime
		{
			get
			{
				return this.n.CreationTime;
			}
			set
			{
				this.n.CreationTime = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return this.n.IsDeleted;
			}
		}

		public bool IsNew
		{
			get
			{
				return this.n.IsNew;
			}
		}

		public bool IsHidden
		{
			get
			{
				return this.n.IsHidden;
			}
		}

		public event System.EventHandler Changed
		{
			add
			{
				this.n.Changed += value;
			}
			remove
			{
				this.n.Changed -= value;
			}
		}

		public string GetDisplayName(ISession session)
		{
			return this.n.GetDisplayName (session);
		}

		public string GetPath(ISession session)
		{
			return this.n.GetPath (session);
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.VirtualFileInfo GetFileInfo(ISession session)
		{
			return this.n.GetFileInfo (session);
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.NodePermissions Permissions
		{
			get
			{
				return this.n.Permissions;
			}
			set
			{
				this.n.Permissions = value;
			}
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.NodePermissions GetAppliedPermissions(ISession session)
		{
			return this.n.GetAppliedPermissions (session);
		}

		public List<EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode> GetChildNodes(ISession session)
		{
			return this.n.GetChildNodes (session);
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode GetParentNode(ISession session)
		{
			return this.n.GetParentNode (session);
		}

		public bool IsSubNodeOf(ISession session, EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode node)
		{
			return this.n.IsSubNodeOf (session, node);
		}

		public bool IsAncestorOf(ISession session, EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode node)
		{
			return this.n.IsAncestorOf (session, node);
		}

		private EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode n;
		private ISession session;
	}
}
