namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>
	/// Keeps track of permissions that have been resolved to a certain path, taking parent directories into account
	/// </summary>
	public class EffectivePermissions
	{
		private PermissionBits permissions;

		/// <summary>
		/// Constructs the effective permission instance
		/// </summary>
		public EffectivePermissions(PermissionBits permissionBits) {
			permissions = permissionBits;
		}

		/// <summary>
		/// Returns wether the specified permissions are granted
		/// </summary>
		public bool this[PermissionBits bit] {
			get {
				return ( (permissions & bit) != 0 );
			}
		}

		/// <summary>
		/// Keeps only the specifed permissions and removes all others. Use this if you want to limit the effective permissions to
		/// ones specific bits.
		/// </summary>
		public EffectivePermissions And(PermissionBits bits) {
			permissions &= bits;
			return this;
		}

		/// <summary>
		/// Adds the specified permissions to the effective permissions.
		/// </summary>
		public EffectivePermissions Or(PermissionBits bits) {
			permissions |= bits;
			return this;
		}

		/// <summary>
		/// Unite all permission bits in perm1 and perm2, effectively creating a new effective permissions instance.
		/// 
		/// This can be used to combine permissions of a path with those of a child path. For example:
		/// 
		/// EffectivePermissions parentPerm = fs['/foo'];
		/// EffectivePermissions childPerm = fs['/foo/bar'];
		/// EffectivePermissions reduced = (parentPerm | childPerm) & fs['/foo/bar/snafu'];
		/// 
		/// </summary>
		public static EffectivePermissions operator |(EffectivePermissions perm1, EffectivePermissions perm2)  {
			return new EffectivePermissions(perm1.permissions | perm2.permissions);
		}

		/// <summary>
		/// Intersect all permission bits in perm1 and perm2, effectively creating a new effective permissions instance.
		/// 
		/// This can be used to further reduce permissions in a child path. For example:
		/// 
		/// EffectivePermissions parentPerm = fs['/foo'];
		/// EffectivePermissions childPerm = fs['/foo/bar'];
		/// EffectivePermissions reduced = parentPerm & childPerm;
		/// 
		/// </summary>
		public static EffectivePermissions operator &(EffectivePermissions perm1, EffectivePermissions perm2)  {
			return new EffectivePermissions(perm1.permissions & perm2.permissions);
		}
	}
}
