/*
 * Abstracts a block cipher that encrypts or decrypts a byte range from one caller-supplied array
 * into another at given offsets.
 */
using System.Security.Cryptography;
namespace BlockCipherTransforms
{
    internal interface IBlockCipher
    {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, int length, byte[] output, int outputOffset);
    }
}
