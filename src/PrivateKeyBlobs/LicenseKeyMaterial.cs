/*
 * Decodes a hex string and reads four length-prefixed integers from it. The first becomes the
 * exponent, the product of the second and third becomes the modulus, and the fourth is read but
 * not kept.
 */
using System.Runtime.CompilerServices;

using EnterpriseDT.Util;
using BlobReader;
using RsaKeyMaterialNamespace;
using Codecs;

namespace PrivateKeyBlobs
{
	internal class LicenseKeyMaterial : RsaKeyMaterial
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LicenseKeyMaterial(string hex)
		{
			byte[] data = KeyEncoding.FromHexString(hex);
			SshDataReader reader = new SshDataReader(data);
			this.exponentValue = reader.ReadBigInteger();
			EnterpriseDT.Util.BigInteger p = reader.ReadBigInteger();
			EnterpriseDT.Util.BigInteger q = reader.ReadBigInteger();
			reader.ReadBigInteger();
			this.modulusValue = p * q;
		}
	}
}
