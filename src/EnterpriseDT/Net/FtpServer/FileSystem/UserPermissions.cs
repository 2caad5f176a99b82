using System;
using System.Text;

namespace EnterpriseDT.Net.FtpServer.FileSystem
{	
	/// <summary>
	/// Holds the permissions to a path
	/// </summary>
	public class UserPermissions
	{
		/// <summary>
		/// Permissions bits
		/// </summary>
		protected PermissionBits permBits;
		
		/// <summary>
		/// Constructs a permission from a permission code as returned by PermissionCode
		/// </summary>
		/// <param name="code"></param>
		public UserPermissions(string code) {
			permBits = (PermissionBits) Convert.ToInt32(code, 16);
		}

		/// <summary>
		/// Constructs permissions based on the specified bits
		/// </summary>
		/// <param name="permBits"></param>
		public UserPermissions(PermissionBits permBits) {
			this.permBits = permBits;
		}		

		/// <summary>
		/// The encoded permission string which can be stored
		/// </summary>
		public string PermissionCode {
			get {
				return Convert.ToString( (int) permBits, 16);
			}
		}

		/// <summary>
		/// The permissions bits
		/// </summary>
		public PermissionBits PermissionBits {
			get { return permBits; }
		}
	
		/// <summary>
		/// Used for comparison of two UserPermissionss
		/// </summary>
		public override bool Equals(object obj) {
			if(!(obj is UserPermissions)) {
				return false;
			}

			UserPermissions that = (UserPermissions) obj;
			return ( this.PermissionBits == that.PermissionBits );
		}

		/// <summary>
		/// Calculates a hashcode. Because we use the permissionCode, which is a string, we simply return the string's hashcode
		/// </summary>
		public override int GetHashCode() {
			return PermissionCode.GetHashCode();
		}
	
		/// <summary>
		/// Turns the permission code combinations into a human readable, comma-separated string
		/// </summary>
		public static string GetReadablePermission(PermissionBits permissions) {
			StringBuilder buf = new StringBuilder();

			foreach(PermissionBits d in Enum.GetValues(typeof(PermissionBits))) {
				if(d == PermissionBits.None) continue;
				if( (permissions & d) == d) {
					if(buf.Length>0) {
						buf.Append(", ");
					}
					switch(d) {
						case PermissionBits.FileRead: buf.Append("file-read"); break;
						case PermissionBits.FileWrite: buf.Append("file-write"); break;
						case PermissionBits.FileAppend: buf.Append("file-append"); break;
						case PermissionBits.FileRename: buf.Append("file-rename"); break;
						case PermissionBits.FileDelete: buf.Append("file-delete"); break;
						case PermissionBits.FileExecute: buf.Append("file-execute"); break;
						case PermissionBits.DirList: buf.Append("folder-list"); break;
						case PermissionBits.DirChange: buf.Append("folder-change"); break;
						case PermissionBits.DirCreate: buf.Append("folder-creation"); break;
						case PermissionBits.DirRename: buf.Append("folder-rename"); break;
						case PermissionBits.DirDelete: buf.Append("folder-delete"); break;
						case PermissionBits.IgnoreFilters: buf.Append("ignore-filters"); break;
					}
				}
			}
			
			return buf.ToString();
		}

		/// <summary>
		/// The stored permission code
		/// </summary>
		public override string ToString() {
			return PermissionCode;
		}
	}
}
