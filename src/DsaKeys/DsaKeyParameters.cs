namespace DsaKeys {
    using EnterpriseDT.Util;
    using AsnReading;
    using AsnWriting;

    /// <summary>
    /// Holds the parameters of a DSA key: prime, subgroup order,
    /// generator, public value and private value.
    /// </summary>
    internal class DsaKeyParameters {
        private BigInteger      prime, subgroupOrder, generator, publicValue, privateValue;

        /// <summary>
        /// Construct a new set of key parameters
        /// </summary>
        public DsaKeyParameters(BigInteger prime, BigInteger subgroupOrder, BigInteger generator, BigInteger publicValue, BigInteger privateValue) {
            this.prime = prime;
            this.subgroupOrder = subgroupOrder;
            this.generator = generator;
            this.publicValue = publicValue;
            this.privateValue = privateValue;
        }

        /// <summary>
        /// Get the generator
        /// </summary>
        public BigInteger Generator {
            get { return this.generator; }
        }

        /// <summary>
        /// Get the prime
        /// </summary>
        public BigInteger GetPrime() {
            return this.prime;
        }

        /// <summary>
        /// Get the subgroup order
        /// </summary>
        public BigInteger GetSubgroupOrder() {
            return this.subgroupOrder;
        }

        /// <summary>
        /// Get the public value
        /// </summary>
        public BigInteger PublicValue {
            get { return this.publicValue; }
        }

        /// <summary>
        /// Get the private value
        /// </summary>
        public BigInteger GetPrivateValue() {
            return this.privateValue;
        }

        /// <summary>
        /// Read the key parameters from an encoded sequence
        /// </summary>
        public static DsaKeyParameters ReadKey(AsnDecoder decoder) {
            decoder.ExpectByte(48);
            decoder.ReadLength();
            decoder.ExpectByte(2);
            decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] prime = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] subgroupOrder = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] generator = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] publicValue = decoder.ReadValue();
            decoder.ExpectByte(2);
            byte[] privateValue = decoder.ReadValue();
            return new DsaKeyParameters(new BigInteger(prime), new BigInteger(subgroupOrder), new BigInteger(generator),
                                        new BigInteger(publicValue), new BigInteger(privateValue));
        }

        /// <summary>
        /// Write the key parameters as an encoded sequence
        /// </summary>
        public static void WriteKey(AsnEncoder encoder, DsaKeyParameters key) {
            AsnEncoder s = new AsnEncoder();
            s.WriteByte(2);
            byte[] version = new byte[1];
            s.WriteBytes(version);
            s.WriteByte(2);
            s.WriteBytes(key.GetPrime().getBytes(true));
            s.WriteByte(2);
            s.WriteBytes(key.GetSubgroupOrder().getBytes(true));
            s.WriteByte(2);
            s.WriteBytes(key.Generator.getBytes(true));
            s.WriteByte(2);
            s.WriteBytes(key.PublicValue.getBytes(true));
            s.WriteByte(2);
            s.WriteBytes(key.GetPrivateValue().getBytes(true));
            byte[] buff = s.ToArray();
            encoder.WriteByte(48);
            encoder.WriteBytes(buff);
        }
    }
}
