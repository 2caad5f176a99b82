/*
 * Translates message authentication choices between a Tallelio SSHC MACAlgorithm array and a
 * combined SSHMACAlgorithm flag value. ToSshFlags folds the array into bits, and ToTallelioMethods
 * expands bits back into a new array. Neither method keeps any state. The member names differ
 * between the two enums, such as HMAC_MD5 against HMACMD5, so each pairing is spelled out by hand.
 */
using System.Runtime.CompilerServices;

using System.Collections;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace SshMacs
{
    class MacConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)] 
        internal static EnterpriseDT.Net.Ssh.SSHMACAlgorithm ToSshFlags(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm[] algorithms)
        {
            // Empty input gives 0. Members not listed below add nothing, and duplicates collapse
            // into a single bit.
            EnterpriseDT.Net.Ssh.SSHMACAlgorithm result = 0;
            for (int i = 0; i < algorithms.Length; i++)
            {
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_MD5)        result |= EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMACMD5;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_MD5_96)     result |= EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_MD5_96;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA1)       result |= EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMACSHA1;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA1_96)    result |= EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_SHA1_96;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA2_256)   result |= EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_SHA2_256;
                if (algorithms[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA2_512)   result |= EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_SHA2_512;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        internal static EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm[] ToTallelioMethods(EnterpriseDT.Net.Ssh.SSHMACAlgorithm flags)
        {
            ArrayList list = new ArrayList();

            // Output order follows these checks, not the caller's array: [HMAC_SHA2_512, HMAC_MD5]
            // round-trips to [HMAC_MD5, HMAC_SHA2_512].
            if ((flags & EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMACMD5) != 0)         list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_MD5);
            if ((flags & EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_MD5_96) != 0)     list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_MD5_96);
            if ((flags & EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMACSHA1) != 0)        list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA1);
            if ((flags & EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_SHA1_96) != 0)    list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA1_96);
            if ((flags & EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_SHA2_256) != 0)   list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA2_256);
            if ((flags & EnterpriseDT.Net.Ssh.SSHMACAlgorithm.HMAC_SHA2_512) != 0)   list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm.HMAC_SHA2_512);

            // The typed ToArray overload is needed because ArrayList's boxed entries cannot be
            // cast to the enum array directly.
            return ((EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm[])list.ToArray(typeof(EnterpriseDT.Net.Ssh.Tallelio.SSHC.MACAlgorithm)));
        }
    }
}
