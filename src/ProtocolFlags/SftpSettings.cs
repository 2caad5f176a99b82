using EnterpriseDT.Net.FtpServer.Config;
using ProtocolSettings;

namespace ProtocolFlags {
	/// <summary>
	/// SFTP, SCP and SSH terminal settings of a site, read live from its row.
	/// </summary>
	internal class SftpSettings : ProtocolConfiguration {
		internal SftpSettings(ConfigDataSet.SiteRow siteRow) : base(siteRow) {
		}

		public bool SFTPEnabled {
			get { return siteRow.SFTPEnabled; }
		}

		public bool SCPEnabled {
			get { return siteRow.SCPEnabled; }
		}

		public bool SSHTerminalEnabled {
			get { return siteRow.SSHTerminalEnabled; }
		}
	}
}
