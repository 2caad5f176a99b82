/*
 * Expands SSHCompressionAlgorithm flags into a Tallelio SSHC array holding None and then Zlib, in
 * that order. There is no reverse conversion here. A member is added only when its bits overlap
 * flags, so zero flags give an empty array.
 */
using System.Runtime.CompilerServices;

using System.Collections;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace SshCompression
{
    class CompressionConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm[] ToTallelioAlgorithms(EnterpriseDT.Net.Ssh.SSHCompressionAlgorithm flags)
        {
            ArrayList list = new ArrayList();

            if ((flags & EnterpriseDT.Net.Ssh.SSHCompressionAlgorithm.None) != 0) list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.None);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCompressionAlgorithm.Zlib) != 0) list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.Zlib);

            return (EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm[])list.ToArray(typeof(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm));
        }
    }
}
