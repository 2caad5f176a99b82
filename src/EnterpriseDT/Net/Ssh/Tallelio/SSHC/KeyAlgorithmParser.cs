/*
 * Converts between the SSH public key algorithm names ("ssh-dss", "ssh-rsa") and
 * PublicKeyAlgorithm. Any other name or value raises SSHException.
 */
using System.Runtime.CompilerServices;

namespace EnterpriseDT.Net.Ssh.Tallelio.SSHC
{
	internal class KeyAlgorithmParser
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static PublicKeyAlgorithm ParsePublicKeyAlg(string name)
		{
			if (name == "ssh-dss")
			{
				return PublicKeyAlgorithm.DSA;
			}
			if (name == "ssh-rsa")
			{
				return PublicKeyAlgorithm.RSA;
			}
			throw new SSHException("Unknown public key algorithm " + name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetPublicKeyAlgName(PublicKeyAlgorithm algorithm)
		{
			switch (algorithm)
			{
				case PublicKeyAlgorithm.DSA: return "ssh-dss";
				case PublicKeyAlgorithm.RSA: return "ssh-rsa";
				default: throw new SSHException("Unknown public key algorithm " + algorithm);
			}
		}
	}
}
