/*
 * Returns a filter action for an IP address and exposes a Reason string.
 */
using System;
using System.Net;
using EnterpriseDT.Net.FtpServer.Core;
namespace FtpIpFilters
{
    internal interface IFtpIpFilter : IPlugIn, IDisposable
    {
        IPFilterAction GetFilterAction(IPAddress address);
        string Reason { get; }
    }
}
