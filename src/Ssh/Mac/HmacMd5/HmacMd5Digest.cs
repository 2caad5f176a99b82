/*
 * Provides a keyed-hash code built on an HMACMD5 instance keyed with the given bytes. Hashing
 * comes from KeyedHashBase unchanged, and Size is 16 because 128 output bits make 16 bytes, with
 * nothing truncated.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ssh.Tallelio.Crypto;
namespace Ssh.Mac.HmacMd5
{
    class HmacMd5Digest : Ssh.KeyedHashing.KeyedHashBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HmacMd5Digest(byte[] key) 
        {
            Hasher = new HMACMD5(key);
        }

        public override int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 16;
            }
        }
    }
}
