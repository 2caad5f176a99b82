/*
 * Produces HMAC-SHA1 codes cut to their first 12 of 20 bytes. ComputeHash and TransformFinalBlock
 * both get the full digest from MacBase and copy out the leading 12 bytes. This keeps every output
 * path in agreement with Size.
 */
using System;
using System.Runtime.CompilerServices;
using HMAC = EnterpriseDT.Net.Ssh.Tallelio.Crypto.HMACSHA1;

namespace HmacSha1TruncatedMac
{
    using MacCore;

    class HmacSha1Truncated : MacBase
    {
        internal const int FullDigestSize = 20;
        internal const int TruncatedSize = 12;


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public HmacSha1Truncated(byte[] key)
        {
            hmac = new HMAC(key);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override byte[] ComputeHash(byte[] data)
        {
            byte[] full = base.ComputeHash(data);
            // Keeps the leading 12 bytes and drops the last 8; the full array returned by the base
            // call is then discarded.
            byte[] truncated = new byte[TruncatedSize];
            Array.Copy(full, 0, truncated, 0, TruncatedSize);
            return truncated;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override byte[] TransformFinalBlock(byte[] input, int offset, int count)
        {
            byte[] full = base.TransformFinalBlock(input, offset, count);
            byte[] truncated = new byte[TruncatedSize];
            Array.Copy(full, 0, truncated, 0, TruncatedSize);
            return truncated;
        }


        public override int Size
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return TruncatedSize;
            }
        }

    }
}
