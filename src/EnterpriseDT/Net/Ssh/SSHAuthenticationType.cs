using System;

namespace EnterpriseDT.Net.Ssh
{
	/// <summary>SSH authentication types a user may use (User.SSHAuthTypes).</summary>
	[Flags]
	public enum SSHAuthenticationType
	{
		Password = 1,
		PublicKey = 2,
		All = Password | PublicKey
	}
}
