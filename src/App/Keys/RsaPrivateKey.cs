/*
 * Holds the eight numbers of an RSA private key and converts them to and from the PKCS#1
 * RSAPrivateKey layout, a SEQUENCE (tag 48) of INTEGERs (tag 2). ReadRsaPrivateKey takes that
 * layout from an AsnDecoder, and WriteRsaPrivateKey writes it into an AsnEncoder. The reader
 * stores the second prime and second exponent in the P fields, and the writer emits Q before P, so
 * a key that is read and then written keeps its element order.
 */
namespace App.Keys
{
    #region Using Directives

    using EnterpriseDT.Util;
    using AsnReading;
    using AsnWriting;

    #endregion

    internal class RsaPrivateKey
    {
        private BigInteger modulus;

        private BigInteger publicExponent;

        private BigInteger privateExponent;

        /// <summary>
        /// Filled from the second prime of the encoded sequence, not the first; primeQ takes the
        /// first.
        /// </summary>
        private BigInteger primeP;

        private BigInteger primeQ;

        /// <summary>
        /// Paired like the primes: exponentDP comes from the second encoded exponent and exponentDQ
        /// from the first.
        /// </summary>
        private BigInteger exponentDP;

        private BigInteger exponentDQ;

        /// <summary>
        /// Read from the final coefficient element and written back last.
        /// </summary>
        private BigInteger inverseQ;

        public RsaPrivateKey(BigInteger modulus, BigInteger publicExponent, BigInteger privateExponent, BigInteger primeP, BigInteger primeQ, BigInteger exponentDP, BigInteger exponentDQ, BigInteger inverseQ)
        {
            this.modulus = modulus;
            this.publicExponent = publicExponent;
            this.privateExponent = privateExponent;
            this.primeP = primeP;
            this.primeQ = primeQ;
            this.exponentDP = exponentDP;
            this.exponentDQ = exponentDQ;
            this.inverseQ = inverseQ;
        }

        public BigInteger GetInverseQ()
        {
            return inverseQ;
        }

        public BigInteger GetModulus()
        {
            return modulus;
        }

        public BigInteger GetExponentDP()
        {
            return exponentDP;
        }

        public BigInteger GetExponentDQ()
        {
            return exponentDQ;
        }

        public BigInteger GetPrimeP()
        {
            return primeP;
        }

        public BigInteger GetPrimeQ()
        {
            return primeQ;
        }

        public BigInteger GetPrivateExponent()
        {
            return privateExponent;
        }

        public BigInteger GetPublicExponent()
        {
            return publicExponent;
        }

        public static RsaPrivateKey ReadRsaPrivateKey(AsnDecoder decoder)
        {
            // Checks the SEQUENCE tag. The length read next is not used, so the elements are
            // simply read one after another up to the coefficient.
            decoder.ExpectByte(48);
            decoder.ReadLength();
            decoder.ExpectByte(2);
            // The leading INTEGER is the version, which is read and discarded; the writer always
            // emits a single zero byte in its place.
            decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] modulusBytes = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] publicExponentBytes = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] privateExponentBytes = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] prime1 = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] prime2 = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] exponent1 = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] exponent2 = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] coefficient = decoder.ReadValue();
            // The order is crossed here: prime2 and exponent2 go to the P arguments, and prime1
            // and exponent1 go to the Q arguments.
            return new RsaPrivateKey(new BigInteger(modulusBytes), new BigInteger(publicExponentBytes), new BigInteger(privateExponentBytes), new BigInteger(prime2), new BigInteger(prime1), new BigInteger(exponent2), new BigInteger(exponent1), new BigInteger(coefficient));
        }

        public static void WriteRsaPrivateKey(AsnEncoder writer, RsaPrivateKey key)
        {
            // Elements are gathered in a separate encoder so the whole body is ready before the
            // outer tag 48 is written to the caller's encoder.
            AsnEncoder sequence = new AsnEncoder();
            sequence.WriteByte(2);
            byte[] version = new byte[1];
            sequence.WriteBytes(version);
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetModulus().getBytes(true));
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetPublicExponent().getBytes(true));
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetPrivateExponent().getBytes(true));
            sequence.WriteByte(2);
            // Writing Q before P, and DQ before DP, undoes the swap made when reading.
            sequence.WriteBytes(key.GetPrimeQ().getBytes(true));
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetPrimeP().getBytes(true));
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetExponentDQ().getBytes(true));
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetExponentDP().getBytes(true));
            sequence.WriteByte(2);
            sequence.WriteBytes(key.GetInverseQ().getBytes(true));
            byte[] body = sequence.ToArray();
            writer.WriteByte(48);
            writer.WriteBytes(body);
        }
    }
}
