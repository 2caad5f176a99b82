/*
 * SSH "zlib" compression: one zlib stream per direction, running on across packets. SetLevel
 * picks the direction. Compress returns one payload as stored (uncompressed) deflate blocks, which
 * is how a sync flush ends, so the peer can inflate each packet at once; the first call also
 * returns the two-byte zlib header. The framework deflater cannot sync-flush, so nothing is made
 * smaller. Decompress feeds one payload to the framework inflater and returns all it gives back.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ftp.Ssh;
using SshCompressionCodecs;

namespace ZlibCompression
{
	internal class Compressor : ISshCompressor
	{
		private CompressionType type;

		private const int MaxStoredBlock = 65535;

		private FeedStream input;

		private DeflateStream inflater;

		private bool headerDone;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Compressor()
		{
		}

		/// <summary>
		/// The level is not used, as blocks are stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLevel(CompressionType type, int level)
		{
			this.type = type;
			this.headerDone = false;
			if (type == CompressionType.INFLATER)
			{
				this.input = new FeedStream();
				this.inflater = new DeflateStream(this.input, CompressionMode.Decompress, true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Compress(byte[] data)
		{
			if (this.type != CompressionType.DEFLATER)
			{
				throw new InvalidOperationException("Compressor is set up for decompression");
			}
			MemoryStream output = new MemoryStream();
			if (!this.headerDone)
			{
				output.WriteByte(0x78);
				output.WriteByte(0x9c);
				this.headerDone = true;
			}
			// Each block: a byte with BFINAL 0 and BTYPE 00, then LEN and its complement, both
			// little-endian, then the bytes. An empty payload still gives one empty block.
			int offset = 0;
			do
			{
				int length = Math.Min(MaxStoredBlock, data.Length - offset);
				output.WriteByte(0);
				output.WriteByte((byte)length);
				output.WriteByte((byte)(length >> 8));
				output.WriteByte((byte)~length);
				output.WriteByte((byte)(~length >> 8));
				output.Write(data, offset, length);
				offset += length;
			}
			while (offset < data.Length);
			return output.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Decompress(byte[] data)
		{
			if (this.type != CompressionType.INFLATER)
			{
				throw new InvalidOperationException("Compressor is set up for compression");
			}
			int offset = 0;
			if (!this.headerDone)
			{
				// The two-byte zlib header goes before the raw deflate data.
				offset = Math.Min(2, data.Length);
				this.headerDone = offset == 2;
			}
			this.input.Add(data, offset, data.Length - offset);
			MemoryStream result = new MemoryStream();
			byte[] buffer = new byte[4096];
			int count;
			while ((count = this.inflater.Read(buffer, 0, buffer.Length)) > 0)
			{
				result.Write(buffer, 0, count);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Read-only stream over the bytes added so far; a read with nothing left returns 0.
		/// </summary>
		private class FeedStream : Stream
		{
			private byte[] data = new byte[0];

			private int position;

			internal void Add(byte[] buffer, int offset, int count)
			{
				byte[] joined = new byte[this.data.Length - this.position + count];
				Buffer.BlockCopy(this.data, this.position, joined, 0, this.data.Length - this.position);
				Buffer.BlockCopy(buffer, offset, joined, this.data.Length - this.position, count);
				this.data = joined;
				this.position = 0;
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				int available = Math.Min(count, this.data.Length - this.position);
				Buffer.BlockCopy(this.data, this.position, buffer, offset, available);
				this.position += available;
				return available;
			}

			public override bool CanRead { get { return true; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return false; } }
			public override long Length { get { throw new NotSupportedException(); } }
			public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
			public override void Flush() { }
			public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
			public override void SetLength(long value) { throw new NotSupportedException(); }
			public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		}
	}
}
