/*
 * Reads SSH2 wire data from a byte array: a string is a 4-byte big-endian length followed by that
 * many bytes, and an mpint is such a string read as a big-endian number. Reading past the end
 * raises SSHException.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace EnterpriseDT.Net.Ssh.Tallelio.SSHCV2
{
	internal class SSH2DataReader
	{
		private readonly byte[] data;

		private int offset;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SSH2DataReader(byte[] data)
		{
			this.data = data;
			this.offset = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ReadInt32()
		{
			if (this.offset + 4 > this.data.Length)
			{
				throw new SSHException("Unexpected end of SSH data");
			}
			int value = (this.data[this.offset] << 24) | (this.data[this.offset + 1] << 16) | (this.data[this.offset + 2] << 8) | this.data[this.offset + 3];
			this.offset += 4;
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte ReadByte()
		{
			if (this.offset >= this.data.Length)
			{
				throw new SSHException("Unexpected end of SSH data");
			}
			return this.data[this.offset++];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] ReadString()
		{
			int length = this.ReadInt32();
			if (length < 0 || length > this.data.Length - this.offset)
			{
				throw new SSHException("Invalid SSH string length " + length);
			}
			byte[] result = new byte[length];
			System.Buffer.BlockCopy(this.data, this.offset, result, 0, length);
			this.offset += length;
			return result;
		}

		/// <summary>
		/// A leading zero sign byte is accepted; an empty mpint reads as zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EnterpriseDT.Util.BigInteger ReadMPInt()
		{
			return new EnterpriseDT.Util.BigInteger(this.ReadString());
		}
	}
}
