namespace CipherContracts
{
	internal interface ICipher
	{
		int BlockSize { get; }
		void Encrypt(byte[] input, int offset, int length, byte[] output, int outputOffset);
		void Decrypt(byte[] input, int offset, int length, byte[] output, int outputOffset);
	}
}
