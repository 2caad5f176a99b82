using System;
using EnterpriseDT.Net.FtpServer.Config;
using FtpServer.Security;

namespace FtpConfig {
	/// <summary>
	/// FTP, explicit FTPS and implicit FTPS settings of a site, read live from its row, with the
	/// site's certificate for FTPS.
	/// </summary>
	internal class FtpSettings : SecureSiteConfiguration {
		internal FtpSettings(ConfigDataSet.SiteRow siteRow) : base(siteRow) {
		}

		public bool FTPEnabled {
			get { return siteRow.FTPEnabled; }
		}

		public bool FTPSEnabled {
			get { return siteRow.FTPSEnabled; }
		}

		public bool FTPSImplicitEnabled {
			get { return siteRow.FTPSImplicitEnabled; }
		}

		public int GetFtpPort() {
			return siteRow.PortFTP;
		}

		public int GetFtpsImplicitPort() {
			return siteRow.PortFTPSImplicit;
		}

		/// <summary>
		/// The anonymous user of the site.
		/// </summary>
		public Guid GetDefaultUserID() {
			return siteRow.AnonymousUserID;
		}
	}
}
