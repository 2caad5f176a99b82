/*
 * Exercises the site IP filter: how a mask is classified, how address, range and host-name rules
 * choose Allow or Deny in either rule order, and how a running server applies rules and auto-bans
 * to real loopback connections. The rule tests build a ConfigDataSet from a fresh database and add
 * rows to its IPFilterRule table. The server tests start a Server on a free port, put its site in
 * test mode and change the live config the server returns. Each server test stops the server in a
 * finally block, so the port is released even when an assertion fails.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Net.FtpServer.Core;
using IpFilterResolver;
using ServerConfig;
using Xunit;

namespace Security.Tests
{
    public class IPFilterTests
    {
        /// <summary>
        /// Returns the default site's row from a newly created database; the data set comes back
        /// through the out parameter so callers can add rules to the same tables.
        /// </summary>
        private static ConfigDataSet.SiteRow DefaultSite(out ConfigDataSet config)
        {
            config = new ConfigStore(ConfigDatabaseTests.CreateDatabase(), "machine-1", true).GetDataSet();
            return config.Site.FindBySiteID(SystemGuids.DefaultSite);
        }

        /// <summary>
        /// Adds a rule under the site's filter row with a new ID, both timestamps set to now, and
        /// the action stored as its integer value.
        /// </summary>
        private static ConfigDataSet.IPFilterRuleRow AddRule(ConfigDataSet config, ConfigDataSet.SiteRow site, string mask, IPFilterAction action)
        {
            return config.IPFilterRule.AddIPFilterRuleRow(Guid.NewGuid(), site.IPFilterRow, mask, DateTime.Now, DateTime.Now, null, (int)action, null, false);
        }

        [Fact]
        public void MaskTypes()
        {
            // An empty mask is All. A dotted mask with a numeric range such as 1-5 still counts as
            // IP. A dotted name is a domain name and a single word is a network name.
            Assert.Equal(IPFilterMaskType.All, IPFilter.GetMaskType(""));
            Assert.Equal(IPFilterMaskType.IP, IPFilter.GetMaskType("10.0.1-5.7"));
            Assert.Equal(IPFilterMaskType.DomainName, IPFilter.GetMaskType("ftp.example.com"));
            Assert.Equal(IPFilterMaskType.NetworkName, IPFilter.GetMaskType("localhost"));
            Assert.Equal(IPFilterMaskType.Invalid, IPFilter.GetMaskType("no_such!"));
        }

        [Fact]
        public void RulesMatchAddressRangeAndMaskInDenyBeforeAllowOrder()
        {
            ConfigDataSet config;
            ConfigDataSet.SiteRow site = DefaultSite(out config);
            // The filter is created before any rule exists, so the checks below rely on it reading
            // the rule rows when asked, not when built.
            IPFilter filter = new IPFilter(config, site, null);
            AddRule(config, site, "10.0.0.1", IPFilterAction.Deny);
            AddRule(config, site, "10.0.1-5.7", IPFilterAction.Deny);
            // A mask with fewer parts than an address, such as 10.0, matches any address that
            // starts with those parts.
            AddRule(config, site, "10.0", IPFilterAction.Allow);
            AddRule(config, site, "172.16-31", IPFilterAction.Deny);
            AddRule(config, site, "192.1-5.7", IPFilterAction.Deny);

            // allow before deny: a matching allow rule wins, no match is allowed
            Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("10.0.0.1")));
            Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("10.9.9.9")));
            // a mask of fewer parts with a range checks the address's leading parts
            Assert.Equal(IPFilterAction.Deny, filter.GetFilterAction(IPAddress.Parse("172.20.0.1")));
            Assert.Equal(IPFilterAction.Deny, filter.GetFilterAction(IPAddress.Parse("192.3.7.9")));
            Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("172.32.0.1")));
            Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("192.3.8.9")));

            // Setting the flag on the site's filter row changes the order for the same filter
            // object, with no rebuild.
            site.IPFilterRow.IsDenyBeforeAllow = true;
            Assert.Equal(IPFilterAction.Deny, filter.GetFilterAction(IPAddress.Parse("10.0.0.1")));
            // Reason gives the action and the mask of the deciding rule.
            Assert.Equal("Deny 10.0.0.1", filter.Reason);
            Assert.Equal(IPFilterAction.Deny, filter.GetFilterAction(IPAddress.Parse("10.0.3.7")));
            Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("10.0.3.8")));
            Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("10.0.9.7")));
            Assert.Equal(IPFilterAction.Deny, filter.GetFilterAction(IPAddress.Parse("10.1.0.1")));
        }

        [Fact]
        public void HostNameRuleMatchesTheResolvedAddresses()
        {
            ConfigDataSet config;
            ConfigDataSet.SiteRow site = DefaultSite(out config);
            // A host-name mask only matches after NameResolver, running on its own thread once
            // started, has turned it into addresses.
            AddRule(config, site, "localhost", IPFilterAction.Deny);
            NameResolver resolver = new NameResolver(config);
            resolver.Start();
            try
            {
                // Polls up to 100 times, 50 ms apart (about 5 seconds), until the resolver maps
                // loopback to the localhost rule.
                for (int i = 0; i < 100 && resolver.GetRuleForAddress(IPAddress.Loopback) == null; i++)
                    Thread.Sleep(50);
                IPFilter filter = new IPFilter(config, site, resolver);
                Assert.Equal(IPFilterAction.Deny, filter.GetFilterAction(IPAddress.Loopback));
                Assert.Equal(IPFilterAction.Allow, filter.GetFilterAction(IPAddress.Parse("10.0.0.1")));
            }
            finally
            {
                // Stops the resolver's thread so it does not outlive the test.
                resolver.StopThread();
            }
        }

        /// <summary>
        /// The free port comes from binding a probe to port 0 and closing it. The settings are
        /// saved before the Server is built from the same file.
        /// </summary>
        private static Server StartServer(out Site site, out int port)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string file = ConfigDatabaseTests.CreateDatabase();
            ConfigStore store = new ConfigStore(file, "machine-1", true);
            store.GetDataSet().SystemSite.SFTPEnabled = false;
            store.GetDataSet().Site.FindBySiteID(SystemGuids.DefaultSite).PortFTP = port;
            store.SaveConfig(false);

            Server server = new Server(file, "machine-1");
            server.Start();
            site = server.GetSite(SystemGuids.DefaultSite);
            return server;
        }

        // Connects from 127.0.0.1 and returns what the server sent before it closed or first spoke.
        private static string Connect(int port)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 5000;
                byte[] buffer = new byte[256];
                // One read of up to 256 bytes, bounded by the 5-second timeout. If the server
                // closes without writing, the read returns 0 bytes and the result is an empty
                // string.
                int n = client.GetStream().Read(buffer, 0, buffer.Length);
                return Encoding.ASCII.GetString(buffer, 0, n);
            }
        }

        [Fact]
        public void DenyRuleBlocksLocalClientInTestMode()
        {
            Site site;
            int port;
            Server server = StartServer(out site, out port);
            try
            {
                ConfigDataSet config = server.GetConfig();
                // With no rules, loopback is AllowAlways. The test relies on test mode, set first,
                // to make the deny rule below apply to the local client.
                Assert.Equal(IPFilterAction.AllowAlways, site.IPFilter.GetFilterAction(IPAddress.Loopback, null));
                site.IsTestMode = true;
                AddRule(config, config.Site.FindBySiteID(site.SiteID), "127.0.0.1", IPFilterAction.Deny);

                Assert.Equal("BLOCKED", Connect(port));
            }
            finally
            {
                server.Stop();
            }
        }

        // The listener's flag on the newest connection of a client from 127.0.0.1 (once it has its greeting).
        private static bool ConnectionFlag(Site site, int port)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                // Reading the greeting first ensures the server has accepted this connection
                // before its list is searched.
                client.GetStream().Read(new byte[256], 0, 256);
                // Polls up to 100 times, 20 ms apart. The client's local endpoint is what tells
                // this connection apart from earlier ones.
                for (int i = 0; i < 100 && !site.GetActiveConnections().Any(c => c.GetRemoteEndPoint().Equals(client.Client.LocalEndPoint)); i++)
                    Thread.Sleep(20);
                // Single throws if the connection never appears or appears twice.
                return site.GetActiveConnections().Single(c => c.GetRemoteEndPoint().Equals(client.Client.LocalEndPoint)).IsAlwaysAllowed();
            }
        }

        [Fact]
        public void ListenerFlagsOnlyAlwaysAllowedClients()
        {
            Site site;
            int port;
            Server server = StartServer(out site, out port);
            try
            {
                ConfigDataSet config = server.GetConfig();
                site.IsTestMode = true;
                Assert.False(ConnectionFlag(site, port));
                // Each ConnectionFlag call opens a new connection, so this rule applies only to
                // the second one.
                AddRule(config, config.Site.FindBySiteID(site.SiteID), "127.0.0.1", IPFilterAction.AllowAlways);
                Assert.True(ConnectionFlag(site, port));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void FailedLoginsBanTheAddressUntilTheDurationPassesUnlessAllowedAlways()
        {
            Site site;
            int port;
            Server server = StartServer(out site, out port);
            try
            {
                ConfigDataSet config = server.GetConfig();
                ConfigDataSet.SiteRow row = config.Site.FindBySiteID(site.SiteID);
                // With a trigger count of 2, two failures within the period are tolerated and the
                // third bans the address for AutoBanDuration, which the 3100 ms sleep below
                // outlasts.
                row.AutoBanTriggerCount = 2;
                row.AutoBanTriggerPeriod = 60000;
                row.AutoBanDuration = 3000;
                site.IsTestMode = true;

                // what a protocol session calls on a failed login
                Assert.False(site.AutoBanner.RecordFailedAttempt(IPAddress.Loopback));
                Assert.False(site.AutoBanner.RecordFailedAttempt(IPAddress.Loopback));
                // Only the third failure exceeds the count of 2 and returns true.
                Assert.True(site.AutoBanner.RecordFailedAttempt(IPAddress.Loopback));

                // A banned address gets no greeting, so Connect returns an empty string.
                Assert.Equal("", Connect(port));
                Assert.Equal(2, site.AutoBanner.GetBans()[0].RejectCount);

                // An AllowAlways rule lets the next connection past the ban, so RejectCount stays
                // at 2. Deleting the row puts the ban back in force.
                ConfigDataSet.IPFilterRuleRow always = AddRule(config, row, "127.0.0.1", IPFilterAction.AllowAlways);
                Connect(port);
                Assert.Equal(2, site.AutoBanner.GetBans()[0].RejectCount);
                always.Delete();

                // After the wait, one more connection is made before the ban list is expected to
                // be empty.
                Thread.Sleep(3100);
                Connect(port);
                Assert.Empty(site.AutoBanner.GetBans());
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
