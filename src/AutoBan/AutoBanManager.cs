/*
 * Counts failed connection attempts per client address and bans an address that fails more than
 * the trigger count within the trigger period. The ban lasts for a set duration or, if that is
 * zero or less, until it is removed. RecordFailedAttempt purges aged attempts, adds the new one
 * and may create a ban; IsAllowed checks bans and expires them lazily. Shared collections are
 * touched only under syncLock, settings are read live from the site row, and times are in
 * milliseconds. For the system site, local machine addresses are never counted or banned.
 */
using System;
using System.Net;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Utility;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EnterpriseDT.Util.Debug;

namespace AutoBan
{
    /// <summary>
    /// Told of an address that has just been banned.
    /// </summary>
    delegate void AutoBanEventHandler(IPAddress address);

    class AutoBanManager
    {
        private AutoBanEventHandler banHandlers;
        private Logger log;
        private ConfigDataSet config;
        private ConfigDataSet.SiteRow siteRow;
        /// <summary>
        /// Every attempt in arrival order, oldest first; attemptsByAddress holds the same objects
        /// split per address, also oldest first. PurgeExpiredAttempts relies on both orders
        /// matching.
        /// </summary>
        private List<ConnectionAttempt> attempts;
        private Dictionary<IPAddress, List<ConnectionAttempt>> attemptsByAddress;
        /// <summary>
        /// At most one ban per address; a new ban for an address replaces the old entry.
        /// </summary>
        private Dictionary<IPAddress, TemporaryBan> bans;
        /// <summary>
        /// Monitor locks are re-entrant, so the settings getters, which lock again, can be called
        /// while this lock is held.
        /// </summary>
        private Object syncLock;

        private class ConnectionAttempt
        {
            private IPAddress address;
            private DateTime timestamp;


            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public ConnectionAttempt(IPAddress address, DateTime timestamp)
            {
                this.address = address;
                this.timestamp = timestamp;
            }


            public IPAddress IPAddress
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get
                {
                    return address;
                }
            }


            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public DateTime GetTimestamp()
            {
                return timestamp;
            }

        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Registers a handler called each time an address is banned.
        /// </summary>
        public void AddBanHandler(AutoBanEventHandler handler)
        {
            banHandlers += handler;
        }

        public AutoBanManager(ConfigDataSet config, ConfigDataSet.SiteRow siteRow)
        {
            log = Logger.GetLogger("AutoBanner");
            attempts = new List<ConnectionAttempt>();
            attemptsByAddress = new Dictionary<IPAddress, List<ConnectionAttempt>>();
            bans = new Dictionary<IPAddress, TemporaryBan>();
            syncLock = new Object();
            this.config = config;
            this.siteRow = siteRow;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int GetTriggerCount()
        {
            lock (syncLock)
            {
                return siteRow.AutoBanTriggerCount;
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int GetTriggerPeriod()
        {
            lock (syncLock)
            {
                return siteRow.AutoBanTriggerPeriod;
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int GetBanDuration()
        {
            lock (syncLock)
            {
                return siteRow.AutoBanDuration;
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TemporaryBan[] GetBans()
        {
            lock (syncLock)
            {
                // Either branch returns a new array, never the dictionary itself.
                if (bans.Count == 0)
                {
                    return new TemporaryBan[0];
                }
                return new List<TemporaryBan>(bans.Values).ToArray();
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool IsAllowed(IPAddress address)
        {
            // This check runs before any ban lookup, so such addresses pass even if a ban exists
            // for them.
            if (siteRow.System && LocalAddress.IsAddressLocal(address, config.MachineIPAddresses))
            {
                return true;
            }

            lock (syncLock)
            {
                if (bans.ContainsKey(address))
                {
                    TemporaryBan ban = bans[address];
                    // A duration of zero or less never expires, so the address stays rejected
                    // until RemoveBan, RemoveBanFromText or ClearBans.
                    if (GetBanDuration() > 0)
                    {
                        // Example: with a duration of 600000 ms and a ban made 600000 ms ago,
                        // 600000 >= 600000, so the ban is dropped and the connection allowed.
                        // Expiry happens only here, when the address next connects.
                        if ((DateTime.Now - ban.Time).TotalMilliseconds >= (GetBanDuration()))
                        {
                            log.Debug("Expired {0}", ban);
                            // Only the ban goes; the address's recorded attempts stay and still
                            // count toward the next trigger.
                            bans.Remove(address);
                            return true;
                        }
                    }
                    log.Debug("Connection rejected by ban {0}", ban);
                    ban.IncrementRejectCount();
                    return false;
                }
                return true;
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool RecordFailedAttempt(IPAddress address)
        {
            if (siteRow.System && LocalAddress.IsAddressLocal(address, config.MachineIPAddresses))
            {
                return false;
            }

            // A count or period of zero or less turns auto-ban off, and nothing is recorded.
            if (GetTriggerCount() <= 0 || GetTriggerPeriod() <= 0)
            {
                return false;
            }

            lock (syncLock)
            {
                String addressText = address.ToString();
                DateTime now = DateTime.Now;
                // Purging before adding means the count below covers only attempts within the
                // period, the new one included.
                PurgeExpiredAttempts(now);
                AddAttempt(address, now);
                int count = attemptsByAddress[address].Count;
                // Strictly greater: with a trigger count of 3 and a period of 60000 ms, failures
                // at 0, 10, 20 and 30 s give a count of 4 and a ban on the fourth. A fourth
                // failure 61 s after the first would find the first already purged.
                if (count > GetTriggerCount())
                {
                    if (log.InfoEnabled)
                    {
                        String banText = GetBanDuration() > 0 ? "for " + (GetBanDuration() / 1000) + "s" : "until server restart";
                        log.Info("IP address {0} was banned {1} after {2} attempts over a period of {3}s", addressText, banText, count, GetTriggerPeriod() / 1000);
                    }
                    // Attempts are not cleared, so each further failure within the period replaces
                    // the ban with a new start time, extending it.
                    bans[address] = new TemporaryBan(address.ToString(), now);
                    if (banHandlers != null)
                    {
                        banHandlers(address);
                    }
                    return true;
                }
            }
            return false;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void RemoveBanFromText(String addressText)
        {
            lock (syncLock)
            {
                // IPAddress.Parse throws on text that is not a valid address, before anything is
                // removed.
                IPAddress address = IPAddress.Parse(addressText);
                bans.Remove(address);
                RemoveAttempts(address);
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void RemoveBan(IPAddress address)
        {
            lock (syncLock)
            {
                bans.Remove(address);
                RemoveAttempts(address);
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ClearBans()
        {
            lock (syncLock)
            {
                // Only bans are cleared; attempt history stays, so an address near the trigger can
                // be banned again on its next failure.
                bans.Clear();
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void RemoveAttempts(IPAddress address)
        {
            // Removes each of the address's attempts from the global list by reference, then drops
            // the per-address list, keeping both structures consistent for PurgeExpiredAttempts.
            if (attemptsByAddress.ContainsKey(address))
            {
                List<ConnectionAttempt> addressAttempts = attemptsByAddress[address];
                foreach (ConnectionAttempt attempt in addressAttempts)
                {
                    attempts.Remove(attempt);
                }
                attemptsByAddress.Remove(address);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void AddAttempt(IPAddress address, DateTime time)
        {
            ConnectionAttempt attempt = new ConnectionAttempt(address, time);
            List<ConnectionAttempt> list;
            if (attemptsByAddress.ContainsKey(address))
            {
                list = attemptsByAddress[address];
            }
            else
            {
                list = attemptsByAddress[address] = new List<ConnectionAttempt>();
            }
            list.Add(attempt);
            attempts.Add(attempt);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void PurgeExpiredAttempts(DateTime now)
        {
            while (attempts.Count > 0)
            {
                // Strictly greater, so an attempt exactly one period old is kept. Because attempts
                // run oldest first, the loop stops at the first one still inside the period.
                if ((now - attempts[0].GetTimestamp()).TotalMilliseconds > GetTriggerPeriod())
                {
                    IPAddress oldestAddress = attempts[0].IPAddress;
                    attempts.RemoveAt(0);
                    // The globally oldest attempt is also the oldest in its address's list, so
                    // index 0 there is the same object. A list emptied this way stays in the
                    // dictionary with a count of zero.
                    attemptsByAddress[oldestAddress].RemoveAt(0);
                }
                else
                {
                    break;
                }
            }
        }

    }
}
