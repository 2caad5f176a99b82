/*
 * Produces full HMAC-SHA1 codes: the constructor keys the inherited hmac field, and Size reports
 * the whole 20-byte digest, matching DigestSize.
 */
using HMAC = EnterpriseDT.Net.Ssh.Tallelio.Crypto.HMACSHA1;
using System.Runtime.CompilerServices;

namespace HmacSha1Mac
{
    using MacCore;

    class HmacSha1 : MacBase
    {
        internal const int DigestSize = 20;
        internal const int KeySize = 20;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public HmacSha1(byte[] key)
        {
            hmac = new HMAC(key);
        }


        public override int Size
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return DigestSize;
            }
        }

    }
}
