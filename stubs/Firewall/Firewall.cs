/*
 * Plain stand-in for the operating system's firewall, where the server blocks the addresses that a site's
 * auto-ban caught (a device-level part, not rebuilt here). It keeps and logs each site's banned addresses;
 * the site's own AutoBanManager is what refuses them at accept time.
 */
using System.Collections.Generic;
using System.Net;
using EnterpriseDT.Util.Debug;

namespace EnterpriseDT.Net.FtpServer.Core
{
	internal class Firewall
	{
		private static Logger log = Logger.GetLogger("Firewall");

		private Dictionary<string, List<IPAddress>> bannedAddresses = new Dictionary<string, List<IPAddress>>();

		internal void BanIP(string siteName, IPAddress address)
		{
			lock (bannedAddresses)
			{
				if (!bannedAddresses.ContainsKey(siteName))
					bannedAddresses[siteName] = new List<IPAddress>();
				bannedAddresses[siteName].Add(address);
			}
			log.Info("Site {0}: {1} banned", siteName, address);
		}

		internal void RemoveBannedAddressesForSite(string siteName)
		{
			lock (bannedAddresses)
				bannedAddresses.Remove(siteName);
		}
	}
}
