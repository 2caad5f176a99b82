/*
 * Builds and strips PKCS#1 v1.5 blocks held as big integers. From the top byte down, both pad
 * methods lay out 00, the block type (02 for encryption, 01 for signatures), filler bytes, a 00
 * separator and then the message, filling exactly the given length. Unpad reverses this after
 * checking the type and, for type 1, that the filler is all 255.
 */
using System;
using System.Runtime.CompilerServices;
using EnterpriseDT.Util;

namespace Pkcs1
{
	internal class Pkcs1Padding
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EnterpriseDT.Util.BigInteger PadEncryptionBlock(EnterpriseDT.Util.BigInteger message, int length, Random random)
		{
			int messageLength = (message.bitCount() + 7) / 8;
			// Filler length is length minus the message bytes minus 3 (leading zero, type and
			// separator); length 128 with a 36-byte message gives 89. A message longer than length
			// - 3 makes the size negative, and the array allocation throws.
			byte[] padding = new byte[length - messageLength - 3];
			for (int i = 0; i < padding.Length; i++)
			{
				byte[] randomByte = new byte[1];
				random.NextBytes(randomByte);
				// Zero bytes are redrawn because a zero in the filler would be read as the
				// separator.
				while (randomByte[0] == 0)
				{
					random.NextBytes(randomByte);
				}
				padding[i] = randomByte[0];
			}
			EnterpriseDT.Util.BigInteger paddingValue = new EnterpriseDT.Util.BigInteger(padding);
			// Shifting past the message plus one byte leaves that byte zero as the separator. The
			// block type sits second from the top, so the top byte stays zero.
			paddingValue <<= (messageLength + 1) * 8;
			EnterpriseDT.Util.BigInteger result = new EnterpriseDT.Util.BigInteger(2L);
			result <<= (length - 2) * 8;
			result |= paddingValue;
			result |= message;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EnterpriseDT.Util.BigInteger PadSignatureBlock(EnterpriseDT.Util.BigInteger message, int length)
		{
			int messageLength = (message.bitCount() + 7) / 8;
			// Same layout with every filler byte set to 255; for length 64 and a 20-byte message,
			// that is 41 bytes.
			byte[] padding = new byte[length - messageLength - 3];
			for (int i = 0; i < padding.Length; i++)
			{
				padding[i] = 255;
			}
			EnterpriseDT.Util.BigInteger paddingValue = new EnterpriseDT.Util.BigInteger(padding);
			paddingValue <<= (messageLength + 1) * 8;
			EnterpriseDT.Util.BigInteger result = new EnterpriseDT.Util.BigInteger(1L);
			result <<= (length - 2) * 8;
			result |= paddingValue;
			result |= message;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EnterpriseDT.Util.BigInteger Unpad(EnterpriseDT.Util.BigInteger block, int blockType)
		{
			byte[] bytes = block.getBytes();
			// The first byte of getBytes must equal blockType.
			if (bytes[0] != blockType)
			{
				throw new Exception(string.Format("Invalid PKCS1 padding {0}", blockType));
			}
			int j;
			// Scans for the zero separator. For type 1, any byte other than 255 before it is
			// rejected, and having no separator at all also throws.
			for (j = 1; j < bytes.Length; j++)
			{
				if (bytes[j] == 0)
				{
					break;
				}
				if (blockType == 1 && bytes[j] != 255)
				{
					throw new Exception("Invalid PKCS1 padding, corrupt data");
				}
			}
			if (j == bytes.Length)
			{
				throw new Exception("Invalid PKCS1 padding, corrupt data");
			}
			// The copy starts at index j, the separator itself, and runs to the end.
			byte[] data = new byte[bytes.Length - j];
			System.Buffer.BlockCopy(bytes, j, data, 0, data.Length);
			return new EnterpriseDT.Util.BigInteger(data);
		}
	}
}
