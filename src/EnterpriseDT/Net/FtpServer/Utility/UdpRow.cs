/*
 * Managed counterpart of one IP Helper UDP row. NetStat builds these for its UdpTable, but no
 * caller reads a UDP row yet, so none of the native row's fields is kept.
 */
namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// One UDP endpoint.
    /// </summary>
    public class UdpRow
    {
        public UdpRow(IpHelper.UdpRow udpRow)
        {
        }
    }
}
