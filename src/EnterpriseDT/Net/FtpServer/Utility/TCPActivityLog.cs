/*
 * Records one TCP activity as a pair of local and remote endpoints. Construction is refused when
 * either endpoint is missing, and two records are equal when both endpoints print the same.
 */
using System.Net;

namespace EnterpriseDT.Net.FtpServer.Utility
{

    public class TCPActivityLog
    {
        private IPEndPoint localAddress;

        public IPEndPoint LocalAddress
        {
            get
            {
                return localAddress;
            }
            set
            {
                localAddress = value;
            }
        }

        private IPEndPoint remoteEndPoint;

        public IPEndPoint RemoteEndPoint
        {
            get
            {
                return remoteEndPoint;
            }
            set
            {
                remoteEndPoint = value;
            }
        }

        public TCPActivityLog(IPEndPoint localaddress, IPEndPoint remoteaddress)
        {
            // The null check runs only here; the setters accept any value, including null.
            if (localaddress == null || remoteaddress == null)
            {
                throw new System.IO.InvalidDataException();
            }
            this.LocalAddress = localaddress;
            RemoteEndPoint = remoteaddress;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            TCPActivityLog compareto = obj as TCPActivityLog;
            if (compareto == null)
            {
                return false;
            }
            if (compareto.LocalAddress.ToString() == this.LocalAddress.ToString() && compareto.RemoteEndPoint.ToString() == RemoteEndPoint.ToString())
            {
                return true;
            }
            return false;
        }
    }

}
