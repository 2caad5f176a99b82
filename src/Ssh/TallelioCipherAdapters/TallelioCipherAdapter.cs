/*
 * Exposes a cipher engine through the IBlockCipher interface in the same way as SshCipherAdapter,
 * but sends blocks through the engine's EncryptAlt and DecryptAlt calls instead of Encrypt and
 * Decrypt. The constructor builds one engine and gives it the IV and then the key. Every later
 * call, BlockSize included, forwards to that engine.
 */
using System.Runtime.CompilerServices;
using BlockCipherTransforms;
using CipherEngines;

namespace Ssh.TallelioCipherAdapters
{
    /// <summary>
    /// Block cipher mode acting as a stub, so as to use the algorithm's raw functions
    /// </summary>
    class TallelioCipherAdapter : IBlockCipher
    {
        private CipherEngine cipher;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TallelioCipherAdapter(byte[] key, byte[] iv)
        {
            cipher = new CipherEngine();
            cipher.SetIV(iv);
            cipher.SetKey(key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DecryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
        {
            // The Alt variants are the only difference from SshCipherAdapter, and the arguments
            // pass through unchanged.
            cipher.DecryptAlt(input, inputOffset, length, output, outputOffset);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EncryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
        {
            cipher.EncryptAlt(input, inputOffset, length, output, outputOffset);
        }

        public int BlockSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return cipher.GetBlockSize(); }
        }
    }
}
