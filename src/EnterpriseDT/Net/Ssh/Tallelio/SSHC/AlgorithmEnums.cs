/*
 * The SSH engine's algorithm choices, one value per algorithm; arrays of them give a preference
 * order.
 */
namespace EnterpriseDT.Net.Ssh.Tallelio.SSHC
{
	public enum CipherAlgorithm
	{
		TripleDES,
		Blowfish,
		AES128,
		AES192,
		AES256,
		AES_CTR_128,
		AES_CTR_192,
		AES_CTR_256
	}

	public enum MACAlgorithm
	{
		HMAC_MD5,
		HMAC_MD5_96,
		HMAC_SHA1,
		HMAC_SHA1_96,
		HMAC_SHA2_256,
		HMAC_SHA2_512
	}

	public enum KeyExchangeMethod
	{
		DiffieHellmanGroup1Sha1,
		DiffieHellmanGroup14Sha1,
		DiffieHellmanGroupExchangeSha1,
		DiffieHellmanGroupExchangeSha256
	}

	public enum CompressionAlgorithm
	{
		None,
		Zlib
	}
}
