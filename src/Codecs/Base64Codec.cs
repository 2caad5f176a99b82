/*
 * Base64 on ASCII byte arrays, handed on to System.Convert. Decode ignores white space, so
 * wrapped lines can be joined as they are.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Codecs
{
	internal class Base64Codec
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] Encode(byte[] data)
		{
			return Encoding.ASCII.GetBytes(Convert.ToBase64String(data));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] Decode(byte[] data)
		{
			return Convert.FromBase64String(Encoding.ASCII.GetString(data));
		}
	}
}
