/*
 * Creates block ciphers for the SSH algorithm choices on top of the framework's TripleDES and AES
 * in CBC mode without padding, and AES in counter mode. The encryptor and decryptor are created
 * once, so the chaining state (or counter) runs on from one call to the next, as on an SSH
 * stream. Other algorithms raise SSHException.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace BlockCipherTransforms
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
				case CipherAlgorithm.AES_CTR_128:
				case CipherAlgorithm.AES_CTR_192:
				case CipherAlgorithm.AES_CTR_256:
					return new CtrCipher(key, iv);
				default:
					throw new SSHException("Unsupported cipher " + algorithm);
			}
			engine.Mode = CipherMode.CBC;
			engine.Padding = PaddingMode.None;
			return new CbcCipher(engine, key, iv);
		}

		/// <summary>
		/// AES in counter mode (RFC 4344): the IV is a 128-bit big-endian counter, encrypted with
		/// AES-ECB for each block and XORed with the data; encrypting and decrypting are the same.
		/// </summary>
		private class CtrCipher : IBlockCipher
		{
			private readonly ICryptoTransform aes;

			private readonly byte[] counter = new byte[16];

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CtrCipher(byte[] key, byte[] iv)
			{
				Aes engine = Aes.Create();
				engine.Mode = CipherMode.ECB;
				engine.Padding = PaddingMode.None;
				this.aes = engine.CreateEncryptor(key, new byte[16]);
				System.Array.Copy(iv, 0, this.counter, 0, System.Math.Min(iv.Length, 16));
			}

			public int BlockSize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return 16;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void EncryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
			{
				byte[] stream = new byte[16];
				for (int i = 0; i < length; i += 16)
				{
					this.aes.TransformBlock(this.counter, 0, 16, stream, 0);
					for (int j = 15; j >= 0 && ++this.counter[j] == 0; j--)
					{
					}
					for (int j = 0; j < 16 && i + j < length; j++)
					{
						output[outputOffset + i + j] = (byte)(input[inputOffset + i + j] ^ stream[j]);
					}
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void DecryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset)
			{
				this.EncryptBlock(input, inputOffset, length, output, outputOffset);
			}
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
