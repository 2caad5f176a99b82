/*
 * Builds SSH2 wire data in memory: big-endian uint32, single bytes, raw bytes, length-prefixed
 * strings and mpints (RFC 4251 section 5).
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Ssh.Tallelio.SSHCV2
{
	internal class SshPacketWriter
	{
		private readonly MemoryStream stream;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SshPacketWriter()
		{
			this.stream = new MemoryStream();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SshPacketWriter(int capacity)
		{
			this.stream = new MemoryStream(capacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteUInt32(int value)
		{
			this.stream.WriteByte((byte)(value >> 24));
			this.stream.WriteByte((byte)(value >> 16));
			this.stream.WriteByte((byte)(value >> 8));
			this.stream.WriteByte((byte)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteByte(byte value)
		{
			this.stream.WriteByte(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteBytes(byte[] data)
		{
			this.stream.Write(data, 0, data.Length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteString(byte[] data)
		{
			this.WriteUInt32(data.Length);
			this.WriteBytes(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteString(string text)
		{
			this.WriteString(System.Text.Encoding.ASCII.GetBytes(text));
		}

		/// <summary>
		/// Writes an mpint: the length, a zero byte when the top bit of the magnitude is set, then
		/// the magnitude. Zero is written as length 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Write(EnterpriseDT.Util.BigInteger value)
		{
			byte[] bytes = value.getBytes();
			if (bytes.Length > 0 && bytes[0] >= 0x80)
			{
				this.WriteUInt32(bytes.Length + 1);
				this.WriteByte(0);
			}
			else
			{
				this.WriteUInt32(bytes.Length);
			}
			this.WriteBytes(bytes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] ToByteArray()
		{
			return this.stream.ToArray();
		}
	}
}
