/*
 * Wraps a Windows impersonation that has already started, so that a using block can end it. The
 * constructor logs the impersonated identity and sets Thread.CurrentPrincipal to it. Dispose
 * undoes the impersonation and sets the thread principal to whichever identity is current
 * afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;
using EnterpriseDT.Util.Debug;

namespace Impersonation
{
	internal class ImpersonationScope : IDisposable
	{
		private Logger log;

		private WindowsImpersonationContext impersonationContext;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImpersonationScope(WindowsImpersonationContext context)
		{
			log = Logger.GetLogger("ImpersonationContext");
			if (log.DebugEnabled)
			{
				if (WindowsIdentity.GetCurrent() != null)
				{
					log.Debug("Impersonation begin -> '" + WindowsIdentity.GetCurrent().Name + "'");
				}
				else
				{
					log.Debug("Impersonation begin");
				}
			}
			impersonationContext = context;
			// Setting the policy and the thread principal makes role checks on this thread see the
			// impersonated account.
			AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
			Thread.CurrentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			impersonationContext.Undo();
			if (WindowsIdentity.GetCurrent() != null)
			{
				log.Debug("Impersonation end -> '" + WindowsIdentity.GetCurrent().Name + "'");
			}
			else
			{
				log.Debug("Impersonation end");
			}
			Thread.CurrentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
		}
	}
}
