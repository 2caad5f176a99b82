/*
 * Reads raw bytes and bit-length-prefixed integers in order from a byte array, keeping a position
 * that each read advances.
 */
using System.IO;
using System.Runtime.CompilerServices;

using EnterpriseDT.Util;

namespace BlobReader
{
	internal class SshDataReader
	{
		protected byte[] buffer;

		protected int position;

		protected int length;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SshDataReader(byte[] data)
		{
			this.buffer = data;
			this.position = 0;
			this.length = data.Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] ReadBytes(int count)
		{
			byte[] result = new byte[count];
			for (int i = 0; i < result.Length; i++)
			{
				if (this.position == this.length)
				{
					throw new IOException("UnexpectedEOF");
				}
				result[i] = this.buffer[this.position++];
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EnterpriseDT.Util.BigInteger ReadBigInteger()
		{
			int bits = ((int)this.buffer[this.position] << 8) + (int)this.buffer[this.position + 1];
			this.position += 2;
			return new EnterpriseDT.Util.BigInteger(this.ReadBytes((bits + 7) / 8));
		}
	}
}
