/*
 * Maps public key algorithm choices in both directions, between a Tallelio SSHC array and
 * SSHPublicKeyAlgorithm flags. Only DSA and RSA are recognized. Other values are ignored, and
 * order and repeats are lost on the way to flags.
 */
using System.Runtime.CompilerServices;

using System.Collections;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace SshPublicKeys
{
    class PublicKeyConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm ToSshFlags(EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm[] algorithms)
        {
            EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm result = 0;
            for (int i = 0; i < algorithms.Length; i++)
            {
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm.DSA) result |= EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm.DSA;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm.RSA) result |= EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm.RSA;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm[] ToTallelioAlgorithms(EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm flags)
        {
            ArrayList list = new ArrayList();

            // DSA is always checked first, so flags holding both bits give [DSA, RSA] whatever
            // order the original array had. Flags with no bits give an empty array.
            if ((flags & EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm.DSA) != 0) list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm.DSA);
            if ((flags & EnterpriseDT.Net.Ssh.SSHPublicKeyAlgorithm.RSA) != 0) list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm.RSA);

            return (EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm[])list.ToArray(typeof(EnterpriseDT.Net.Ssh.Tallelio.SSHC.PublicKeyAlgorithm));
        }
    }
}
