using System;
using System.Security.Principal;
using EnterpriseDT.Util.Debug;

namespace ProcessIdentity {
	/// <summary>
	/// Used as a proxy for user impersonation. This class 
	/// provides means to programmatically impersonate a user
	/// then invoke the calling code in the delegate and
	/// then revert to the original user.
	/// </summary>
	internal class ProcessUser {
		#region Class variables
		/// <summary>
		/// Reference to the logger for the class.
		/// </summary>
		Logger log = Logger.GetLogger("processUser");

		/// <summary>
		/// Reference to WindowsIdentity information which
		/// represents the Windows logon.
		/// </summary>
		private WindowsIdentity sessionIdentity;

		/// <summary>
		/// Only instance of the class used for the process.
		/// </summary>
		private static ProcessUser instance;
		#endregion
		#region Class functions
		/// <summary>
		/// Singleton that initializes the class on request.
		/// </summary>
		public static void EnsureInstance() {
			if (instance == null) {
				instance = new ProcessUser();
			}
		}

		/// <summary>
		/// Initializer.
		/// </summary>
		private ProcessUser() {
			try {
				sessionIdentity = WindowsIdentity.GetCurrent();
			} catch (Exception e) {
				log.Error("Cannot get process user", e);
			}
		}

		/// <summary>
		/// Getter for the one instance of the class.
		/// </summary>
		public static ProcessUser GetInstance() {
			return instance;
		}

		private class ImpersonationScope : IDisposable {
			public void Dispose() {
				//Do nothing.
			}
		}

		/// <summary>
		/// Impersonate windows user or revert back to the user
		/// which was logged in.
		/// </summary>
		/// <returns>Impersonationcontext of the user</returns>
		public IDisposable Impersonate() {				
			// Nothing to switch to without a process identity, nor off Windows (Mono lacks WindowsIdentity.User).
			if (sessionIdentity == null || Environment.OSVersion.Platform != PlatformID.Win32NT ||
				WindowsIdentity.GetCurrent().User.Equals(sessionIdentity.User)) {
				return new ImpersonationScope();
			}
			return sessionIdentity.Impersonate();
		}
		#endregion
	}	
}
