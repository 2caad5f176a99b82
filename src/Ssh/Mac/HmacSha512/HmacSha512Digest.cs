/*
 * Provides a keyed-hash code built on the framework HMACSHA512 class, keyed with the given bytes.
 * Hashing comes from KeyedHashBase unchanged, and Size is 64 because 512 output bits make 64
 * bytes, with nothing truncated.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Ssh.Mac.HmacSha512
{
    class HmacSha512Digest : Ssh.KeyedHashing.KeyedHashBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HmacSha512Digest(byte[] key)
        {
            Hasher = new HMACSHA512(key);
        }

        public override int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 64;
            }
        }
    }
}
