/*
 * Reads OpenSSH (PEM, PKCS#1) RSA private keys: "-----BEGIN RSA PRIVATE KEY-----", optionally
 * encrypted with a passphrase through the DEK-Info header. The DER body is SEQUENCE { version, n,
 * e, d, p, q, dp, dq, qinv }. Only RSA keys are read; there is no DSA key pair type.
 */
using System.Runtime.CompilerServices;
using System.Text;
using EnterpriseDT.Net.Ssh.Tallelio.PKI;
using KeyPairProviders;

namespace EnterpriseDT.Net.Ftp.Ssh
{
	internal class OpenSSHPrivateKeyFormat : IKeyPairProvider
	{
		private const string RsaLabel = "RSA PRIVATE KEY";

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFormatted(byte[] data)
		{
			string text = Encoding.ASCII.GetString(data);
			return text.IndexOf("-----BEGIN " + RsaLabel + "-----") >= 0 || text.IndexOf("-----BEGIN DSA PRIVATE KEY-----") >= 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public KeyPair GetKeyPair(byte[] keyData, string passphrase)
		{
			PemReading.PemKeyReader reader = new PemReading.PemKeyReader(keyData, passphrase);
			if (reader.GetLabel() != RsaLabel)
			{
				throw new SFTPException("Unsupported private key type: " + reader.GetLabel());
			}
			byte[] der = reader.GetDecryptedKey();
			int offset = 0;
			// A wrong passphrase leaves garbage here, which fails the SEQUENCE and INTEGER checks.
			if (der.Length < 2 || der[offset++] != 0x30)
			{
				throw new SFTPException("Invalid private key data (wrong passphrase?)");
			}
			OpenSSHPrivateKeyFormat.ReadLength(der, ref offset);
			OpenSSHPrivateKeyFormat.ReadInteger(der, ref offset);
			EnterpriseDT.Util.BigInteger n = OpenSSHPrivateKeyFormat.ReadInteger(der, ref offset);
			EnterpriseDT.Util.BigInteger e = OpenSSHPrivateKeyFormat.ReadInteger(der, ref offset);
			EnterpriseDT.Util.BigInteger d = OpenSSHPrivateKeyFormat.ReadInteger(der, ref offset);
			EnterpriseDT.Util.BigInteger p = OpenSSHPrivateKeyFormat.ReadInteger(der, ref offset);
			EnterpriseDT.Util.BigInteger q = OpenSSHPrivateKeyFormat.ReadInteger(der, ref offset);
			// RSAKeyPair wants p's inverse modulo q (the PEM coefficient is q's inverse modulo p).
			return new RSAKeyPair(e, d, n, p.modInverse(q), p, q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int ReadLength(byte[] der, ref int offset)
		{
			if (offset >= der.Length)
			{
				throw new SFTPException("Invalid private key data (wrong passphrase?)");
			}
			int length = der[offset++];
			if ((length & 0x80) != 0)
			{
				int count = length & 0x7f;
				if (count > 4 || offset + count > der.Length)
				{
					throw new SFTPException("Invalid private key data (wrong passphrase?)");
				}
				length = 0;
				for (int i = 0; i < count; i++)
				{
					length = (length << 8) | der[offset++];
				}
			}
			if (length < 0 || offset + length > der.Length)
			{
				throw new SFTPException("Invalid private key data (wrong passphrase?)");
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static EnterpriseDT.Util.BigInteger ReadInteger(byte[] der, ref int offset)
		{
			if (offset >= der.Length || der[offset++] != 0x02)
			{
				throw new SFTPException("Invalid private key data (wrong passphrase?)");
			}
			int length = OpenSSHPrivateKeyFormat.ReadLength(der, ref offset);
			byte[] value = new byte[length];
			System.Buffer.BlockCopy(der, offset, value, 0, length);
			offset += length;
			return new EnterpriseDT.Util.BigInteger(value);
		}
	}
}
