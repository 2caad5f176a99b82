/*
 * Builds zlib compressors and converts between CompressionAlgorithm values and their text names.
 * CreateCompressor returns null for None, so callers must treat null as meaning no compression.
 * GetAlgorithmName and ParseAlgorithm are inverse mappings for the two known values, and any other
 * value or name raises SSHException.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.Ftp.Ssh;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using ZlibCompression;
using SshCompressionCodecs;

namespace Ssh.Compression
{
	/// <summary>
    /// A factory that returns objects with Compressor interface.
	/// </summary>
	class CompressionFactory
    {
        private static Logger log;
    
        static CompressionFactory()
        {
            log = Logger.GetLogger("CompressionFactory");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ISshCompressor CreateCompressor(CompressionAlgorithm algorithm, bool forCompression)
        {
            switch(algorithm)
            {
                case CompressionAlgorithm.None:
                    return null;
                case CompressionAlgorithm.Zlib:
                    log.Debug("Using zlib compression");
                    Compressor zc = new Compressor();
                    // One Compressor class serves both directions. True sets it up as a DEFLATER
                    // at level 6, and false sets it up as an INFLATER at level 0, so
                    // CreateCompressor(Zlib, false) gives a decompressor.
                    if (forCompression)
                        zc.SetLevel(CompressionType.DEFLATER, 6);
                    else{
                        zc.SetLevel(CompressionType.INFLATER, 0);
                    }
                    return zc;
                default:
                    // Reached by any value outside the two named cases, such as an integer cast to
                    // the enum.
                    throw new SSHException("Unknown algorithm " + algorithm);
                }

	    }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetAlgorithmName(CompressionAlgorithm a)
        {
            switch(a)
            {
                case CompressionAlgorithm.None: return "none";
                case CompressionAlgorithm.Zlib: return "zlib";
                default: throw new SSHException("Unknown algorithm " + a);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CompressionAlgorithm ParseAlgorithm(string name)
        {
            // Matching is exact and case-sensitive, so "ZLIB" throws; a null name also matches
            // neither test and throws.
            if (name == "none") return CompressionAlgorithm.None;
            if (name == "zlib") return CompressionAlgorithm.Zlib;
            
            throw new SSHException("Unknown algorithm "+name);
        }
	}
}
