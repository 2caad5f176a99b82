using System;
using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config;
using System.Net;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Util.Debug;
using System.Security.Principal;
using EnterpriseDT.Util.License;
using FtpIpFilterPlugins;
using FtpIpFilters;
using IpFilterResolver;
using PlugInManagement;

namespace IpFilterPlugin
{
    /// <summary>
    /// An IP filter manager that combines the decisions of the IP filter plug-ins
    /// and always allows access from this machine unless local access is restricted.
    /// </summary>
    internal class IpFilterManager : IFtpIpFilterPlugin, IFtpIpFilter, IPlugIn, IDisposable
    {
        /// <summary>The plug-in type of IP filters.</summary>
        private const int IpFilterPlugInType = 7;

        /// <summary>A logger for this class.</summary>
        private Logger log = Logger.GetLogger("IPFilterManager");

        /// <summary>The plug-in manager.</summary>
        private PlugInManager plugInManager;

        /// <summary>The object provider.</summary>
        private IObjectProvider objectProvider;

        /// <summary>The IP filters.</summary>
        private Dictionary<string, IFtpIpFilter> filters = new Dictionary<string, IFtpIpFilter>();

        /// <summary>The site.</summary>
        private ConfigDataSet.SiteRow siteRow;

        /// <summary>The reason for the last filter decision.</summary>
        private string reason;

        /// <summary>The configuration.</summary>
        private ConfigDataSet config;

        /// <summary>Whether access from this machine is restricted.</summary>
        private bool localAccessRestricted;

        /// <summary>
        /// Create a new manager.
        /// </summary>
        /// <param name="config">The configuration.</param>
        /// <param name="siteRow">The site.</param>
        /// <param name="plugInManager">The plug-in manager.</param>
        /// <param name="objectProvider">The object provider</param>
        public IpFilterManager(
            ConfigDataSet config, 
            ConfigDataSet.SiteRow siteRow, 
            PlugInManager plugInManager, 
            IObjectProvider objectProvider)
        {
            this.config = config;
            this.siteRow = siteRow;
            this.plugInManager = plugInManager;
            this.objectProvider = objectProvider;
            LoadFilters();
        }

        /// <summary>
        /// Creates a manager that only uses the inbuilt filter.
        /// </summary>
        /// 
        /// <param name="config">The configuration.</param>
        /// <param name="siteRow">The site.</param>
        /// <param name="resolver">The resolver.</param>
        public IpFilterManager(ConfigDataSet config, ConfigDataSet.SiteRow siteRow, NameResolver resolver)
        {
            this.config = config;
            this.siteRow = siteRow;
            this.filters["Inbuilt IP filter"] = new IPFilter(config, siteRow, resolver);
        }

        /// <summary>
        /// Gets a value indicating whether access from this local machine
        /// is restricted rather than always allowed.
        /// </summary>
        /// 
        /// <returns>
        /// true if local access is restricted; false if not.
        /// </returns>
        internal bool GetLocalAccessRestricted()
        {
            return localAccessRestricted;
        }

        /// <summary>
        /// Sets a value indicating whether access from this local machine
        /// is restricted rather than always allowed.
        /// </summary>
        /// 
        /// <param name="value">true to restrict local access.</param>
        internal void SetLocalAccessRestricted(bool value)
        {
            localAccessRestricted = value;
        }

        /// <summary>
        /// IPlugIn interface.
        /// </summary>
        /// 
        /// <param name="info">The PlugIn information.</param>
        public void Initialize(IPlugInInfo info)
        {
        }

        /// <summary>
        /// Load the filter plug-ins.
        /// </summary>
        private void LoadFilters()
        {
            lock (filters)
            {
                foreach (string plugInName in this.plugInManager.GetPlugInNamesByType(IpFilterPlugInType))
                {
                    try
                    {
                        IPlugIn plugIn = plugInManager.CreatePlugIn(objectProvider, plugInName, false);
                        filters[plugInName] = (IFtpIpFilter)plugIn;
                        log.Debug("Created IP filter {0}", plugInName);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error loading IP filter {0}", ex, plugInName);
                    }
                }
            }
        }

        /// <summary>
        /// Clean up filters on exit.
        /// </summary>
        public void Dispose()
        {
            lock (filters)
            {
                foreach (string key in filters.Keys)
                {
                    try
                    {
                        filters[key].Dispose();
                        log.Debug("Disposed of IP filter {0}", key);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Error loading IP filter {0}", ex, key);
                    }
                }
                filters.Clear();
            }
        }

        #region IFtpIpFilter Members

        /// <summary>
        /// Rebuild the filter.
        /// </summary>
        public void Reload()
        {
            lock (filters)
            {
                Dispose();
                LoadFilters();
            }
        }

        /// <summary>
        /// Get the filter action for the specified address.
        /// </summary>
        /// 
        /// <param name="address">
        /// The IP address for which the filter action is required.
        /// </param>
        /// 
        /// <returns>
        /// The filter action.
        /// </returns>
        public IPFilterAction GetFilterAction(IPAddress address)
        {
            return GetFilterAction(address, null);
        }

        /// <summary>
        /// Get the filter action for the specified address
        /// and user ID
        /// </summary>
        /// 
        /// <param name="address">
        /// The IP address for which the filter action is required.
        /// </param>
        /// 
        /// <param name="userID">
        /// The associated user ID or null.
        /// </param>
        /// 
        /// <returns>
        /// The filter action.
        /// </returns>
        public IPFilterAction GetFilterAction(IPAddress address, Guid? userID)
        {
            if (config.ConfigEdition < EnterpriseDT.Util.License.Edition.Standard)
            {
                // Just apply LAN filter
                return GetLanFilterAction(address);
            }
            
            // ========================================================
            // Default behaviour (non inbuilt mode)
            // ========================================================

            if (localAccessRestricted == false &&
                LocalAddress.IsAddressLocal(address, config.MachineIPAddresses)
                )
            {
                reason = "Inbuilt - always allow local";
                // Local interface, accept
                return IPFilterAction.AllowAlways;
            }

            bool deny   = false;
            bool allow  = false;
            bool always = false;
            string denyReason = null;
            string allowReason = null;
            string allowAlwaysReason = null;

            // Loop through filters
            lock (filters)
            {
                foreach (string filterName in filters.Keys)
                {
                    try
                    {
                        IFtpIpFilter filter = filters[filterName];
                        IPFilterAction action = filter is IFtpIpFilterPlugin ? 
                            ((IFtpIpFilterPlugin)filter).GetFilterAction(address, userID) :
                            filter.GetFilterAction(address);

                        switch (action)
                        {
                            case IPFilterAction.Allow:
                                allow = true;
                                allowReason = filter.Reason;
                                break;
                            case IPFilterAction.AllowAlways:
                                always = true;
                                allowAlwaysReason = filter.Reason;
                                break;
                            case IPFilterAction.Deny:
                                deny = true;
                                denyReason = filter.Reason;
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Warn("Error while executing IP filter, {0}, was evaluating {1}: {2}",
                            ex, filterName, address, ex.Message);
                    }
                }
            }

            bool denyBeforeAllow = this.siteRow.IPFilterRow != null && this.siteRow.IPFilterRow.IsDenyBeforeAllow;
            if (denyBeforeAllow)
            {
                if (deny)
                {
                    reason = denyReason;
                    return IPFilterAction.Deny;
                }

                if (always)
                {
                    reason = allowAlwaysReason;
                    return IPFilterAction.AllowAlways;
                }
                
                if (allow)
                {
                    reason = allowReason;
                    return IPFilterAction.Allow;
                }
            }
            else
            {
                if (always)
                {
                    reason = allowAlwaysReason;
                    return IPFilterAction.AllowAlways;
                }

                if (allow)
                {
                    reason = allowReason;
                    return IPFilterAction.Allow;
                }

                if (deny)
                {
                    reason = denyReason;
                    return IPFilterAction.Deny;
                }
            }

            // No filter rules
            reason = "Default";
            if (!denyBeforeAllow)
            {
                return IPFilterAction.Allow;
            }
            else
            {
                return IPFilterAction.Deny;
            }
        }

        /// <summary>
        /// The reason for the previous filer decision. This is typically
        /// the filter rule that was applied.
        /// </summary>
        public string Reason
        {
            get { return reason; }
        }

        /// <summary>
        /// The inbuilt mode LAN filter action.
        /// </summary>
        /// 
        /// <param name="address">The address.</param>
        /// 
        /// <returns>The filter action.</returns>
        private IPFilterAction GetLanFilterAction(IPAddress address)
        {
            if (LocalAddress.IsAddressLocal(address, config.MachineIPAddresses))
            {
                bool canChangePermission = localAccessRestricted == false;

                reason = string.Format("Inbuilt - {0}allow local",
                    canChangePermission ? "always " : "");

                // Local interface
                return canChangePermission ?
                    IPFilterAction.AllowAlways : IPFilterAction.Allow;
            }

            // =======================================================
            // Behaviour in inbuilt mode
            // =======================================================
            //
            // Apply LAN only restriction rules. If Access restrictions
            // is ON - Deny public facing addresses, but allow private
            // facing addresses. Otherwise allow all.
            //
            if (this.siteRow.System)
            {
                if (IsLANAddress(address))
                {
                    reason = "Inbuilt - allow LAN";
                    return IPFilterAction.Allow;
                }
                else
                {
                    reason = "Inbuilt - deny public";
                    return IPFilterAction.Deny;
                }
            }
            else
            {
                reason = "Inbuilt - allow all";
                return IPFilterAction.Allow;
            }
        }

        /// <summary>
        /// Checks whether the address is a LAN address.
        /// </summary>
        /// 
        /// <param name="address">The address.</param>
        /// 
        /// <returns>
        /// true if the address is on the LAN; false if not.
        /// </returns>
        private bool IsLANAddress(IPAddress address)
        {
            if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
            {
                // IPv6
                return false;
            }

            // LAN ranges:
            //   10.x.x.x 
            //   172.16-31.x.x 
            //   192.168.x.x

            byte[] bytes = address.GetAddressBytes();
            if (bytes.Length != 4)
            {
                throw new ServerErrorException("Invalid IPv4 address length {0}, {1}",
                    bytes.Length, address);
            }

            if (bytes[0] == 10)
            {
                return true;
            }

            if (bytes[0] == 192 && bytes[1] == 168)
            {
                return true;
            }

            if (bytes[0] == 172 && 
                bytes[1] >= 16 && 
                bytes[1] <= 31)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
