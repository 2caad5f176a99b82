/*
 * Serves as the base for the keyed-hash codes: each subclass sets Hasher in its constructor and
 * reports Size, and all hashing runs through these methods. ComputeHash hashes a whole array in
 * one call. To hash data in pieces, call Update for each piece and then TransformFinalBlock, and
 * use Reset to drop partly fed data.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Ssh.KeyedHashing
{
    abstract class KeyedHashBase
    {
        protected HashAlgorithm Hasher;
        public abstract int Size { get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual byte[] ComputeHash(byte[] Data)
        {
            Hasher.Initialize();
            return Hasher.ComputeHash(Data);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset() { Hasher.Initialize(); }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Update(byte[] buffer, int offset, int count)
        {
            // The output is the input buffer at the same offset, so the data is left as it was.
            Hasher.TransformBlock(buffer, offset, count, buffer, offset);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual byte[] TransformFinalBlock(byte[] buffer, int offset, int count)
        {
            Hasher.TransformFinalBlock(buffer, offset, count);
            return Hasher.Hash;
        }
    }
}
