using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

namespace Security.Tests
{
    // Each Server.Stop unsubscribes from NetworkChange.NetworkAddressChanged. With no subscriber left, Mono closes its
    // netlink socket by its raw descriptor while a read on it is still pending; once a later socket reuses the number,
    // that read steals the new socket's data (seen as an SMTP or FTP exchange that stalls). One subscriber for the whole
    // test run keeps that socket open.
    internal static class NetworkChangeGuard
    {
        [ModuleInitializer]
        internal static void KeepNetworkChangeSocketOpen()
        {
            NetworkChange.NetworkAddressChanged += delegate { };
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // net48 lacks the attribute; the compiler only needs its name.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
