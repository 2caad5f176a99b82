/*
 * Decodes a hex string and reads two length-prefixed integers from it, the exponent first and then
 * the modulus. Any bytes after them are ignored.
 */
using System.Runtime.CompilerServices;

using EnterpriseDT.Util;
using BlobReader;
using RsaKeyMaterialNamespace;
using Codecs;

namespace PublicKeyBlobs
{
	internal class PasswordKeyMaterial : RsaKeyMaterial
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PasswordKeyMaterial(string hex)
		{
			byte[] data = KeyEncoding.FromHexString(hex);
			SshDataReader reader = new SshDataReader(data);
			this.exponentValue = reader.ReadBigInteger();
			this.modulusValue = reader.ReadBigInteger();
		}
	}
}
