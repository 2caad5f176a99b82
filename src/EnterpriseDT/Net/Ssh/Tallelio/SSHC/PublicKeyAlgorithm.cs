/*
 * Public key algorithms; KeyAlgorithmParser maps each to its SSH name.
 */
namespace EnterpriseDT.Net.Ssh.Tallelio.SSHC
{
	public enum PublicKeyAlgorithm
	{
		DSA,
		RSA
	}
}
