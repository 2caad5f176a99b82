/*
 * Puts a BlockCipherEngine behind the ICipher contract. A constructor configures the engine with a
 * key, setting an IV first if one is given. Encrypt and Decrypt hand byte ranges straight to the
 * engine, which writes into the caller's output buffer.
 */
using System.Runtime.CompilerServices;

namespace Ciphers
{
    using CipherEngines;
    using CipherContracts;

    class SshCipher : ICipher
    {
        private BlockCipherEngine engine;


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SshCipher(byte[] key)
        {
            engine = new BlockCipherEngine();
            engine.SetKey(key);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public SshCipher(byte[] key, byte[] iv)
        {
            engine = new BlockCipherEngine();
            engine.SetIV(iv);
            engine.SetKey(key);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Encrypt(byte[] input, int offset, int length, byte[] output, int outputOffset)
        {
            // No length or bounds checks happen here; any rule that length be a whole number of
            // blocks is left to the engine.
            engine.EncryptBlocks(input, offset, length, output, outputOffset);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Decrypt(byte[] input, int offset, int length, byte[] output, int outputOffset)
        {
            engine.DecryptBlocks(input, offset, length, output, outputOffset);
        }


        public int BlockSize
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Fixed at 8 bytes rather than read from the engine, so callers sizing buffers by
                // it depend on the engine using the same block size.
                return 8;
            }
        }

    }
}
