using System;
using System.Collections.Generic;
using System.IO;

namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>
	/// Represents information about a file or directory in the data store
	/// </summary>
	[Serializable]
	public class VirtualFileInfo
	{
		#region Static Fields

		internal static string EXE_DEFAULT_PERMS = "rwxr-xr-x";
		internal static string NON_EXE_DEFAULT_PERMS = "rw-r--r--";

		private static Dictionary<string, string> executableExtensions = new Dictionary<string, string>();

		#endregion

		static VirtualFileInfo()
		{
			executableExtensions["EXE"] = "EXE";
			executableExtensions["MSI"] = "MSI";
			executableExtensions["BAT"] = "BAT";
			executableExtensions["CMD"] = "CMD";
		}

		#region Instance Fields

		private string name;
		private bool isDirectory;
		private long length;
		private bool isHidden;
		private DateTime createdTime;
		private DateTime lastWriteTime;
		private object tag;
		private Permissions permissions;
		private Guid ownerID;
		private Guid groupID;

		#endregion

		/// <summary>
		/// Initialises a new instance of VirtualFileInfo
		/// </summary>
		public VirtualFileInfo()
		{
		}

		#region Properties

		/// <summary>
		/// Gets or Sets the name
		/// </summary>
		public virtual string Name
		{
			get { return name; }
			set { this.name = value; }
		}

		/// <summary>
		/// Gets whether this item is executable
		/// </summary>
		/// <remarks>returns true if the file ends in .EXE, .MSI, .BAT or .CMD, false otherwise</remarks>
		public virtual bool IsExecutable
		{
			get 
			{
				return IsFileExecutable(name);	
			}
		}
		
		/// <summary>
		/// determines if the given file has an executable extension
		/// </summary>
		internal static bool IsFileExecutable(string filename)
		{
			filename = filename.ToUpper();
			string ext = Path.GetExtension(filename).TrimStart('.');
			if (executableExtensions.ContainsKey(ext))
			{
				return true;
			}
			else
			{
				return false;
        }
		}

		/// <summary>
		/// Gets or sets whether this item is a directory
		/// </summary>
		public virtual bool IsDirectory
		{
			get { return isDirectory; }
			set { this.isDirectory = value; }
		}

		/// <summary>
		/// Gets or sets the length in bytes
		/// </summary>
		public virtual long Length
		{
			get { return length; }
			set { this.length = value; }
		}

		/// <summary>
		/// Gets whether the file or directory is hidden
		/// </summary>
		public bool IsHidden
		{
			get { return isHidden; }
			set { this.isHidden = value; }
		}

		/// <summary>
		/// Gets or sets the file or directory creation time
		/// </summary>
		public virtual DateTime CreationTime
		{
			get { return createdTime; }
			set
			{
				if (value.Kind == DateTimeKind.Unspecified)
				{
					// If they didn't tell us what it is maybe they know!
					createdTime = DateTime.SpecifyKind(value, DateTimeKind.Local);
				}
				else if (value.Kind == DateTimeKind.Utc)
				{
					// Our code works with local times, not UTC
					createdTime = value.ToLocalTime();
				}
				else
				{
					createdTime = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the file or directory last write time
		/// </summary>
		public virtual DateTime LastWriteTime
		{
			get { return lastWriteTime; }
			set
			{
				if (value.Kind == DateTimeKind.Unspecified)
				{
					// If they didn't tell us what it is maybe they know!
					lastWriteTime = DateTime.SpecifyKind(value, DateTimeKind.Local);
				}
				else if (value.Kind == DateTimeKind.Utc)
				{
					// Our code works with local times, not UTC
					lastWriteTime = value.ToLocalTime();
				}
				else
				{
					lastWriteTime = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets an object containing any tag information set by the file system plugin
		/// </summary>
		public virtual object Tag
		{
			get { return tag; }
			set { this.tag = value; }
		}

		/// <summary>
		/// Gets or Sets the permissions of this item
		/// </summary>
		public virtual Permissions Permissions{
			get { return permissions; }
			set { permissions = value; }
		}

		/// <summary>
		/// Gets or Sets the owner id of this item
		/// </summary>
		public virtual Guid OwnerID{
			get {return ownerID;}
			set { ownerID = value; }
		}

		/// <summary>
		/// Gets or Sets the group id of this item
		/// </summary>
		public virtual Guid GroupID{
			get {return groupID;}
			set { groupID = value; }
		}

		#endregion

		/// <summary>
		/// Initialises a new instance of VirtualFileInfo
		/// </summary>
		public VirtualFileInfo(string name, bool isDirectory, long length, bool isHidden,
			DateTime creationTime, DateTime lastWriteTime, Object tag)
		{
			this.name = name;
			this.isDirectory = isDirectory;
			this.length = length;
			this.isHidden = isHidden;
			this.CreationTime = creationTime;
			this.LastWriteTime = lastWriteTime;
			this.tag = tag;
		}

		/// <summary>
		/// Initialises a new instance of VirtualFileInfo
		/// </summary>
		public VirtualFileInfo(string name, bool isDirectory, long length, DateTime creationTime,
			DateTime lastWriteTime, object tag)
			: this(name, isDirectory, length, false, creationTime, lastWriteTime, tag)
		{
		}

		/// <summary>
		/// Initialises a new instance of VirtualFileInfo
		/// </summary>
		public VirtualFileInfo(string name, long length, bool isHidden,
			DateTime creationTime, DateTime lastWriteTime, Object tag)
			: this(name, false, length, isHidden, creationTime, lastWriteTime, tag)
		{
		}

		/// <summary>
		/// Initialises a new instance of VirtualFileInfo
		/// </summary>
		public VirtualFileInfo(string name, long length, DateTime creationTime, DateTime lastWriteTime, Object tag)
			: this(name, false, length, false, creationTime, lastWriteTime, tag)
		{
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return name;
		}
	}
}
