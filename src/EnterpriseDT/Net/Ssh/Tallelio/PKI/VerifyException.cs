using System;

namespace EnterpriseDT.Net.Ssh.Tallelio.PKI {
	/// <summary>
	/// Thrown when the host key signature is verified as incorrect.
	/// </summary>
	[Serializable]
	public class VerifyException : Exception {
		// Constructors ----------------------------------------------
		internal VerifyException(string msg) : base(msg) {
		}
	}
}
