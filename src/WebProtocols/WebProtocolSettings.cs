using EnterpriseDT.Net.FtpServer.Config;
using ProtocolSettings;

namespace WebProtocols {
	/// <summary>
	/// HTTP and HTTPS settings of a site, read live from its row.
	/// </summary>
	internal class WebProtocolSettings : ProtocolConfiguration {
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
