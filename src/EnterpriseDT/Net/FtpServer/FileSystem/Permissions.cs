/*
 * Holds permission-bit sets for a node's owner, its group and everyone else, built from a short
 * digit code, three comma-separated hex values or bit sets directly. They convert back to the hex
 * code, to a nine-character rwx string or to flag names. GetEffectivePermissions merges the sets
 * that apply to a caller. NodePermissions adds the node, owner and group identifiers to the same
 * sets.
 */
using System;
using System.Text;

namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	[Serializable]
	public class Permissions
	{
		public Permissions(string code)
		{
			// A four-character code loses its first character, so "0755" is read as "755".
			if(code.Length == 4)
			{
				code = code.Substring(1);
			}

			// Each character is taken as a digit counted from '0', so "750" gives the owner read,
			// write and execute, the group read and execute, and the world nothing.
			if(code.Length == 3)
			{
				// [rwx][rwx][rwx] code
				ownerBits = this.ConvertOldBits(code[0] - '0');
				groupBits = this.ConvertOldBits(code[1] - '0');
				worldBits = this.ConvertOldBits(code[2] - '0');
			}
			else
			{
				// [hex bits],[hex bits],[hex bits] code
				string[] codes = code.Split(',');

				// PermissionCode output always has at least five characters, so it lands here
				// rather than in the digit branch; anything not split into exactly three parts is
				// rejected.
				if(codes.Length != 3)
				{
					throw new ArgumentException("Permission-code must contain 3 parts separated by commas", code);
				}

				// Convert.ToInt32 with base 16 reads each part as hex, so "1f" becomes 31, and it
				// throws FormatException on a non-hex part.
				ownerBits = (PermissionBits)Convert.ToInt32(codes[0], 16);
				groupBits = (PermissionBits)Convert.ToInt32(codes[1], 16);
				worldBits = (PermissionBits)Convert.ToInt32(codes[2], 16);
			}
		}

		public Permissions(PermissionBits ownerBits, PermissionBits groupBits, PermissionBits worldBits)
		{
			this.ownerBits = ownerBits;
			this.groupBits = groupBits;
			this.worldBits = worldBits;
		}

		public static Permissions UserOnly
		{
			get
			{
				return userOnly;
			}
		}

		public static Permissions GroupRead
		{
			get
			{
				return groupRead;
			}
		}

		public static Permissions GroupFull
		{
			get
			{
				return groupFull;
			}
		}

		public static Permissions None
		{
			get
			{
				return none;
			}
		}

		/// <summary>
		/// Only the digit's three lowest bits are tested, each mapping to a whole All-read,
		/// All-write or All-execute group; 6 gives read and write, and 8 gives nothing.
		/// </summary>
		private PermissionBits ConvertOldBits(int oldBits)
		{
			PermissionBits bits = PermissionBits.None;

			if((oldBits & (int)OldBits.WorldCanRead) != 0)
			{
				bits |= PermissionBits.AllRead;
			}

			if((oldBits & (int)OldBits.WorldCanWrite) != 0)
			{
				bits |= PermissionBits.AllWrite;
			}

			if((oldBits & (int)OldBits.WorldCanExecute) != 0)
			{
				bits |= PermissionBits.AllExecute;
			}

			return bits;
		}

		[Flags]
		private enum OldBits
		{
			OwnerCanRead	= 0x100,
			OwnerCanWrite	= 0x080,
			OwnerCanExecute	= 0x040,			
			GroupCanRead	= 0x020,
			GroupCanWrite	= 0x010,
			GroupCanExecute	= 0x008,			
			WorldCanRead	= 0x004,
			WorldCanWrite	= 0x002,
			WorldCanExecute	= 0x001
		}

		public string GetUnixPermissionString(bool isFolder)
		{
			return GetUnixPermPart(ownerBits, isFolder) +
				GetUnixPermPart(groupBits, isFolder) +
				GetUnixPermPart(worldBits, isFolder);
		}

		/// <summary>
		/// Folders take r from DirList, w from DirDelete and x from DirChange, files take them from
		/// FileRead, FileWrite and FileExecute, so the three calls above build strings such as
		/// "rwxr-x---".
		/// </summary>
		private string GetUnixPermPart(PermissionBits bits, bool isFolder)
		{
			string perm = "";

			if(isFolder)
			{
				perm += (bits & PermissionBits.DirList) != 0 ? "r" : "-";
			}
			else
			{
				perm += (bits & PermissionBits.FileRead) != 0 ? "r" : "-";
			}

			if(isFolder)
			{
				perm += (bits & PermissionBits.DirDelete) != 0 ? "w" : "-";
			}
			else
			{
				perm += (bits & PermissionBits.FileWrite) != 0 ? "w" : "-";
			}

			if(isFolder)
			{
				perm += (bits & PermissionBits.DirChange) != 0 ? "x" : "-";
			}
			else
			{
				perm += (bits & PermissionBits.FileExecute) != 0 ? "x" : "-";
			}

			return perm;
		}

		/// <summary>
		/// Unpadded lowercase hex for each set in owner, group, world order, which the string
		/// constructor's comma branch reads back.
		/// </summary>
		public string PermissionCode
		{
			get
			{
				return string.Format("{0},{1},{2}", 
					Convert.ToString((int)ownerBits, 16),
					Convert.ToString((int)groupBits, 16),
					Convert.ToString((int)worldBits, 16));
			}
		}

		public PermissionBits OwnerPermissionBits
		{
			get
			{
				return this.ownerBits;
			}
		}

		public PermissionBits GroupPermissionBits
		{
			get
			{
				return this.groupBits;
			}
		}

		public PermissionBits WorldPermissionBits
		{
			get
			{
				return this.worldBits;
			}
		}

		/// <summary>
		/// Bits are only ever added: world bits always apply, group bits join for a group member
		/// and owner bits for the owner, so an owner outside the group gets world plus owner bits.
		/// </summary>
		public EffectivePermissions GetEffectivePermissions(bool isOwner, bool isInGroup)
		{
			PermissionBits effectiveBits = this.WorldPermissionBits;

			if(isInGroup)
			{
				effectiveBits |= this.GroupPermissionBits;
			}

			if(isOwner)
			{
				effectiveBits |= this.OwnerPermissionBits;
			}

			return new EffectivePermissions(effectiveBits);
		}

		/// <summary>
		/// Only the three bit sets are compared, so a NodePermissions equals a plain Permissions,
		/// or one for another node, with the same bits.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(!(obj is Permissions))
				return false;

			Permissions p = (Permissions)obj;

			return
				this.OwnerPermissionBits == p.OwnerPermissionBits && 
				this.GroupPermissionBits == p.GroupPermissionBits && 
				this.WorldPermissionBits == p.WorldPermissionBits;
		}

		/// <summary>
		/// Equal bit sets produce the same code string, keeping this hash consistent with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return PermissionCode.GetHashCode ();
		}

		/// <summary>
		/// Walks the enum values in order and names each one whose every bit is present in the
		/// argument, separated by commas.
		/// </summary>
		public static string GetReadablePermission(PermissionBits permissions)
		{
			StringBuilder buffer = new StringBuilder ();

			foreach(PermissionBits b in Enum.GetValues (typeof(PermissionBits)))
			{
				if(b != PermissionBits.None && (permissions & b) == b)
				{
					if(buffer.Length > 0)
						buffer.Append (", ");

					switch(b)
					{
						case PermissionBits.FileRead:
							buffer.Append ("file-read");
							break;

						case PermissionBits.FileWrite:
							buffer.Append ("file-write");
							break;

						case PermissionBits.FileAppend:
							buffer.Append ("file-append");
							break;

						case PermissionBits.FileRename:
							buffer.Append ("file-rename");
							break;

						case PermissionBits.FileDelete:
							buffer.Append ("file-delete");
							break;

						case PermissionBits.FileExecute:
							buffer.Append ("file-execute");
							break;

						case PermissionBits.DirList:
							buffer.Append ("folder-list");
							break;

						case PermissionBits.IgnoreFilters:
							buffer.Append ("file-ignorefilters");
							break;

						case PermissionBits.DirChange:
							buffer.Append ("folder-change");
							break;

						case PermissionBits.DirCreate:
							buffer.Append ("folder-creation");
							break;

						case PermissionBits.DirRename:
							buffer.Append ("folder-rename");
							break;

						case PermissionBits.DirDelete:
							buffer.Append ("folder-delete");
							break;
					}
				}
			}

			return buffer.ToString ();
		}

		/// <summary>
		/// Enum.Parse is case-insensitive here and accepts one name or comma-separated names,
		/// throwing ArgumentException for an unknown name.
		/// </summary>
		public static PermissionBits GetPermissionBitsFromString (string perm)
		{
			return (PermissionBits) Enum.Parse(typeof(PermissionBits), perm, true);
		}

		public override string ToString()
		{
			return this.PermissionCode;
		}

		/// <summary>
		/// Readonly presets, so each static property returns the same instance every time.
		/// </summary>
		private readonly static Permissions userOnly = new Permissions (
			PermissionBits.All, 
			PermissionBits.None, 
			PermissionBits.None);

		private readonly static Permissions groupRead = new Permissions (
			PermissionBits.All, 
			PermissionBits.AllRead, 
			PermissionBits.None);

		private readonly static Permissions groupFull = new Permissions (
			PermissionBits.All, 
			PermissionBits.All, 
			PermissionBits.None);

		private readonly static Permissions none = new Permissions (
			PermissionBits.None, 
			PermissionBits.None, 
			PermissionBits.None);

		protected PermissionBits ownerBits;
		protected PermissionBits groupBits;
		protected PermissionBits worldBits;
	}

	[Serializable]
	public class NodePermissions : Permissions
	{
		/// <summary>
		/// Owner and group identifiers equal to Guid.Empty are rejected with ArgumentNullException;
		/// the node identifier is stored without a check.
		/// </summary>
		public NodePermissions(Guid nodeID, PermissionBits ownerPermissions, PermissionBits groupPermissions, PermissionBits worldPermissions, Guid ownerID, Guid groupID) : base(ownerPermissions, groupPermissions, worldPermissions)
		{
			if(ownerID == Guid.Empty)
			{
				throw new ArgumentNullException("ownerID");
			}

			if(groupID == Guid.Empty)
			{
				throw new ArgumentNullException("groupID");
			}


			this.nodeID = nodeID;
			this.ownerID = ownerID;
			this.groupID = groupID;
		}

		/// <summary>
		/// Same identifier rules as the other constructor, with the bit sets parsed from the code
		/// by the base constructor before these checks run.
		/// </summary>
		public NodePermissions(Guid nodeID, string code, Guid ownerID, Guid groupID) : base(code)
		{
			if(code == null)
			{
				throw new ArgumentNullException("code");
			}

			if(ownerID == Guid.Empty)
			{
				throw new ArgumentNullException("ownerID");
			}

			if(groupID == Guid.Empty)
			{
				throw new ArgumentNullException("groupID");
			}

			this.nodeID = nodeID;
			this.ownerID = ownerID;
			this.groupID = groupID;
		}

		public Guid NodeID
		{
			get
			{
				return this.nodeID;
			}
		}

		public Guid OwnerID
		{
			get
			{
				return this.ownerID;
			}
		}

		public Guid GroupID
		{
			get
			{
				return this.groupID;
			}
		}

		private Guid nodeID;
		private Guid ownerID;
		private Guid groupID;
	}
}
