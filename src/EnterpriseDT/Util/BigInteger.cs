/*
 * Arbitrary-precision integer with the Java-style member names the SSH and key code expects
 * (modPow, modInverse, gcd, bitCount, getBytes, genPseudoPrime). The arithmetic is handed on to
 * System.Numerics.BigInteger. Byte arrays are read and written as unsigned big-endian magnitudes,
 * except getBytes(true), which adds the sign byte an ASN.1 INTEGER needs.
 */
using System;
using System.Threading;

using NumericInteger = System.Numerics.BigInteger;

namespace EnterpriseDT.Util
{
	/// <summary>
	/// Immutable big integer; every operator returns a new instance.
	/// </summary>
	public class BigInteger
	{
		/// <summary>
		/// Odd primes below 2000, used to discard most candidates before Miller-Rabin.
		/// </summary>
		private static readonly int[] smallPrimes = BigInteger.SievePrimes(2000);

		private readonly NumericInteger value;

		private BigInteger(NumericInteger value)
		{
			this.value = value;
		}

		/// <summary>
		/// Creates a value from a long, e.g. new BigInteger(1L).
		/// </summary>
		public BigInteger(long value)
		{
			this.value = new NumericInteger(value);
		}

		/// <summary>
		/// Reads all of data as an unsigned big-endian number; leading zero bytes are allowed.
		/// </summary>
		public BigInteger(byte[] data) : this(data, data.Length)
		{
		}

		/// <summary>
		/// Reads the first length bytes of data as an unsigned big-endian number.
		/// </summary>
		public BigInteger(byte[] data, int length)
		{
			if (length < 0 || length > data.Length)
			{
				throw new ArgumentOutOfRangeException("length");
			}
			// System.Numerics wants little-endian two's complement, so reverse and add a zero
			// sign byte at the top.
			byte[] littleEndian = new byte[length + 1];
			for (int i = 0; i < length; i++)
			{
				littleEndian[i] = data[length - 1 - i];
			}
			this.value = new NumericInteger(littleEndian);
		}

		public static implicit operator BigInteger(int value)
		{
			return new BigInteger(value);
		}

		/// <summary>
		/// True when the value is below zero, e.g. after subtracting a larger value.
		/// </summary>
		public bool IsNegative
		{
			get
			{
				return this.value.Sign < 0;
			}
		}

		/// <summary>
		/// Number of bits in the magnitude (the bit length, not the number of set bits):
		/// 255 gives 8, 256 gives 9 and 0 gives 0.
		/// </summary>
		public int bitCount()
		{
			byte[] bytes = NumericInteger.Abs(this.value).ToByteArray();
			int top = bytes.Length - 1;
			while (top >= 0 && bytes[top] == 0)
			{
				top--;
			}
			if (top < 0)
			{
				return 0;
			}
			int bits = top * 8;
			for (int b = bytes[top]; b != 0; b >>= 1)
			{
				bits++;
			}
			return bits;
		}

		/// <summary>
		/// Unsigned big-endian magnitude with no leading zero byte, (bitCount() + 7) / 8 bytes
		/// long; zero gives an empty array. Callers that need a sign byte add it themselves.
		/// </summary>
		public byte[] getBytes()
		{
			if (this.value.Sign < 0)
			{
				throw new ArithmeticException("Cannot get the unsigned bytes of a negative value");
			}
			byte[] littleEndian = this.value.ToByteArray();
			int length = littleEndian.Length;
			while (length > 0 && littleEndian[length - 1] == 0)
			{
				length--;
			}
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = littleEndian[length - 1 - i];
			}
			return result;
		}

		/// <summary>
		/// With withSignByte true, returns the shortest big-endian two's complement form, as
		/// written in an ASN.1 INTEGER: a zero byte is put in front when the top bit would
		/// otherwise be set, and zero gives a single zero byte. With false, same as getBytes().
		/// </summary>
		public byte[] getBytes(bool withSignByte)
		{
			if (!withSignByte)
			{
				return this.getBytes();
			}
			byte[] result = this.value.ToByteArray();
			Array.Reverse(result);
			return result;
		}

		/// <summary>
		/// this^exponent mod modulus, in the range 0 to modulus - 1.
		/// </summary>
		public BigInteger modPow(BigInteger exponent, BigInteger modulus)
		{
			if (exponent.value.Sign < 0)
			{
				throw new ArithmeticException("Cannot have a negative exponent");
			}
			if (modulus.value.Sign <= 0)
			{
				throw new ArithmeticException("Modulus must be positive");
			}
			NumericInteger result = NumericInteger.ModPow(this.value, exponent.value, modulus.value);
			if (result.Sign < 0)
			{
				result += modulus.value;
			}
			return new BigInteger(result);
		}

		/// <summary>
		/// The x in 0 to modulus - 1 with this * x = 1 mod modulus. Throws ArithmeticException
		/// when there is none, that is when this and modulus share a factor.
		/// </summary>
		public BigInteger modInverse(BigInteger modulus)
		{
			NumericInteger m = modulus.value;
			if (m.Sign <= 0)
			{
				throw new ArithmeticException("Modulus must be positive");
			}
			// Extended Euclid, tracking only the coefficient of this.
			NumericInteger r0 = NumericInteger.Remainder(this.value, m);
			if (r0.Sign < 0)
			{
				r0 += m;
			}
			NumericInteger r1 = m;
			NumericInteger s0 = NumericInteger.One;
			NumericInteger s1 = NumericInteger.Zero;
			while (!r1.IsZero)
			{
				NumericInteger q = NumericInteger.Divide(r0, r1);
				NumericInteger t = r0 - q * r1;
				r0 = r1;
				r1 = t;
				t = s0 - q * s1;
				s0 = s1;
				s1 = t;
			}
			if (!r0.IsOne)
			{
				throw new ArithmeticException("No inverse!");
			}
			s0 = NumericInteger.Remainder(s0, m);
			if (s0.Sign < 0)
			{
				s0 += m;
			}
			return new BigInteger(s0);
		}

		/// <summary>
		/// Greatest common divisor of the magnitudes.
		/// </summary>
		public BigInteger gcd(BigInteger other)
		{
			return new BigInteger(NumericInteger.GreatestCommonDivisor(this.value, other.value));
		}

		/// <summary>
		/// Returns a probable prime of exactly bits bits, drawn from rand. The top two bits are
		/// set, so the product of two such primes has the full combined length (1024 and 1024
		/// bits always give a 2048-bit modulus). Candidates pass trial division by the primes
		/// below 2000 and confidence rounds of Miller-Rabin. If shutdownEvent is given and
		/// becomes signalled, the search stops with an OperationCanceledException.
		/// </summary>
		public static BigInteger genPseudoPrime(int bits, int confidence, Random rand, WaitHandle shutdownEvent)
		{
			if (bits < 2)
			{
				throw new ArgumentOutOfRangeException("bits");
			}
			NumericInteger topAndBottom = (new NumericInteger(3) << (bits - 2)) | NumericInteger.One;
			while (true)
			{
				if (shutdownEvent != null && shutdownEvent.WaitOne(0))
				{
					throw new OperationCanceledException("Prime generation cancelled");
				}
				NumericInteger candidate = BigInteger.RandomBits(bits, rand) | topAndBottom;
				if (BigInteger.IsProbablePrime(candidate, confidence, rand))
				{
					return new BigInteger(candidate);
				}
			}
		}

		/// <summary>
		/// Uniform random value in 0 to 2^bits - 1.
		/// </summary>
		private static NumericInteger RandomBits(int bits, Random rand)
		{
			int byteCount = (bits + 7) / 8;
			byte[] littleEndian = new byte[byteCount + 1];
			byte[] random = new byte[byteCount];
			rand.NextBytes(random);
			Array.Copy(random, littleEndian, byteCount);
			int excess = byteCount * 8 - bits;
			littleEndian[byteCount - 1] &= (byte)(0xFF >> excess);
			return new NumericInteger(littleEndian);
		}

		private static bool IsProbablePrime(NumericInteger n, int rounds, Random rand)
		{
			if (n < 2)
			{
				return false;
			}
			if (n.IsEven)
			{
				return n == 2;
			}
			foreach (int p in BigInteger.smallPrimes)
			{
				if (n == p)
				{
					return true;
				}
				if ((n % p).IsZero)
				{
					return false;
				}
			}
			// Here n is odd and above 2000. Write n - 1 = d * 2^s with d odd.
			NumericInteger nMinusOne = n - 1;
			NumericInteger d = nMinusOne;
			int s = 0;
			while (d.IsEven)
			{
				d >>= 1;
				s++;
			}
			int bits = new BigInteger(n).bitCount();
			for (int round = 0; round < Math.Max(rounds, 1); round++)
			{
				NumericInteger a;
				do
				{
					a = BigInteger.RandomBits(bits, rand);
				}
				while (a < 2 || a >= nMinusOne);
				NumericInteger x = NumericInteger.ModPow(a, d, n);
				if (x.IsOne || x == nMinusOne)
				{
					continue;
				}
				bool composite = true;
				for (int i = 1; i < s && composite; i++)
				{
					x = NumericInteger.ModPow(x, 2, n);
					if (x == nMinusOne)
					{
						composite = false;
					}
				}
				if (composite)
				{
					return false;
				}
			}
			return true;
		}

		private static int[] SievePrimes(int limit)
		{
			bool[] composite = new bool[limit];
			System.Collections.Generic.List<int> primes = new System.Collections.Generic.List<int>();
			for (int i = 3; i < limit; i += 2)
			{
				if (!composite[i])
				{
					primes.Add(i);
					for (int j = i * i; j < limit; j += 2 * i)
					{
						composite[j] = true;
					}
				}
			}
			return primes.ToArray();
		}

		public static BigInteger operator +(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.value + b.value);
		}

		public static BigInteger operator -(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.value - b.value);
		}

		public static BigInteger operator *(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.value * b.value);
		}

		/// <summary>
		/// Truncating remainder: the result takes the sign of a, so (2 - 5) % 7 is -3.
		/// </summary>
		public static BigInteger operator %(BigInteger a, BigInteger b)
		{
			return new BigInteger(NumericInteger.Remainder(a.value, b.value));
		}

		public static BigInteger operator <<(BigInteger a, int shift)
		{
			return new BigInteger(a.value << shift);
		}

		public static BigInteger operator |(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.value | b.value);
		}

		public static bool operator <(BigInteger a, BigInteger b)
		{
			return a.value < b.value;
		}

		public static bool operator >(BigInteger a, BigInteger b)
		{
			return a.value > b.value;
		}

		/// <summary>
		/// Compares values; two nulls are equal and null never equals a value.
		/// </summary>
		public static bool operator ==(BigInteger a, BigInteger b)
		{
			if ((object)a == null || (object)b == null)
			{
				return (object)a == (object)b;
			}
			return a.value == b.value;
		}

		public static bool operator !=(BigInteger a, BigInteger b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			BigInteger other = o as BigInteger;
			return (object)other != null && this.value == other.value;
		}

		public override int GetHashCode()
		{
			return this.value.GetHashCode();
		}
	}
}
