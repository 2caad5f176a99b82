using EnterpriseDT.Net.FtpServer.Core;

namespace SiteSessions {
	/// <summary>
	/// The site worker: per-site state kept beside the site's listeners.
	/// </summary>
	internal class SiteSession {
		private Site site;

		internal SiteSession(Site site) {
			this.site = site;
		}

		/// <summary>
		/// Called when the site is detached from the server; the worker holds no state of its own yet.
		/// </summary>
		internal void ResetState() {
		}
	}
}
