using EnterpriseDT.Net.FtpServer.Config;
using FtpServer.Security;

namespace WebProtocols {
	/// <summary>
	/// HTTP and HTTPS settings of a site, read live from its row; HTTPS serves the site certificate.
	/// </summary>
	internal class WebProtocolSettings : SecureSiteConfiguration {
		internal WebProtocolSettings(ConfigDataSet.SiteRow siteRow) : base(siteRow) {
		}

		public bool HTTPEnabled {
			get { return siteRow.HTTPEnabled; }
		}

		public bool HTTPSEnabled {
			get { return siteRow.HTTPSEnabled; }
		}

		public int GetHttpPort() {
			return siteRow.PortHTTP;
		}

		public int GetHttpsPort() {
			return siteRow.PortHTTPS;
		}
	}
}
