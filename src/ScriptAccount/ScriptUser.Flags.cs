/*
 * Derives flags from the UserID hash code and allows every SSH authentication type.
 */
using EnterpriseDT.Net.Ssh;

namespace ScriptAccount
{
	internal partial class ScriptUser
	{
		public uint GetFlags()
		{
			return (uint)UserID.GetHashCode();
		}

		public SSHAuthenticationType GetAuthenticationType()
		{
			return SSHAuthenticationType.All;
		}
	}
}
