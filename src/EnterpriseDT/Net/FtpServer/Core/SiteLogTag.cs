using EnterpriseDT.Util.Debug;

namespace EnterpriseDT.Net.FtpServer.Core {
	/// <summary>
	/// Log tag of a site: "Site:" followed by the site's name.
	/// </summary>
	internal class SiteLogTag : LogTag {
		private Site site;

		internal SiteLogTag(Site site) : base("Site") {
			this.site = site;
		}

		public override string Name {
			get { return "Site:" + (site.IsDeleted ? "site?" : site.Name); }
		}
	}
}
