/*
 * Presents a file-system node through one session, passing every member to the wrapped node except
 * the Configuration getter, which for the session's home node reports the session's external home
 * path with an auto-create marker. Equality and hashing depend on the wrapped node and session
 * pair, and child and parent lookups return the wrapped node's results as they are.
 */
using System;
using EnterpriseDT.Net.FtpServer.Core;
using System.Collections.Generic;

namespace SessionAdapters
{
	internal class SessionNodeWrapper : EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode
	{
		public SessionNodeWrapper (EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode inner, ISession session)
		{
			this.inner = inner;
			this.session = session;
		}

		public override int GetHashCode()
		{
			// (h << 5) + h is h times 33, then XORed with the session hash; inner hash 2 and
			// session hash 1 give 66 ^ 1 = 67.
			return ((this.inner.GetHashCode () << 5) + this.inner.GetHashCode ()) ^ this.session.GetHashCode ();
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			SessionNodeWrapper other = obj as SessionNodeWrapper;

			if(other == null)
			{
				return false;
			}

			// Identity rather than Equals is used on both parts, so wrappers around two equal but
			// distinct nodes or sessions differ.
			return object.ReferenceEquals (this.inner, other.inner) && object.ReferenceEquals (this.session, other.session);
		}

		public string Configuration
		{
			get
			{					
				// All three must hold: a user name is set, this node is the session's home node,
				// and an external home path exists; otherwise the wrapped node's own value is
				// returned.
				if(this.session.UserName != null && this.session.HomeNodeID == this.inner.Identifier && this.session.ExtHomePath != null)
					return this.session.ExtHomePath + "?%AutoCreate%";

				return this.inner.Configuration;
			}
			// Writes go straight to the wrapped node, so the getter may still return the home-path
			// value rather than what was set.
			set
			{
				this.inner.Configuration = value;
			}
		}

		public System.Guid Identifier
		{
			get
			{
				return this.inner.Identifier;
			}
		}

		public System.Guid NodeTypeID
		{
			get
			{
				return this.inner.NodeTypeID;
			}
		}

		public System.DateTime ModifiedTime
		{
			get
			{
				return this.inner.ModifiedTime;
			}
			set
			{
				this.inner.ModifiedTime = value;
			}
		}

		public string Name
		{
			get
			{
				return this.inner.Name;
			}
			set
			{
				this.inner.Name = value;
			}
		}

		public System.DateTime CreationTime
		{
			get
			{
				return this.inner.CreationTime;
			}
			set
			{
				this.inner.CreationTime = value;
			}
		}

		public bool IsDeleted
		{
			get
			{
				return this.inner.IsDeleted;
			}
		}

		public bool IsNew
		{
			get
			{
				return this.inner.IsNew;
			}
		}

		public bool IsHidden
		{
			get
			{
				return this.inner.IsHidden;
			}
		}

		public event System.EventHandler Changed
		{
			// Handlers subscribe to the wrapped node's event itself; the wrapper keeps no handler
			// list.
			add
			{
				this.inner.Changed += value;
			}
			remove
			{
				this.inner.Changed -= value;
			}
		}

		/// <summary>
		/// Methods with a session parameter pass that argument on and do not use the session stored
		/// in this wrapper.
		/// </summary>
		public string GetDisplayName(ISession session)
		{
			return this.inner.GetDisplayName (session);
		}

		public string GetPath(ISession session)
		{
			return this.inner.GetPath (session);
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.VirtualFileInfo GetFileInfo(ISession session)
		{
			return this.inner.GetFileInfo (session);
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.NodePermissions Permissions
		{
			get
			{
				return this.inner.Permissions;
			}
			set
			{
				this.inner.Permissions = value;
			}
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.NodePermissions GetAppliedPermissions(ISession session)
		{
			return this.inner.GetAppliedPermissions (session);
		}

		public List<EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode> GetChildNodes(ISession session)
		{
			return this.inner.GetChildNodes (session);
		}

		public EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode GetParentNode(ISession session)
		{
			return this.inner.GetParentNode (session);
		}

		public bool IsSubNodeOf(ISession session, EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode node)
		{
			return this.inner.IsSubNodeOf (session, node);
		}

		public bool IsAncestorOf(ISession session, EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode node)
		{
			return this.inner.IsAncestorOf (session, node);
		}

		private EnterpriseDT.Net.FtpServer.FileSystem.IFileSystemNode inner;
		private ISession session;
	}
}
