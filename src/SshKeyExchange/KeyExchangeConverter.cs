/*
 * Translates key exchange choices in both directions, between an ordered array of Tallelio SSHC
 * values and one combined SSHKeyExchangeMethod flag value. ToSshFlags folds an array into flags,
 * and ToTallelioMethods expands flags back into a new array. The two methods share no state and can
 * be called in any order. A round trip keeps which methods were chosen but loses their order and
 * any duplicates.
 */
using System.Runtime.CompilerServices;

using System.Collections;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace SshKeyExchange
{
    class KeyExchangeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod ToSshFlags(EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod[] methods)
        {
            // Starts with no bits set, so an empty array yields 0, and a null array throws when
            // Length is read.
            EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod result = 0;

            for (int i = 0; i < methods.Length; i++)
            {
                // Each recognized member ORs in its matching flag. Values not tested here are
                // skipped silently, and a repeated value sets the same bit again with no effect.
                if (methods[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroupExchangeSha1) result |=
                    EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroupExchangeSha1;

                if (methods[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroupExchangeSha256) result |=
                    EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroupExchangeSha256;

                if (methods[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroup1Sha1) result |=
                    EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroup1Sha1;

                if (methods[i] == EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroup14Sha1) result |=
                    EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroup14Sha1;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod[] ToTallelioMethods(EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod flags)
        {
            // These checks fix the order of the returned array, so flags holding
            // GroupExchangeSha256 and Group1Sha1 come back with Group1Sha1 first. Zero flags give
            // an empty array, never null.
            ArrayList list = new ArrayList();

            if ((flags & EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroup1Sha1) != 0)
            {
                list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroup1Sha1);
            }

            if ((flags & EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroup14Sha1) != 0)
            {
                list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroup14Sha1);
            }

            if ((flags & EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroupExchangeSha1) != 0)
            {
                list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroupExchangeSha1);
            }

            if ((flags & EnterpriseDT.Net.Ssh.SSHKeyExchangeMethod.DiffieHellmanGroupExchangeSha256) != 0)
            {
                list.Add(EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod.DiffieHellmanGroupExchangeSha256);
            }

            // ArrayList holds boxed values, so ToArray must be given the element type to build a
            // real typed array that the cast accepts.
            return ((EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod[])list.ToArray(typeof(EnterpriseDT.Net.Ssh.Tallelio.SSHC.KeyExchangeMethod)));
        }
    }
}
