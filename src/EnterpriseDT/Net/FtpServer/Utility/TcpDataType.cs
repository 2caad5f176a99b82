/*
 * Holds a text-based snapshot of one TCP connection. The TcpRow constructor copies the row's
 * state, both endpoints and owning process id into plain strings and an int. The protocol is fixed
 * as "TCP". The parameterless constructor leaves every field null or zero, for callers that set
 * the properties one by one.
 */
namespace EnterpriseDT.Net.FtpServer.Utility
{
    public class TcpDataType
    {
        public string Protocol
        {
            get
            {
                // This property has no backing field, so every instance reports "TCP" whatever its
                // data.
                return "TCP";
            }
        }

        private string state;

        public string State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        private string localAddress;

        public string LocalAddress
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

        private string remoteAddress;

        public string RemoteAddress
        {
            get
            {
                return remoteAddress;
            }
            set
            {
                remoteAddress = value;
            }
        }

        private int pid;

        public int Pid
        {
            get
            {
                return pid;
            }
            set
            {
                pid = value;
            }
        }

        private string imageName;

        public string ImageName
        {
            get
            {
                return imageName;
            }
            set
            {
                imageName = value;
            }
        }

        public TcpDataType()
        {
        }

        public TcpDataType(TcpRow data)
        {
            // The state becomes text through its own ToString, e.g. "Listen".
            State = data.State.ToString();
            this.LocalAddress = data.LocalEndPoint.ToString();
            RemoteAddress = data.RemoteEndPoint.ToString();
            Pid = data.ProcessId;
            // The image name is not looked up; every instance built from a TcpRow carries the
            // fixed text "Skipped".
            ImageName = "Skipped";
        }
    }

}
