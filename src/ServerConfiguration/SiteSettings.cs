using System;
using System.Data;
using System.Globalization;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Net.FtpServer.FileSystem;

namespace ServerConfiguration
{
	/// <summary>
	/// Provides convenience properties for accessing strongly typed set rows.
	/// </summary>
	internal class SiteSettings
	{
		Logger log = Logger.GetLogger ("Configuration");

		/// <summary>
		/// Internal shortcut to the 'en-US' culture
		/// </summary>
		private static readonly CultureInfo enUsCulture = CultureInfo.GetCultureInfo ("en-US");

		/// <summary>
		/// The actual parent (!) configuration dataset
		/// </summary>
		private ConfigDataSet dataset;
		
		/// <summary>
		/// A strongly typed configuration site row
		/// </summary>
		private ConfigDataSet.SiteRow site;

		/// <summary>
		/// A convenience constructor to setup the strongly typed "site" row we
		/// want to make convenient accessors for.
		/// </summary>
		/// <param name="dataset">
		/// The parent (!) configuration dataset object with all the sub
		/// rows/tables
		/// </param>
		/// <param name="row">
		/// The site row
		/// </param>
		public SiteSettings (ConfigDataSet dataset, ConfigDataSet.SiteRow row)
		{
			this.dataset = dataset;
			this.site = row;
		}

		/// <summary>
		/// Trivial site-name accessor for the bootstrapper and/or manager.
		/// </summary>
		/// <returns>The configuration site name</returns>
		public string SiteName ()
		{
			return this.site.Name;
		}
		
		/// <summary>
		/// Trivial access to the assembly version
		/// </summary>
		/// <returns>
		/// The assembly version from assembly info in the form
		/// 'Major.Minor.Build'
		/// </returns>
		public string AssemblyVersion ()
		{
			Version theVersion = this.GetType ().Assembly.GetName ().Version;
			return string.Format ("{0}.{1}.{2}", theVersion.Major, theVersion.Minor, theVersion.Build);
		}
		
		/// <summary>
		/// Trivial sites "enabled" accessor for the bootstrapper.
		/// </summary>
		/// <returns>
		/// <b>true</b> to enable a particular virtual site including all its TCP
		/// endpoints (FTP/FTPS, HTTP/HTTPS), <b>false</b> to disable it
		/// </returns>
		public bool Enabled {
			get { return site.Enabled; }
		}
		
		/// <summary>
		/// Trivial login attempt accessor for the bootstrapper.
		/// </summary>
		/// <returns>
		/// The maximum number of login attempts, 3 if not configured
		/// </returns>
		public int MaxLoginAttempts {
			get { return site.IsMaxLoginAttemptsNull () ? 3 : site.MaxLoginAttempts; }
		}

		/// <summary>
		/// Trivial default culture accessor for the bootstrapper
		/// </summary>
		public CultureInfo DefaultCulture {
			get {
				try {
					return site.IsDefaultCultureNull () ? enUsCulture : CultureInfo.GetCultureInfo  (site.DefaultCulture);
				} catch (ArgumentException ex) {
					log.Error (ex.Message, ex);
					return enUsCulture;
				}
			}
		}
		
		/// <summary>
		/// Trivial maximum connections accessor for the bootstrapper
		/// </summary>
		public int MaxConnections {
			get { return site.IsMaxConnectionsNull () ? 0 : site.MaxConnections; }
		}

		/// <summary>
		/// Trivial maximum HTTP connections accessor for the bootstrapper
		/// </summary>
		public int MaxConnectionsHTTP {
			get { return site.MaxConnectionsHTTP; }
		}
		
		/// <summary>
		/// Trivial maximum connections per user name accessor for the
		/// bootstrapper.
		/// </summary>
		public int MaxConnectionsPerUser {
			get { return site.IsMaxConnectionsPerUserNull () ? 0 : site.MaxConnectionsPerUser; }
		}

		/// <summary>
		/// Trivial FTP site stalled transfer timeout accessor for the bootstrapper
		/// </summary>
		public int TimeoutStalled {
			get {
				if (site.IsTimeoutStalledNull ())
					return 0;
				
				return (site.TimeoutStalled > 0) ? site.TimeoutStalled : -1;
			}
		}
		
		/// <summary>
		/// Trivial FTP site idle transfer timeout accessor for the bootstrapper
		/// </summary>
		public int TimeoutIdle {
			get {
				if (site.RowState == DataRowState.Deleted || site.RowState == DataRowState.Detached)
					return 0;
				
				return site.IsTimeoutIdleNull () ? 0 : site.TimeoutIdle;
			}
		}
		
		/// <summary>
		/// Trivial "home directory is the root directory" accessor.
		/// </summary>
		public bool HomeDirectoryIsRoot ()
		{
			return site.HomeDirIsRoot;
		}
		
		/// <summary>
		/// Trivial backslash path separator flag accessor.
		/// </summary>
		public bool BackslashPathSep {
			get { return site.BackslashPathSep; }
		}

		/// <summary>
		/// Trivial default domain name for the sites - used only when logging in
		/// with a user name accounts not containing a domain name prefix, e.g-
		/// don't use <b>domain\user</b> or <b>user@domain</b>
		/// </summary>
		public string DefaultDomain {
			get { return site.IsDefaultDomainNull () ? null : site.DefaultDomain; }
		}
		
		/// <summary>
		/// Trivial archive navigation enabled flag.
		/// </summary>
		public bool ArchiveNavigationEnabled ()
		{
			return site.ArchiveNavEnabled;
		}
		
		/// <summary>
		/// Convenience access to user driven archive navigation suffix.
		/// </summary>
		public string ArchiveNavSuffix {
			get { return site.ArchiveNavSuffix; }
		}

		/// <summary>
		/// Controls sharing of the current site.
		/// </summary>
		/// <returns>
		/// <b>true</b> if sharing is enabled for this site
		/// </returns>
		public bool SharingIsEnabled ()
		{
			return site.SharingEnabled;
		}

		public FilenameFilterer FilenameFilterValue ()
		{
			string filenameFilter = site.IsFilenameFilterNull () ? null : site.FilenameFilter;
			return new FilenameFilterer (filenameFilter);
		}
		
		/// <summary>
		/// Convenience access to user driven permission bits - if not present
		/// in the dataset return the default bits
		/// </summary>
		public UserPermissions Permissions {
			get { return site.IsPermissionsNull () ? new UserPermissions (PermissionBits.All) : new UserPermissions (site.Permissions); }
		}

		/// <summary>
		/// Checks the given file name against the site's filename filter.
		/// </summary>
		/// <param name="fileName">
		/// The file name to validate for this site
		/// </param>
		/// <returns><c>true</c> if allowed</returns>
		public bool IsAllowedFilename (string fileName)
		{
			//
			// All file names are allowed for the lowest edition
			//
			if (this.dataset.ConfigEdition < EnterpriseDT.Util.License.Edition.Professional)
				return true;

			return FilenameFilterValue ().IsFileAllowed (fileName);
		}
		
		/// <summary>
		/// Convenience access to the "show hidden files" flag.
		/// </summary>
		public bool ShowHiddenFiles {
			get { return site.ShowHiddenFiles; }
		}

		/// <summary>
		/// The ID of the anonymous user, <see cref="Guid.Empty"/> if not set.
		/// </summary>
		public Guid AnonymousUserID {
			get { return site.IsAnonymousUserIDNull () ? Guid.Empty : site.AnonymousUserID; }
		}
	}
}
