/*
 * Managed copy of one IP Helper TCP row: the connection state, both endpoints and the owning
 * process id. Ports are rebuilt from their two network-order bytes.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// One active TCP connection or listener.
    /// </summary>
    public class TcpRow
    {
        private TcpState state;
        private IPEndPoint localEndPoint;
        private IPEndPoint remoteEndPoint;
        private int processId;

        public TcpRow(IpHelper.TcpRow tcpRow)
        {
            this.state = tcpRow.state;
            this.processId = tcpRow.owningPid;

            int localPort = (tcpRow.localPort1 << 8) + tcpRow.localPort2;
            int remotePort = (tcpRow.remotePort1 << 8) + tcpRow.remotePort2;

            this.localEndPoint = new IPEndPoint(tcpRow.localAddr, localPort);
            this.remoteEndPoint = new IPEndPoint(tcpRow.remoteAddr, remotePort);
        }

        public TcpState State
        {
            get { return this.state; }
        }

        public IPEndPoint LocalEndPoint
        {
            get { return this.localEndPoint; }
        }

        public IPEndPoint RemoteEndPoint
        {
            get { return this.remoteEndPoint; }
        }

        public int ProcessId
        {
            get { return this.processId; }
        }
    }
}
