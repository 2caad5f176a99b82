using System.Net;
using System.Net.Sockets;
using App.Listeners;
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

            var refused = Assert.Throws<SocketException>(() => new TcpClient().Connect(IPAddress.Loopback, port));
            Assert.Equal(SocketError.ConnectionRefused, refused.SocketErrorCode);
        }
    }
}
