/*
 * A UserAccountBase built around an existing IFtpUserAccount; its only change is to report the
 * wrapped account's user name.
 */
using System.Runtime.CompilerServices;
using UserAccounts;
using UserManagement;
using FtpUserAccounts;

namespace UserDelegation
{
	internal class DelegatingUser : UserAccountBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelegatingUser(UserManager userManager, IFtpUserAccount account, string identifier)
			: base(userManager, account, identifier)
		{
		}

		public override string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return wrappedUser.UserName;
			}
		}
	}
}
