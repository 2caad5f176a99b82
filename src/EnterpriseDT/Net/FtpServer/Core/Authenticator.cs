namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;
	using System.Text;
	using System.Collections;
	using EnterpriseDT.Util.Debug;
	using App.Verification;
	using Ssh = EnterpriseDT.Net.Ftp.Ssh;
	using EnterpriseDT.Net.Ssh.Tallelio.PKI;

	/// <summary>
	/// Authenticator PlugIn. A Site that wants
	/// to use a non-standard authenticator should create
	/// a .NET assembly containing a class derived from this class.
	/// </summary>
	public class Authenticator : Extension, IAuthenticatorPlugIn
	{
		private static Logger logger = Logger.GetLogger("Authenticator");
		
		/// <summary>
		/// Configured authenticator parameters.
		/// This Authenticator class stores a reference to the initialization info
		/// in the Initialize method. 
		/// 
		/// This variable is used by child classes as well.
		/// </summary>
		protected IAuthInitInfo authenticatorInfo;

		/// <summary>
		/// Loaded user info. Derived classes should set this in
		/// both the CheckUserName and Authenticate calls
		/// for best results
		/// </summary>
		protected LoadedUserInfo loadedUserInfo;

		/// <summary>
		/// Allows conversion of key blobs into PublicKey objects
		/// </summary>
		protected Ssh.PublicKeyFactory keyFactory;

		/// <summary>
		/// Constructor. Creates the public key factory
		/// </summary>
		public Authenticator()
		{
			keyFactory = new Ssh.PublicKeyFactory();
		}
		
		/// <summary>
		/// Deprecated. Use LogInAsUserName
		/// </summary>
		[Obsolete( "Use LogInAsUserName", false )]
		public virtual string TemplateUserName
		{
			get { return null; }
		}

		/// <summary>
		/// Property SiteID, from the configuration data
		/// </summary>
		public Guid SiteID
		{
			get { return authenticatorInfo.SiteID; }
		}
		
		/// <summary>
		/// Property SiteName, from the configuration data
		/// </summary>
		public string SiteName
		{
			get { return authenticatorInfo.SiteName; }
		}
		
		/// <summary>
		/// Property LogInAsUserID
		/// </summary>
		public Guid LogInAsUserID
		{
			get { return authenticatorInfo.LogInAsUserID; }
		}
		
		/// <summary>
		/// Property LogInAsUserName
		/// </summary>
		public string LogInAsUserName
		{
			get { return authenticatorInfo.LogInAsUserName; }
		}

		/// <summary>
		/// Property HelpText. Returns "@" followed by the full name
		/// of the authenticator's type
		/// </summary>
		public string HelpText
		{
			get { return "@" + GetType().FullName; }
		}
		
		/// <summary>
		/// Property LoadedUserInfo. Information loaded in the
		/// CheckUserName and Authenticate methods
		/// </summary>
		public LoadedUserInfo LoadedUserInfo
		{
			get { return loadedUserInfo; }
			set { loadedUserInfo = value; }
		}
		
		/// <summary>
		/// Save the authenticatorInfo value in a protected
		/// variable, which is available to derived classes
		/// </summary>
		/// <param name="info">Configuration data</param>
		public virtual void Initialize(IAuthInitInfo info)
		{
			authenticatorInfo = info;
		}

		/// <summary>
		/// Property LoadedUserInformation. Returns user information if
		/// the authenticator loaded the user information when the
		/// username is checked
		/// </summary>
		public LoadedUserInfo LoadedUserInformation
		{
			get { return loadedUserInfo; }
			set { loadedUserInfo = value; }
		}


		/// <summary>
		/// This base class implementation assigns the
		/// UserInfo result from the LoadUserInfo method,
		/// and if not null, sets the IsValidUserName
		/// property to true.
		/// 
		/// Note: If you override this method, assigning the
		/// LoadedUserInfo, consider also setting the
		/// IsValidUserName on the suppliedUserInfo
		/// object.
		/// </summary>
		/// <param name="suppliedUserInfo">Contains information about the user attempting to login</param>
		public virtual void CheckUserName( IUserInfo suppliedUserInfo )
		{
			loadedUserInfo = LoadUserInfo( suppliedUserInfo );
			if( loadedUserInfo != null )
				suppliedUserInfo.IsValidUserName = true;
		}

		/// <summary>
		/// Load user info. The authenticator should
		/// check if the UserName is valid. If it is,
		/// your authenticator method should return
		/// a LoadedUserInfo value, where it supplies
		/// any additional required CheckUserName info
		/// such as the home directory. The LoadedUserInfo
		/// is available later in the Authenticate method,
		/// when you can retrieve the PasswordHash.
		/// 
		/// If the username isn't recognized, your method
		/// should return null.
		/// </summary>
		/// <param name="suppliedUserInfo">Contains information about the user attempting to login</param>
		/// <returns>loaded user information or null</returns>
		public virtual LoadedUserInfo LoadUserInfo( IUserInfo suppliedUserInfo )
		{
			return null;
		}

		/// <summary>
		/// Assign a new password. Derived
		/// classes should set the value of this password
		/// in the authenticator storage. 
		/// </summary>
		/// <param name="suppliedUserInfo">Contains information about the user attempting to login</param>
		/// <param name="oldPassword">Used for authentication from the FTP client</param>
		/// <param name="newPassword">New password for the user</param>
		public virtual void SetPassword( IUserInfo suppliedUserInfo, string oldPassword, string newPassword )
		{
		}

		/// <summary>
		/// This base class implementation checks the password hash
		/// from the LoadedUserInfo value loaded in the
		/// CheckUserName method. The user information is checked
		/// for the supplied password, and the IsCorrectPassword set
		/// appropriately.
		/// 
		/// <p>If you override this method, consider assigning
		/// the IsCorrectPassword and MustChangePassword value. 
		/// If you extended CheckUserName to load the LoadedUserInfo, you
		/// can take advantage of the base class implementation in
		/// your method.
		/// </summary>
		/// <param name="authInfo">Authentication information</param>
		public virtual void Authenticate( IAuthenticationInfo authInfo )
		{
			if( null == loadedUserInfo )
				return;
			
			if( authInfo.AuthenticationMethod == AuthenticationMethod.UsernamePassword )
			{
				authInfo.IsCorrectPassword = PasswordHasher.Verify(loadedUserInfo.PasswordHash, loadedUserInfo.PasswordSalt, authInfo.Password);

				if( loadedUserInfo.MustChangePassword )
					authInfo.MustChangePassword = true;
				
				return;
			}

			// Verify the user's public key
			VerifyPublicKey(authInfo);
			authInfo.IsValidKey = true;
		}

		/// <summary>
		/// Verify a user's public key.  This base class implementation checks
		/// the DSA and RSA public keys from the LoadedUserInfo value loaded
		/// in the CheckUserName method. The user information is checked
		/// for the supplied key. This checks both RSA and DSA public keys.
		/// 
		/// <p>If you override this method, consider assigning
		/// the IsValidKey.  If you extended CheckUserName to load the LoadedUserInfo, you
		/// can take advantage of the base class implementation in
		/// your method.
		/// 
		/// throws an exception if it can't be verified
		/// </summary>
		/// <param name="authInfo">the data for authentication</param>
		protected void VerifyPublicKey(IAuthenticationInfo authInfo)
		{
			if( authInfo.KeyAlgorithm == KeyAlgorithm.DSS )
			{
				// Assemble a list of candidate public keys
				ArrayList publicKeys = new ArrayList();
				foreach( byte[] publicKeyBlob in loadedUserInfo.DSAPublicKeys )
				{
					try
					{
						DsaPublicKey key = (DsaPublicKey) keyFactory.GeneratePublicKey( publicKeyBlob );
						publicKeys.Add( key );
					}
					catch( Exception ex )
					{
						logger.Debug( ex.Message );
					}
				}

				// Evaluate the key blob, keycheck data, and signature blob
				KeyVerifier.VerifyDsaMulti( ( DsaPublicKey[] ) publicKeys.ToArray( typeof( DsaPublicKey ) ),
					authInfo.KeyCheckData, authInfo.SignatureBlob );
			}
			else
			{
				// Assemble a list of candidate public keys
				ArrayList publicKeys = new ArrayList();
				foreach( byte[] publicKeyBlob in loadedUserInfo.RSAPublicKeys )
				{
					try
					{
						RsaPublicKey key = (RsaPublicKey) keyFactory.GeneratePublicKey( publicKeyBlob );
						publicKeys.Add( key );
					}
					catch( Exception ex )
					{
						logger.Debug( ex.Message );
					}
				}

				// Evaluate the key blob, keycheck data, and signature blob
				KeyVerifier.VerifyRsaMulti( ( RsaPublicKey[] ) publicKeys.ToArray( typeof( RsaPublicKey ) ),
					authInfo.KeyCheckData, authInfo.SignatureBlob );
			}
		}

		/// <summary>
		/// This method is a convenience to test the validity of an RSA key.  If the specified
		/// key matches the RSA Public Key of the user requesting access and the signature
		/// matches then authentication is successful; otherwise it fails.
		/// </summary>
		/// <param name="rsaKeyBlob">The binary version of the Key</param>
		/// <param name="authInfo">Authentication information</param>
		/// <returns>IsValidRSAKey</returns>
		public bool IsValidRSAKey( byte[] rsaKeyBlob, IAuthenticationInfo authInfo )
		{
			try
			{
				// Validate the provided key against the user request
				RsaPublicKey key = (RsaPublicKey) keyFactory.GeneratePublicKey( rsaKeyBlob );
				KeyVerifier.VerifyRsa( key, authInfo.KeyCheckData, authInfo.SignatureBlob );
				return true;
			}
			catch( Exception error )
			{
				logger.Debug( "IsValidKey: {0}", error.Message );
				return false;
			}
		}

		/// <summary>
		/// This method is a convenience to test the validity of an RSA key.  If the specified
		/// key matches the RSA Public Key of the user requesting access and the signature
		/// matches then authentication is successful; otherwise it fails.
		/// </summary>
		/// <param name="formattedDSAKey">The OpenSSH encoded RSA public key</param>
		/// <param name="authInfo">Authentication information</param>
		/// <returns>IsValidRSAKey</returns>
		public bool IsValidRSAKey( string formattedDSAKey, IAuthenticationInfo authInfo )
		{
			return IsValidRSAKey( Encoding.ASCII.GetBytes( formattedDSAKey ), authInfo );
		}

		/// <summary>
		/// This method is a convenience to test the validity of a DSA key.  If the specified
		/// key matches the DSA Public Key of the user requesting access and the signature
		/// matches then authentication is successful; otherwise it fails.
		/// </summary>
		/// <param name="dsaKeyBlob">The binary version of the Key</param>
		/// <param name="authInfo">Authentication information</param>
		/// <returns>IsValidDSAKey</returns>
		public bool IsValidDSAKey( byte[] dsaKeyBlob, IAuthenticationInfo authInfo )
		{
			try
			{
				// Validate the provided key against the user request
				DsaPublicKey key = (DsaPublicKey) keyFactory.GeneratePublicKey( dsaKeyBlob );
				KeyVerifier.VerifyDsa( key, authInfo.KeyCheckData, authInfo.SignatureBlob );
				return true;
			}
			catch( Exception error )
			{
				logger.Debug( "IsValidKey: {0}", error.Message );
				return false;
			}
		}

		/// <summary>
		/// This method is a convenience to test the validity of a DSA key.  If the specified
		/// key matches the DSA Public Key of the user requesting access and the signature
		/// matches then authentication is successful; otherwise it fails.
		/// </summary>
		/// <param name="formattedDSAKey">The OpenSSH encoded DSA public key</param>
		/// <param name="authInfo">Authentication information</param>
		/// <returns>IsValidDSAKey</returns>
		public bool IsValidDSAKey( string formattedDSAKey, IAuthenticationInfo authInfo )
		{
			return IsValidDSAKey( Encoding.ASCII.GetBytes( formattedDSAKey ), authInfo );
		}

		/// <summary>
		/// Activate the authenticator within the current logical thread.
		/// 
		/// By default, the authenticator implements this as a no-op. 
		/// </summary>
		/// <returns>Indeterminate value, possibly null</returns>
		public virtual IDisposable Activate()
		{
			return null;			// nothing to do
		}

		/// <summary>
		/// Property AuthenticatorConfiguration. When the Initialize method has
		/// been called, this property contains the configured data.
		/// </summary>
		public string AuthenticatorConfiguration
		{
			get { 
				return authenticatorInfo.Configuration; 
			}
		}
	}
}
