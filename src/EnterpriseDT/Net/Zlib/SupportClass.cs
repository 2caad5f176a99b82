/*
 * Supplies Identity pass-throughs for numeric values and URShift, an unsigned right shift built
 * from signed shifts. The overloads that take bits as a long cast it to int and delegate.
 */
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Zlib
{
    public class SupportClass
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static long Identity(long literal)
		{
			return literal;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong Identity(ulong literal)
		{
			return literal;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static float Identity(float literal)
		{
			return literal;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static double Identity(double literal)
		{
			return literal;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static int URShift(int number, int bits)
		{
			if (number >= 0)
				return number >> bits;

            // An arithmetic shift of a negative number keeps the sign bits. Adding 2 << ~bits,
            // which equals 2^(32 - bits) under the 5-bit shift mask, clears them by wraparound.
            // For example, -8 shifted by 1 gives -4 + int.MinValue = 0x7FFFFFFC.
            return (number >> bits) + (2 << ~bits);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static int URShift(int number, long bits)
		{
			return URShift(number, (int)bits);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public static long URShift(long number, int bits)
		{
			if (number >= 0)
				return number >> bits;

            // Applies the same correction for 64 bits: with ~bits masked to 6 bits, 2L << ~bits
            // equals 2^(64 - bits).
            return (number >> bits) + (2L << ~bits);            
		}
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static long URShift(long number, long bits)
		{
			return URShift(number, (int)bits);
		}
    }
}
