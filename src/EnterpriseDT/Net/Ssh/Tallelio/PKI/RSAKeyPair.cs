/*
 * Holds an RSA key pair and signs with it. Keys come from Generate, which searches for random
 * primes and derives the exponents, or from raw numbers or RSAParameters. ToRsaParameters converts
 * back and recomputes DP and DQ. SignSha1Digest hashes the data, prefixes and block-pads the hash,
 * then hands it to Sign. Sign raises the value to the private exponent through the CRT path in
 * ModPowCrt and left-pads the result to the byte length of publicKey.Modulus(). Verification is
 * passed straight to the public key.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using EnterpriseDT.Util;
using EnterpriseDT.Util.Debug;
using Pkcs1;
using SigningServices;
using SignatureVerification;
using PemHelpers;
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace EnterpriseDT.Net.Ssh.Tallelio.PKI
{
	public class RSAKeyPair : KeyPair, ISigner, ISignatureVerifier
	{
		private static EnterpriseDT.Util.Debug.Logger log;

		/// <summary>
		/// Key size in bits, set to 2048 by the static constructor.
		/// </summary>
		internal static int DefaultKeySize;

		private RsaPublicKey publicKey;

		private EnterpriseDT.Util.BigInteger privateExponent;

		/// <summary>
		/// Generate stores p's inverse modulo q here (u = p.modInverse(q)). ModPowCrt multiplies by
		/// this value modulo primeQ.
		/// </summary>
		private EnterpriseDT.Util.BigInteger inverseQ;

		private EnterpriseDT.Util.BigInteger primeP;

		private EnterpriseDT.Util.BigInteger primeQ;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RSAKeyPair()
		{
			RSAKeyPair.log = EnterpriseDT.Util.Debug.Logger.GetLogger("RSAKeyPair");
			RSAKeyPair.DefaultKeySize = 2048;
		}

		/// <summary>
		/// Takes e, d, n, u, p, q in that order. e and n form the public key, and the rest are
		/// stored as given with no check that they belong together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RSAKeyPair(EnterpriseDT.Util.BigInteger e, EnterpriseDT.Util.BigInteger d, EnterpriseDT.Util.BigInteger n, EnterpriseDT.Util.BigInteger u, EnterpriseDT.Util.BigInteger p, EnterpriseDT.Util.BigInteger q)
		{
			this.publicKey = new RsaPublicKey(e, n);
			this.privateExponent = d;
			this.inverseQ = u;
			this.primeP = p;
			this.primeQ = q;
		}

		/// <summary>
		/// Copies each RSAParameters field into a BigInteger. Exponent and Modulus form the public
		/// key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RSAKeyPair(RSAParameters p)
		{
			this.publicKey = new RsaPublicKey(new EnterpriseDT.Util.BigInteger(p.Exponent), new EnterpriseDT.Util.BigInteger(p.Modulus));
			this.privateExponent = new EnterpriseDT.Util.BigInteger(p.D);
			this.primeP = new EnterpriseDT.Util.BigInteger(p.P);
			this.primeQ = new EnterpriseDT.Util.BigInteger(p.Q);
			// RSAParameters.InverseQ is q's inverse modulo p, but ModPowCrt needs p's inverse
			// modulo q, so it is derived from the primes.
			this.inverseQ = this.primeP.modInverse(this.primeQ);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnterpriseDT.Util.BigInteger PrivateExponent()
		{
			return this.privateExponent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnterpriseDT.Util.BigInteger InverseQ()
		{
			return this.inverseQ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnterpriseDT.Util.BigInteger PrimeP()
		{
			return this.primeP;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EnterpriseDT.Util.BigInteger PrimeQ()
		{
			return this.primeQ;
		}

		public override PublicKeyAlgorithm Algorithm
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return PublicKeyAlgorithm.RSA;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] Sign(byte[] data)
		{
			// dp and dq are the private exponent reduced modulo p-1 and q-1, so each half of the
			// exponentiation uses a shorter exponent against a single prime.
			EnterpriseDT.Util.BigInteger dp = RSAKeyPair.ReduceModMinusOne(this.privateExponent, this.primeP);
			EnterpriseDT.Util.BigInteger dq = RSAKeyPair.ReduceModMinusOne(this.privateExponent, this.primeQ);
			EnterpriseDT.Util.BigInteger signature = this.ModPowCrt(new EnterpriseDT.Util.BigInteger(data), dp, dq);
			byte[] result = signature.getBytes();
			// Byte length is the bit count of publicKey.Modulus() rounded up to whole bytes: 2048
			// bits gives 256, and 2047 bits also gives 256.
			int modulusLength = (this.publicKey.Modulus().bitCount() + 7) / 8;
			// A shorter result is left-padded with zero bytes so every signature has exactly that
			// length; for example, a 254-byte result gets two leading zeros. A result that is
			// already long enough is returned unchanged.
			if (result.Length < modulusLength)
			{
				int padding = modulusLength - result.Length;
				byte[] padded = new byte[modulusLength];
				for (int i = 0; i < padding; i++)
				{
					padded[i] = 0;
				}
				System.Buffer.BlockCopy(result, 0, padded, padding, result.Length);
				result = padded;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Verify(byte[] signature, byte[] hash)
		{
			this.publicKey.Verify(signature, hash);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] SignSha1Digest(byte[] data)
		{
			// The 20-byte SHA-1 hash of data is placed after the bytes of
			// PemLineWriter.RsaAlgorithmIdentifier in one array.
			byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(data);
			byte[] digestInfo = new byte[hash.Length + PemLineWriter.RsaAlgorithmIdentifier.Length];
			Array.Copy(PemLineWriter.RsaAlgorithmIdentifier, 0, digestInfo, 0, PemLineWriter.RsaAlgorithmIdentifier.Length);
			Array.Copy(hash, 0, digestInfo, PemLineWriter.RsaAlgorithmIdentifier.Length, hash.Length);
			EnterpriseDT.Util.BigInteger bigInteger = new EnterpriseDT.Util.BigInteger(digestInfo);
			int modulusLength = (this.publicKey.Modulus().bitCount() + 7) / 8;
			// PadSignatureBlock fills the prefixed hash out to the full byte length, so the value
			// handed to Sign spans the whole block.
			bigInteger = Pkcs1Padding.PadSignatureBlock(bigInteger, modulusLength);
			return this.Sign(bigInteger.getBytes());
		}

		/// <summary>
		/// Combines mp = message^dp mod p and mq = message^dq mod q into one result: h = (mq - mp)
		/// * inverseQ mod q, and result = h * p + mp. Example with p = 3, q = 5, inverseQ = 2 (3*2
		/// = 6, which is 1 mod 5): mp = 2 and mq = 4 give h = 2*2 mod 5 = 4 and result 4*3 + 2 =
		/// 14, which is 2 mod 3 and 4 mod 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EnterpriseDT.Util.BigInteger ModPowCrt(EnterpriseDT.Util.BigInteger message, EnterpriseDT.Util.BigInteger dp, EnterpriseDT.Util.BigInteger dq)
		{
			EnterpriseDT.Util.BigInteger mp = (message % this.primeP).modPow(dp, this.primeP);
			EnterpriseDT.Util.BigInteger mq = (message % this.primeQ).modPow(dq, this.primeQ);
			// When the halves are equal, mp already satisfies both congruences, so it is returned
			// without recombination.
			if (mp == mq)
			{
				return mp;
			}
			// The difference is negative when mq is below mp and the remainder can come out
			// negative. Adding primeQ brings h back into 0..q-1.
			EnterpriseDT.Util.BigInteger h = (mq - mp) % this.primeQ;
			if (h.IsNegative)
			{
				h += this.primeQ;
			}
			h = h * this.inverseQ % this.primeQ;
			return h * this.primeP + mp;
		}

		public override PublicKey PublicKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.publicKey;
			}
		}

		/// <summary>
		/// Returns value mod (prime - 1), which gives dp and dq from the private exponent; for
		/// example, d = 23 and p = 11 give 23 mod 10 = 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static EnterpriseDT.Util.BigInteger ReduceModMinusOne(EnterpriseDT.Util.BigInteger value, EnterpriseDT.Util.BigInteger prime)
		{
			EnterpriseDT.Util.BigInteger divisor = prime - new EnterpriseDT.Util.BigInteger(1L);
			return value % divisor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RSAParameters ToRsaParameters()
		{
			RSAParameters result = default(RSAParameters);
			result.D = this.privateExponent.getBytes();
			result.Exponent = this.publicKey.Exponent().getBytes();
			result.Modulus = this.publicKey.Modulus().getBytes();
			result.P = this.primeP.getBytes();
			result.Q = this.primeQ.getBytes();
			// DP and DQ are not stored, so they are derived here the same way Sign derives them.
			EnterpriseDT.Util.BigInteger dp = RSAKeyPair.ReduceModMinusOne(this.privateExponent, this.primeP);
			EnterpriseDT.Util.BigInteger dq = RSAKeyPair.ReduceModMinusOne(this.privateExponent, this.primeQ);
			result.DP = dp.getBytes();
			result.DQ = dq.getBytes();
			// The framework's InverseQ is q's inverse modulo p, not the stored p's inverse modulo q.
			result.InverseQ = this.primeQ.modInverse(this.primeP).getBytes();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RSAKeyPair Generate(int bitsize, Random random)
		{
			// Same as the three-argument Generate with no shutdown handle.
			return RSAKeyPair.Generate(bitsize, random, null);
		}

		/// <summary>
		/// Loops until a usable pair is found. It draws two pseudoprimes of bitsize/2 and bitsize -
		/// bitsize/2 bits (2047 gives 1023 and 1024), swaps them so p is the smaller, and rejects
		/// them if their gcd is not 1. e is the first odd number from 33 upward that is coprime
		/// with (p-1)(q-1), d is its inverse modulo that product, n = p*q, and u is p's inverse
		/// modulo q.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RSAKeyPair Generate(int bitsize, Random random, WaitHandle shutdownEvent)
		{
			EnterpriseDT.Util.BigInteger one = new EnterpriseDT.Util.BigInteger(1L);
			EnterpriseDT.Util.BigInteger p = null;
			EnterpriseDT.Util.BigInteger q = null;
			EnterpriseDT.Util.BigInteger temp = null;
			EnterpriseDT.Util.BigInteger pMinusOne = null;
			EnterpriseDT.Util.BigInteger qMinusOne = null;
			EnterpriseDT.Util.BigInteger phi = null;
			EnterpriseDT.Util.BigInteger e = null;
			EnterpriseDT.Util.BigInteger d = null;
			EnterpriseDT.Util.BigInteger n = null;
			EnterpriseDT.Util.BigInteger u = null;
			bool found = false;
			while (!found)
			{
				p = EnterpriseDT.Util.BigInteger.genPseudoPrime(bitsize / 2, 64, random, shutdownEvent);
				q = EnterpriseDT.Util.BigInteger.genPseudoPrime(bitsize - bitsize / 2, 64, random, shutdownEvent);
				// A zero p sends the loop back for a fresh pair.
				if (!(p == 0))
				{
					// After this swap, p is the smaller of the two.
					if (q < p)
					{
						temp = q;
						q = p;
						p = temp;
					}
					// Two equal primes would give a gcd equal to the prime itself, so this test
					// also rejects p == q.
					temp = p.gcd(q);
					if (!(temp != one))
					{
						pMinusOne = p - one;
						qMinusOne = q - one;
						phi = pMinusOne * qMinusOne;
						// e starts at 31 (32 - 1), and the loop adds 2 before each gcd test. The
						// candidates are therefore 33, 35, 37 and so on, all odd.
						e = one << 5;
						e -= one;
						do
						{
							e += one + one;
							temp = e.gcd(phi);
						}
						while (!(temp == one));
						d = e.modInverse(phi);
						n = p * q;
						u = p.modInverse(q);
						found = true;
					}
				}
			}
			return new RSAKeyPair(e, d, n, u, p, q);
		}
	}
}
