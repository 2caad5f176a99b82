/*
 * Records one UDP activity by its local endpoint only. A missing endpoint is rejected with
 * InvalidDataException, and two records are equal when their endpoints print the same.
 */
using System.Net;

namespace EnterpriseDT.Net.FtpServer.Utility
{
    public class UDPActivityLog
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

        public UDPActivityLog(IPEndPoint localaddress)
        {
            if (localaddress == null)
            {
                throw new System.IO.InvalidDataException();
            }
            this.LocalAddress = localaddress;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            UDPActivityLog compareto = obj as UDPActivityLog;
            if (compareto == null)
            {
                return false;
            }
            if (compareto.LocalAddress.ToString() == this.LocalAddress.ToString())
            {
                return true;
            }
            return false;
        }
    }

}
