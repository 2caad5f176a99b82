/*
 * Provides a keyed-hash code built on the framework HMACSHA256 class, keyed with the given bytes.
 * Hashing comes from KeyedHashBase unchanged, and Size is 32 because 256 output bits make 32
 * bytes, with nothing truncated.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Ssh.Mac.HmacSha256
{
    class HmacSha256Digest : Ssh.KeyedHashing.KeyedHashBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HmacSha256Digest(byte[] key)
        {
            Hasher = new HMACSHA256(key);
        }

        public override int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 32;
            }
        }
    }
}
