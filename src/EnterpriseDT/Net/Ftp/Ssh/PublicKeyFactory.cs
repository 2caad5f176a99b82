/*
 * Turns SSH public key text or bytes into PKI public key objects, and writes key sets back out for
 * a known-hosts store. File and byte input go through ConvertKeyFormat. That method picks the
 * OpenSSH parser first and the SSH2 parser second to unwrap the key blob. ParsePublicKey then
 * reads the algorithm name and its big-integer fields from the blob. A key set starts with a
 * "MULTI" header line. EncodeMultiKeys writes that layout and ParseMultiKeys reads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using CryptoTransforms;
using PublicKey = EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey;
using BigInteger=EnterpriseDT.Util.BigInteger;

namespace EnterpriseDT.Net.Ftp.Ssh
{
    /// <summary>
    /// Creates the public key object from the file contents or bytes.
    /// </summary>
    public class PublicKeyFactory
    {
        /// <summary>
        /// One logger for all instances; it is used only when no parser recognizes a key format.
        /// </summary>
        private static readonly Util.Debug.Logger log = Util.Debug.Logger.GetLogger("PublicKeyFactory");

        /// <summary>
        /// Both parsers are built once per factory and reused by every conversion. ParseMultiKeys
        /// builds its own OpenSSH parser instead.
        /// </summary>
        private readonly FormattedKeyParser_OpenSSH keyParserOpenSsh;
        private readonly FormattedKeyParser_SSH2 keyParserSsh2;

         [MethodImpl(MethodImplOptions.NoInlining)]
        public PublicKeyFactory()
        {
            this.keyParserOpenSsh = new FormattedKeyParser_OpenSSH();
            this.keyParserSsh2 = new FormattedKeyParser_SSH2();
        }

        /// <summary>
        /// Generate public key from the formatted key bytes
        /// </summary>
        /// <param name="formattedKey"></param>
        /// <exception cref="SFTPException"></exception>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.NoInlining)]
        public EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey GeneratePublicKey(byte[] formattedKey)
        {
            byte[] publicKeyData = ConvertKeyFormat(formattedKey);
            return this.ParsePublicKey(publicKeyData, null);
        }

        /// <summary>
        /// Generate the public key from file.
        /// </summary>
        /// <param name="publicKeyFile">path to file</param>
        /// <exception cref="SFTPException"></exception>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.NoInlining)]
        public EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey GeneratePublicKey(string publicKeyFile)
        {
            // read in contents of the file
            FileStream fileStream = null;
            // The whole file is buffered in memory before parsing, because the parsers need the
            // complete formatted key at once.
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    byte[] buffer = new byte[1024];
                    fileStream = new FileStream(publicKeyFile, FileMode.Open, FileAccess.Read);
                    int count = 0;
                    while ((count = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        ms.Write(buffer, 0, count);
                    }
                    // MemoryStream.ToArray still returns the written bytes after Close, so the
                    // early close does not lose data.
                    ms.Close();
                    return this.GeneratePublicKey(ms.ToArray());
                }
                finally
                {
                    // fileStream stays null if the FileStream constructor throws, for example on a
                    // missing file, so the check avoids a null dereference in the finally block.
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    ms.Close();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey ParsePublicKey(byte[] publicKeyData, string algo)
        {
            SSH2DataReader reader = new SSH2DataReader(publicKeyData);
            // The blob starts with a length-prefixed algorithm name, such as "ssh-rsa". The fields
            // that follow are read in the order that algorithm defines.
            string algorithm = System.Text.Encoding.ASCII.GetString(reader.ReadString());

            bool isDss = KeyAlgorithmParser.ParsePublicKeyAlg(algorithm) == PublicKeyAlgorithm.DSA;

            // With algo given, as when checking a stored known-hosts entry, a blob of a different
            // algorithm family is rejected rather than parsed.
            if (algo != null && KeyAlgorithmParser.ParsePublicKeyAlg(algorithm) != KeyAlgorithmParser.ParsePublicKeyAlg(algo))
            {
                throw new SFTPException("Mismatching algorithms in known hosts file");
            }

            // Stays null when the algorithm is neither DSA nor RSA, so callers can receive null
            // without an exception.
            PublicKey key = null;
            if (isDss)
            {
                BigInteger p = reader.ReadMPInt();
                BigInteger q = reader.ReadMPInt();
                BigInteger g = reader.ReadMPInt();
                BigInteger y = reader.ReadMPInt();
                key = new DsaPublicKey(p, g, q, y);
            }
            else if (KeyAlgorithmParser.ParsePublicKeyAlg(algorithm) == PublicKeyAlgorithm.RSA)
            {
                BigInteger e = reader.ReadMPInt();
                BigInteger n = reader.ReadMPInt();
                key = new RsaPublicKey(e, n);
            }
            return key;
        }

        /// <summary>
        /// Create an array of PublicKey objects.
        /// </summary>
        /// <param name="formattedKeys"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey[] ParseMultiKeys(byte[] formattedKeys)
        {
            // A null input yields an empty array, not an exception.
            if (formattedKeys == null)
                return (new PublicKey[0]);

            string keydata = System.Text.Encoding.ASCII.GetString(formattedKeys).Trim();
            System.Collections.ArrayList keyqueue = new ArrayList();
            // The Trim above removes leading whitespace, so a "MULTI" header preceded by blank
            // space is still detected.
            if (keydata.StartsWith("MULTI"))
            {
                FormattedKeyParser_OpenSSH openssh = new FormattedKeyParser_OpenSSH();
                StringReader sr = new StringReader(keydata);
                // The header line holds no key data. Every later line is handed to the OpenSSH
                // line reader as one key.
                sr.ReadLine();//discard
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    byte[] keyBlob = openssh.ReadKeyFromLine(line);
                    keyqueue.Add(this.ParsePublicKey(keyBlob, null));
                }
            }
            else
            {
                // Without the header, the input is treated as one key in any format that
                // GetKeyParser recognizes.
                byte[] publicKeyData = ConvertKeyFormat(formattedKeys);
                keyqueue.Add(this.ParsePublicKey(publicKeyData, null));
            }

            return (EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey[])(keyqueue.ToArray(typeof(EnterpriseDT.Net.Ssh.Tallelio.PKI.PublicKey)));
        }

        //this is for writing into known_hosts file
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] EncodeMultiKeys(PublicKey[] keys)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // ParseMultiKeys reads this layout back by skipping the header line and parsing
                // one key per line. Each key written below must therefore end up on its own line.
                byte[] header = System.Text.Encoding.ASCII.GetBytes("MULTI\n");
                ms.Write(header, 0, header.Length);

                foreach (PublicKey key in keys)
                {
                    key.WriteOpenSSH(ms, null, false);
                }

                return ms.ToArray();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<byte[]> GetOpenSshBlobs(PublicKey[] keys)
        {
            // Produces one OpenSSH-encoded byte array per key, in the same order as the input.
            List<byte[]> keyData = new List<byte[]>();
            foreach (PublicKey key in keys)
            {
                keyData.Add(key.ToByteArrayOpenSSH(""));
            }
            return keyData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] ConvertKeyFormat(byte[] formattedKeys)
        {
            ICipherTransform parser = this.GetKeyParser(formattedKeys);
            return parser.Transform(formattedKeys);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICipherTransform GetKeyParser(byte[] formattedKeys)
        {
            // The order matters: data accepted by both parsers is always handled as OpenSSH.
            if (this.keyParserOpenSsh.IsValid(formattedKeys))
            { 
                return this.keyParserOpenSsh;
            }

            if (this.keyParserSsh2.IsValid(formattedKeys))
            {
                return this.keyParserSsh2;
            }

            // Reached only when neither parser accepts the data. The error is logged before it is
            // thrown.
            string error = "Failed to recognize public key format";
            log.Error( error );
            throw new SFTPException( error );
        }
    }
}
