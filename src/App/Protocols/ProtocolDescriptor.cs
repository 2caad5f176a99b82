/*
 * Abstract base for a listener protocol that holds its name and port and leaves handler creation
 * and the monitor protocol to subclasses. Descriptors are equal only when their runtime types,
 * names and ports all match. Hashing uses the same name and port, so equal descriptors hash alike.
 */
namespace App.Protocols
{
    using EnterpriseDT.Net.FtpServer.Core;
    using EnterpriseDT.Util.Debug;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;

    internal abstract class ProtocolDescriptor
    {
        /// <summary>
        /// All six are copied once from FtpServer.Protocols.ProtocolNames in the static constructor,
        /// before any descriptor is created or any of them is read.
        /// </summary>
        internal static string HttpName;
        internal static string FtpName;
        internal static string FtpsName;
        internal static string HttpsName;
        internal static string FtpsImplicitName;
        internal static string SftpName;
        private int port;
        private string name;

        public abstract FtpServer.Sessions.ConnectionHandler CreateHandler(EnterpriseDT.Net.FtpServer.Core.Site site, Socket socket, bool flag, EnterpriseDT.Util.Debug.ILogTag logTag);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ProtocolDescriptor(string protocolName, int protocolPort)
        {
            this.name = protocolName;
            this.port = protocolPort;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        public int GetPort()
        {
            return this.port;
        }

        [SpecialName]
        public abstract EnterpriseDT.Net.FtpServer.Core.MonitorProtocol GetMonitorProtocol();

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.name = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            // Comparing runtime types keeps two different subclasses with the same name and port
            // unequal.
            if ((obj == null) || (base.GetType() != obj.GetType()))
            {
                return false;
            }
            ProtocolDescriptor other = (ProtocolDescriptor) obj;
            return ((this.name == other.name) && (this.port == other.port));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // Concatenation can collide: name A with port 11 and name A1 with port 1 both hash the
            // string A11. Equals still tells them apart.
            return (this.name + this.port).GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return this.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProtocolDescriptor()
        {
            HttpName = FtpServer.Protocols.ProtocolNames.HttpName;
            FtpName = FtpServer.Protocols.ProtocolNames.FtpName;
            FtpsName = FtpServer.Protocols.ProtocolNames.FtpsName;
            HttpsName = FtpServer.Protocols.ProtocolNames.HttpsName;
            FtpsImplicitName = FtpServer.Protocols.ProtocolNames.FtpsImplicitName;
            SftpName = FtpServer.Protocols.ProtocolNames.SftpName;
        }
    }
}
