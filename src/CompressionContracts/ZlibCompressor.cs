/*
 * The zlib compressor under the name Compression.CompressionFactory uses; Init sets the direction
 * as SetLevel does.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ftp.Ssh;

namespace CompressionContracts
{
	internal class ZlibCompressor : ZlibCompression.Compressor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Init(CompressionType type, int level)
		{
			this.SetLevel(type, level);
		}
	}
}
