/*
 * Exposes a cipher engine through the IBlockCipher interface so that the engine's raw encrypt and
 * decrypt calls are used directly, with no chaining mode layered on top. The constructor builds
 * one engine and gives it the IV and then the key. DecryptBlock, EncryptBlock and BlockSize all
 * forward to that same engine, so every call shares its state.
 */
using System.Runtime.CompilerServices;
using BlockCipherTransforms;
using CipherEngines;
namespace Ssh.CipherAdapters
{
    /// <summary>
    /// Block cipher mode acting as a stub, so as to use the algorithm's raw functions
    /// </summary>
    class SshCipherAdapter : IBlockCipher
    {
        private CipherEngine cipher;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SshCipherAdapter(byte[] key, byte[] iv)
        {
            cipher = new CipherEngine();
            // The IV and the key are each handed to the engine once, here, and nothing later in
            // this class changes them.
            cipher.SetIV(iv);
            cipher.SetKey(key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DecryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
        {
            cipher.Decrypt(input, inputOffset, length, output, outputOffset);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EncryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
        {
            cipher.Encrypt(input, inputOffset, length, output, outputOffset);
        }


        public int BlockSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return cipher.GetBlockSize();
            }
        }
    }
}
