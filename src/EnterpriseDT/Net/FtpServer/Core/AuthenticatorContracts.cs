/*
 * Contracts between the server and authentication extensions: an extension is initialized with an
 * IAuthInitInfo, then receives user names and credentials through IUserInfo and
 * IAuthenticationInfo, whose settable flags carry the outcome. AuthInitInfo serves the init info
 * straight from one Authenticator row, reading the row on every access instead of copying its
 * values. It looks up site and user names in the ConfigDataSet that owns the row.
 */
namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;
	using EnterpriseDT.Net.FtpServer.Config;

	/// <summary>An authentication extension (created by PlugInManager.CreateAuthenticator).</summary>
	public interface IAuthenticatorPlugIn : IPlugIn
	{
		void Initialize(IAuthInitInfo info);
	}

	/// <summary>The site settings of an authentication extension.</summary>
	public interface IAuthInitInfo
	{
		Guid SiteID { get; }
		string SiteName { get; }
		Guid LogInAsUserID { get; }
		string LogInAsUserName { get; }
		string Configuration { get; }
	}

	/// <summary>IAuthInitInfo read from an Authenticator row.</summary>
	internal class AuthInitInfo : IAuthInitInfo
	{
		private EnterpriseDT.Util.License.Edition edition;
		private ConfigDataSet.AuthenticatorRow row;

		internal AuthInitInfo(EnterpriseDT.Util.License.Edition edition, ConfigDataSet.AuthenticatorRow row)
		{
			this.edition = edition;
			this.row = row;
		}

		internal EnterpriseDT.Util.License.Edition Edition
		{
			get { return edition; }
		}

		public Guid SiteID
		{
			get { return row.SiteID; }
		}

		public string SiteName
		{
			get
			{
				// The site is looked up by SiteID on each read, so a renamed site shows its
				// current name; the result is null when the site row is not in the data set.
				ConfigDataSet.SiteRow site = ((ConfigDataSet)row.Table.DataSet).Site.FindBySiteID(row.SiteID);
				return site == null ? null : site.Name;
			}
		}

		public Guid LogInAsUserID
		{
			// A null UserID column maps to Guid.Empty, just as LogInAsUserName maps it to null.
			get { return row.IsUserIDNull() ? Guid.Empty : row.UserID; }
		}

		public string LogInAsUserName
		{
			get
			{
				// This is checked first because the typed UserID getter can't return a null
				// column.
				if (row.IsUserIDNull())
					return null;
				ConfigDataSet.UserRow user = ((ConfigDataSet)row.Table.DataSet).User.FindByUserID(row.UserID);
				return user == null ? null : user.UserName;
			}
		}

		public string Configuration
		{
			get { return row.IsConfigurationNull() ? null : row.Configuration; }
		}
	}

	/// <summary>A user name offered to an authentication extension.</summary>
	public interface IUserInfo
	{
		string UserName { get; }
		string DomainName { get; }
		bool IsValidUserName { get; set; }
	}

	/// <summary>Credentials offered to an authentication extension.</summary>
	public interface IAuthenticationInfo : IUserInfo
	{
		AuthenticationMethod AuthenticationMethod { get; }
		string Password { get; }
		bool IsCorrectPassword { get; set; }
		bool MustChangePassword { get; set; }
		KeyAlgorithm KeyAlgorithm { get; }
		byte[] KeyCheckData { get; }
		byte[] SignatureBlob { get; }
		bool IsValidKey { get; set; }
	}

	public enum AuthenticationMethod
	{
		UsernamePassword,
		PublicKey
	}

	public enum KeyAlgorithm
	{
		DSS,
		RSA
	}
}
