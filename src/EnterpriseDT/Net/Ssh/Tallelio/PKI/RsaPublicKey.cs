/*
 * RSA public key (e, n). Verify checks a PKCS#1 v1.5 SHA-1 signature against a SHA-1 hash through
 * the framework's RSA and raises VerifyException when it does not match. The wire blob is
 * "ssh-rsa", e, n.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;

namespace EnterpriseDT.Net.Ssh.Tallelio.PKI
{
	public class RsaPublicKey : PublicKey
	{
		private EnterpriseDT.Util.BigInteger exponent;

		private EnterpriseDT.Util.BigInteger modulus;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsaPublicKey(EnterpriseDT.Util.BigInteger e, EnterpriseDT.Util.BigInteger n)
		{
			this.exponent = e;
			this.modulus = n;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnterpriseDT.Util.BigInteger Exponent()
		{
			return this.exponent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnterpriseDT.Util.BigInteger Modulus()
		{
			return this.modulus;
		}

		public override PublicKeyAlgorithm Algorithm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PublicKeyAlgorithm.RSA;
			}
		}

		/// <summary>
		/// signature is the raw signature value; hash is the 20-byte SHA-1 hash of the signed data.
		/// A signature shorter than the modulus (leading zeros dropped) is left-padded first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Verify(byte[] signature, byte[] hash)
		{
			byte[] modulusBytes = this.modulus.getBytes();
			byte[] padded = signature;
			if (signature.Length < modulusBytes.Length)
			{
				padded = new byte[modulusBytes.Length];
				System.Buffer.BlockCopy(signature, 0, padded, modulusBytes.Length - signature.Length, signature.Length);
			}
			RSAParameters parameters = default(RSAParameters);
			parameters.Modulus = modulusBytes;
			parameters.Exponent = this.exponent.getBytes();
			bool verified;
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.ImportParameters(parameters);
				verified = rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA1"), padded);
			}
			if (!verified)
			{
				throw new VerifyException("RSA signature does not match");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void WriteTo(SshPacketWriter writer)
		{
			writer.WriteString("ssh-rsa");
			writer.Write(this.exponent);
			writer.Write(this.modulus);
		}
	}
}
