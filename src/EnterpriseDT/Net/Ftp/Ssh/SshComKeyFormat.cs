/*
 * Reads SSH.com private key files ("---- BEGIN SSH2 ENCRYPTED PRIVATE KEY ----"). The base64 body
 * holds the magic 0x3f6ff9eb, the total length, the key type, the cipher ("none" or "3des-cbc")
 * and the key data; for RSA that is a length, then e, d, n, u, p, q, each as a bit count and the
 * big-endian bytes. A 3des-cbc key is MD5(pass) || MD5(pass || MD5(pass)) with a zero IV. Only RSA
 * keys are read.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using KeyPairProviders;

namespace EnterpriseDT.Net.Ftp.Ssh
{
	/// <summary>
	/// Implements IKeyPairProvider; callers can test the data with IsFormatted before calling
	/// GetKeyPair, which turns the armored text into an RSAKeyPair or throws SFTPException.
	/// </summary>
	internal class SshComKeyFormat : IKeyPairProvider
	{
		private const string BeginMarker = "---- BEGIN SSH2 ENCRYPTED PRIVATE KEY ----";

		private const string EndMarker = "---- END SSH2 ENCRYPTED PRIVATE KEY ----";

		private const int Magic = 0x3f6ff9eb;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFormatted(byte[] data)
		{
			// True only when both markers occur anywhere in the ASCII text; their order and
			// position are not checked.
			string text = Encoding.ASCII.GetString(data);
			return text.IndexOf(BeginMarker) >= 0 && text.IndexOf(EndMarker) >= 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyPair GetKeyPair(byte[] keyData, string passphrase)
		{
			SSH2DataReader reader = new SSH2DataReader(SshComKeyFormat.ReadBody(keyData));
			if (reader.ReadInt32() != Magic)
			{
				throw new SFTPException("Invalid SSH.com private key (bad magic number)");
			}
			// Skips the total-length field; its value is not compared with the body size.
			reader.ReadInt32();
			string keyType = Encoding.ASCII.GetString(reader.ReadString());
			string cipher = Encoding.ASCII.GetString(reader.ReadString());
			byte[] blob = reader.ReadString();
			// Matched by prefix, so any suffix after this text is accepted.
			if (!keyType.StartsWith("if-modn{sign{rsa"))
			{
				throw new SFTPException("Unsupported private key type: " + keyType);
			}
			// Compared exactly and case-sensitively; any value other than these two is rejected
			// below.
			if (cipher == "3des-cbc")
			{
				if (passphrase == null)
				{
					throw new SFTPException("A passphrase is required for this private key");
				}
				blob = SshComKeyFormat.Decrypt(blob, passphrase);
			}
			else if (cipher != "none")
			{
				throw new SFTPException("Unsupported private key cipher: " + cipher);
			}
			SSH2DataReader keyReader = new SSH2DataReader(blob);
			int length = keyReader.ReadInt32();
			// The length must fit in the bytes after its own 4-byte prefix. A wrong passphrase
			// decrypts to noise, which usually fails here rather than further on.
			if (length < 0 || length > blob.Length - 4)
			{
				throw new SFTPException("Invalid private key data (wrong passphrase?)");
			}
			EnterpriseDT.Util.BigInteger e = SshComKeyFormat.ReadBitsInteger(keyReader);
			EnterpriseDT.Util.BigInteger d = SshComKeyFormat.ReadBitsInteger(keyReader);
			EnterpriseDT.Util.BigInteger n = SshComKeyFormat.ReadBitsInteger(keyReader);
			SshComKeyFormat.ReadBitsInteger(keyReader);
			EnterpriseDT.Util.BigInteger p = SshComKeyFormat.ReadBitsInteger(keyReader);
			EnterpriseDT.Util.BigInteger q = SshComKeyFormat.ReadBitsInteger(keyReader);
			return new RSAKeyPair(e, d, n, p.modInverse(q), p, q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] ReadBody(byte[] keyData)
		{
			StringReader sr = new StringReader(Encoding.ASCII.GetString(keyData));
			string line;
			// Discards everything up to and including the begin marker; if it is missing, sr is
			// exhausted and the body stays empty.
			while ((line = sr.ReadLine()) != null && line.Trim() != BeginMarker)
			{
			}
			StringBuilder body = new StringBuilder();
			bool inHeader = true;
			bool continued = false;
			// Header lines are dropped while the header lasts. The first line without ": " that
			// does not follow a backslash-terminated line ends the header, and every later line is
			// appended to the base64 text.
			while ((line = sr.ReadLine()) != null && line.Trim() != EndMarker)
			{
				// Header lines have "Name: value" and may continue with a trailing backslash.
				if (inHeader && (continued || line.IndexOf(": ") > 0))
				{
					continued = line.EndsWith("\\");
					continue;
				}
				inHeader = false;
				body.Append(line.Trim());
			}
			return Codecs.Base64Codec.Decode(Encoding.ASCII.GetBytes(body.ToString()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static EnterpriseDT.Util.BigInteger ReadBitsInteger(SSH2DataReader reader)
		{
			int bits = reader.ReadInt32();
			// Rounds the bit count up to whole bytes: 1023 or 1024 bits both give 128 bytes, 1025
			// gives 129.
			byte[] value = new byte[(bits + 7) / 8];
			for (int i = 0; i < value.Length; i++)
			{
				value[i] = reader.ReadByte();
			}
			return new EnterpriseDT.Util.BigInteger(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Decrypt(byte[] data, string passphrase)
		{
			byte[] pass = Encoding.ASCII.GetBytes(passphrase);
			MD5 md5 = MD5.Create();
			byte[] first = md5.ComputeHash(pass);
			byte[] joined = new byte[pass.Length + first.Length];
			System.Buffer.BlockCopy(pass, 0, joined, 0, pass.Length);
			System.Buffer.BlockCopy(first, 0, joined, pass.Length, first.Length);
			byte[] second = md5.ComputeHash(joined);
			byte[] key = new byte[24];
			System.Buffer.BlockCopy(first, 0, key, 0, 16);
			System.Buffer.BlockCopy(second, 0, key, 16, 8);
			BlockCipherTransforms.IBlockCipher cipher = BlockCipherTransforms.CipherFactory.CreateCipher(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.TripleDES, key, new byte[8]);
			// Any trailing partial block is dropped, so 20 input bytes give 16 decrypted bytes.
			byte[] result = new byte[data.Length - data.Length % 8];
			cipher.DecryptBlock(data, 0, result.Length, result, 0);
			return result;
		}
	}
}
