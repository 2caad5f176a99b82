/*
 * Creates block ciphers for the SSH algorithm choices on top of the framework's TripleDES and AES
 * in CBC mode without padding. The encryptor and decryptor are created once, so the chaining
 * state runs on from one call to the next, as on an SSH stream. Other algorithms raise
 * SSHException.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using BlockCipherTransforms;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace CbbjL7GAstTUji7cfo
{
	internal class CipherFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IBlockCipher CreateCipher(CipherAlgorithm algorithm, byte[] key, byte[] iv)
		{
			SymmetricAlgorithm engine;
			switch (algorithm)
			{
				case CipherAlgorithm.TripleDES:
					engine = TripleDES.Create();
					break;
				case CipherAlgorithm.AES128:
				case CipherAlgorithm.AES192:
				case CipherAlgorithm.AES256:
					engine = Aes.Create();
					break;
				default:
					throw new SSHException("Unsupported cipher " + algorithm);
			}
			engine.Mode = CipherMode.CBC;
			engine.Padding = PaddingMode.None;
			return new CbcCipher(engine, key, iv);
		}

		private class CbcCipher : IBlockCipher
		{
			private readonly int blockSize;

			private readonly ICryptoTransform encryptor;

			private readonly ICryptoTransform decryptor;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CbcCipher(SymmetricAlgorithm engine, byte[] key, byte[] iv)
			{
				this.blockSize = engine.BlockSize / 8;
				byte[] blockIV = new byte[this.blockSize];
				System.Array.Copy(iv, 0, blockIV, 0, System.Math.Min(iv.Length, this.blockSize));
				this.encryptor = engine.CreateEncryptor(key, blockIV);
				this.decryptor = engine.CreateDecryptor(key, blockIV);
			}

			public int BlockSize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.blockSize;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void EncryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
			{
				this.encryptor.TransformBlock(input, inputOffset, length, output, outputOffset);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DecryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
			{
				this.decryptor.TransformBlock(input, inputOffset, length, output, outputOffset);
			}
		}
	}
}
