/*
 * Extends the IP filter contract with an overload that also takes a nullable user ID.
 */
using System;
using System.Net;
using EnterpriseDT.Net.FtpServer.Core;
using FtpIpFilters;
namespace FtpIpFilterPlugins
{
    internal interface IFtpIpFilterPlugin : IFtpIpFilter, IPlugIn, IDisposable
    {
        IPFilterAction GetFilterAction(IPAddress address, Guid? userID);
    }
}
