/*
 * Holds an RSA exponent and modulus that subclass constructors fill in. Modulus and Exponent
 * return them as stored, or null if a subclass never set them.
 */
using System.Runtime.CompilerServices;
using EnterpriseDT.Util;

namespace RsaKeyMaterialNamespace
{
	internal class RsaKeyMaterial
	{
		protected EnterpriseDT.Util.BigInteger exponentValue;

		protected EnterpriseDT.Util.BigInteger modulusValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EnterpriseDT.Util.BigInteger Modulus()
		{
			return this.modulusValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EnterpriseDT.Util.BigInteger Exponent()
		{
			return this.exponentValue;
		}
	}
}
