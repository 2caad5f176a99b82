/*
 * Translates cipher choices between a Tallelio SSHC CipherAlgorithm array and a combined
 * SSHCipherAlgorithm flag value. ToSshFlags ORs in one flag per recognized element, and
 * ToTallelioMethods lists one element per set flag. Neither keeps any state, so they can be used in
 * any order. Going through flags keeps which ciphers were chosen but drops their order and
 * repeats.
 */
using System.Runtime.CompilerServices;

using System.Collections;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace SshCiphers
{
    class CipherConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.SSHCipherAlgorithm ToSshFlags(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm[] algorithms)
        {
            // Starts with no bits set, so an empty array yields 0, and a null array throws when
            // Length is read.
            EnterpriseDT.Net.Ssh.SSHCipherAlgorithm result = 0;
            for (int i = 0; i < algorithms.Length; i++)
            {
                // Each element is compared against all eight known values. An element that matches
                // none of them leaves result unchanged.
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.TripleDES)    result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.TripleDES;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.Blowfish)     result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.Blowfish;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES128)       result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES128;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES192)       result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES192;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES256)       result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES256;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES_CTR_128)  result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES_CTR_128;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES_CTR_192)  result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES_CTR_192;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES_CTR_256)  result |= EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES_CTR_256;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm[] ToTallelioMethods(EnterpriseDT.Net.Ssh.SSHCipherAlgorithm flags)
        {
            // Blowfish is tested before TripleDES here, the reverse of ToSshFlags. Flags for
            // TripleDES, Blowfish and AES_CTR_256 therefore come back as [Blowfish, TripleDES,
            // AES_CTR_256]. Zero flags return an empty array.
            ArrayList list = new ArrayList();
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.Blowfish) != 0)        list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.Blowfish);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.TripleDES) != 0)       list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.TripleDES);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES128) != 0)          list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES128);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES192) != 0)          list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES192);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES256) != 0)          list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES256);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES_CTR_128) != 0)     list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES_CTR_128);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES_CTR_192) != 0)     list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES_CTR_192);
            if ((flags & EnterpriseDT.Net.Ssh.SSHCipherAlgorithm.AES_CTR_256) != 0)     list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES_CTR_256);

            // The cast succeeds only because the element type is passed to ToArray, which produces
            // a real CipherAlgorithm array.
            return ((EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm[])list.ToArray(typeof(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm)));
        }
    }
}
