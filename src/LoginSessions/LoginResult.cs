/*
 * Pairs an authenticated account with an optional activation callback; the caller chooses when to
 * run Activate, which returns the callback's IDisposable, or null when no callback was given.
 */
using System;
using System.Runtime.CompilerServices;
using UserAccounts;

namespace LoginSessions
{
	internal class LoginResult
	{
		internal delegate IDisposable ActivateHandler();

		private UserAccountBase user;

		private ActivateHandler activateHandler;

		public UserAccountBase User
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return user;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LoginResult(UserAccountBase user, ActivateHandler activateHandler)
		{
			this.user = user;
			this.activateHandler = activateHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual IDisposable Activate()
		{
			if (activateHandler != null)
			{
				return activateHandler();
			}
			return null;
		}
	}
}
