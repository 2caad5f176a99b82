/*
 * Reads PuTTY private key files, version 2 ("PuTTY-User-Key-File-2: ssh-rsa"). Public-Lines and
 * Private-Lines give the count of base64 lines of the public blob ("ssh-rsa", e, n) and the private
 * blob (d, p, q, iqmp). An aes256-cbc private blob is decrypted with SHA1(0,0,0,0 || pass) ||
 * SHA1(0,0,0,1 || pass) cut to 32 bytes and a zero IV. The Private-MAC line is checked with
 * HMAC-SHA1 keyed by SHA1("putty-private-key-file-mac-key" || pass), so a wrong passphrase is
 * reported. Only RSA keys are read.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using KeyPairProviders;

namespace EnterpriseDT.Net.Ftp.Ssh
{
	internal class PuttyKeyFormat : IKeyPairProvider
	{
		private const string FileHeader = "PuTTY-User-Key-File-2:";

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFormatted(byte[] data)
		{
			return Encoding.ASCII.GetString(data).TrimStart().StartsWith(FileHeader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyPair GetKeyPair(byte[] keyData, string passphrase)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			byte[] publicBlob = null;
			byte[] privateBlob = null;
			StringReader sr = new StringReader(Encoding.ASCII.GetString(keyData));
			string line;
			while ((line = sr.ReadLine()) != null)
			{
				int colon = line.IndexOf(':');
				if (colon <= 0)
				{
					continue;
				}
				string name = line.Substring(0, colon).Trim();
				string value = line.Substring(colon + 1).Trim();
				if (name == "Public-Lines")
				{
					publicBlob = PuttyKeyFormat.ReadLines(sr, int.Parse(value));
				}
				else if (name == "Private-Lines")
				{
					privateBlob = PuttyKeyFormat.ReadLines(sr, int.Parse(value));
				}
				else
				{
					fields[name] = value;
				}
			}
			string algorithm;
			string encryption;
			if (!fields.TryGetValue("PuTTY-User-Key-File-2", out algorithm) || !fields.TryGetValue("Encryption", out encryption) || publicBlob == null || privateBlob == null)
			{
				throw new SFTPException("Invalid PuTTY private key file");
			}
			if (algorithm != "ssh-rsa")
			{
				throw new SFTPException("Unsupported private key type: " + algorithm);
			}
			if (encryption == "aes256-cbc")
			{
				if (passphrase == null)
				{
					throw new SFTPException("A passphrase is required for this private key");
				}
				privateBlob = PuttyKeyFormat.Decrypt(privateBlob, passphrase);
			}
			else if (encryption != "none")
			{
				throw new SFTPException("Unsupported private key encryption: " + encryption);
			}
			string comment;
			fields.TryGetValue("Comment", out comment);
			string mac;
			if (fields.TryGetValue("Private-MAC", out mac))
			{
				PuttyKeyFormat.CheckMac(mac, algorithm, encryption, comment ?? "", publicBlob, privateBlob, encryption == "none" ? "" : passphrase);
			}
			SSH2DataReader publicReader = new SSH2DataReader(publicBlob);
			publicReader.ReadString();
			EnterpriseDT.Util.BigInteger e = publicReader.ReadMPInt();
			EnterpriseDT.Util.BigInteger n = publicReader.ReadMPInt();
			SSH2DataReader privateReader = new SSH2DataReader(privateBlob);
			EnterpriseDT.Util.BigInteger d = privateReader.ReadMPInt();
			EnterpriseDT.Util.BigInteger p = privateReader.ReadMPInt();
			EnterpriseDT.Util.BigInteger q = privateReader.ReadMPInt();
			return new RSAKeyPair(e, d, n, p.modInverse(q), p, q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] ReadLines(StringReader sr, int count)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				string line = sr.ReadLine();
				if (line == null)
				{
					throw new SFTPException("Invalid PuTTY private key file");
				}
				sb.Append(line.Trim());
			}
			return Codecs.Base64Codec.Decode(Encoding.ASCII.GetBytes(sb.ToString()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] Decrypt(byte[] data, string passphrase)
		{
			byte[] pass = Encoding.ASCII.GetBytes(passphrase);
			byte[] key = new byte[32];
			SHA1 sha1 = SHA1.Create();
			for (int i = 0; i < 2; i++)
			{
				byte[] input = new byte[4 + pass.Length];
				input[3] = (byte)i;
				System.Buffer.BlockCopy(pass, 0, input, 4, pass.Length);
				byte[] hash = sha1.ComputeHash(input);
				System.Buffer.BlockCopy(hash, 0, key, i * 20, i == 0 ? 20 : 12);
			}
			BlockCipherTransforms.IBlockCipher cipher = BlockCipherTransforms.CipherFactory.CreateCipher(EnterpriseDT.Net.Ssh.Tallelio.SSHC.CipherAlgorithm.AES256, key, new byte[16]);
			byte[] result = new byte[data.Length - data.Length % 16];
			cipher.DecryptBlock(data, 0, result.Length, result, 0);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CheckMac(string mac, string algorithm, string encryption, string comment, byte[] publicBlob, byte[] privateBlob, string passphrase)
		{
			SshPacketWriter writer = new SshPacketWriter();
			writer.WriteString(algorithm);
			writer.WriteString(encryption);
			writer.WriteString(comment);
			writer.WriteString(publicBlob);
			writer.WriteString(privateBlob);
			byte[] macKey = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes("putty-private-key-file-mac-key" + passphrase));
			byte[] expected;
			using (System.Security.Cryptography.HMACSHA1 hmac = new System.Security.Cryptography.HMACSHA1(macKey))
			{
				expected = hmac.ComputeHash(writer.ToByteArray());
			}
			if (Codecs.KeyEncoding.ToHexString(expected).ToLowerInvariant() != mac.ToLowerInvariant())
			{
				throw new SFTPException("Private key MAC check failed (wrong passphrase?)");
			}
		}
	}
}
