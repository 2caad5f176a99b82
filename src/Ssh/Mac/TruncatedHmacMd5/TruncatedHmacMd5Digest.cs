/*
 * Provides a keyed-hash code built on an HMACMD5 instance that keeps only the first 12 bytes, or
 * 96 bits, of each result. Update and Reset come unchanged from KeyedHashBase, so the data is fed
 * in whole. Only the two methods that return a hash cut the 16-byte output, and Size reports the
 * 12 bytes they return.
 */
using System;
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ssh.Tallelio.Crypto;
namespace Ssh.Mac.TruncatedHmacMd5
{
    class TruncatedHmacMd5Digest : Ssh.KeyedHashing.KeyedHashBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TruncatedHmacMd5Digest(byte[] key) 
        {
            Hasher = new HMACMD5(key);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override byte[] ComputeHash(byte[] Data)
        {
            byte[] ret = base.ComputeHash(Data);
            // From a 16-byte result, bytes 0 to 11 are copied and bytes 12 to 15 are dropped.
            byte[] final = new byte[12];
            Array.Copy(ret, 0, final, 0, 12);
            return final;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        
        public override byte[] TransformFinalBlock(byte[] buffer, int offset, int count)
        {
            byte[] ret = base.TransformFinalBlock(buffer, offset, count);
            byte[] final = new byte[12];
            Array.Copy(ret, 0, final, 0, 12);
            return final;
        }

        public override int Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 12;
            }
        }
    }
}
