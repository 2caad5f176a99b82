/*
 * Base of the key pairs: the algorithm and the public half.
 */
using EnterpriseDT.Net.Ssh.Tallelio.SSHC;

namespace EnterpriseDT.Net.Ssh.Tallelio.PKI
{
	public abstract class KeyPair
	{
		public abstract PublicKeyAlgorithm Algorithm { get; }

		public abstract PublicKey PublicKey { get; }
	}
}
