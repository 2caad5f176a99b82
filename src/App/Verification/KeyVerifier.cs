/*
 * Checks SSH public-key signatures over data hashed with SHA-1, using DSA or RSA keys. Each entry
 * point first passes the signature through UnwrapSignature, which accepts either a bare signature
 * or one wrapped with its algorithm name. The single-key methods let any verification exception
 * propagate. The Multi methods try a list of keys and succeed on the first one that verifies.
 */
namespace App.Verification
{
    #region Using Directives

    using System;
    using System.Security.Cryptography;
    using System.Text;
    using EnterpriseDT.Net.Ssh.Tallelio.PKI;
    using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
    using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
    using EnterpriseDT.Util.Debug;

    #endregion

    internal class KeyVerifier
    {
        private static Logger log = Logger.GetLogger("KeyVerifier");

        /// <summary>
        /// A key matches when its Verify call returns without throwing. A failure is logged at
        /// debug level and the next key is tried, and if no key matches, a VerifyException is
        /// thrown. A null or empty array is rejected first with ArgumentException.
        /// </summary>
        internal static void VerifyDsaMulti(DsaPublicKey[] keys, byte[] data, byte[] signature)
        {
            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentException("DSA public key not set for user");
            }
            // Unwrapping happens once, before the loop, so an algorithm mismatch throws
            // VerifyException at once instead of being caught per key.
            signature = UnwrapSignature(signature, PublicKeyAlgorithm.DSA, 40);
            bool verified = false;
            foreach (DsaPublicKey key in keys)
            {
                try
                {
                    key.Verify(signature, new SHA1CryptoServiceProvider().ComputeHash(data));
                    verified = true;
                    break;
                }
                catch (Exception ex)
                {
                    log.Debug("Did not verify key: {0}", ex.Message);
                }
            }
            if (!verified)
            {
                throw new VerifyException("failed to verify DSA (multi)");
            }
        }

        internal static void VerifyDsa(DsaPublicKey key, byte[] data, byte[] signature)
        {
            signature = UnwrapSignature(signature, PublicKeyAlgorithm.DSA, 40);
            key.Verify(signature, new SHA1CryptoServiceProvider().ComputeHash(data));
        }

        /// <summary>
        /// Uses the same try-each-key loop as VerifyDsaMulti, but a bare RSA signature is 128
        /// bytes.
        /// </summary>
        internal static void VerifyRsaMulti(RsaPublicKey[] keys, byte[] data, byte[] signature)
        {
            if (keys == null || keys.Length == 0)
            {
                throw new ArgumentException("RSA public key not set for user");
            }
            signature = UnwrapSignature(signature, PublicKeyAlgorithm.RSA, 128);
            bool verified = false;
            foreach (RsaPublicKey key in keys)
            {
                try
                {
                    key.Verify(signature, new SHA1CryptoServiceProvider().ComputeHash(data));
                    verified = true;
                    break;
                }
                catch (Exception ex)
                {
                    log.Debug("Did not verify key: {0}", ex.Message);
                }
            }
            if (!verified)
            {
                throw new VerifyException("failed to verify RSA (multi)");
            }
        }

        internal static void VerifyRsa(RsaPublicKey key, byte[] data, byte[] signature)
        {
            signature = UnwrapSignature(signature, PublicKeyAlgorithm.RSA, 128);
            key.Verify(signature, new SHA1CryptoServiceProvider().ComputeHash(data));
        }

        /// <summary>
        /// A signature of exactly rawLength bytes is returned as it is. Any other length is read as
        /// two SSH strings: first the algorithm name, which must parse to the expected algorithm,
        /// then the bare signature, which is returned. For example, a 40-byte DSA signature passes
        /// through unchanged, while a longer blob is parsed.
        /// </summary>
        private static byte[] UnwrapSignature(byte[] signature, PublicKeyAlgorithm algorithm, int rawLength)
        {
            if (signature.Length != rawLength)
            {
                SSH2DataReader reader = new SSH2DataReader(signature);
                string algorithmName = Encoding.ASCII.GetString(reader.ReadString());
                if (KeyAlgorithmParser.ParsePublicKeyAlg(algorithmName) != algorithm)
                {
                    throw new VerifyException("Algorithm mismatch (expected " + algorithm.ToString() + ")");
                }
                return reader.ReadString();
            }
            return signature;
        }
    }
}
