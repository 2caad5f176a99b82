/*
 * Computes an Adler-32 checksum over a byte range, continuing from a previous value so data can be
 * fed in pieces. The value packs two running sums, s1 in the low 16 bits and s2 in the high 16
 * bits. The range is summed in blocks, sixteen bytes per unrolled pass plus a tail loop, and both
 * sums are reduced modulo 65521 after each block.
 */
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Zlib
{
    internal sealed class Adler32
    {
        private const int Modulus = 65521;
        /// <summary>
        /// Longest block summed before the two sums are reduced, so the modulo runs once per block
        /// rather than once per byte.
        /// </summary>
        private const int MaxBlockLength = 5552;


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal long Compute(long adler, byte[] buffer, int index, int length)
        {
            if (buffer == null)
            {
                // A null buffer yields 1, the starting value of an Adler-32 checksum, and ignores
                // the adler passed in.
                return 1L;
            }
            // Unpacks the previous checksum; pass 1 to start a new one. With length zero the loop
            // is skipped and the same value comes back.
            long s1 = adler & 65535L;
            long s2 = (adler >> 16) & 65535L;
            while (length > 0)
            {
                int n = length < MaxBlockLength ? length : MaxBlockLength;
                length -= n;
                while (n >= 16)
                {
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    s1 += (buffer[index++] & 255);
                    s2 += s1;
                    n -= 16;
                }
                if (n != 0)
                {
                    do
                    {
                        s1 += (buffer[index++] & 255);
                        s2 += s1;
                    }
                    while (--n != 0);
                }
                s1 %= Modulus;
                s2 %= Modulus;
            }
            // Example: starting from 1 with the single byte 97, s1 = 1 + 97 = 98 and s2 = 0 + 98 =
            // 98, giving (98 << 16) | 98 = 6422626.
            return (s2 << 16) | s1;
        }

    }
}
