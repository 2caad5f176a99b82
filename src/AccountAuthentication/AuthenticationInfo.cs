using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace AccountAuthentication
{
	/// <summary>
	/// The IAuthenticationInfo a session hands to Authenticator.Authenticate: a password, or a
	/// public-key signature over the key check data. The extension may also fill in the home
	/// directory, groups and tags. The user name was already accepted by the authenticator's
	/// CheckUserName (UserManager.FindUser), so it starts valid.
	/// </summary>
	internal class AuthenticationInfo : UserNameValidation, IAuthenticationInfo
	{
		private AuthenticationMethod method;
		private string password;
		private KeyAlgorithm keyAlgorithm;
		private byte[] keyCheckData;
		private byte[] signatureBlob;
		private bool isCorrectPassword;
		private bool mustChangePassword;
		private bool isValidKey;
		private string homeDirectory;
		private List<string> groups;
		private Dictionary<string, object> tags;

		internal AuthenticationInfo(ISession session, string userName, string password, string domainName)
			: base(session, userName, domainName)
		{
			method = AuthenticationMethod.UsernamePassword;
			IsValidUserName = true;
			this.password = password;
		}

		internal AuthenticationInfo(ISession session, string userName, PublicKeyAlgorithm algorithm, byte[] keyCheckData, byte[] signature, string domainName)
			: base(session, userName, domainName)
		{
			method = AuthenticationMethod.PublicKey;
			IsValidUserName = true;
			keyAlgorithm = algorithm == PublicKeyAlgorithm.DSA ? KeyAlgorithm.DSS : KeyAlgorithm.RSA;
			this.keyCheckData = keyCheckData;
			signatureBlob = signature;
		}

		public AuthenticationMethod AuthenticationMethod
		{
			get { return method; }
		}

		public string Password
		{
			get { return password; }
		}

		public bool IsCorrectPassword
		{
			get { return isCorrectPassword; }
			set { isCorrectPassword = value; }
		}

		public bool MustChangePassword
		{
			get { return mustChangePassword; }
			set { mustChangePassword = value; }
		}

		public KeyAlgorithm KeyAlgorithm
		{
			get { return keyAlgorithm; }
		}

		public byte[] KeyCheckData
		{
			get { return keyCheckData; }
		}

		public byte[] SignatureBlob
		{
			get { return signatureBlob; }
		}

		public bool IsValidKey
		{
			get { return isValidKey; }
			set { isValidKey = value; }
		}

		public string HomeDirectory
		{
			get { return homeDirectory; }
			set { homeDirectory = value; }
		}

		public List<string> Groups
		{
			get { return groups; }
			set { groups = value; }
		}

		public Dictionary<string, object> Tags
		{
			get { return tags; }
			set { tags = value; }
		}
	}
}
