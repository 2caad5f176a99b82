/*
 * Provides a keyed-hash code built on an HMACSHA1 instance keyed with the given bytes. All hashing
 * comes from KeyedHashBase, and Size is 20 because 160 output bits make 20 bytes, with nothing
 * truncated.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ssh.Tallelio.Crypto;
namespace Ssh.Mac.HmacSha1
{
    class HmacSha1Digest : Ssh.KeyedHashing.KeyedHashBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HmacSha1Digest(byte[] key) 
        {
            Hasher = new HMACSHA1(key);
        }

        public override int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 20;
            }
        }
    }
}
