/*
 * Maps the SSH compression algorithm setting to a compressor, and converts it to and from its wire
 * name. Create builds a zlib compressor set up either to compress or to decompress. ToName and
 * FromName convert between the enum and the strings "none" and "zlib". Every unrecognised value
 * raises an SSHException. The static constructor sets the logger before any of these methods can
 * run.
 */
using EnterpriseDT.Net.Ftp.Ssh;
using System.Runtime.CompilerServices;

namespace Compression
{
    using CompressionContracts;
    using ZlibCompression;
    using SshException = EnterpriseDT.Net.Ssh.Tallelio.SSHC.SSHException;

    class CompressionFactory
    {
        private static EnterpriseDT.Util.Debug.Logger log;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static Compressor Create(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm algorithm, bool compress)
        {
            switch (algorithm)
            {
                case EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.None:
                    // No compression yields null rather than a pass-through object, so callers
                    // must check for null before using the result.
                    return null;

                case EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.Zlib:
                    log.Debug("Using zlib compression");
                    ZlibCompressor compressor = new ZlibCompressor();

                    // true sets the compressor up to compress at level 6; false sets it up to
                    // decompress, with 0 passed as the level.
                    if (compress)
                    {
                        compressor.Init(EnterpriseDT.Net.Ftp.Ssh.CompressionType.DEFLATER, 6);
                    }
                    else
                    {
                        compressor.Init(EnterpriseDT.Net.Ftp.Ssh.CompressionType.INFLATER, 0);
                    }
                    return compressor;

                default:
                    throw new SshException("Unknown algorithm " + algorithm);
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static string ToName(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.None:
                    return "none";

                case EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.Zlib:
                    return "zlib";

                default:
                    throw new SshException("Unknown algorithm " + algorithm);
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm FromName(string name)
        {
            // Matching is exact and case-sensitive, so "Zlib" or a null name falls through to the
            // exception. ToName and FromName round-trip for both known algorithms.
            if (name == "none")
            {
                return EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.None;
            }

            if (name == "zlib")
            {
                return EnterpriseDT.Net.Ssh.Tallelio.SSHC.CompressionAlgorithm.Zlib;
            }
            throw new SshException("Unknown algorithm " + name);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static CompressionFactory()
        {
            log = EnterpriseDT.Util.Debug.Logger.GetLogger("CompressionFactory");
        }

    }
}
