using System;
using EnterpriseDT.Net.FtpServer.Config;
using System.Net;
using System.Text.RegularExpressions;
using FtpIpFilterPlugins;
using FtpIpFilters;
using IpFilterResolver;

namespace EnterpriseDT.Net.FtpServer.Core
{
    /// <summary>
    /// The IP filter.
    /// </summary>
    internal class IPFilter : IFtpIpFilterPlugin, IFtpIpFilter, IPlugIn, IDisposable
    {
        /// <summary>
        /// Default for now.
        /// </summary>
        public const string DEFAULT_REASON = "Default";

        /// <summary>Matches IP address masks.</summary>
        private static Regex ipRegEx;

        /// <summary>Matches internet domain names.</summary>
        private static Regex domainRegEx;

        /// <summary>Matches network names.</summary>
        private static Regex networkNameRegEx;

        static IPFilter()
        {
            // Regular expression for an IP address or a mask
            // where each address quad is in the range 0-255
            string quad   = "([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])";
            string range  = quad + "(\\-" + quad + ")?";
            string regExp = "^(" + range + ")(\\.(" + range + ")){0,3}$";
            ipRegEx = new Regex(regExp, RegexOptions.Compiled);

            // Regular expression for an internet domain name (simple)
            regExp = @"^([a-zA-Z0-9]([a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])?\.)+[a-zA-Z]{2,6}$";
            domainRegEx = new Regex(regExp, RegexOptions.Compiled);

            // Regular expression for a network domain name (simple)
            regExp = @"^([a-zA-Z0-9]([a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])?\.)*[a-zA-Z]([a-zA-Z0-9\-]{0,61}[a-zA-Z0-9])?$";
            networkNameRegEx = new Regex(regExp, RegexOptions.Compiled);
        }

        /// <summary>
        /// The configuration.
        /// </summary>
        private ConfigDataSet   config;

        /// <summary>
        /// The site.
        /// </summary>
        private ConfigDataSet.SiteRow    siteRow;

        /// <summary>
        /// The host name resolver.
        /// </summary>
        private NameResolver resolver;

        /// <summary>
        /// The reason for the last filter decision (for display).
        /// </summary>
        private string reason;

        /// <summary>
        /// Empty filter.
        /// </summary>
        public IPFilter()
        {
        }

        /// <summary>
        /// Create a new IP filter.
        /// </summary>
        /// 
        /// <param name="config">The configuration.</param>
        /// <param name="siteRow">The site ID.</param>
        /// <param name="resolver">The resolver.</param>
        public IPFilter(ConfigDataSet config, ConfigDataSet.SiteRow siteRow, NameResolver resolver)
        {
            this.config    = config;
            this.siteRow   = siteRow;
            this.resolver  = resolver;
        }

        #region IPlugIn Members

        /// <summary>
        /// Implementation of IPlugIn.
        /// </summary>
        /// 
        /// <param name="info">The PlugIn information.</param>
        public void Initialize(IPlugInInfo info)
        {
            Server server = (Server)
                info.ObjectProvider.GetObject("server");
            Site site = (Site)
                info.ObjectProvider.GetObject("site");
            config = server.GetConfig();
            siteRow = config.Site.FindBySiteID(site.SiteID);
            resolver = (NameResolver)
                info.ObjectProvider.GetObject("resolver");
            
        }

        /// <summary>
        /// Implementation of IPlugIn
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// The site filter
        /// </summary>
        private ConfigDataSet.IPFilterRow FilterRow
        {
            get 
            {
                return this.siteRow.IPFilterRow;
            }
        }

        #endregion

        #region IFtpIpFilter Members
        /// <summary>
        /// The reason for the last filter decision.
        /// </summary>
        public string Reason
        {
            get 
            {
                if (reason == null)
                {
                    return DEFAULT_REASON;
                }
                return reason; 
            }
        }

        #endregion

        /// <summary>
        /// Checks whether the rule is valid based on the version of
        /// this FTP Server and the source of the rule
        /// </summary>
        /// 
        /// <param name="rule">The filter rule.</param>
        /// 
        /// <returns>true if the rule is valid; false if not.</returns>
        private bool IsRuleAvailable(EnterpriseDT.Net.FtpServer.Config.ConfigDataSet.IPFilterRuleRow rule)
        {
            return rule.System || config.ConfigEdition >= EnterpriseDT.Util.License.Edition.Standard;
        }

        /// <summary>
        /// Get the IPFilterMaskType type from a mask string
        /// </summary>
        /// 
        /// <param name="mask">The mask, e.g. 10.20.30.40</param>
        /// 
        /// <returns>The IPFilterMaskType enum, Invalid if
        /// the supplied mask is non-conforming</returns>
        public static IPFilterMaskType GetMaskType(string mask)
        {
            if (mask == null || mask.Trim() == "")
            {
                return IPFilterMaskType.All;
            }

            if (ipRegEx.IsMatch(mask))
            {
                return IPFilterMaskType.IP;
            }
            if (domainRegEx.IsMatch(mask))
            {
                return IPFilterMaskType.DomainName;
            }
            if (networkNameRegEx.IsMatch(mask))
            {
                return IPFilterMaskType.NetworkName;
            }
            return IPFilterMaskType.Invalid;
        }

        /// <summary>
        /// Parse a host IP address or name
        /// </summary>
        /// 
        /// <param name="address">An IP address or host name.</param>
        /// 
        /// <returns>The IP address.</returns>
        public static IPAddress ParseIPAddress(string address)
        {
            IPAddress ip = null;
            if (!IPAddress.TryParse(address, out ip))
            {
                // Picks the first IPv4 address of the host, which
                // may not be the right one on multi-homed machines.
                IPHostEntry entry = System.Net.Dns.GetHostEntry(address);
                foreach (IPAddress hostIP in entry.AddressList)
                {
                    if (hostIP.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        ip = hostIP;
                        break;
                    }
                }
            }
            return ip;
        }

        /// <summary>
        /// Determines if the supplied address string requires a 
        /// host name or domain lookup to resolve to an IP address.
        /// </summary>
        /// 
        /// <param name="address">The address.</param>
        /// 
        /// <returns>Indicating if resolution is required. false
        /// means that the address is already resolved.</returns>
        public static bool RequiresResolution (string address)
        {
            IPFilterMaskType type = GetMaskType(address);
            return type == IPFilterMaskType.DomainName ||
                   type == IPFilterMaskType.NetworkName;
        }

        /// <summary>
        /// Get the filter action for the specified address and user.
        /// </summary>
        /// 
        /// <param name="address">The IP address.</param>
        /// 
        /// <returns>The action to take.</returns>
        public IPFilterAction GetFilterAction(IPAddress address)
        {
            return GetFilterAction(address, null);
        }

        /// <summary>
        /// Get the filter action for the specified address and user.
        /// </summary>
        /// 
        /// <param name="address">The IP address.</param>
        /// <param name="userID">The user or null.</param>
        /// 
        /// <returns>The action to take.</returns>
        public IPFilterAction GetFilterAction(IPAddress address, Guid? userID)
        {
            // System filters disabled?
            if (FilterRow == null || 
                FilterRow.RowState == System.Data.DataRowState.Deleted)
            {
                this.reason = "Inbuilt - rule deleted";
                return IPFilterAction.Allow;
            }

            // Denial flag
            bool deny = false;

            // Allow flags
            bool allow  = false;
            bool always = false;
           
            // Reason for algorithm decisions
            string denyReason = null;
            string allowReason = null;

            // Address as a string for matching against the filters
            string filterAddress = address.ToString();

            // ================================================
            // 1. Domain filters
            // ================================================

            ConfigDataSet.IPFilterRuleRow domainRule = resolver?.GetRuleForAddress(address);
            if (
                domainRule != null && 
                domainRule.IPFilterID == FilterRow.IPFilterID &&
                this.IsRuleAvailable(domainRule) &&
                UserMatchesRule(userID, domainRule))
            {
                if (domainRule.Action == (int)IPFilterAction.Deny)
                {
                    if (FilterRow.IsDenyBeforeAllow)
                    {
                        this.reason = domainRule.ToString();
                        return (IPFilterAction)domainRule.Action;
                    }
                    else
                    {
                        deny = true;
                        denyReason = domainRule.ToString();
                    }
                }
                else
                {
                    if (FilterRow.IsDenyBeforeAllow == false)
                    {
                        this.reason = domainRule.ToString();
                        return (IPFilterAction)domainRule.Action;
                    }
                    else
                    {
                        allow = true;
                        always = domainRule.Action == (int)IPFilterAction.AllowAlways;
                        allowReason = domainRule.ToString();
                    }
                }

            }


            // ================================================
            // 2. Other filters
            // ================================================
            foreach (ConfigDataSet.IPFilterRuleRow filter in FilterRow.GetIPFilterRuleRows())
            {
                if (!this.IsRuleAvailable(filter))
                {
                    // E.g. this is a System supplied filter and we 
                    // are not running the System edition.
                    continue;
                }
                string mask = filter.Mask;
                if (this.CountDots(mask) < 3)
                {
                    mask = mask + ".";
                }

                if (this.IsAddressMatch(filterAddress, filter.Mask) && 
                    UserMatchesRule(userID, filter))
                {
                    if (filter.Action == (int)IPFilterAction.Deny)
                    {
                        if (FilterRow.IsDenyBeforeAllow)
                        {
                            this.reason = filter.ToString();
                            return (IPFilterAction)filter.Action;
                        }
                        else
                        {
                            deny = true;
                            denyReason = filter.ToString();
                        }
                    }
                    else
                    {
                        if (FilterRow.IsDenyBeforeAllow == false)
                        {
                            this.reason = filter.ToString();
                            return (IPFilterAction)filter.Action;
                        }
                        else
                        {
                            allow = true;
                            always = filter.Action == (int)IPFilterAction.AllowAlways;
                            allowReason = filter.ToString();
                        }
                    }
                }
            }

            // ================================================
            // 3. Deny/Allow By Default
            // ================================================
            if (FilterRow.IsDenyBeforeAllow)
            {
                if (deny || !allow)
                {
                    // Deny is the default if no other filter rules
                    // apply
                    this.reason = deny ? denyReason : DEFAULT_REASON;
                    return IPFilterAction.Deny;
                }

                this.reason = allowReason;

                // Allow unless has allowed always set
                return always ?
                    IPFilterAction.AllowAlways :
                    IPFilterAction.Allow;

            }
            else
            {
                if (allow)
                {
                    this.reason = allowReason;

                    return always ? 
                        IPFilterAction.AllowAlways :
                        IPFilterAction.Allow;
                }

                if (deny)
                {
                    this.reason = denyReason;
                    return IPFilterAction.Deny;
                }
                
                // No filter rules
                this.reason = DEFAULT_REASON;
                return IPFilterAction.Allow;
            }
        }
        
        /// <summary>
        /// Check that the rule's user matches the one being
        /// supplied with the filter request.
        /// </summary>
        /// 
        /// <param name="userID">The ID or null if no user.</param>
        /// <param name="rule">The rule.</param>
        /// <returns>true if the filter applies to the user; false if not.</returns>
        private static bool UserMatchesRule(
            Guid? userID,
            ConfigDataSet.IPFilterRuleRow rule)
        {
            if (rule.IsUserIDNull())
            {
                // Applies to all users
                return true;
            }

            if (!userID.HasValue && 
                rule.Action != (int)IPFilterAction.Deny)
            {
                // No user supplied and the rule is not
                // a Deny rule
                return true;
            }
            else if (userID.HasValue &&
                rule.UserID == userID.Value)
            {
                // Rule applies
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if the specified IP address is applied
        /// by the IP address or range mask
        /// </summary>
        /// 
        /// <param name="addressString">The IP address string to check.</param>
        /// <param name="mask">The mask that is applied.</param>
        /// 
        /// <returns>true if the address matches; false if not.</returns>
        private bool IsAddressMatch(string addressString, string mask)
        {
            if (mask == "" || addressString == mask)
            {
                return true;
            }

            string[] maskParts = mask.Split('.');
            if (addressString.StartsWith(mask))
            {
                // String with trailing dot doing prefix comparison
                string prefix = mask;
                if (maskParts.Length == 4)
                {
                    // IP address mask could not do a 
                    // network match anyway
                    return false;
                }
                if (!mask.EndsWith("."))
                {
                    prefix += ".";
                }
                if (addressString.StartsWith(prefix))
                {
                    // x.x.x. against x.x.x
                    // x.x.x. against x.x.x.
                    // x.x.x. against x.x.x.n
                    return true;
                }
                else
                {
                    // x.x against x.x
                    // x.x against x.x.
                    // x.x against x.x.n
                    return false;
                }
            }

            string[] addressParts = addressString.Split('.');         
            if (addressParts.Length < maskParts.Length)
            {
                // Address doesn't match and in-line 
                // masks are too long
                return false;
            }

            // A shorter mask checks the address's leading parts
            for (int i = 0; i < maskParts.Length; i++)
            {
                string addressPart = addressParts[i];
                string maskPart = maskParts[i];
                if (addressPart == maskPart)
                {
                    // Try next portion of address
                    continue;
                }

                if (maskPart.Contains("-"))
                {
                    // x.x-y.x
                    // x.x.x.x-x

                    try
                    {
                        int dash = maskPart.IndexOf('-');
                        int startPart = dash > 0 ? int.Parse(maskPart.Substring(0, dash)) : 1;
                        int endPart = dash < maskPart.Length - 1 ? int.Parse(maskPart.Substring(dash + 1)) : 255;
                        int addressPortion = int.Parse(addressPart);
                        if (addressPortion >= startPart && addressPortion <= endPart)
                        {
                            // In range: try next portion of address
                            continue;
                        }
                        return false;
                    }
                    catch (Exception)
                    {
                        // Not a number
                        return false;
                    }

                }

                // Masks dot not match
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Count the .s in the string
        /// </summary>
        /// <param name="mask">The mask.</param>
        /// <returns>The number of dots.</returns>
        private int CountDots(string mask)
        {
            int count = 0;
            foreach (char c in mask)
            {
                count += c == '.' ? 1 : 0;
            }
            return count;
        }

    }
}
