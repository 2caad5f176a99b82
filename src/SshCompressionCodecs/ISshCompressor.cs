/*
 * Compresses and decompresses byte payloads, with the compression type and level set through
 * SetLevel.
 */
using EnterpriseDT.Net.Ftp.Ssh;
namespace SshCompressionCodecs
{
    internal interface ISshCompressor
    {
        void SetLevel(CompressionType type, int level);
        byte[] Compress(byte[] data);
        byte[] Decompress(byte[] data);
    }
}
