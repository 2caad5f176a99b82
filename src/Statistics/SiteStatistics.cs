namespace Statistics {
	/// <summary>
	/// Per-site statistics holder; Site creates it and hands it out through GetStatistics (no members are called yet).
	/// </summary>
	internal class SiteStatistics {
		internal SiteStatistics() {
		}
	}
}
