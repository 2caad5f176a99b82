namespace EnterpriseDT.Net.FtpServer.Core
{
	using System.Collections.Generic;
	
	/// <summary>
	/// Raw user information loaded by an Authenticator PlugIn
	/// </summary>
	public class LoadedUserInfo
	{
		private string			homeDirectory;
		private List<byte[]>	dsaPublicKeys;
		private List<byte[]>	rsaPublicKeys;
		private string			passwordHash;
		private string			passwordSalt;
		private bool			mustChangePassword;
		private List<string>	groups;
		private Dictionary<string, object>	tags;
		
		/// <summary>
		/// Constructor. Create a LoadedUserInfo object
		/// </summary>
		public LoadedUserInfo()
		{
			dsaPublicKeys = new List<byte[]>();
			rsaPublicKeys = new List<byte[]>();
			groups = new List<string>();
			tags = new Dictionary<string, object>();
		}
		
		/// <summary>
		/// Property HomeDirectory.  User's home directory
		/// </summary>
		public string HomeDirectory
		{
			get { return homeDirectory; }
			set { homeDirectory = value; }
		}
		
		/// <summary>
		/// Property DSAPublicKeys. List of the byte[] blob format of
		/// DSA public keys for a user
		/// </summary>
		public List<byte[]> DSAPublicKeys
		{
			get { return dsaPublicKeys; }
			set { dsaPublicKeys = value; }
		}
		
		/// <summary>
		/// Property RSAPublicKeys. List of the byte[] blob format of
		/// RSA public keys for a user
		/// </summary>
		public List<byte[]> RSAPublicKeys
		{
			get { return rsaPublicKeys; }
			set { rsaPublicKeys = value; }
		}
		
		/// <summary>
		/// Property PasswordHash. 
		/// </summary>
		public string PasswordHash
		{
			get { return passwordHash; }
			set { passwordHash = value; }
		}

		/// <summary>
		/// Property PasswordSalt.
		/// </summary>
		public string PasswordSalt
		{
			get { return passwordSalt; }
			set { passwordSalt = value; }
		}

		/// <summary>
		/// Property MustChangePassword
		/// </summary>
		public bool MustChangePassword
		{
			get { return mustChangePassword; }
			set { mustChangePassword = value; }
		}

		/// <summary>
		/// Set the password, using the standard password hash algorithm
		/// </summary>
		public string Password
		{
			set { passwordHash = PasswordHasher.HashToString(passwordSalt, value); }
		}

		/// <summary>
		/// Property Groups; a list of Groups to which the user belongs
		/// </summary>
		public List<string> Groups
		{
			get { return groups; }
		}
		
		/// <summary>
		/// Property Tags; a collection of tags to which user belongs
		/// </summary>
		public Dictionary<string, object> Tags
		{
			get { return tags; }
		}
	}
}
