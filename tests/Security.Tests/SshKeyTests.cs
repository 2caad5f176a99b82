/*
 * Checks the key handling used by the SSH code. It parses an OpenSSH public key line and verifies
 * RSA signatures with it. It also encrypts and decrypts PEM key data, loads encrypted RSA and DSA
 * private keys from DER, folds long PEM headers, and reads a native record that has a pointer
 * field. Keys come from framework RSA and DSA providers and are encoded by local helpers:
 * WriteString and WriteMpInt for SSH wire form, DerInteger and DerTagged for DER. The code under
 * test reads those bytes, and its results are checked against the framework.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using App.Verification;
using AsnReading;
using AsnWriting;
using DsaKeys;
using EnterpriseDT.Mentalis.Security;
using EnterpriseDT.Net.Ftp.Ssh;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using NativeStructs;
using PemReading;
using PemWriting;
using WinApiMarshalling;
using Xunit;

namespace Security.Tests
{
    public class SshKeyTests
    {
        /// <summary>
        /// SSH string encoding: a 4-byte big-endian length, then the bytes. The 7 bytes of
        /// "ssh-rsa" become 00 00 00 07 followed by the text.
        /// </summary>
        private static void WriteString(MemoryStream ms, byte[] data)
        {
            ms.WriteByte((byte)(data.Length >> 24));
            ms.WriteByte((byte)(data.Length >> 16));
            ms.WriteByte((byte)(data.Length >> 8));
            ms.WriteByte((byte)data.Length);
            ms.Write(data, 0, data.Length);
        }

        /// <summary>
        /// SSH mpint from an unsigned big-endian magnitude. If the first byte's top bit is set, a
        /// zero byte goes in front so the value stays positive; a 256-byte modulus starting 0xC5 is
        /// written as 257 bytes. The magnitude must not be empty.
        /// </summary>
        private static void WriteMpInt(MemoryStream ms, byte[] magnitude)
        {
            if ((magnitude[0] & 0x80) != 0)
            {
                byte[] withSign = new byte[magnitude.Length + 1];
                Array.Copy(magnitude, 0, withSign, 1, magnitude.Length);
                magnitude = withSign;
            }
            WriteString(ms, magnitude);
        }

        [Fact]
        public void OpenSshPublicKeyLineVerifiesSignatureOfMatchingRsaPrivateKey()
        {
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                RSAParameters p = rsa.ExportParameters(false);
                var blob = new MemoryStream();
                WriteString(blob, Encoding.ASCII.GetBytes("ssh-rsa"));
                WriteMpInt(blob, p.Exponent);
                WriteMpInt(blob, p.Modulus);
                // The line holds the key type, the base64 blob and a comment, ending in a newline.
                string line = "ssh-rsa " + Convert.ToBase64String(blob.ToArray()) + " user@host\n";

                PublicKey key = new PublicKeyFactory().GeneratePublicKey(Encoding.ASCII.GetBytes(line));
                var rsaKey = Assert.IsType<RsaPublicKey>(key);

                byte[] data = Encoding.ASCII.GetBytes("session id and userauth request");
                var sig = new MemoryStream();
                WriteString(sig, Encoding.ASCII.GetBytes("ssh-rsa"));
                // The signature blob is the type name followed by the SHA-1 signature, both as SSH
                // strings.
                WriteString(sig, rsa.SignData(data, new SHA1CryptoServiceProvider()));
                byte[] signature = sig.ToArray();

                KeyVerifier.VerifyRsa(rsaKey, data, signature);
                // Flipping one bit of the signed data must make verification throw.
                data[0] ^= 1;
                Assert.Throws<VerifyException>(() => KeyVerifier.VerifyRsa(rsaKey, data, signature));

                // Written back as an OpenSSH line, the key keeps the same blob.
                Assert.Equal(line.Trim(), Encoding.ASCII.GetString(key.ToByteArrayOpenSSH("user@host")));
            }
        }

        [Fact]
        public void EncryptedPemWrittenByWriterIsDecryptedByReader()
        {
            byte[] key = new byte[100];
            // The fixed seed makes the 100 key bytes the same on every run.
            new Random(7).NextBytes(key);
            var writer = new PemKeyWriter();
            writer.SetLabel("RSA PRIVATE KEY");
            writer.EncryptKey(key, "secret");
            var ms = new MemoryStream();
            using (var sw = new StreamWriter(ms))
            {
                writer.WritePem(sw);
            }
            // ToArray still works after disposing the writer has closed the stream.
            byte[] pem = ms.ToArray();

            var reader = new PemKeyReader(pem, "secret");
            Assert.Equal("RSA PRIVATE KEY", reader.GetLabel());
            // The reader decrypts without removing the block padding the writer added.
            Assert.Equal(key, Prefix(reader.GetDecryptedKey(), key.Length));
            // A wrong pass phrase is expected to yield different bytes, not an exception.
            Assert.NotEqual(key, Prefix(new PemKeyReader(pem, "wrong").GetDecryptedKey(), key.Length));
        }

        /// <summary>
        /// DER INTEGER (tag 0x02) of an unsigned magnitude, with a leading zero when the top bit is
        /// set, as in WriteMpInt.
        /// </summary>
        private static byte[] DerInteger(byte[] magnitude)
        {
            var body = new MemoryStream();
            if ((magnitude[0] & 0x80) != 0)
            {
                body.WriteByte(0);
            }
            body.Write(magnitude, 0, magnitude.Length);
            return DerTagged(0x02, body.ToArray());
        }

        /// <summary>
        /// DER tag and length. Bodies under 128 bytes get a one-byte length; longer ones get 0x82
        /// and two length bytes, so 300 becomes 82 01 2C. A body must therefore stay under 65536
        /// bytes.
        /// </summary>
        private static byte[] DerTagged(byte tag, byte[] body)
        {
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            if (body.Length < 0x80)
            {
                ms.WriteByte((byte)body.Length);
            }
            else
            {
                ms.WriteByte(0x82);
                ms.WriteByte((byte)(body.Length >> 8));
                ms.WriteByte((byte)body.Length);
            }
            ms.Write(body, 0, body.Length);
            return ms.ToArray();
        }

        [Fact]
        public void EncryptedOpenSshRsaPrivateKeySignsWhatTheFrameworkVerifies()
        {
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                RSAParameters p = rsa.ExportParameters(true);
                var seq = new MemoryStream();
                // The RSA private key integers in standard order: version 0, modulus, public
                // exponent, private exponent, the two primes, the two CRT exponents and the CRT
                // coefficient.
                foreach (byte[] part in new[] { new byte[] { 0 }, p.Modulus, p.Exponent, p.D, p.P, p.Q, p.DP, p.DQ, p.InverseQ })
                {
                    byte[] der = DerInteger(part);
                    seq.Write(der, 0, der.Length);
                }
                var writer = new PemKeyWriter();
                writer.SetLabel("RSA PRIVATE KEY");
                writer.EncryptKey(DerTagged(0x30, seq.ToArray()), "pass phrase");
                var ms = new MemoryStream();
                using (var sw = new StreamWriter(ms))
                {
                    writer.WritePem(sw);
                }

                var pair = Assert.IsType<RSAKeyPair>(new PrivateKeys.PrivateKeyFactory().ParseKeyPair(ms.ToArray(), "pass phrase"));
                byte[] data = Encoding.ASCII.GetBytes("data to sign");
                // The parsed pair's SHA-1 signature must verify against the framework key it came
                // from.
                Assert.True(rsa.VerifyData(data, new SHA1CryptoServiceProvider(), pair.SignSha1Digest(data)));

                // The same key taken from RSAParameters signs alike.
                var fromParameters = new RSAKeyPair(p);
                Assert.True(rsa.VerifyData(data, new SHA1CryptoServiceProvider(), fromParameters.SignSha1Digest(data)));
            }
        }

        [Fact]
        public void DsaKeyIsReadAndWrittenInTheStandardOrder()
        {
            using (var dsa = new DSACryptoServiceProvider(1024))
            {
                DSAParameters p = dsa.ExportParameters(true);
                // A DSA private key file holds version, p, q, g, the public value y, then the private value x.
                byte[][] parts = { new byte[] { 0 }, p.P, p.Q, p.G, p.Y, p.X };
                var seq = new MemoryStream();
                foreach (byte[] part in parts)
                {
                    byte[] der = DerInteger(new EnterpriseDT.Util.BigInteger(part).getBytes(true));
                    seq.Write(der, 0, der.Length);
                }

                DsaKeyParameters key = DsaKeyParameters.ReadKey(new AsnDecoder(DerTagged(0x30, seq.ToArray())));
                // The values are consistent only if g^x mod p equals y; values read in the wrong
                // order would fail this.
                Assert.True(key.Generator.modPow(key.GetPrivateValue(), key.GetPrime()) == key.PublicValue);

                // Writes the key back, then walks the result: a SEQUENCE header, then each
                // INTEGER, compared in the same order with the value it was built from.
                var written = new AsnEncoder();
                DsaKeyParameters.WriteKey(written, key);
                var again = new AsnDecoder(written.ToArray());
                again.ExpectByte(0x30);
                again.ReadLength();
                foreach (byte[] part in parts)
                {
                    again.ExpectByte(2);
                    Assert.True(new EnterpriseDT.Util.BigInteger(part) == new EnterpriseDT.Util.BigInteger(again.ReadValue()));
                }
            }
        }

        private class HeaderPemWriter : PemKeyWriter
        {
            public void AddHeader(string name, string value)
            {
                // Exposes the writer's Headers collection to the test.
                Headers.Add(name, value);
            }
        }

        [Fact]
        public void LongPemHeaderIsFoldedInto64ColumnLines()
        {
            var writer = new HeaderPemWriter();
            writer.SetLabel("RSA PRIVATE KEY");
            writer.SetKeyData(new byte[] { 1, 2, 3 });
            // "Comment: " is 9 characters, so the first line holds 55 value characters to reach 64
            // columns. Two continuation lines hold 64 each, and the last 17 of the 200 end it.
            // Each folded line ends in a backslash.
            string value = new string('a', 100) + new string('b', 100);
            writer.AddHeader("Comment", value);
            var ms = new MemoryStream();
            using (var sw = new StreamWriter(ms))
            {
                writer.WritePem(sw);
            }

            // Line endings are normalized, so the check holds whatever newline the writer emits.
            string text = Encoding.ASCII.GetString(ms.ToArray()).Replace("\r\n", "\n");
            Assert.Contains("Comment: " + value.Substring(0, 55) + "\\\n" + value.Substring(55, 64) + "\\\n"
                + value.Substring(119, 64) + "\\\n" + value.Substring(183) + "\n", text);
        }

        private class PointerRecord
        {
            /// <summary>
            /// A DWORD field and an LPVOID field; the reader maps the native block onto them by
            /// these attributes.
            /// </summary>
            [WinApiField(WinAPIDataType.DWORD)]
            public int Size;

            [WinApiField(WinAPIDataType.LPVOID)]
            public IntPtr Data;
        }

        [Fact]
        public void NativeRecordPointerIsReadWhole()
        {
            IntPtr block = Marshal.AllocHGlobal(16);
            try
            {
                // In a 64-bit process each field takes 8 bytes.
                Marshal.WriteInt64(block, 0, 5);
                // 0x123456789 needs more than 32 bits, so the check fails if the pointer is read
                // as only 4 bytes.
                Marshal.WriteInt64(block, 8, 0x123456789L);
                var record = (PointerRecord)NativeStructReader.ReadStruct(block, typeof(PointerRecord));
                Assert.Equal(5, record.Size);
                Assert.Equal(0x123456789L, record.Data.ToInt64());
            }
            finally
            {
                Marshal.FreeHGlobal(block);
            }
        }

        /// <summary>
        /// Copies the first length bytes and throws if data is shorter.
        /// </summary>
        private static byte[] Prefix(byte[] data, int length)
        {
            byte[] head = new byte[length];
            Array.Copy(data, head, length);
            return head;
        }
    }
}
