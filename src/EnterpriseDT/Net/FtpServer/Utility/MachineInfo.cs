/*
 * Names a machine the way the WinNT directory provider addresses it: the workgroup or domain the
 * machine has joined, then the machine's own name. The joined name comes from netapi32, which
 * exists only on Windows; elsewhere the constructor throws DllNotFoundException.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EnterpriseDT.Net.FtpServer.Utility
{
    /// <summary>
    /// Domain (or workgroup) and account name of a machine.
    /// </summary>
    public class MachineInfo
    {
        private string name;
        private string domainName;

        public MachineInfo(string name)
        {
            this.name = name;

            IntPtr buffer;
            int joinStatus;
            int result = NetGetJoinInformation(name, out buffer, out joinStatus);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
            try
            {
                this.domainName = Marshal.PtrToStringUni(buffer);
            }
            finally
            {
                NetApiBufferFree(buffer);
            }
        }

        /// <summary>
        /// The workgroup or domain the machine has joined.
        /// </summary>
        public string DomainName
        {
            get { return this.domainName; }
        }

        /// <summary>
        /// The machine's name within <see cref="DomainName"/>.
        /// </summary>
        public string LocalAccountName()
        {
            return this.name;
        }

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern int NetGetJoinInformation(string server, out IntPtr nameBuffer, out int bufferType);

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(IntPtr buffer);
    }
}
