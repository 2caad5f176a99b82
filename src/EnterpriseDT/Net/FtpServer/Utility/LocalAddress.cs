/*
 * Decides whether a host name or address refers to this machine by comparing IPv4 text against a
 * list of local IPv4 addresses. The list is rebuilt on each call, first from a WMI adapter query
 * and then from the network interfaces that are up, and the loopback. The two sources are merged without duplicates
 * and sorted as strings. Names that are not dotted IPv4 are resolved through DNS first. A WMI
 * failure, including an empty result, turns WMI off for the rest of the process, which leaves only
 * the interface scan.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using EnterpriseDT.Util.Debug; 

namespace EnterpriseDT.Net.FtpServer.Utility
{
    public class LocalAddress
    {
        private static Logger log = Logger.GetLogger("LocalAddress");
        /// <summary>
        /// Static and shared by all callers; once a WMI failure clears it, nothing sets it back, so
        /// later calls skip WMI.
        /// </summary>
        private static bool tryWmi = true; 

        public static bool IsAddressLocal(string address)
        {
            // Queries WMI and the interfaces on every call; the two-argument overload lets a
            // caller reuse one list across many checks.
            return IsAddressLocal(address, GetLocalAddresses());
        }

        public static bool IsAddressLocal(string address, string[] localAddresses)
        {
            // if it's IPV4 then use following pattern
            if (IsDottedDecimalIPV4(address))
            {
                foreach (string local in localAddresses)
                {
                    if (local == address)
                         return true;
                }

                return false;
            }

            // Any other text, including IPv6 literals and host names, goes through DNS, and a
            // resolution failure reaches the caller as an exception. Only IPv4 results can match,
            // because the local list holds only IPv4.
            IPAddress[] addrs = Dns.GetHostEntry(address).AddressList;

            foreach (string local in localAddresses)
            {
                foreach (IPAddress addr in addrs)
                {
                    if (local == addr.ToString())
                        return true;
                }
            }

            return false;
        }

        public static bool IsAddressLocal(IPAddress address)
        {
            return IsAddressLocal(address,  GetLocalAddresses());
        }

                public static bool IsAddressLocal(IPAddress address, string[] localAddresses)
        {
            foreach (string local in localAddresses)
            {
                // With the list from GetLocalAddresses, an IPv6 address never matches, because
                // that list holds only IPv4 text.
                if (local == address.ToString())
                        return true;
                }

            return false; 
        }

        public static string[] GetLocalAddresses()
        {
            List<String> list = new List<string>();

            if (tryWmi)
            {
                try
                {
                    List<string> addresses = GetAddressesFromWmi(false); ;

                    foreach (String address in addresses)
                    {
                        // Contains keeps each address once, since both sources and the added
                        // loopback can repeat an address.
                        if (!list.Contains(address))
                        {
                            log.Debug("Adding local address found by via WMI: {0}", address); 
                            list.Add(address);
                        }
                    }
                    
                }
                catch (Exception e)
                {
                    log.Error(e);

                    // there was a failure communicating with WMI, so don't 
                    // keep trying it
                    tryWmi = false;
                }
            }

            try
            {
                List<string> addresses; 

                // Runs whether or not WMI succeeded; an error here is logged and leaves whatever
                // WMI already added.
                addresses = GetAddressesFromNetInfo(false); 

                foreach (String address in addresses)
                {
                    if (!list.Contains(address))
                    {
                        log.Debug("Adding local address found by via NetInfo (and not WMI): {0}", address);
                       list.Add(address);
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }

            list.Sort(); 

            return list.ToArray();
        }

        private static List<string> GetAddressesFromWmi(bool includeIPV6)
        {
            List<string> list = new List<string>();

            string query = "SELECT * FROM Win32_NetworkAdapterConfiguration Where IPEnabled = True";

            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
            using (ManagementObjectCollection moc = searcher.Get())
            {
                foreach (ManagementObject mo in moc)
                {
                    using (mo)
                    {
                        Object o = mo["IPAddress"];
                        if (o == null) continue;

                        foreach (string anAddress in (string[])o)
                        {
                            IPAddress ip;
                            // With includeIPV6 false, strings that fail to parse and IPv6 addresses are
                            // both dropped; with true, every string is kept unchecked.
                            if (includeIPV6 || IPAddress.TryParse(anAddress, out ip) && ip.AddressFamily != AddressFamily.InterNetworkV6)
                            {
                                list.Add(anAddress);
                            }
                        }
                    }
                }
            }

            // This check runs before loopback is appended, so an empty result still throws and the
            // caller stops using WMI.
            if (list.Count == 0)
            {
                throw new ApplicationException("No IP addresses returned by WMI query.");
            }


            // Add 'normal' localhost addresses because the WMI query may return a special purpose 127.x.x.x address
            // used for VMWare support and not generally accessible for other connections - 
            // https://serverfault.com/a/847087

            if (includeIPV6)
            {
                list.Add(IPAddress.IPv6Loopback.ToString()); 
            }

            return list; 
        }

        /// <summary>
        /// Gets all interfaces and then returns all the 
        /// addresses
        /// </summary>
        private static List<string> GetAddressesFromNetInfo(bool includeIPV6)
        {
            List<string> list = new List<string>();

            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface ni in networkInterfaces)
            {
                // Interfaces that are not up are skipped, so their addresses are not counted as
                // local. The loopback is kept: Mono reports its status as Unknown.
                if (ni.OperationalStatus == OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    foreach (IPAddressInformation addrInfo in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (addrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            list.Add(addrInfo.Address.ToString());
                        }
                        else if (includeIPV6 && addrInfo.Address.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            list.Add(addrInfo.Address.ToString());
                        }

                    }
                }
            }

            return list;
        }

        


        /// <summary>
        /// is the possible IP a valid IPV4 address
        /// </summary>
        public static bool IsDottedDecimalIPV4(String possibleIP)
        {
            string IPV4_Expr =
              @"\b(?:\d{1,3}\.){3}\d{1,3}\b";
            Regex r = new Regex(IPV4_Expr);
            IPAddress address;

            return r.IsMatch(possibleIP) && IPAddress.TryParse(possibleIP, out address);
        }
    }
}
