/*
 * Flag sets of SSH algorithms as configured for a site; each value is one bit, so None is a
 * bit of its own. A site column of 0 (as the seeded sites have) leaves the choice open: SshSession
 * then offers every algorithm.
 */
using System;

namespace EnterpriseDT.Net.Ssh
{
	[Flags]
	public enum SSHCipherAlgorithm
	{
		TripleDES = 1,
		Blowfish = 2,
		AES128 = 4,
		AES192 = 8,
		AES256 = 16,
		AES_CTR_128 = 32,
		AES_CTR_192 = 64,
		AES_CTR_256 = 128
	}

	[Flags]
	public enum SSHMACAlgorithm
	{
		HMACMD5 = 1,
		HMAC_MD5_96 = 2,
		HMACSHA1 = 4,
		HMAC_SHA1_96 = 8,
		HMAC_SHA2_256 = 16,
		HMAC_SHA2_512 = 32
	}

	[Flags]
	public enum SSHPublicKeyAlgorithm
	{
		DSA = 1,
		RSA = 2
	}

	[Flags]
	public enum SSHCompressionAlgorithm
	{
		None = 1,
		Zlib = 2
	}

	[Flags]
	public enum SSHKeyExchangeMethod
	{
		DiffieHellmanGroup1Sha1 = 1,
		DiffieHellmanGroup14Sha1 = 2,
		DiffieHellmanGroupExchangeSha1 = 4,
		DiffieHellmanGroupExchangeSha256 = 8
	}
}
