/*
 * Reads the machine's IPv4 TCP and UDP endpoint tables, with the owning process id of each, from
 * the Windows IP Helper API and wraps them in enumerable tables. Each reader calls the API twice:
 * first with no buffer so it reports the size needed, then with an unmanaged buffer of that size,
 * which it parses as a row count followed by fixed-size rows and frees afterwards. TcpTable and
 * UdpTable only hold the resulting row lists, which stay empty when the API calls fail.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using EnterpriseDT.Util.Debug;
using System.Runtime.CompilerServices;
namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// Extended Netstat for Windows operating systems.
    /// </summary>
    /// <remarks>
    /// This is P/Invoke heavy and relies on Win32 system APIs
    /// only available in Windows platforms. Typically GetExtendedTcpTable
    /// and GetExtendedUdpTable are used.
    /// </remarks>
    public static class NetStat
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public TcpTable GetExtendedTcpTable(bool sorted)
        {
            List<TcpRow> tcpRows = new List<TcpRow>();

            // A zero pointer and zero length make the first call report only the buffer size
            // needed, written back into tcpTableLength.
            IntPtr tcpTable = IntPtr.Zero;
            int tcpTableLength = 0;

            // A non-zero result is expected here because the empty buffer is too small; address
            // family 2 is IPv4, and OwnerPidAll asks for rows in every state with their owning
            // process id.
            if (IpHelper.GetExtendedTcpTable(
                tcpTable, ref tcpTableLength, sorted, 2, IpHelper.TcpTableType.OwnerPidAll, 0) != 0)
            {
                try
                {
                    // If allocation throws, tcpTable is still zero and the finally block frees
                    // nothing.
                    tcpTable = Marshal.AllocHGlobal(tcpTableLength);
                    // Only a zero result means the table was written; otherwise no rows are read
                    // and an empty table is returned.
                    if (IpHelper.GetExtendedTcpTable(
                        tcpTable, ref tcpTableLength, sorted, 2, IpHelper.TcpTableType.OwnerPidAll, 0) == 0)
                    {
                        IpHelper.TcpTable rowsContainment = (IpHelper.TcpTable)Marshal.PtrToStructure(tcpTable, typeof(IpHelper.TcpTable));
                        // The rows begin right after the leading count, so the first one sits at
                        // an offset equal to the count field's own size.
                        IntPtr currentRecord = tcpTable + Marshal.SizeOf(rowsContainment.Length);

                        // Every row has the same marshalled size, so row n starts at the count's
                        // size plus n times the row size.
                        for (int i = 0; i < rowsContainment.Length; ++i)
                        {
                            tcpRows.Add(new TcpRow((IpHelper.TcpRow)Marshal.PtrToStructure(currentRecord, typeof(IpHelper.TcpRow))));
                            currentRecord += Marshal.SizeOf(typeof(IpHelper.TcpRow));
                        }
                    }
                }
                finally
                {
                    // PtrToStructure copies each row into a managed value, so the buffer can be
                    // freed once the loop ends.
                    if (tcpTable != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(tcpTable);
                    }
                }
            }

            return new TcpTable(tcpRows);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public UdpTable GetExtendedUdpTable(bool sorted)
        {
            List<UdpRow> udpRows = new List<UdpRow>();

            IntPtr udpTable = IntPtr.Zero;
            int udpTableLength = 0;

            // Same two-call pattern as the TCP reader, with OwnerPid asking for UDP endpoints
            // together with their owning process id.
            if (IpHelper.GetExtendedUdpTable(udpTable, ref udpTableLength, sorted, 2, 
                IpHelper.UdpTableType.OwnerPid, 0) != 0)
            {
                try
                {
                    udpTable = Marshal.AllocHGlobal(udpTableLength);
                    if (IpHelper.GetExtendedUdpTable(udpTable, ref udpTableLength, sorted, 2, 
                        IpHelper.UdpTableType.OwnerPid, 0) == 0)
                    {
                        IpHelper.UdpTable rowsContainment = (IpHelper.UdpTable)Marshal.PtrToStructure(udpTable, typeof(IpHelper.UdpTable));
                        IntPtr currentRecord = udpTable + Marshal.SizeOf(rowsContainment.Length);

                        for (int i = 0; i < rowsContainment.Length; ++i)
                        {
                            udpRows.Add(new UdpRow((IpHelper.UdpRow)Marshal.PtrToStructure(currentRecord, typeof(IpHelper.UdpRow))));
                            currentRecord += Marshal.SizeOf(typeof(IpHelper.UdpRow));
                        }
                    }
                }
                finally
                {
                    if (udpTable != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(udpTable);
                    }
                }
            }

            return new UdpTable(udpRows);
        }
    }

    /// <summary>
    /// Active UDP Connections
    /// </summary>
    public class UdpTable : IEnumerable<UdpRow>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="udpRows"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UdpTable(IEnumerable<UdpRow> udpRows)
        {
            // Keeps the sequence it is given without copying it, so Rows and both enumerators walk
            // that same list.
            this._udpRows = udpRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<UdpRow> GetEnumerator()
        {
            return this._udpRows.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._udpRows.GetEnumerator();
        }

        public IEnumerable<UdpRow> Rows { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._udpRows; } }

        private readonly IEnumerable<UdpRow> _udpRows;
    }

    /// <summary>
    /// Active TCP Connections
    /// </summary>
    public class TcpTable : IEnumerable<TcpRow>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tcpRows"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TcpTable(IEnumerable<TcpRow> tcpRows)
        {
            this._tcpRows = tcpRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<TcpRow> GetEnumerator()
        {
            return this._tcpRows.GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._tcpRows.GetEnumerator();
        }

        public IEnumerable<TcpRow> Rows { [MethodImpl(MethodImplOptions.NoInlining)]get { return this._tcpRows; } }

        private readonly IEnumerable<TcpRow> _tcpRows;
    }
}
