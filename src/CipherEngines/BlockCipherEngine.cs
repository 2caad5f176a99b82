/*
 * The same engine under the block-wise names Ciphers.SshCipher calls; without SetIV the chaining
 * starts from a zero IV.
 */
using System.Runtime.CompilerServices;

namespace CipherEngines
{
	internal class BlockCipherEngine : CipherEngine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EncryptBlocks(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
		{
			this.Encrypt(input, inputOffset, length, output, outputOffset);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DecryptBlocks(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
		{
			this.Decrypt(input, inputOffset, length, output, outputOffset);
		}
	}
}
