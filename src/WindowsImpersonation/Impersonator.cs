using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Security.Permissions;
using EnterpriseDT.Net.FtpServer.Utility;

namespace WindowsImpersonation
{

	/// <summary>
	/// Impersonator wraps the Win32/ADVAPI calls for Impersonation.
	/// This assists in getting to the underlying resource as a given
	/// user, rather than the host process.
	/// </summary>
	/// <remarks>The calling process needs SeTcbPrivilege (adminp) and SeChangeNotifyPrivilege set
	/// in order for this to work.</remarks>
	class Impersonator
	{
		#region Handwrapped DLL calls for Impersonation

        [StructLayout(LayoutKind.Sequential)]
        public struct SecurityAttributes
        {
            public int Length;
            public IntPtr SecurityDescriptor;
            public bool InheritHandle;
		}


		private enum LogonSessionType : uint 
 		{
			/// <summary> This logon type is intended for users who will be interactively using the computer, such as a user 
			/// being logged on by a terminal server, remote shell, or similar process. </summary>
			Interactive = 2,
			/// <summary>This logon type is intended for high performance servers to authenticate plaintext passwords.</summary>
			Network,
			/// <summary>This logon type is intended for batch servers, where processes may be executing on behalf of a user
			/// without their direct intervention; or for higher performance servers that process many plaintext
			/// authentication attempts at a time, such as mail or web servers.</summary>
			Batch,
			/// <summary>Indicates a service-type logon.</summary>
			Service,
			/// <summary>Indicates a proxy logon.</summary>
			Proxy,
			/// <summary> This logon type is for GINA DLLs that log on users who will be interactively using the computer.
			/// This logon type can generate a unique audit record that shows when the workstation was unlocked.</summary>
			Unlock,  
			/// <summary>This logon type preserves the name and password in the authentication package, which allows the server to make
			/// connections to other network servers while impersonating the client. A server can accept plaintext credentials
			/// from a client, call LogonUser, verify that the user can access the system across the network, and still
			/// communicate with other servers</summary>
			NetworkCleartext,
			/// <summary>Indicates a logon for a caller who wants to clone their current token </summary>
			NewCredentials,
			/// <summary>Remote interactive that reauths, but prefers cached creds over passed pw hash</summary>
			RemoteInteractive,
			/// <summary>Warm logon with pre-entered creds, but interactive</summary>
			CachedInteractive,
			/// <summary>Remote interactive with cached creds (not verified -- unlock only)</summary>
			CachedRemoteInteractive,
			/// <summary>Pre-entered, cached, interactive unlock only.</summary>
			CachedUnlock
		}
		

		/// <summary>logon providers supported by LogonUser</summary>
		private enum LogonProvider : uint 
		{
			Default = 0, // default for platform (use this!)
			WinNT35,     // sends smoke signals to authority
			WinNT40,     // uses NTLM
			WinNT50      // negotiates Kerb or NTLM
		}

		// Security Impersonation Level
		public enum SecurityImpersonationLevel
		{
			SecurityAnonymous,
			SecurityIdentification,
			SecurityImpersonation,
			SecurityDelegation
		}

        public enum SECURITY_IMPERSONATION_LEVEL
        {
            SecurityAnonymous = 0,
            SecurityIdentification = 1,
            SecurityImpersonation = 2,
            SecurityDelegation = 3
        }

        // Token Types...duh
		public enum TOKEN_TYPE : int 
		{
			TokenPrimary = 1,
			TokenImpersonation = 2
		}

		[DllImport("advapi32.dll", SetLastError=true)]
		private static extern bool LogonUser(
			string lpszUsername,
			string lpszDomain,
			string lpszPassword,
			int dwLogonType,
			int dwLogonProvider,
			ref IntPtr phToken);

        [DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern bool DuplicateToken(
            IntPtr hToken, 
            int impersonationLevel,  
            ref IntPtr hNewToken);

		[DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern bool DuplicateTokenEx(
			IntPtr ExistingTokenHandle,
			uint dwDesiredAccess,
			ref SecurityAttributes lpThreadAttributes,
			SECURITY_IMPERSONATION_LEVEL ImpersonationLevel,
			TOKEN_TYPE TokenType,
			out IntPtr DuplicateTokenHandle);

		// Win32API funcs
		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		unsafe private static extern int FormatMessage(int dwFlags, 
			ref IntPtr lpSource,
			int dwMessageId, 
			int dwLanguageId, 
			ref String lpBuffer, 
			int nSize,
			IntPtr* Arguments);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int FormatMessage(
			int dwFlags,
			IntPtr lpSource,
			int dwMessageId, 
			int dwLanguageId,
			System.Text.StringBuilder lpBuffer,
			int nSize, 
			IntPtr Arguments);

		// Close Handle
		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		extern private static bool CloseHandle(IntPtr handle);
		#endregion

		private static EnterpriseDT.Util.Debug.Logger log = EnterpriseDT.Util.Debug.Logger.GetLogger("WindowsImpersonation");

		/// <summary>Combine LogonUser with WindowsIdentity. It encapsulates Win32 handle to
		/// access token in a safe way.</summary>
		[PermissionSetAttribute(SecurityAction.Demand, Name="FullTrust")]
		public static WindowsIdentity LogonWindowsUser(string domain, string userName, string password)
		{
			IntPtr token = IntPtr.Zero;
			IntPtr duplicatedToken = IntPtr.Zero;

			try
			{
				// Call LogonUser to obtain an handle to an access token. 

				token = IntPtr.Zero;
				duplicatedToken = IntPtr.Zero;

				// try interactive
				bool loginOK = LogonUser(userName,
					domain,
					password,
					(int)LogonSessionType.Interactive, //LOGON32_LOGON_INTERACTIVE = 2;
					(int)LogonProvider.Default, //LOGON32_PROVIDER_DEFAULT = 0;
					ref token);

				if (loginOK)
				{
					// 
					// Interactive Windows logon succeeded.  Return
					//
					if (token == IntPtr.Zero)
					{
						throw new ImpersonationException("LogonUser (interactive) returned null user-handle");
					}
					log.Info("Windows Interactive logon succeeded for {0}\\{1}", domain, userName);
					if (!DuplicateToken(token, 2, ref duplicatedToken))
					{
						throw new ImpersonationException(
							"Could not log on user {0}\\{1} (DuplicateToken).  Error was {2}", 
							domain, userName, GetErrorMessage(Marshal.GetLastWin32Error()));
					}
					if (duplicatedToken == IntPtr.Zero)
					{
						throw new ImpersonationException("DuplicateToken returned null user-handle");
					}
				}
				else
				{
					//
					// Interactive Windows logon failed, try NetworkCleartext.
					//
					log.Debug("Interactive Windows logon failed for user {0}\\{1} (LogonUser).  Trying Network logon.  Error was {2}",
						domain, userName, GetErrorMessage(Marshal.GetLastWin32Error()));

					// try NetworkCleartext logon
					if (!LogonUser(
						userName,
						domain,
						password,
						(int)LogonSessionType.NetworkCleartext, 
						(int)LogonProvider.Default, 
						ref token))
					{
						throw new ImpersonationException(
							"Could not log on user {0}\\{1} (LogonUser-NetworkCleartext).  Error was {2}",
							domain, userName, GetErrorMessage(Marshal.GetLastWin32Error()));
					}
					if (token == IntPtr.Zero)
					{
						throw new ImpersonationException("LogonUser (NetworkCleartext) returned null user-handle");
					}
					log.Info("Windows NetworkCleartext logon succeeded for {0}\\{1}.", domain, userName);

					// Duplicate the token with impersonation level
					SecurityAttributes secAtt = new SecurityAttributes();
					secAtt.InheritHandle = true;
					secAtt.SecurityDescriptor = IntPtr.Zero;
					secAtt.Length = Marshal.SizeOf(secAtt);

					if (!DuplicateTokenEx(token,
						0x02000000, //Maximum Allowed,
						ref secAtt, 
						SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation, 
						TOKEN_TYPE.TokenPrimary, out duplicatedToken))
					{
						throw new ImpersonationException(
							"Could not log on user {0}\\{1} (DuplicateTokenEx).  Error was {2}",
							domain, userName, GetErrorMessage(Marshal.GetLastWin32Error()));
					}
					if (duplicatedToken == IntPtr.Zero)
					{
						throw new ImpersonationException("DuplicateTokenEx returned null user-handle");
					}
				}

				// Use token to create WindowsIdentity. WindowsIdentity will marshal the
				// handle (in IntPtr) to a safe type (SafeTokenHandle). This way, token can
				// never be inherited by child processes
				WindowsIdentity userWI = new WindowsIdentity(duplicatedToken);
				if (!userWI.IsAuthenticated)
				{
					log.Debug("Log on failed for user {0}\\{1} (LogonUser).  Authentication failed.", domain, userName);
					throw new ImpersonationException(
						"Could not log on user {0}\\{1} (LogonUser).  Error was authentication failed.",
						domain, userName);
				}
				log.Info("Using Windows identity " + userWI.Name);
				return userWI; // success
			}
			catch (ImpersonationException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new ImpersonationException(ex, "Error while authenticating user {0}\\{1}: {2}", domain, userName,  ex.Message);
			}
			finally
			{
				// close handle(s)
				if (token != IntPtr.Zero)
				{
					CloseHandle(token);
				}
				if (duplicatedToken != IntPtr.Zero)
				{
					CloseHandle(duplicatedToken);
				}
			}
		}


		public static WindowsIdentity LogonDomainUser(string username, string password)
		{
			string userName;
			string domainName;
			int index = username.IndexOf('\\');
			if (index >= 0)
			{
				domainName = username.Substring(0, index);
				userName = username.Substring(index+1);
				if (domainName == null || domainName.Trim() == "")
				{
					domainName = System.Environment.UserDomainName;
				}
			}
			else
			{
				domainName = ".";
				userName = username;
			}
			log.Debug("Searching domain {0} for user {1}", domainName, userName);
			return LogonWindowsUser(domainName, userName, password);
		}

			

		public static string GetErrorMessage(int errorCode)
		{
			int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100; 
			int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
			int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
 
			int messageSize = 255;
 
			String lpMsgBuf = "";
			int dwFlags = FORMAT_MESSAGE_ALLOCATE_BUFFER | 
				FORMAT_MESSAGE_FROM_SYSTEM | 
				FORMAT_MESSAGE_IGNORE_INSERTS;

			IntPtr ptrlpSource = IntPtr.Zero;
			IntPtr prtArguments = IntPtr.Zero;

			int retVal;
			unsafe
			{
				retVal = FormatMessage(dwFlags, ref ptrlpSource, errorCode, 0, ref lpMsgBuf, messageSize, &prtArguments);
			}
			if (retVal == 0)
			{
				throw new Exception("Failed to format message for error code " + errorCode + ". ");
			}
			// remove \n from the END of the string.
			if (lpMsgBuf.EndsWith("\n"))
			{
				lpMsgBuf = lpMsgBuf.Substring(0, lpMsgBuf.Length - 1);
			}
			return lpMsgBuf;
      }
  }
}
