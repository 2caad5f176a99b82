/*
 * P/Invoke declarations for the two IP Helper calls that NetStat makes, with the table and row
 * layouts it marshals. Each table starts with a 32-bit row count; the rows follow it directly.
 * Addresses are IPv4 in network byte order, and each port sits in the first two bytes of a 32-bit
 * field, also in network byte order. iphlpapi.dll exists only on Windows, so elsewhere the first
 * call throws DllNotFoundException.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;

namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// Declarations for the Windows IP Helper API.
    /// </summary>
    public static class IpHelper
    {
        private const string DllName = "iphlpapi.dll";

        /// <summary>
        /// Which TCP rows GetExtendedTcpTable returns, and in which row layout.
        /// </summary>
        public enum TcpTableType
        {
            OwnerPidAll = 5
        }

        /// <summary>
        /// Which UDP rows GetExtendedUdpTable returns, and in which row layout.
        /// </summary>
        public enum UdpTableType
        {
            OwnerPid = 1
        }

        /// <summary>
        /// Leading count of a TCP table; the rows follow it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TcpTable
        {
            public uint Length;
        }

        /// <summary>
        /// One IPv4 TCP row with its owning process id.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct TcpRow
        {
            public TcpState state;
            public uint localAddr;
            public byte localPort1;
            public byte localPort2;
            public byte localPort3;
            public byte localPort4;
            public uint remoteAddr;
            public byte remotePort1;
            public byte remotePort2;
            public byte remotePort3;
            public byte remotePort4;
            public int owningPid;
        }

        /// <summary>
        /// Leading count of a UDP table; the rows follow it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UdpTable
        {
            public uint Length;
        }

        /// <summary>
        /// One IPv4 UDP row with its owning process id.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UdpRow
        {
            public uint localAddr;
            public byte localPort1;
            public byte localPort2;
            public byte localPort3;
            public byte localPort4;
            public int owningPid;
        }

        /// <summary>
        /// Fills <paramref name="tcpTable"/> with the TCP table, or, if the buffer is too small,
        /// writes the size needed into <paramref name="tcpTableLength"/>. Returns 0 on success.
        /// </summary>
        [DllImport(DllName, SetLastError = true)]
        public static extern uint GetExtendedTcpTable(IntPtr tcpTable, ref int tcpTableLength,
            bool sort, int ipVersion, TcpTableType tcpTableType, int reserved);

        /// <summary>
        /// Fills <paramref name="udpTable"/> with the UDP table, or, if the buffer is too small,
        /// writes the size needed into <paramref name="udpTableLength"/>. Returns 0 on success.
        /// </summary>
        [DllImport(DllName, SetLastError = true)]
        public static extern uint GetExtendedUdpTable(IntPtr udpTable, ref int udpTableLength,
            bool sort, int ipVersion, UdpTableType udpTableType, int reserved);
    }
}
