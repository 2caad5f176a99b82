/*
 * Base of the HMAC codes kept beside Ssh.KeyedHashing.KeyedHashBase: a subclass keys hmac in its
 * constructor and reports Size; ComputeHash and TransformFinalBlock return the full digest.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace MacCore
{
	abstract class MacBase
	{
		protected KeyedHashAlgorithm hmac;

		public abstract int Size { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] ComputeHash(byte[] data)
		{
			hmac.Initialize();
			return hmac.ComputeHash(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] TransformFinalBlock(byte[] input, int offset, int count)
		{
			hmac.TransformFinalBlock(input, offset, count);
			return hmac.Hash;
		}
	}
}
