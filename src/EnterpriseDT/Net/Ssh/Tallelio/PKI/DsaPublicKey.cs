/*
 * DSA public key (p, q, g, y). Verify takes the 40-byte signature r || s and the SHA-1 hash and
 * applies the FIPS 186 check v = (g^u1 * y^u2 mod p) mod q == r, raising VerifyException when it
 * fails. The wire blob is "ssh-dss", p, q, g, y.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;

namespace EnterpriseDT.Net.Ssh.Tallelio.PKI
{
	public class DsaPublicKey : PublicKey
	{
		private EnterpriseDT.Util.BigInteger p;

		private EnterpriseDT.Util.BigInteger g;

		private EnterpriseDT.Util.BigInteger q;

		private EnterpriseDT.Util.BigInteger y;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DsaPublicKey(EnterpriseDT.Util.BigInteger p, EnterpriseDT.Util.BigInteger g, EnterpriseDT.Util.BigInteger q, EnterpriseDT.Util.BigInteger y)
		{
			this.p = p;
			this.g = g;
			this.q = q;
			this.y = y;
		}

		public override PublicKeyAlgorithm Algorithm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PublicKeyAlgorithm.DSA;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Verify(byte[] signature, byte[] hash)
		{
			if (signature.Length != 40)
			{
				throw new VerifyException("DSA signature must be 40 bytes");
			}
			byte[] rBytes = new byte[20];
			byte[] sBytes = new byte[20];
			System.Buffer.BlockCopy(signature, 0, rBytes, 0, 20);
			System.Buffer.BlockCopy(signature, 20, sBytes, 0, 20);
			EnterpriseDT.Util.BigInteger r = new EnterpriseDT.Util.BigInteger(rBytes);
			EnterpriseDT.Util.BigInteger s = new EnterpriseDT.Util.BigInteger(sBytes);
			EnterpriseDT.Util.BigInteger zero = new EnterpriseDT.Util.BigInteger(0L);
			if (r == zero || s == zero || !(r < this.q) || !(s < this.q))
			{
				throw new VerifyException("DSA signature out of range");
			}
			EnterpriseDT.Util.BigInteger w = s.modInverse(this.q);
			EnterpriseDT.Util.BigInteger u1 = new EnterpriseDT.Util.BigInteger(hash) * w % this.q;
			EnterpriseDT.Util.BigInteger u2 = r * w % this.q;
			EnterpriseDT.Util.BigInteger v = this.g.modPow(u1, this.p) * this.y.modPow(u2, this.p) % this.p % this.q;
			if (v != r)
			{
				throw new VerifyException("DSA signature does not match");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void WriteTo(SshPacketWriter writer)
		{
			writer.WriteString("ssh-dss");
			writer.Write(this.p);
			writer.Write(this.q);
			writer.Write(this.g);
			writer.Write(this.y);
		}
	}
}
