/*
 * Checks that listeners hold their ports only while running. A ProtocolListener run by
 * ListenerManager accepts loopback connections between StartAll and StopAll and refuses them
 * afterwards. A running Server serves SSH and FTP on a site's ports, and removing that site ends
 * the sessions already open on it.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using App.Listeners;
using EnterpriseDT.Net.FtpServer.Core;
using FtpHandling;
using Listening;
using ProcessIdentity;
using Xunit;

namespace Security.Tests
{
    public class ListenerTests
    {
        [Fact]
        public void ListenerAcceptsWhileStartedAndRefusesAfterStop()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            ProcessUser.EnsureInstance();
            var listeners = new ListenerManager();
            // The listener binds only to loopback, on the port the probe found free.
            var listener = new ProtocolListener(null, new FtpHandler(port), new[] { IPAddress.Loopback });
            listeners.AddListener(listener);
            listeners.StartAll();
            try
            {
                Assert.True(listener.IsListening());
                using (var client = new TcpClient())
                    client.Connect(IPAddress.Loopback, port);
            }
            finally
            {
                listeners.StopAll();
                listeners.RemoveAll();
            }

            // Once stopped and removed nothing listens on the port, so connecting fails with
            // ConnectionRefused.
            var refused = Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, port));
            Assert.Equal(SocketError.ConnectionRefused, refused.SocketErrorCode);
        }

        [Fact]
        public void SiteListensOnItsFtpAndSftpPortsAndItsStopClosesLiveSessions()
        {
            int ftp = FtpSessionTests.FreePort(), sftp = FtpSessionTests.FreePort();
            string file = ConfigDatabaseTests.CreateDatabase();
            // SFTP is turned off on every site, then back on for the default site alone, so only
            // its SFTP port opens.
            FtpSessionTests.Execute(file, "UPDATE [Site] SET [SFTPEnabled] = 0");
            FtpSessionTests.Execute(file, "UPDATE [Site] SET [PortFTP] = @p0, [SFTPEnabled] = 1, [PortSFTP] = @p1 WHERE [SiteID] = @p2", ftp, sftp, SystemGuids.DefaultSite);
            Server server = new Server(file, "machine-1");
            server.Start();
            try
            {
                using (TcpClient ssh = new TcpClient("127.0.0.1", sftp) { ReceiveTimeout = 10000 })
                using (FtpSessionTests.Client client = new FtpSessionTests.Client(ftp))
                {
                    Assert.StartsWith("SSH-2.0-", new StreamReader(ssh.GetStream()).ReadLine());
                    Assert.StartsWith("220 ", client.Greeting);
                    server.RemoveSite(SystemGuids.DefaultSite);
                    // Removing the site closes the live FTP session, so Read returns null.
                    Assert.Null(client.Read());
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
